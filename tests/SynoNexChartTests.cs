using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Iocomp.Classes;
using SynoNex;
using Xunit;

namespace Tests
{
    public class SynoNexChartTests
    {
        static readonly DateTime T0 = new DateTime(2024, 5, 6, 10, 0, 0);

        /// <summary>Beacon-like channels: a pressure channel with 5 samples a minute apart, a temperature channel with 3.</summary>
        static List<BeaconItemPlot_S> BeaconItems()
        {
            BeaconItemPlot_S p = new BeaconItemPlot_S { isValid = true, channelName = "Pressure B1", channelType = BeaconChannelType_E.Pressure, plotDT = new List<DateTime>(), plotValue = new List<double>() };
            double[] pv = { 10.0, 14.0, 12.0, 20.0, 11.0 };
            for (int i = 0; i < pv.Length; i++) { p.plotDT.Add(T0.AddMinutes(i)); p.plotValue.Add(pv[i]); }
            BeaconItemPlot_S t = new BeaconItemPlot_S { isValid = true, channelName = "Temperature B1", channelType = BeaconChannelType_E.Temperature, plotDT = new List<DateTime>(), plotValue = new List<double>() };
            double[] tv = { 21.5, 22.0, 22.5 };
            for (int i = 0; i < tv.Length; i++) { t.plotDT.Add(T0.AddMinutes(i).AddSeconds(30)); t.plotValue.Add(tv[i]); }
            BeaconItemPlot_S invalid = new BeaconItemPlot_S { isValid = false, channelName = "Pressure B2", plotDT = new List<DateTime> { T0 }, plotValue = new List<double> { 1.0 } };
            return new List<BeaconItemPlot_S> { p, invalid, t };
        }

        static void WithMainWindow(Action<MainForm> body)
        {
            string folder = MainForm.APPLICATIONDATAFOLDER, log = MainForm.s_LogFilePath;
            ChannelsPropertyStruct[] styles = (ChannelsPropertyStruct[])MainForm.m_ChannelsStruct.Clone();
            string temp = Path.Combine(Path.GetTempPath(), "synonex-chart-" + Guid.NewGuid().ToString("N"));
            MainForm.APPLICATIONDATAFOLDER = temp;
            MainForm.s_LogFilePath = temp;
            MainForm form = new MainForm();
            try
            {
                form.Show();
                Application.DoEvents();
                body(form);
            }
            finally
            {
                form.Close();
                form.Dispose();
                MainForm.m_RemoteReceiveThread.Join(5000);
                MainForm.APPLICATIONDATAFOLDER = folder;
                MainForm.s_LogFilePath = log;
                Array.Copy(styles, MainForm.m_ChannelsStruct, styles.Length);
                if (Directory.Exists(temp))
                    Directory.Delete(temp, true);
            }
        }

        /// <summary>Runs act on the next open form of type T once the modal loop that shows it runs.</summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown<T>(act, f => true);
        }

        static void WhenShown<T>(Action<T> act, Func<Form, bool> which) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible && which(f))
                    {
                        timer.Stop();
                        timer.Dispose();
                        act((T)f);
                        return;
                    }
                }
                if (++ticks > 100)
                {
                    timer.Stop();
                    List<Form> open = new List<Form>();
                    foreach (Form f in Application.OpenForms)
                        open.Add(f);
                    foreach (Form f in open)
                        if (f.Modal) f.Close();
                }
            };
            timer.Start();
        }

        static void ClickMenu(MainForm form, string name)
        {
            foreach (ToolStripMenuItem top in form.MainMenuStrip.Items)
                foreach (ToolStripItem item in top.DropDownItems)
                    if (item.Name == name)
                    {
                        item.PerformClick();
                        return;
                    }
            throw new ArgumentException(name);
        }

        [Fact]
        public void BeaconPlotPutsValidChannelsOnTheChartAndCursorsReadTheirSamples()
        {
            WithMainWindow(form =>
            {
                MainForm.PlotBeaconItems(BeaconItems());
                Application.DoEvents();

                Assert.Equal(2, MainForm.s_CdlPlot.Channels.Count);
                Assert.Equal("Pressure B1", MainForm.s_CdlPlot.Channels[0].Name);
                Assert.Equal(5, MainForm.s_CdlPlot.Channels[0].Count);
                Assert.Equal(T0.AddMinutes(3).ToOADate(), MainForm.s_CdlPlot.Channels.Trace[0][3].X);
                Assert.Equal(MainForm.BeaconDataView, MainForm.s_CdlPlot.AccessibleName);
                Assert.True(MainForm.m_Beaconcursoryaxespanel.Visible);
                Assert.Equal(2, MainForm.m_Beaconcursoryaxespanel.Controls.Count);

                // ValueXY: the single cursor reads the nearest pressure sample into that channel's readout.
                MainForm.s_BeaconCursorValueXYBtn.PerformClick();
                PlotDataCursorChannel cursor = MainForm.s_CdlPlot.DataCursors.Channel[0];
                Assert.True(cursor.Visible);
                Assert.Equal("Pressure B1", cursor.ChannelName);
                cursor.Position = T0.AddMinutes(3).AddSeconds(5).ToOADate();
                var display = (NavigatorCDL.BeaconCursorDigitalDisplay)MainForm.s_BeaconCursorDisplayPanel.Controls.Find("Pressure B1", false)[0];
                Assert.Equal(20.0, display.cursordisplayDouble.Value);

                // Choosing the temperature channel's button moves the cursor there.
                RadioButton tempBtn = (RadioButton)MainForm.m_Beaconcursoryaxespanel.Controls.Find("Temperature B1", false)[0];
                tempBtn.PerformClick();
                Assert.Equal("Temperature B1", cursor.ChannelName);

                // All channels: the channel buttons hide, every channel's cursor shows.
                form.beaconDataCursorAllPtBtn.PerformClick();
                Assert.True(MainForm.s_CdlPlot.DataCursors.Channels[1].Visible);
                Assert.False(cursor.Visible);
                Assert.False(MainForm.m_Beaconcursoryaxespanel.Visible);
            });
        }

        [Fact]
        public void CursorPeriodSummaryShowsMaxMinAvgOfTheSamplesBetweenTheLines()
        {
            WithMainWindow(form =>
            {
                MainForm.PlotBeaconItems(BeaconItems());
                MainForm.s_BeaconCursorPeriodBtn.PerformClick();
                PlotDataCursorChannel cursor = MainForm.s_CdlPlot.DataCursors.Channel[0];
                Assert.True(MainForm.s_BeaconCursorPeriodBtn.Checked);
                // Samples 1..3 of the pressure channel: 14, 12, 20.
                cursor.Position = T0.AddMinutes(0.5).ToOADate();
                cursor.Position2 = T0.AddMinutes(3.5).ToOADate();
                CursorPeriodSummaryCtl summary = MainForm.s_BeaconCursorPeriodSummary;
                Assert.True(summary.Visible);
                Assert.Equal("Pressure B1", summary.chanlabel.Text);
                Assert.Equal(20.0.ToString("F2"), summary.maxvallabel.Text);
                Assert.Equal(12.0.ToString("F2"), summary.minvallabel.Text);
                Assert.Equal((46.0 / 3).ToString("F2"), summary.avgvallabel.Text);

                // Back to ValueXY: the summary goes.
                MainForm.s_BeaconCursorValueXYBtn.PerformClick();
                Assert.False(summary.Visible);
            });
        }

        [Fact]
        public void WorksheetListsTheChartSamplesOneRowPerSampleTime()
        {
            WithMainWindow(form =>
            {
                MainForm.PlotBeaconItems(BeaconItems());
                WorkSheet ws = MainForm.s_WorkSheet;
                Assert.Equal(new[] { "Date/Time", "Pressure B1", "Temperature B1" }, ws.ColumnHeader);
                Assert.Equal(8, ws.Data.Count);
                string[] row = (string[])ws.Data[2];
                Assert.StartsWith(MainForm.ReturnCorrectDateFormat(T0) + " 10:01:00", row[0]);
                Assert.Equal(14.0.ToString("F2"), row[1]);
                Assert.Null(row[2]);
                Assert.Equal(ws.Data.Count + 1, ws.Grid.RowsCount);
                Assert.Equal((string)ws.Grid.GetCell(3, 1).GetValue(new SourceGrid2.Position(3, 1)), row[0]);
            });
        }

        [Fact]
        public void ChannelSetupChangesShowOnTheChartAndStayInTheChannelStyles()
        {
            WithMainWindow(form =>
            {
                MainForm.PlotBeaconItems(BeaconItems());
                WhenShown<ChannelDialogBox>(dlg =>
                {
                    dlg.channelComboBox.SelectedIndex = 1;
                    dlg.traceColor.BackColor = Color.Black;
                    dlg.visibleBox.SelectedIndex = 1;
                    dlg.traceMarkerType.SelectedIndex = 3;
                    dlg.traceLineType.SelectedIndex = 2;
                    dlg.traceLineThickness.SelectedIndex = 2;
                    dlg.applyButton.PerformClick();
                });
                ClickMenu(form, "channelsetupToolStripMenuItem");

                Assert.Equal(Color.Black.ToArgb(), MainForm.s_CdlPlot.Channels[1].Color.ToArgb());
                Assert.False(MainForm.s_CdlPlot.Channels[1].Visible);
                Assert.True(MainForm.s_CdlPlot.Channels[0].Visible);
                Assert.Equal(Iocomp.Types.PlotMarkerStyle.Diamond, MainForm.s_CdlPlot.Channels[1].MarkerStyle);
                Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, MainForm.s_CdlPlot.Channels[1].LineStyle);
                Assert.Equal(3, MainForm.s_CdlPlot.Channels[1].LineWidth);
                Assert.Equal(Color.Black.ToArgb(), MainForm.m_ChannelsStruct[1].chanColor.ToArgb());
                Assert.Equal(LineType.Dash, MainForm.m_ChannelsStruct[1].lineType);
                Assert.Equal(1, MainForm.m_ChannelsStruct[1].visible);
            });
        }

        [Fact]
        public void DigitalDisplayShowsTheNewestSampleAndSetAsDefaultKeepsItsColours()
        {
            WithMainWindow(form =>
            {
                MainForm.m_ChannelsStruct[0].digitalbackcolor = Color.Navy;
                MainForm.PlotBeaconItems(BeaconItems());
                DigitalDisplayCtl display = (DigitalDisplayCtl)MainForm.s_DigitalDisplayPanel.Controls[0];
                Assert.Equal(11.0, display.channeldisplayDouble.Value);
                Assert.Equal(Color.Navy.ToArgb(), display.channeldisplayDouble.BackColor.ToArgb());

                display.digitalsetAsDefaultToolStripMenuItem.PerformClick();
                MainForm.m_ChannelsStruct[0].digitalbackcolor = Color.White;
                MainForm.ReadSetups();
                Assert.Equal(Color.Navy.ToArgb(), MainForm.m_ChannelsStruct[0].digitalbackcolor.ToArgb());
            });
        }

        [Fact]
        public void ActivityLogShowsTheEntriesWrittenToTheLogAndDeletesIt()
        {
            WithMainWindow(form =>
            {
                MainForm.WriteToLogFile("Configuration sent");
                MainForm.WriteToLogFile("Connected");
                string[] shown = null;
                bool canSave = false;
                int left = -1;
                WhenShown<ViewLogDlg>(dlg =>
                {
                    shown = new string[dlg.loglistBox.Items.Count];
                    dlg.loglistBox.Items.CopyTo(shown, 0);
                    canSave = dlg.savebtn.Enabled;
                    // Delete asks first; Yes removes the log and empties the list.
                    WhenShown<Form>(box =>
                    {
                        foreach (Control c in box.Controls)
                            if (c is Button && c.Text.Replace("&", "") == "Yes")
                                ((Button)c).PerformClick();
                    }, f => f != dlg && f.Modal);
                    dlg.deletebtn.PerformClick();
                    left = dlg.loglistBox.Items.Count;
                    dlg.okbtn.PerformClick();
                });
                ClickMenu(form, "activitylogToolStripMenuItem");

                Assert.Equal(2, shown.Length);
                Assert.EndsWith(" Configuration sent", shown[0]);
                Assert.EndsWith(" Connected", shown[1]);
                Assert.True(canSave);
                Assert.Equal(0, left);
                Assert.False(File.Exists(Path.Combine(MainForm.s_LogFilePath, "Log.dat")));
            });
        }

        [Fact]
        public void PrintDialogMarginsTakeOnlyDigitsAndOnePointAndPageCountFollowsAll()
        {
            WithMainWindow(form =>
            {
                using (PrintDlg dlg = new PrintDlg())
                {
                    dlg.m_MainFormPlot = MainForm.s_CdlPlot;
                    dlg.Show();
                    MethodInfo keyPress = typeof(PrintDlg).GetMethod("margintoptextbox_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                    Func<string, char, bool> refused = (text, key) =>
                    {
                        dlg.margintoptextbox.Text = text;
                        KeyPressEventArgs e = new KeyPressEventArgs(key);
                        keyPress.Invoke(dlg, new object[] { dlg.margintoptextbox, e });
                        return e.Handled;
                    };
                    Assert.False(refused("25", '.'));
                    Assert.True(refused("2.5", '.'));
                    Assert.False(refused("2.5", '7'));
                    Assert.False(refused("2.5", '\b'));
                    Assert.True(refused("2", 'a'));
                    Assert.True(refused("2", '-'));

                    dlg.currentpageradioButton.Checked = true;
                    Assert.False(dlg.totalpagelabel.Enabled);
                    dlg.allpageradioButton.Checked = true;
                    Assert.True(dlg.totalpagelabel.Enabled);

                    // The driver-properties button needs winspool; its own error path holds.
                    dlg.propertybtn.PerformClick();
                    dlg.Close();
                }
            });
        }

        [Fact]
        public void PrintPreviewRendersTheChartPage()
        {
            // Mono's print system previews only for an installed printer: build.sh sets up a CUPS-PDF queue.
            WithMainWindow(form =>
            {
                MainForm.PlotBeaconItems(BeaconItems());
                int pages = 0;
                string header = null;
                WhenShown<PrintDlg>(dlg =>
                {
                    dlg.printercomboBox.SelectedIndex = 0;
                    dlg.margintoptextbox.Text = "0.75";
                    WhenShown<PrintPreviewDialog>(preview =>
                    {
                        header = MainForm.s_CdlPlot.Labels[0].Text;
                        preview.PrintPreviewControl.Document.PrintPage += delegate { pages++; };
                        preview.PrintPreviewControl.InvalidatePreview();
                        preview.PrintPreviewControl.Refresh();
                        Application.DoEvents();
                        preview.Close();
                    });
                    dlg.previewBtn.PerformClick();
                    dlg.cancelbtn.PerformClick();
                });
                ClickMenu(form, "printToolStripMenuItem");

                Assert.Equal(1, pages);
                Assert.StartsWith("Data Date:", header);
                Assert.False(MainForm.s_CdlPlot.Labels[0].Visible);
                Assert.Equal(0.75, MainForm.s_CdlPlot.PrintAdapter.MarginTop);
                Assert.Equal(0.75, MainForm.m_PrinterSettings.marginTop);
            });
        }

        /// <summary>Picks names in the open file dialog (Mono's own form) the way a user types them.</summary>
        static void PickFiles(string names)
        {
            WhenShown<Form>(fd =>
            {
                foreach (Control c in fd.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)
                        c.Text = names;
                foreach (Control c in fd.Controls)
                    if (c is Button && c.Text == "Open")
                        ((Button)c).PerformClick();
            }, f => f.GetType().Name == "DialogForm");
        }

        static void CloseMessageBox(Action seen)
        {
            WhenShown<Form>(mb => { seen(); mb.Close(); }, f => f.GetType().Name == "MessageBoxForm");
        }

        [Fact]
        public void OpenFilesTakesFreeOverlaySlotsAndSkipsFilesAlreadyOpen()
        {
            WithMainWindow(form =>
            {
                string dir = MainForm.APPLICATIONDATAFOLDER;
                Directory.CreateDirectory(dir);
                foreach (string n in new[] { "a.dat", "b.dat", "c.dat", "d.dat" })
                    File.WriteAllText(Path.Combine(dir, n), "");
                bool remember = MainForm.m_RememberDirectory;
                string previous = MainForm.m_PreviousDirectory;
                MainForm.OverlappedFile_S[] slots = (MainForm.OverlappedFile_S[])MainForm.m_OpendOverlappedFiles.Clone();
                try
                {
                    MainForm.m_RememberDirectory = true;
                    MainForm.m_PreviousDirectory = dir;
                    int listed = -1, full = -1, refusals = 0;
                    WhenShown<OpenFilesDlg>(dlg =>
                    {
                        PickFiles("\"a.dat\" \"b.dat\"");
                        dlg.openbtn.PerformClick();
                        // a.dat again with c.dat: a.dat keeps its slot, c.dat takes the next free one.
                        PickFiles("\"a.dat\" \"c.dat\"");
                        dlg.openbtn.PerformClick();
                        listed = dlg.fileslistBox.Items.Count;
                        // b.dat alone is refused with a message; d.dat takes the last slot.
                        CloseMessageBox(() => refusals++);
                        PickFiles("b.dat");
                        dlg.openbtn.PerformClick();
                        PickFiles("d.dat");
                        dlg.openbtn.PerformClick();
                        // All slots used: a message instead of the file dialog.
                        CloseMessageBox(() => refusals++);
                        dlg.openbtn.PerformClick();
                        full = dlg.fileslistBox.Items.Count;
                        dlg.okbtn.PerformClick();
                    });
                    ClickMenu(form, "openfilesToolStripMenuItem");

                    Assert.Equal(3, listed);
                    Assert.Equal(Path.Combine(dir, "a.dat"), MainForm.m_OpendOverlappedFiles[0].m_FileFullNames);
                    Assert.Equal(Path.Combine(dir, "b.dat"), MainForm.m_OpendOverlappedFiles[1].m_FileFullNames);
                    Assert.Equal(Path.Combine(dir, "c.dat"), MainForm.m_OpendOverlappedFiles[2].m_FileFullNames);
                    Assert.Equal(Path.Combine(dir, "d.dat"), MainForm.m_OpendOverlappedFiles[3].m_FileFullNames);
                    Assert.Equal(4, full);
                    Assert.Equal(2, refusals);
                    // One file box per open file beside the overlapped chart.
                    Assert.Equal(4, form.Controls.Find("overlappedfilespanel", true)[0].Controls.Count);
                }
                finally
                {
                    Array.Copy(slots, MainForm.m_OpendOverlappedFiles, slots.Length);
                    MainForm.m_RememberDirectory = remember;
                    MainForm.m_PreviousDirectory = previous;
                }
            });
        }

        [Fact]
        public void ChannelSetupOnTheOverlappedTabEditsTheOverlaidFilesChannels()
        {
            WithMainWindow(form =>
            {
                TabControl tabs = MainForm.viewTabControl2;
                tabs.SelectedIndex = 1;
                int listed = -1;
                WhenShown<OverlappedChannelsDialogBox>(dlg =>
                {
                    listed = dlg.channelComboBox.Items.Count;
                    dlg.cancelButton.PerformClick();
                });
                ClickMenu(form, "channelsetupToolStripMenuItem");
                // No file is overlaid, so the dialog lists no channel.
                Assert.Equal(0, listed);
            });
        }
    }
}
