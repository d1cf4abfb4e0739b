using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using AldeNex;
using Xunit;

namespace Tests
{
	public class AldeNexStartTests
	{
		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		// The program's start: the real MainForm opens on the home page with no logger attached,
		// its three logger buttons off and the red "no logger" line, and closes cleanly.
		[Fact]
		public void StartsOnTheHomePageInTheNoLoggerState()
		{
			SimulatedLogger.Attached = null;
			var form = new MainForm();
			form.Show();
			Application.DoEvents();

			var wizard = Find<AdvancedWizardControl.Wizard.AdvancedWizard>(form, "applicationwzard");
			Assert.Equal("choiceswizardPage", wizard.CurrentPage.Name);
			Assert.Single(wizard.WizardPages);
			Assert.False(wizard.ButtonsVisible);

			var info = Find<TextBox>(form, "loggerinfor1textBox");
			Assert.Equal(MainForm.NOLOGGERPLUGGEDIN, info.Text);
			Assert.Equal(MainForm.RED_COLOR, info.BackColor);
			Assert.False(Find<TextBox>(form, "loggerMemorytextBox").Visible);
			foreach (string button in new[] { "configbtn", "startrecordingBtn", "stoprecordingbtn" })
				Assert.False(Find<Button>(form, button).Enabled, button);
			Assert.True(Find<Button>(form, "advancedBrarivanBtn").Enabled);

			form.Close();
			Application.DoEvents();
			Assert.True(form.IsDisposed);
		}

		// The device poll (checkDevicetimer) finds a plugged-in logger and fills the home page
		// from what it reads over the serial link.
		[Fact]
		public void DevicePollFillsTheHomePageFromThePluggedInLogger()
		{
			SimulatedLogger.Attached = new SimulatedLogger(new Dictionary<string, string>
			{
				{ "port", "COM7" }, { "model", "CDL_XTP" }, { "serial", "4711" }, { "unittag", "Boiler 3" },
				{ "recording", "yes" }, { "battery", "190" },
			});
			var form = new MainForm();
			try
			{
				form.Show();
				var serial = Find<TextBox>(form, "loggerinfor2textBox");
				var watch = Stopwatch.StartNew();
				while (serial.Text == "" && watch.ElapsedMilliseconds < 10000)
					Application.DoEvents();

				Assert.Equal("S/No: 4711", serial.Text);
				Assert.Equal(AppDataStructureClass.EXTREMETEMPPRESSURELOGGER_SHOW_NAME, Find<TextBox>(form, "loggerinfor1textBox").Text);
				Assert.Equal("Boiler 3", Find<TextBox>(form, "loggerunittagtextBox").Text);
				Assert.Equal(MainForm.LangCVT[11], Find<TextBox>(form, "loggerrecordingtextBox").Text);
				Assert.Equal(MainForm.LangCVT[14] + ": " + MainForm.LangCVT[9], Find<TextBox>(form, "loggerbatterytextBox").Text);
				Assert.StartsWith(MainForm.LangCVT[12] + ":", Find<TextBox>(form, "loggerMemorytextBox").Text);
				foreach (string button in new[] { "configbtn", "startrecordingBtn", "stoprecordingbtn" })
					Assert.True(Find<Button>(form, button).Enabled, button);
			}
			finally
			{
				form.Close();
				SimulatedLogger.Attached = null;
			}
		}

		// Help -> About shows the program's name and version.
		[Fact]
		public void HelpAboutShowsNameAndVersion()
		{
			SimulatedLogger.Attached = null;
			var form = new MainForm();
			form.Show();
			try
			{
				var about = Find<MenuStrip>(form, "appmenuStrip").Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Name == "aboutToolStripMenuItem");
				using (var boxes = new MessageBoxAnswerer())
				{
					about.PerformClick();
					Assert.Equal(new[] { "About|BrariVan Setup Wizard\r\nVersion " + Application.ProductVersion }, boxes.Shown);
				}
			}
			finally
			{
				form.Close();
			}
		}

		// The auto-update timer after the start: with CheckUpdate DAILY and the last check two days
		// ago a check is due and its time becomes now; with WEEKLY it is not due yet.
		[Fact]
		public void AutoUpdateTimerTakesADueCheckFromCheckUpdate()
		{
			string saved = MainForm.APPLICATIONDATAFOLDER;
			MainForm.APPLICATIONDATAFOLDER = Path.Combine(Path.GetTempPath(), "AldeNexUpdate" + Guid.NewGuid().ToString("N"));
			SimulatedLogger.Attached = null;
			DateTime twoDaysAgo = DateTime.Now.AddDays(-2);
			twoDaysAgo = twoDaysAgo.AddTicks(-(twoDaysAgo.Ticks % TimeSpan.TicksPerSecond));
			try
			{
				foreach (var checkUpdate in new[] { AppDataStructureClass.CHECKUPDATE.DAILY, AppDataStructureClass.CHECKUPDATE.WEEKLY })
				{
					var first = new MainForm();
					first.Show();
					first.m_CheckUpdate = (short)checkUpdate;
					first.m_UpdateDateTime = twoDaysAgo;
					first.Close();

					var second = new MainForm();
					second.Show();
					AldeNexUi.PumpUntil(() => false, 600);
					if (checkUpdate == AppDataStructureClass.CHECKUPDATE.DAILY)
						Assert.Equal(DateTime.Now, second.m_UpdateDateTime, TimeSpan.FromSeconds(5));
					else
						Assert.Equal(twoDaysAgo, second.m_UpdateDateTime);
					second.Close();
				}
			}
			finally
			{
				Directory.Delete(MainForm.APPLICATIONDATAFOLDER, true);
				MainForm.APPLICATIONDATAFOLDER = saved;
			}
		}
	}
}
