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
				Assert.Equal(30 / 2, cfg.w_sampleper);                    // the rate's seconds over the base period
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

		// Setup Logger shows the logger's rate (w_sampleper 5: 10 s); the rate chosen is the rate
		// the logger gets, and Setup and the Start Recording page show it again.
		[Fact]
		public void TheRecordRateChosenIsTheRateSentAndShownAgain()
		{
			var logger = Logger("model", "CDL T/H");
			var form = OpenWithLogger(logger);
			try
			{
				Find<Button>(form, "configbtn").PerformClick();
				var rate = Find<ComboBox>(form, "recordratepageratebox");
				Assert.Equal("10", rate.SelectedItem);
				rate.SelectedItem = "20";
				Next(form, 4);
				Find<Button>(form, "recordNowBtn").PerformClick();
				Assert.Equal(20 / 2, Read<AppConfig.APPL_CFG>(logger, SimulatedLogger.OBJ_APPL_CFG).w_sampleper);

				Find<Button>(form, "homebtn").PerformClick();
				var setup = Find<Button>(form, "configbtn");
				PumpUntil(() => setup.Enabled, 10000);
				setup.PerformClick();
				Assert.Equal("20", rate.SelectedItem);

				Find<Button>(form, "homebtn").PerformClick();
				Find<Button>(form, "startrecordingBtn").PerformClick();
				Assert.Equal(MainForm.LangCVT[28] + ": 20 Sec", Find<TextBox>(form, "recordemodeWizardPagesampleratetextBox").Text);
			}
			finally
			{
				form.Close();
			}
		}

		// The home page's free memory comes from the logger's recorded count: blue above half,
		// yellow below.
		[Fact]
		public void TheHomePageShowsTheFreeMemoryOfTheRecordedCount()
		{
			foreach (var (memory, recorded, shown, colour) in new[] { ("256", "1234", "96", MainForm.DARKBLUE_COLOR), ("128", "12000", "27", MainForm.YELLOW_COLOR) })
			{
				var form = OpenWithLogger(Logger("model", "CDL T/H", "memory", memory, "recorded", recorded));
				try
				{
					var box = Find<TextBox>(form, "loggerMemorytextBox");
					Assert.Equal(MainForm.LangCVT[12] + ":  " + shown + "% " + MainForm.LangCVT[13], box.Text);
					Assert.Equal(colour, box.BackColor);
				}
				finally
				{
					form.Close();
				}
			}
		}
	}
}
