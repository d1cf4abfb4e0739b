using System;
using System.Windows.Forms;
using SynoNex;
using Xunit;

namespace Tests
{
    public class SynoNexMainFormTests
    {
        [Fact]
        public void MainWindowOpensWithItsConfigurationAreaLoaded()
        {
            MainForm form = new MainForm();
            try
            {
                form.Show();
                Application.DoEvents();

                ConfigControl cc = form.m_ConfigControl;
                Assert.Same(form, cc.FindForm());
                Assert.NotNull(MainForm.s_CdlPlot);
                // Load ran to its end: the flag it sets while filling the pages is cleared again.
                Assert.False(MainForm.m_ConfigLoad);
                Assert.Equal(MainForm.CDLAppConfig.m_Appl_Cfg.ch.Length, cc.chantabControl.TabPages.Count);
                Assert.IsType<ChanConfig>(cc.chantabControl.TabPages[0].Controls[0]);
                Assert.Equal(MainForm.CDLAppConfig.m_Appl_Cfg.timr.Length, cc.timertabControl.TabPages.Count);
                Assert.IsType<TimerConfig>(cc.timertabControl.TabPages[0].Controls[0]);
                Assert.Equal(MainForm.CDLAppConfig.MaxLimit.DEBUGNALMS, cc.alarmtabControl.TabPages.Count);
                Assert.IsType<AlarmConfig>(cc.alarmtabControl.TabPages[0].Controls[0]);
                Assert.True(MainForm.m_RemoteReceiveThread.IsAlive);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
            // Closing the window ends the USB receive thread, so the process can end.
            Assert.True(MainForm.m_RemoteReceiveThread.Join(5000));
        }

        [Fact]
        public void DatesRoundTripThroughTheUserDateFormat()
        {
            DateTime dt = new DateTime(2024, 3, 5, 14, 7, 9);
            string text = MainForm.ReturnCorrectDateFormat(dt) + " 14:07:09";
            int month, day, year;
            MainForm.GetCorrectDateFormat(text, out month, out day, out year);
            Assert.Equal(new[] { 3, 5, 2024 }, new[] { month, day, year });
        }

        [Theory]
        [InlineData((byte)3, (short)2150)]
        [InlineData((byte)48, (short)2500)]
        [InlineData((byte)1, (short)-500)]
        public void TemperatureCountsInvertTheLoggerConversion(byte sensorType, short hundredths)
        {
            ushort sens = (ushort)MainForm.Temp_to_Sens_Binary((ushort)hundredths, sensorType);
            Assert.InRange(MainForm.Sens_to_Temp(sens, sensorType), hundredths - 2, hundredths + 2);
        }

        [Fact]
        public void SerialNumberCodeIsItsLastTwoCharactersStartingWithALetter()
        {
            Assert.Equal("AB", MainForm.GetCodeFromSerialNumber("1234AB", true));
            Assert.Equal("", MainForm.GetCodeFromSerialNumber("123456", true));
            Assert.Equal("", MainForm.GetCodeFromSerialNumber("1234AB", false));
        }

        [Fact]
        public void DefaultOutputScaleComesFromTheSerialCodeInTheLabelsUnit()
        {
            string before = MainForm.m_LoggerName;
            try
            {
                // A transmitter's serial ends in its range code; "A0" is the 0..35 psi range.
                MainForm.m_LoggerName = MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER;
                float full, zero;
                MainForm.GetDefaultFullAndZeroScale("1234A0", MainForm.GetPressureType("psi"), out full, out zero);
                Assert.Equal(35f, full, 3);
                Assert.Equal(0f, zero, 3);
                MainForm.GetDefaultFullAndZeroScale("1234A0", MainForm.GetPressureType("kPa"), out full, out zero);
                Assert.Equal(241.3f, full, 1);
                Assert.True(MainForm.IsValueOutOfRange("1234A0", 40f, MainForm.GetPressureType("psi"), out zero, out full));
                Assert.False(MainForm.IsValueOutOfRange("1234A0", 20f, MainForm.GetPressureType("psi"), out zero, out full));
                // A serial with no range code has no range to be outside of.
                Assert.False(MainForm.IsValueOutOfRange("123456", 40f, MainForm.GetPressureType("psi"), out zero, out full));
            }
            finally
            {
                MainForm.m_LoggerName = before;
            }
        }
    }
}
