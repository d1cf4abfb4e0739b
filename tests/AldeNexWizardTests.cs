using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AdvancedWizardControl.Wizard;
using AldeNex;
using Xunit;
using static Tests.AldeNexUi;

namespace Tests
{
	public class AldeNexWizardTests
	{
		// Setup Logger, four times Next, Record Now: the values edited on the pages reach the
		// logger (UpdateConfig) and it records.
		[Fact]
		public void SetupThenRecordNowWritesThePagesToTheLogger()
		{
			var logger = new SimulatedLogger(new Dictionary<string, string> { { "port", "COM7" }, { "model", "CDL T/H" }, { "serial", "4711" } });
			var form = OpenWithLogger(logger);
			try
			{
				var wizard = Find<AdvancedWizard>(form, "applicationwzard");
				Find<Button>(form, "configbtn").PerformClick();
				Assert.Equal("loggersetupGeneralWizardPage", wizard.CurrentPage.Name);

				Find<TextBox>(form, "unittagvaluetextBox").Text = "Freezer 2";
				Find<TextBox>(form, "tempHumidityPageChan1TagBox").Text = "Air";
				Find<CheckBox>(form, "tempHumidityDisplayChan2pageEnablebox").Checked = false;

				Next(form, 4);
				Assert.Equal("recordemodeWizardPage", wizard.CurrentPage.Name);

				Find<Button>(form, "recordNowBtn").PerformClick();
				Assert.Equal("loggersetupfinishWizardPage", wizard.CurrentPage.Name);

				byte[] cfg = logger.Block(2);   // APPL_CFG: unit tag at 46, channels (11 bytes) from 66
				Assert.Equal("Freezer 2", Encoding.ASCII.GetString(cfg, 46, 20).TrimEnd('\0'));
				Assert.Equal("Air", Encoding.ASCII.GetString(cfg, 67, 10).TrimEnd('\0'));
				Assert.Equal(0x80, cfg[66 + 11] & 0x80);                    // channel 2 off
				Assert.Equal(SimulatedLogger.REC_ON, logger.Block(7)[7] & SimulatedLogger.REC_ON);   // REC_STATUS.rec_fl
			}
			finally
			{
				form.Close();
				SimulatedLogger.Attached = null;
			}
		}

		// Stop Recording on the home page stops the logger and shows its new status.
		[Fact]
		public void StopRecordingStopsTheLogger()
		{
			var logger = new SimulatedLogger(new Dictionary<string, string> { { "port", "COM7" }, { "serial", "4711" }, { "recording", "yes" } });
			var form = OpenWithLogger(logger);
			try
			{
				var status = Find<TextBox>(form, "loggerrecordingtextBox");
				Assert.Equal(MainForm.LangCVT[11], status.Text);

				Find<Button>(form, "stoprecordingbtn").PerformClick();

				Assert.Equal(0, logger.Block(7)[7] & SimulatedLogger.REC_ON);   // REC_STATUS.rec_fl
				Assert.Equal(MainForm.LangCVT[10] + " " + MainForm.LangCVT[11], status.Text);
			}
			finally
			{
				form.Close();
				SimulatedLogger.Attached = null;
			}
		}
	}
}
