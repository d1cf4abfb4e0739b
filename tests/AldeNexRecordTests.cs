using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AldeNex;
using DCConfig;
using Xunit;
using static Tests.AldeNexUi;

namespace Tests
{
	public class AldeNexRecordTests : AldeNexDataFolder
	{

		// Setup Logger, Next to the record-mode page, Record Later, a start time, Send: the logger
		// holds the pages' setup, a delayed start at that time, its clock set to now, and its
		// record status on; the setup is also saved to the program's data folder; NEW goes home.
		[Fact]
		public void RecordLaterSendsTheSetupWithADelayedStart()
		{
			var logger = Logger("model", "CDL T/H");
			var form = OpenWithLogger(logger);
			try
			{
				Find<Button>(form, "configbtn").PerformClick();
				Find<TextBox>(form, "unittagvaluetextBox").Text = "Later 1";
				Find<ComboBox>(form, "recordratepageratebox").SelectedItem = "30";
				Find<RadioButton>(form, "recordratepageoverwritebtn").Checked = true;
				Find<TextBox>(form, "tempHumidityDisplayChan2pagetagbox").Text = "Damp";
				Next(form, 4);
				Assert.Equal("recordemodeWizardPage", Page(form));

				Find<Button>(form, "recordLaterBtn").PerformClick();
				Assert.Equal("recordlaterWizardPage", Page(form));

				// A start time in the past is moved up to now by the page's timer.
				var picker = Find<DateTimePicker>(form, "recordlaterpagestartrecordtimedateTimePicker");
				picker.Value = DateTime.Now.AddHours(-1);
				PumpUntil(() => picker.Value > DateTime.Now.AddMinutes(-1), 3000);
				Assert.True(picker.Value > DateTime.Now.AddMinutes(-1));

				DateTime start = DateTime.Now.AddHours(2);
				start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
				picker.Value = start;
				Find<Button>(form, "sendcfgbtn").PerformClick();
				Assert.Equal("loggersetupfinishWizardPage", Page(form));

				var cfg = Read<AppConfig.APPL_CFG>(logger, SimulatedLogger.OBJ_APPL_CFG);
				Assert.Equal("Later 1", Text(cfg.b_unittag));
				Assert.Equal(6 / 2, cfg.w_sampleper);                     // the rate's key over the base period
				Assert.Equal(0x8000, cfg.w_rec_mod_trig & 0x8000);          // overwrite when full
				Assert.Equal("Damp", Text(cfg.ch[1].b_chtag));
				Assert.Equal(0x0100, cfg.w_rec_mod_trig & 0x0100);          // timer 1 starts the recording
				Assert.Equal(start, MainForm.s_DTTime.AddSeconds(cfg.timr[0].l_starttime * 2.0), TimeSpan.FromSeconds(2));
				Assert.Equal(DateTime.Now, MainForm.s_DTTime.AddSeconds(cfg.l_basetime), TimeSpan.FromSeconds(10));
				Assert.Equal(SimulatedLogger.REC_ENB, logger.Block(SimulatedLogger.OBJ_REC_STATUS)[7] & SimulatedLogger.REC_ENB);

				byte[] saved = File.ReadAllBytes(Path.Combine(MainForm.APPLICATIONDATAFOLDER, "LastConfig.bin"));
				Assert.Contains("Later 1", Encoding.ASCII.GetString(saved));

				Find<Button>(form, "homebtn").PerformClick();
				Assert.Equal("choiceswizardPage", Page(form));
			}
			finally
			{
				form.Close();
			}
		}

		// Start Recording on the home page: the record-mode page with the logger's own setup and
		// the Resume button; Record Now starts it as it is set up and returns to the home page.
		[Fact]
		public void StartRecordingRecordsWithTheLoggersOwnSetup()
		{
			var logger = Logger("model", "CDL TEMP", "unittag", "Shelf 4");
			var form = OpenWithLogger(logger);
			try
			{
				Find<Button>(form, "startrecordingBtn").PerformClick();
				Assert.Equal("recordemodeWizardPage", Page(form));
				Assert.True(Find<Button>(form, "resumerecordbtn").Visible);

				Find<Button>(form, "recordNowBtn").PerformClick();

				Assert.Equal("choiceswizardPage", Page(form));
				var cfg = Read<AppConfig.APPL_CFG>(logger, SimulatedLogger.OBJ_APPL_CFG);
				Assert.Equal("Shelf 4", Text(cfg.b_unittag));
				Assert.Equal(0, cfg.w_rec_mod_trig & 0x0100);               // no delayed start
				Assert.Equal(DateTime.Now, MainForm.s_DTTime.AddSeconds(cfg.l_basetime), TimeSpan.FromSeconds(10));
				Assert.Equal(SimulatedLogger.REC_ON, logger.Block(SimulatedLogger.OBJ_REC_STATUS)[7] & SimulatedLogger.REC_ON);
			}
			finally
			{
				form.Close();
			}
		}

		// Resume on the record-mode page switches a stopped logger's recording back on without
		// writing its setup; EXIT on the finish page closes the program.
		[Fact]
		public void ResumeSwitchesRecordingBackOn()
		{
			var logger = Logger("model", "CDL TEMP", "recorded", "40");
			var form = OpenWithLogger(logger);
			try
			{
				byte[] before = logger.Block(SimulatedLogger.OBJ_APPL_CFG);
				Find<Button>(form, "startrecordingBtn").PerformClick();
				Find<Button>(form, "resumerecordbtn").PerformClick();

				Assert.Equal("loggersetupfinishWizardPage", Page(form));
				Assert.Equal(SimulatedLogger.REC_ON, logger.Block(SimulatedLogger.OBJ_REC_STATUS)[7] & SimulatedLogger.REC_ON);
				Assert.Equal(before, logger.Block(SimulatedLogger.OBJ_APPL_CFG));

				Find<Button>(form, "exitbtn").PerformClick();
				Assert.True(form.IsDisposed);
			}
			finally
			{
				form.Close();
			}
		}
	}
}
