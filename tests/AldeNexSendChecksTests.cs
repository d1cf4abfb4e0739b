using System;
using System.IO;
using System.Windows.Forms;
using AldeNex;
using DCConfig;
using Xunit;
using static Tests.AldeNexUi;

namespace Tests
{
	// The checks Record Now makes before it writes a setup (Pre_SendConfigToDevice,
	// CheckMemoryAndContinue) and the limits of the tags it writes.
	public class AldeNexSendChecksTests : AldeNexDataFolder
	{

		/// <summary>Setup Logger on a T/H logger with a new unit tag, then Next to the record-mode page.</summary>
		static void SetupToRecordMode(MainForm form, string unitTag)
		{
			Find<Button>(form, "configbtn").PerformClick();
			Find<TextBox>(form, "unittagvaluetextBox").Text = unitTag;
			Next(form, 4);
			Assert.Equal("recordemodeWizardPage", Page(form));
		}

		static string UnitTag(SimulatedLogger logger)
		{
			return Text(Read<AppConfig.APPL_CFG>(logger, SimulatedLogger.OBJ_APPL_CFG).b_unittag);
		}

		// Another model plugged in on the same port between Setup and Record Now: refused with the
		// "logger changed" message, back to the home page, nothing written to the other logger.
		[Fact]
		public void ADifferentLoggerPluggedInBeforeSendIsRefused()
		{
			var form = OpenWithLogger(Logger("model", "CDL T/H"));
			try
			{
				SetupToRecordMode(form, "Freezer 9");
				var other = Logger("model", "CDL TEMP", "serial", "5120");
				SimulatedLogger.Attached = other;

				using (var boxes = new MessageBoxAnswerer())
				{
					Find<Button>(form, "recordNowBtn").PerformClick();
					Assert.Equal(new[] { MainForm.LangCVT[21] + "|" + MainForm.LangCVT[22] + ". " + MainForm.LangCVT[23] + "." }, boxes.Shown);
				}
				Assert.Equal("choiceswizardPage", Page(form));
				Assert.Equal("Unit Tag", UnitTag(other));
				Assert.Equal(0, other.Block(SimulatedLogger.OBJ_REC_STATUS)[7] & SimulatedLogger.REC_ENB);
			}
			finally
			{
				form.Close();
			}
		}

		// A logger holding readings asks whether to clear them: Yes stops it and writes the setup,
		// which starts a new recording.
		[Fact]
		public void RecordedDataClearedOnYesThenTheSetupIsWritten()
		{
			var logger = Logger("model", "CDL T/H", "recorded", "5000", "recording", "yes");
			var form = OpenWithLogger(logger);
			try
			{
				SetupToRecordMode(form, "Freezer 9");
				using (var boxes = new MessageBoxAnswerer(DialogResult.Yes))
				{
					Find<Button>(form, "recordNowBtn").PerformClick();
					Assert.Single(boxes.Shown);
					Assert.StartsWith(MainForm.LangCVT[27] + "|", boxes.Shown[0]);
				}
				Assert.Equal("loggersetupfinishWizardPage", Page(form));
				Assert.Equal("Freezer 9", UnitTag(logger));
				Assert.Equal(SimulatedLogger.REC_ON, logger.Block(SimulatedLogger.OBJ_REC_STATUS)[7] & SimulatedLogger.REC_ON);
			}
			finally
			{
				form.Close();
			}
		}

		// No keeps the readings: nothing is written and the record-mode page stays.
		[Fact]
		public void RecordedDataKeptOnNoAndNothingIsWritten()
		{
			var logger = Logger("model", "CDL T/H", "recorded", "5000", "recording", "yes");
			var form = OpenWithLogger(logger);
			try
			{
				SetupToRecordMode(form, "Freezer 9");
				byte[] status = logger.Block(SimulatedLogger.OBJ_REC_STATUS);
				using (var boxes = new MessageBoxAnswerer(DialogResult.No))
				{
					Find<Button>(form, "recordNowBtn").PerformClick();
					Assert.Single(boxes.Shown);
				}
				Assert.Equal("recordemodeWizardPage", Page(form));
				Assert.True(Find<Button>(form, "recordNowBtn").Enabled);
				Assert.Equal("Unit Tag", UnitTag(logger));
				Assert.Equal(status, logger.Block(SimulatedLogger.OBJ_REC_STATUS));
			}
			finally
			{
				form.Close();
			}
		}

		// A unit tag longer than its 19 characters, or a channel tag longer than 9, reaches the
		// logger cut to that length (the boxes' MaxLength; the field keeps its closing NUL).
		[Fact]
		public void TooLongTagsAreCutToTheirFields()
		{
			var logger = Logger("model", "CDL T/H");
			var form = OpenWithLogger(logger);
			try
			{
				Find<Button>(form, "configbtn").PerformClick();
				var unitTag = Find<TextBox>(form, "unittagvaluetextBox");
				var chanTag = Find<TextBox>(form, "tempHumidityPageChan1TagBox");
				Assert.Equal(19, unitTag.MaxLength);
				Assert.Equal(9, chanTag.MaxLength);
				unitTag.Text = "Walk-in Freezer North Wing";
				chanTag.Text = "Air Temperature";
				Next(form, 4);
				Find<Button>(form, "recordNowBtn").PerformClick();

				var cfg = Read<AppConfig.APPL_CFG>(logger, SimulatedLogger.OBJ_APPL_CFG);
				Assert.Equal("Walk-in Freezer Nor", Text(cfg.b_unittag));
				Assert.Equal("Air Tempe", Text(cfg.ch[0].b_chtag));
			}
			finally
			{
				form.Close();
			}
		}
	}
}
