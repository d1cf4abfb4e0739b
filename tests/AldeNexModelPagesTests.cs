using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldeNex;
using DCConfig;
using Xunit;
using static Tests.AldeNexUi;

namespace Tests
{
	// Setup Logger builds the wizard's pages for the model it reads, and refuses a logger whose
	// inputs the wizard does not support.
	public class AldeNexModelPagesTests : AldeNexDataFolder
	{

		[Theory]
		[InlineData("CDL B/T", "255,255", "barometricChan1WizardPage barometricChan2WizardPage")]
		[InlineData("CDL_XTP", "255,255", "xtTempPressureLoggerChan1WizardPage xtTempPressureLoggerChan2WizardPage")]
		[InlineData("CDL_P/T", "255,255", "xmitterStandardPressureDisplaychan1WizardPage standardPressureDisplaychan2WizardPage")]
		[InlineData("CDL E/T", "0,255", "eventchan1WizardPage")]
		public void SetupBuildsTheModelsPages(string model, string inputs, string modelPages)
		{
			var form = OpenWithLogger(Logger("model", model, "inputs", inputs, "serial", "4711B0"));
			try
			{
				Find<Button>(form, "configbtn").PerformClick();
				string pages = string.Join(" ", Wizard(form).WizardPages.Cast<Control>().Select(p => p.Name));
				Assert.Equal("choiceswizardPage loggersetupGeneralWizardPage recordrateWizardPage " + modelPages + " recordemodeWizardPage", pages);
				Assert.Equal("loggersetupGeneralWizardPage", Page(form));
			}
			finally
			{
				form.Close();
			}
		}

		// An event logger's page: engineering units and the state tags offered from the lists of
		// Setups.ini; Record Now writes them to the logger.
		[Fact]
		public void EventLoggerUnitsAndStateTagsReachTheLogger()
		{
			var logger = Logger("model", "CDL E/T", "inputs", "0,255");
			var form = OpenWithLogger(logger);
			try
			{
				Find<Button>(form, "configbtn").PerformClick();
				Next(form, 2);
				Assert.Equal("eventchan1WizardPage", Page(form));
				Find<TextBox>(form, "eventchan1PageengunittextBox").Text = "RPM";
				var hi = Find<ComboBox>(form, "eventchan1PagedigitalhitagcomboBox");
				var lo = Find<ComboBox>(form, "eventchan1PagedigitallotagcomboBox");
				Assert.Contains("OPEN", hi.Items.Cast<string>());
				hi.SelectedItem = "OPEN";
				lo.SelectedItem = "SHUT";
				Next(form, 1);
				Find<Button>(form, "recordNowBtn").PerformClick();

				var cfgB = Read<AppConfig.APPL_CFG_B>(logger, SimulatedLogger.OBJ_APPL_CFG_B);
				Assert.Equal("RPM", Text(cfgB.e_u[0].e_units));
				Assert.Equal("OPEN", Text(cfgB.st_tgs[0].st_tg_hi));
				Assert.Equal("SHUT", Text(cfgB.st_tgs[0].st_tg_lo));
			}
			finally
			{
				form.Close();
			}
		}

		// An event logger without its external input is not set up: the "inputs not supported"
		// message, and the home page stays.
		[Fact]
		public void EventLoggerWithoutItsInputIsRefused()
		{
			var form = OpenWithLogger(Logger("model", "CDL E/T", "inputs", "255,255"));
			try
			{
				using (var boxes = new MessageBoxAnswerer())
				{
					Find<Button>(form, "configbtn").PerformClick();
					Assert.Equal(new[] { "|" + MainForm.LangCVT[25] }, boxes.Shown);
				}
				Assert.Equal("choiceswizardPage", Page(form));
			}
			finally
			{
				form.Close();
			}
		}
	}
}
