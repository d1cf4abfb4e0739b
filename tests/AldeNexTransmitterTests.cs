using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AldeNex;
using DCConfig;
using Xunit;
using static Tests.AldeNexUi;

namespace Tests
{
	// The transmitter model's output-scale page: the pressures given for 20 mA and 4 mA.
	public class AldeNexTransmitterTests : AldeNexDataFolder
	{

		static float Float(int bits)
		{
			return BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
		}

		// Default fills in the range of the serial number's code (B0: 150 PSI) from the unit-range
		// file; choosing kPa converts both values; Record Now writes the scale (the typed value and
		// the converted one, kept in kPa), the unit and the mA scale to the transmitter.
		[Fact]
		public void OutputScaleDefaultUnitChangeAndSend()
		{
			var logger = Logger("model", "CDL_P/TT", "serial", "4711B0");
			var form = OpenWithLogger(logger);
			try
			{
				Find<Button>(form, "configbtn").PerformClick();
				Next(form, 3);
				Assert.Equal("xmitterDisplayOutputScaleWizardPage", Page(form));

				var full = Find<TextBox>(form, "xmitterDisplayoutputscalepageoutputfullscaletextBox");
				var zero = Find<TextBox>(form, "xmitterDisplayoutputscalepageoutputloscaletextBox");
				Find<Button>(form, "xmitterDisplayoutputscalepagedefaultbtn").PerformClick();
				Assert.Equal("150.00", full.Text);
				Assert.Equal("0.00", zero.Text);

				zero.Text = "14.50";
				Find<RadioButton>(form, "xmitterStandardPageChan1kpabtn").Checked = true;
				Assert.Equal("1034.21", full.Text);
				Assert.Equal("99.97", zero.Text);
				Assert.Equal("kPA", Find<Label>(form, "xmitterDisplayoutputscalepageoutputfullscaleunitlabel").Text);

				full.Text = "1000.5";       // typed in kPa
				Next(form, 1);
				Find<Button>(form, "recordNowBtn").PerformClick();
				Assert.Equal("loggersetupfinishWizardPage", Page(form));

				var scale = Read<CData.OUTPUT_SCALE>(logger, SimulatedLogger.OBJ_SCALE_P);
				Assert.Equal(1000.5f, Float(scale.full_scale), 2);
				Assert.Equal(99.97f, Float(scale.zero_scale), 2);
				var mA = Read<CData.OUTPUT_SCALE>(logger, SimulatedLogger.OBJ_SCALE_I);
				Assert.Equal(20.0f, Float(mA.full_scale));
				Assert.Equal(4.0f, Float(mA.zero_scale));
				Assert.Equal(1, Read<CData.APPL_CFG_C>(logger, SimulatedLogger.OBJ_APPL_CFG_C).defaultUnit);   // kPa
			}
			finally
			{
				form.Close();
			}
		}

		// The scale boxes take digits, backspace, one decimal point and a leading minus only.
		[Fact]
		public void OutputScaleBoxesTakeOnlyANumber()
		{
			var form = OpenWithLogger(Logger("model", "CDL_P/TT", "serial", "4711B0"));
			try
			{
				var box = Find<TextBox>(form, "xmitterDisplayoutputscalepageoutputfullscaletextBox");
				MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
				Func<char, bool> refused = c =>
				{
					var e = new KeyPressEventArgs(c);
					onKeyPress.Invoke(box, new object[] { e });
					return e.Handled;
				};

				box.Text = "";
				Assert.False(refused('-'));
				Assert.False(refused('.'));
				box.Text = "12.5";
				Assert.True(refused('-'));
				Assert.True(refused('.'));
				Assert.True(refused('e'));
				Assert.True(refused(' '));
				Assert.False(refused('7'));
				Assert.False(refused('\b'));
			}
			finally
			{
				form.Close();
			}
		}
	}
}
