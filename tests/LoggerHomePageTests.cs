// The program finding the simulated logger (stubs/SerialLogger) through its own port search and
// poll, and showing it on the home page of the real MainForm.
using System;
using System.Diagnostics;
using System.Windows.Forms;
using AldeNex;
using Xunit;

namespace Tests
{
    public class LoggerHomePageTests : IDisposable
    {
        readonly SimulatedLogger m_before = SimulatedLogger.Attached;

        public void Dispose()
        {
            SimulatedLogger.Attached = m_before;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void PumpUntil(Func<bool> done, int seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void PollFindsTheLoggerAndStopRecordingStopsIt()
        {
            SimulatedLogger logger = LoggerLinkTests.PlugIn("model", "CDL P/T", "serial", "5511A0",
                "unittag", "Pump House", "recording", "yes", "battery", "200");
            MainForm form = new MainForm();
            try
            {
                form.Show();
                TextBox name = Find<TextBox>(form, "loggerinfor1textBox");
                PumpUntil(() => name.Text == AppDataStructureClass.PRESSURELOGGER_SHOW_NAME, 20);

                Assert.Equal(AppDataStructureClass.PRESSURELOGGER_SHOW_NAME, name.Text);
                Assert.Contains("5511", Find<TextBox>(form, "loggerinfor2textBox").Text);
                Assert.DoesNotContain("A0", Find<TextBox>(form, "loggerinfor2textBox").Text);
                Assert.Equal("Pump House", Find<TextBox>(form, "loggerunittagtextBox").Text);
                TextBox recording = Find<TextBox>(form, "loggerrecordingtextBox");
                Assert.Equal(MainForm.LangCVT[11], recording.Text);
                Assert.Equal(MainForm.YELLOW_COLOR, recording.BackColor);
                TextBox memory = Find<TextBox>(form, "loggerMemorytextBox");
                Assert.True(memory.Visible);
                Assert.Contains("100%", memory.Text);
                Assert.Equal(MainForm.LIMEGREEN_COLOR, Find<TextBox>(form, "loggerbatterytextBox").BackColor);
                Button start = Find<Button>(form, "startrecordingBtn");
                Button stop = Find<Button>(form, "stoprecordingbtn");
                Assert.True(start.Enabled);
                Assert.True(stop.Enabled);

                stop.PerformClick();
                PumpUntil(() => recording.BackColor != MainForm.YELLOW_COLOR, 10);

                Assert.Equal(MainForm.LangCVT[10] + " " + MainForm.LangCVT[11], recording.Text);
                Assert.Equal(0, logger.Block(SimulatedLogger.OBJ_REC_STATUS)[7] & (SimulatedLogger.REC_ENB | SimulatedLogger.REC_ON));
            }
            finally
            {
                form.Close();
                Application.DoEvents();
            }
        }
    }
}
