using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SynoNex;
using Xunit;

namespace Tests
{
    public class SynoNexTypesTests
    {
        [Fact]
        public void TimeSetupPreselectsTheConfiguredZoneAndReturnsTheChosenOffset()
        {
            short saved = MainForm.CDLAppConfig.m_Appl_Cfg.sw_timzone;
            MainForm.CDLAppConfig.m_Appl_Cfg.sw_timzone = -300;
            TimeSetupDlg dlg = new TimeSetupDlg();
            // The calendar already shows this date, so only the initial time gives it.
            dlg.m_InitialTime = dlg.timemonthCalendar.SelectionStart;
            try
            {
                dlg.Show();
                TimeZoneInformation selected = (TimeZoneInformation)dlg.timeZoneBox.SelectedItem;
                Assert.Equal(-300, selected.StandardBias);
                Assert.StartsWith("(UTC-05:00)", selected.ToString());

                foreach (TimeZoneInformation zone in dlg.timeZoneBox.Items)
                {
                    if (zone.StandardBias == 60)
                    {
                        dlg.timeZoneBox.SelectedItem = zone;
                        break;
                    }
                }
                dlg.okbtn.PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal(60, dlg.m_TimeZone);
                Assert.Equal(dlg.m_InitialTime.Date, dlg.m_FinalTime.Date);
            }
            finally
            {
                MainForm.CDLAppConfig.m_Appl_Cfg.sw_timzone = saved;
                dlg.Dispose();
            }
        }

        [Fact]
        public void TimeZonesAreListedByOffsetThenByName()
        {
            TimeZoneInformation[] zones = TimeZoneInformation.TimeZonesList();
            Assert.True(zones.Length > 1);
            for (int i = 1; i < zones.Length; i++)
            {
                Assert.True(zones[i - 1].Bias < zones[i].Bias
                    || (zones[i - 1].Bias == zones[i].Bias && zones[i - 1].DisplayName.CompareTo(zones[i].DisplayName) <= 0),
                    zones[i - 1] + " before " + zones[i]);
            }
            Assert.Throws<ArgumentException>(() => new TimeZoneComparer().Compare(zones[0], "UTC"));
        }

        [Fact]
        public void EveryTextPositionTheWindowsUsePointsAtAText()
        {
            Assert.True(MainForm.LangCVT.Length >= 552);
            foreach (int i in Enum.GetValues(typeof(LanguageTags)))
                Assert.False(string.IsNullOrEmpty(MainForm.LangCVT[i]), "LanguageTags " + (LanguageTags)i);
            foreach (int i in Enum.GetValues(typeof(LANG_IDX)))
                Assert.False(string.IsNullOrEmpty(MainForm.LangCVT[i]), "LANG_IDX " + (LANG_IDX)i);
            foreach (int i in Enum.GetValues(typeof(MainForm.LangItem)))
                Assert.False(string.IsNullOrEmpty(MainForm.LangCVT[i]), "LangItem " + (MainForm.LangItem)i);

            // ConfigControl names the channel tabs after the first word of this text.
            Assert.Contains(" ", MainForm.LangCVT[(int)LanguageTags.LTAG_INPUT]);
            // ConfigControl writes the channel type that ChanConfig and AlarmConfig compare.
            Assert.Equal(MainForm.LangCVT[89], MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE]);
            Assert.Equal(MainForm.LangCVT[89], MainForm.LangCVT[(int)LANG_IDX.TEMPERATURE]);
            // The trigger labels ConfigControl_Load writes are read back as "yes" by ConfigControl.ControlHandlers.cs.
            Assert.Equal(MainForm.LangCVT[92], MainForm.LangCVT[(int)LanguageTags.LTAG_Y]);

            using (AlarmConfig alarm = new AlarmConfig())
            {
                Assert.Equal("Alarm Enable", alarm.enablecheckBox.Text);
                Assert.Equal("Reset Point:", alarm.deadbandlabel.Text);
                Assert.Equal("Record For Alarm Duration", alarm.alarmdurationbtn.Text);
            }
        }

        [Fact]
        public void BeaconListShowsTheBeaconsItHears()
        {
            string source = Path.GetTempFileName();
            File.WriteAllText(source, "beacon 11:22:33:44:55:66 Probe\nadv 0 -60 34 00 31 30 31 33 2E 32 35\n");
            string savedSource = UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile;
            UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile = source;
            BeaconListForm form = null;
            try
            {
                form = new BeaconListForm();
                form.Show();
                Stopwatch watch = Stopwatch.StartNew();
                while (form.beaconlistpanel.Controls.Count == 0 && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Single(form.beaconlistpanel.Controls);
                BeaconListItem item = (BeaconListItem)form.beaconlistpanel.Controls[0];
                Assert.Equal("Probe", item.BeaconItem.DeviceName);
            }
            finally
            {
                UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile = savedSource;
                if (form != null)
                    form.Dispose();
                File.Delete(source);
            }
        }
    }
}
