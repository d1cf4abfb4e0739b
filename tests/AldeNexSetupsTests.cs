using System;
using System.IO;
using System.Windows.Forms;
using AldeNex;
using Xunit;

namespace Tests
{
	public class AldeNexSetupsTests
	{
		// Setups.ini: written when the program closes, read when it starts, so the preferences,
		// the state-tag lists and the last update-check time survive a restart.
		[Fact]
		public void PreferencesSurviveARestart()
		{
			string saved = MainForm.APPLICATIONDATAFOLDER;
			MainForm.APPLICATIONDATAFOLDER = Path.Combine(Path.GetTempPath(), "AldeNexSetups" + Guid.NewGuid().ToString("N"));
			SimulatedLogger.Attached = null;
			try
			{
				var first = new MainForm();
				first.Show();
				Assert.True(File.Exists(Path.Combine(MainForm.APPLICATIONDATAFOLDER, "Setups.ini")));
				first.m_Decimals = 3;
				first.m_CheckUpdate = (short)AppDataStructureClass.CHECKUPDATE.WEEKLY;
				first.m_UpdateDateTime = new DateTime(2025, 3, 5, 14, 7, 9);
				AppDataStructureClass.STATE_TAG_LIST_S tags = first.m_StateTagList;
				tags.ch1HiList.Add("WET");
				first.Close();

				var second = new MainForm();
				second.Show();
				Assert.Equal(3, second.m_Decimals);
				Assert.Equal((short)AppDataStructureClass.CHECKUPDATE.WEEKLY, second.m_CheckUpdate);
				Assert.Equal(new DateTime(2025, 3, 5, 14, 7, 9), second.m_UpdateDateTime);
				tags = second.m_StateTagList;
				Assert.Contains("WET", tags.ch1HiList.ToArray());
				second.Close();
			}
			finally
			{
				Directory.Delete(MainForm.APPLICATIONDATAFOLDER, true);
				MainForm.APPLICATIONDATAFOLDER = saved;
			}
		}
	}
}
