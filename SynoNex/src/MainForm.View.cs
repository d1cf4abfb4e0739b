using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Types;

namespace SynoNex
{
    /// <summary>
    /// The chart tab's beacon view: the beacon samples on the chart, the channel buttons the
    /// single data cursor reads, the cursor mode buttons and the cursor readouts.
    /// </summary>
    public partial class MainForm
    {
        private System.Windows.Forms.Panel beaconcursorpanel;
        private System.Windows.Forms.Panel beaconcursormodepanel;
        private System.Windows.Forms.FlowLayoutPanel beaconcursordisplaypanel;
        private CursorPeriodSummaryCtl beaconcursorperiodsummaryCtl;

        public static System.Windows.Forms.Panel s_BeaconCursorPanel;
        public static System.Windows.Forms.FlowLayoutPanel s_BeaconCursorDisplayPanel;
        public static CursorPeriodSummaryCtl s_BeaconCursorPeriodSummary;

        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openfilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelsetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activitylogToolStripMenuItem;
        private System.Windows.Forms.TabPage worksheettabPage;
        private WorkSheet dataWorkSheet;
        private System.Windows.Forms.FlowLayoutPanel digitaldisplaypanel;
        private System.Windows.Forms.FlowLayoutPanel overlappedfilespanel;

        public static WorkSheet s_WorkSheet;
        public static System.Windows.Forms.FlowLayoutPanel s_DigitalDisplayPanel;

        /// <summary>
        /// The places of the chart's screens in the main window: File (open files to overlay,
        /// print), View (channel setup of the chart shown, activity log), the worksheet tab, the
        /// digital readouts under the chart and the overlaid files beside the overlapped chart.
        /// </summary>
        private void InitializeChartPlaces()
        {
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelsetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activitylogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.worksheettabPage = new System.Windows.Forms.TabPage();
            this.dataWorkSheet = new WorkSheet();
            this.digitaldisplaypanel = new System.Windows.Forms.FlowLayoutPanel();
            this.overlappedfilespanel = new System.Windows.Forms.FlowLayoutPanel();
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.openfilesToolStripMenuItem,
                this.printToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = LangCVT[6];
            this.openfilesToolStripMenuItem.Name = "openfilesToolStripMenuItem";
            this.openfilesToolStripMenuItem.Text = LangCVT[7] + " " + LangCVT[389] + "...";
            this.openfilesToolStripMenuItem.Click += new System.EventHandler(this.openfilesToolStripMenuItem_Click);
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Text = LangCVT[9] + "...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            //
            // viewToolStripMenuItem
            //
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.channelsetupToolStripMenuItem,
                this.activitylogToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = LangCVT[182];
            this.channelsetupToolStripMenuItem.Name = "channelsetupToolStripMenuItem";
            this.channelsetupToolStripMenuItem.Text = LangCVT[119] + " " + LangCVT[120] + "...";
            this.channelsetupToolStripMenuItem.Click += new System.EventHandler(this.channelsetupToolStripMenuItem_Click);
            this.activitylogToolStripMenuItem.Name = "activitylogToolStripMenuItem";
            this.activitylogToolStripMenuItem.Text = LangCVT[432] + " " + LangCVT[431] + "...";
            this.activitylogToolStripMenuItem.Click += new System.EventHandler(this.activitylogToolStripMenuItem_Click);
            this.mainmenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.viewToolStripMenuItem});
            //
            // worksheettabPage
            //
            this.dataWorkSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataWorkSheet.Name = "dataWorkSheet";
            this.worksheettabPage.Controls.Add(this.dataWorkSheet);
            this.worksheettabPage.Name = "worksheettabPage";
            this.worksheettabPage.Text = "Worksheet";
            this.viewtabControl.Controls.Add(this.worksheettabPage);
            //
            // digitaldisplaypanel
            //
            this.digitaldisplaypanel.AutoScroll = true;
            this.digitaldisplaypanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.digitaldisplaypanel.Name = "digitaldisplaypanel";
            this.digitaldisplaypanel.Size = new System.Drawing.Size(1000, 72);
            this.digitaldisplaypanel.Visible = false;
            this.charttabPage.Controls.Add(this.digitaldisplaypanel);
            //
            // overlappedfilespanel
            //
            this.overlappedfilespanel.AutoScroll = true;
            this.overlappedfilespanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.overlappedfilespanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.overlappedfilespanel.Name = "overlappedfilespanel";
            this.overlappedfilespanel.Size = new System.Drawing.Size(140, 240);
            this.overlappedfilespanel.WrapContents = false;
            this.overlappedtabPage.Controls.Add(this.overlappedfilespanel);

            s_WorkSheet = this.dataWorkSheet;
            s_DigitalDisplayPanel = this.digitaldisplaypanel;
            InitializeBeaconCursorPlaces();
        }

        /// <summary>
        /// The beacon cursor controls: the four mode buttons get a panel of their own (radio
        /// buttons exclude each other per container, and the channel buttons of
        /// beaconcursoryaxespanel are hidden in all-channels mode), beside it one readout per
        /// plotted channel and the period summary. The worksheet's mark (annotation 0) and its
        /// label (annotation 1) are added to the chart.
        /// </summary>
        private void InitializeBeaconCursorPlaces()
        {
            this.beaconcursorpanel = new System.Windows.Forms.Panel();
            this.beaconcursormodepanel = new System.Windows.Forms.Panel();
            this.beaconcursordisplaypanel = new System.Windows.Forms.FlowLayoutPanel();
            this.beaconcursorperiodsummaryCtl = new CursorPeriodSummaryCtl();
            this.beaconcursorpanel.SuspendLayout();
            //
            // beaconcursormodepanel
            //
            this.beaconcursormodepanel.Controls.Add(this.beaconDataCursorXYBtn);
            this.beaconcursormodepanel.Controls.Add(this.beaconDataCursorPeroidBtn);
            this.beaconcursormodepanel.Controls.Add(this.beaconDataCursorPeakBtn);
            this.beaconcursormodepanel.Controls.Add(this.beaconDataCursorAllPtBtn);
            this.beaconcursormodepanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.beaconcursormodepanel.Name = "beaconcursormodepanel";
            this.beaconcursormodepanel.Size = new System.Drawing.Size(180, 106);
            //
            // beaconcursorperiodsummaryCtl
            //
            this.beaconcursorperiodsummaryCtl.Dock = System.Windows.Forms.DockStyle.Top;
            this.beaconcursorperiodsummaryCtl.Name = "beaconcursorperiodsummaryCtl";
            this.beaconcursorperiodsummaryCtl.Visible = false;
            //
            // beaconcursordisplaypanel
            //
            this.beaconcursordisplaypanel.AutoScroll = true;
            this.beaconcursordisplaypanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beaconcursordisplaypanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.beaconcursordisplaypanel.Name = "beaconcursordisplaypanel";
            this.beaconcursordisplaypanel.WrapContents = false;
            //
            // beaconcursorpanel
            //
            this.beaconcursorpanel.Controls.Add(this.beaconcursordisplaypanel);
            this.beaconcursorpanel.Controls.Add(this.beaconcursorperiodsummaryCtl);
            this.beaconcursorpanel.Controls.Add(this.beaconcursormodepanel);
            this.beaconcursorpanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.beaconcursorpanel.Name = "beaconcursorpanel";
            this.beaconcursorpanel.Size = new System.Drawing.Size(200, 240);
            this.beaconcursorpanel.Visible = false;
            this.beaconcursoryaxespanel.AutoScroll = true;
            this.charttabPage.Controls.Add(this.beaconcursorpanel);
            this.beaconcursorpanel.ResumeLayout(false);

            this.cdlPlot.Annotations.AddRectangle();
            this.cdlPlot.Annotations.AddTextBox();
            this.cdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].PropertyChanged += BeaconDataCursor_PropertyChanged;
            this.cdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].PropertyChanged += BeaconCursorReadouts_PropertyChanged;

            s_BeaconCursorPanel = this.beaconcursorpanel;
            s_BeaconCursorDisplayPanel = this.beaconcursordisplaypanel;
            s_BeaconCursorPeriodSummary = this.beaconcursorperiodsummaryCtl;
        }

        /// <summary>
        /// Puts the valid beacon channels on the chart in place of what it showed: one trace
        /// each (X = sample time as OLE date, Y = value) on a Y axis of its own, drawn as
        /// m_ChannelsStruct says, one channel button for the single cursor and one readout each.
        /// The chart is then the beacon view.
        /// </summary>
        public static void PlotBeaconItems(IList<BeaconItemPlot_S> items)
        {
            if (s_CdlPlot == null || items == null)
                return;
            if (s_CdlPlot.InvokeRequired)
            {
                s_CdlPlot.Invoke(new Action<IList<BeaconItemPlot_S>>(PlotBeaconItems), new object[] { items });
                return;
            }

            // Cursors off and the previous channels, axes and marks gone.
            for (int i = 0; i < s_CdlPlot.DataCursors.Count; i++)
                s_CdlPlot.DataCursors.Channel[i].Visible = false;
            for (int i = 0; i < s_CdlPlot.Channels.Count; i++)
            {
                s_CdlPlot.DataCursors.Channels[i].Visible = false;
                s_CdlPlot.DataCursors.Channels[i].PropertyChanged -= BeaconDataCursor_PropertyChanged;
                s_CdlPlot.DataCursors.Channels[i].PropertyChanged -= BeaconCursorReadouts_PropertyChanged;
            }
            s_CdlPlot.Channels.Clear();
            s_CdlPlot.YAxes.Clear();
            for (int i = 0; i < s_CdlPlot.Annotations.Count; i++)
                s_CdlPlot.Annotations[i].Visible = false;
            for (int i = 0; i < m_AvailabelTraces.Length; i++)
                m_AvailabelTraces[i].available = false;
            m_DewPointTrace.plotted = false;
            foreach (Panel panel in new Panel[] { m_Beaconcursoryaxespanel, s_BeaconCursorDisplayPanel, s_DigitalDisplayPanel })
            {
                if (panel != null)
                    DisposeChildren(panel);
            }

            int ch = 0;
            foreach (BeaconItemPlot_S item in items)
            {
                if (!item.isValid || item.plotDT == null || item.plotValue == null || string.IsNullOrEmpty(item.channelName))
                    continue;
                PlotChannelTrace trace = s_CdlPlot.Channels.AddTrace();
                trace.Name = item.channelName;
                PlotAxis yAxis = s_CdlPlot.YAxes.Add();
                trace.YAxisName = yAxis.Name;
                for (int k = 0; k < item.plotDT.Count && k < item.plotValue.Count; k++)
                    trace.AddXY(item.plotDT[k].ToOADate(), item.plotValue[k]);
                if (ch < m_ChannelsStruct.Length)
                {
                    m_ChannelsStruct[ch].channelName = item.channelName;
                    ApplyChannelStyle(ch);
                }
                if (ch < m_AvailabelTraces.Length)
                {
                    m_AvailabelTraces[ch].available = true;
                    m_AvailabelTraces[ch].name = item.channelName;
                    m_AvailabelTraces[ch].channelNum = ch;
                    m_AvailabelTraces[ch].type = Trace_Type.Analog;
                }
                yAxis.ZoomToFit();
                s_CdlPlot.DataCursors.Channels[ch].PropertyChanged += BeaconDataCursor_PropertyChanged;
                s_CdlPlot.DataCursors.Channels[ch].PropertyChanged += BeaconCursorReadouts_PropertyChanged;
                AddBeaconCursorControls(trace, item.channelType);
                AddDigitalDisplay(ch, item);
                ch++;
            }
            if (s_CdlPlot.YAxes.Count == 0)
                s_CdlPlot.YAxes.Add();
            s_CdlPlot.XAxes[0].ZoomToFit();
            s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].ChannelName = ch > 0 ? s_CdlPlot.Channels[0].Name : "";
            s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Position = double.NaN;
            s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Position2 = double.NaN;
            if (s_CdlPlot.Channels.Count > 0)
                s_CdlPlot.DataCursors.Channels[0].Position = double.NaN;

            SetAccessibleName(s_CdlPlot, BeaconDataView);
            if (s_BeaconCursorPanel != null)
                SetVisible(s_BeaconCursorPanel, ch > 0);
            if (m_Beaconcursoryaxespanel != null)
                SetVisible(m_Beaconcursoryaxespanel, ch > 0);
            if (s_DigitalDisplayPanel != null)
                SetVisible(s_DigitalDisplayPanel, ch > 0);
            FillWorkSheet();
            UpdateBeaconCursorReadouts();
            if (viewTabControl2 != null)
                viewTabControl2.SelectedIndex = 0;
        }

        /// <summary>A channel button for the single cursor and a readout for one plotted beacon channel.</summary>
        static void AddBeaconCursorControls(PlotChannelTrace trace, BeaconChannelType_E type)
        {
            if (m_Beaconcursoryaxespanel != null)
            {
                RadioButton button = new RadioButton();
                button.AutoSize = true;
                button.Dock = DockStyle.Top;
                button.ForeColor = trace.Color;
                button.Name = trace.Name;
                button.Text = trace.Name;
                button.Click += BeaconCursorChannelBtn_Click;
                m_Beaconcursoryaxespanel.Controls.Add(button);
                button.BringToFront();
            }
            if (s_BeaconCursorDisplayPanel != null)
            {
                global::NavigatorCDL.BeaconCursorDigitalDisplay display = new global::NavigatorCDL.BeaconCursorDigitalDisplay();
                display.Name = trace.Name;
                display.channelnamelabel.Text = trace.Name;
                display.channelnamelabel.ForeColor = trace.Color;
                // Beacon pressure frames read "34.97 psi".
                display.engunitlabel.Text = type == BeaconChannelType_E.Pressure ? "psi" : "";
                display.cursordisplayDouble.Precision = m_Decimals;
                s_BeaconCursorDisplayPanel.Controls.Add(display);
            }
        }

        /// <summary>A channel button moves the single cursor to that channel.</summary>
        static void BeaconCursorChannelBtn_Click(object sender, EventArgs e)
        {
            if (s_MainForm != null)
                s_MainForm.BeaconChangeCursor(false);
        }

        static void BeaconCursorReadouts_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
        {
            UpdateBeaconCursorReadouts();
        }

        /// <summary>
        /// Each channel's readout shows the sample a visible cursor reads on it: its own cursor
        /// in all-channels mode, the single cursor in ValueXY and Peak mode. In Period mode the
        /// summary shows Max, Min and Avg of the single cursor's channel between its two lines.
        /// </summary>
        public static void UpdateBeaconCursorReadouts()
        {
            if (s_CdlPlot == null)
                return;
            PlotDataCursorChannel single = s_CdlPlot.DataCursors.Count > m_BeaconSingleModeCursorIndex
                ? s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex] : null;
            if (s_BeaconCursorDisplayPanel != null)
            {
                for (int i = 0; i < s_CdlPlot.Channels.Count; i++)
                {
                    Control[] found = s_BeaconCursorDisplayPanel.Controls.Find(s_CdlPlot.Channels[i].Name, false);
                    if (found.Length == 0)
                        continue;
                    global::NavigatorCDL.BeaconCursorDigitalDisplay display = (global::NavigatorCDL.BeaconCursorDigitalDisplay)found[0];
                    PlotDataCursorBase cursor = null;
                    if (s_CdlPlot.DataCursors.Channels[i].Visible)
                        cursor = s_CdlPlot.DataCursors.Channels[i];
                    else if (single != null && single.Visible && single.Style != PlotDataCursorMultipleStyle.Period && single.Channel == s_CdlPlot.Channels[i])
                        cursor = single;
                    if (cursor != null && cursor.ValueValid)
                        display.cursordisplayDouble.Value = cursor.ValueY;
                }
            }
            if (s_BeaconCursorPeriodSummary != null)
            {
                bool period = single != null && single.Visible && single.Style == PlotDataCursorMultipleStyle.Period && single.Channel != null;
                if (period)
                {
                    CursorPeriodSummaryCtl summary = s_BeaconCursorPeriodSummary;
                    SetText(summary.chanlabel, single.Channel.Name);
                    SetText(summary.maxvallabel, FormatCursorValue(single.PeriodMax));
                    SetText(summary.minvallabel, FormatCursorValue(single.PeriodMin));
                    SetText(summary.avgvallabel, FormatCursorValue(single.PeriodMean));
                }
                SetVisible(s_BeaconCursorPeriodSummary, period);
            }
        }

        static string FormatCursorValue(double value)
        {
            return double.IsNaN(value) ? "" : value.ToString("F" + m_Decimals.ToString());
        }
    
        /// <summary>A channel's newest sample in a digital readout, coloured as m_ChannelsStruct says.</summary>
        static void AddDigitalDisplay(int ch, BeaconItemPlot_S item)
        {
            if (s_DigitalDisplayPanel == null || item.plotValue.Count == 0 || item.plotDT.Count == 0)
                return;
            DigitalDisplayCtl display = new DigitalDisplayCtl();
            display.Name = item.channelName;
            display.m_ChanNum = ch < m_ChannelsStruct.Length ? ch : 0;
            display.m_EngUnit = item.channelType == BeaconChannelType_E.Pressure ? "psi" : "";
            display.channeldisplayDouble.Precision = m_Decimals;
            display.channeldisplayDouble.BackColor = m_ChannelsStruct[display.m_ChanNum].digitalbackcolor;
            display.channeldisplayDouble.ForeColor = m_ChannelsStruct[display.m_ChanNum].digitalforecolor;
            display.channeldisplayDouble.Value = item.plotValue[item.plotValue.Count - 1];
            display.timelabel.Text = ReturnCorrectDateFormat(item.plotDT[item.plotDT.Count - 1])
                                     + " " + item.plotDT[item.plotDT.Count - 1].ToString("HH:mm:ss");
            s_DigitalDisplayPanel.Controls.Add(display);
        }

        /// <summary>
        /// The chart's samples in the worksheet: column 1 the sample time, then one column per
        /// channel, one row per time any channel has a sample.
        /// </summary>
        public static void FillWorkSheet()
        {
            if (s_WorkSheet == null || s_CdlPlot == null)
                return;
            int cols = s_CdlPlot.Channels.Count + 1;
            SortedDictionary<double, string[]> rows = new SortedDictionary<double, string[]>();
            string[] header = new string[cols];
            header[0] = "Date/Time";
            for (int c = 0; c < s_CdlPlot.Channels.Count; c++)
            {
                PlotChannelTrace trace = s_CdlPlot.Channels.Trace[c];
                header[c + 1] = trace.Name;
                for (int k = 0; k < trace.Count; k++)
                {
                    string[] row;
                    if (!rows.TryGetValue(trace[k].X, out row))
                    {
                        row = new string[cols];
                        DateTime dt = DateTime.FromOADate(trace[k].X);
                        row[0] = ReturnCorrectDateFormat(dt) + " " + dt.ToString("HH:mm:ss.fff");
                        rows.Add(trace[k].X, row);
                    }
                    row[c + 1] = trace[k].Y.ToString("F" + m_Decimals.ToString());
                }
            }
            s_WorkSheet.ColumnHeader = header;
            s_WorkSheet.Data.Clear();
            foreach (string[] row in rows.Values)
                s_WorkSheet.Data.Add(row);
            RedimGrid(s_WorkSheet.Grid, rows.Count + 1, cols + 1);
            s_WorkSheet.Grid.AutoSizeView(true);
            s_WorkSheet.Grid.Invalidate();
        }

        /// <summary>Style values of the chart's channels back from the channel dialog and onto the chart.</summary>
        static void CopyChannelStyle(ref ChannelsPropertyStruct to, ChannelsPropertyStruct from)
        {
            to.visible = from.visible;
            to.markerType = from.markerType;
            to.markerSize = from.markerSize;
            to.lineType = from.lineType;
            to.lineThickness = from.lineThickness;
            to.chanColor = from.chanColor;
            to.alarmColor = from.alarmColor;
            to.gridlineVisble = from.gridlineVisble;
            to.gridlineColor = from.gridlineColor;
        }

        /// <summary>Shows each chart channel (colour, visibility) as m_ChannelsStruct says.</summary>
        public static void ApplyChannelsStruct()
        {
            if (s_CdlPlot == null)
                return;
            for (int i = 0; i < s_CdlPlot.Channels.Count && i < m_ChannelsStruct.Length; i++)
                ApplyChannelStyle(i);
            s_CdlPlot.Invalidate();
        }

        /// <summary>
        /// Chart channel i drawn as m_ChannelsStruct[i] says: shown or not, colour, marker, line
        /// and the grid lines of its Y axis.
        /// </summary>
        static void ApplyChannelStyle(int i)
        {
            PlotChannelBase channel = s_CdlPlot.Channels[i];
            ChannelsPropertyStruct style = m_ChannelsStruct[i];
            channel.Visible = style.visible == 0;
            channel.Color = style.chanColor;
            channel.MarkerStyle = style.markerType == MarkerType.Circle ? PlotMarkerStyle.Circle
                                : style.markerType == MarkerType.Square ? PlotMarkerStyle.Square
                                : style.markerType == MarkerType.Diamond ? PlotMarkerStyle.Diamond : PlotMarkerStyle.None;
            channel.MarkerSize = style.markerSize;
            channel.LineStyle = style.lineType == LineType.Dot ? System.Drawing.Drawing2D.DashStyle.Dot
                              : style.lineType == LineType.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid;
            channel.LineWidth = style.lineThickness;
            for (int a = 0; a < s_CdlPlot.YAxes.Count; a++)
            {
                if (s_CdlPlot.YAxes[a].Name != channel.YAxisName)
                    continue;
                s_CdlPlot.YAxes[a].GridLinesVisible = style.gridlineVisble == 0;
                s_CdlPlot.YAxes[a].GridLinesColor = style.gridlineColor;
            }
            if (m_Beaconcursoryaxespanel != null)
                foreach (Control c in m_Beaconcursoryaxespanel.Controls.Find(channel.Name, false))
                    c.ForeColor = channel.Color;
        }

        private bool OverlappedTabShown
        {
            get { return viewtabControl.SelectedTab == overlappedtabPage; }
        }

        private void channelsetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OverlappedTabShown)
            {
                ShowOverlappedChannelsDialog();
                return;
            }
            bool beacon = s_CdlPlot.AccessibleName == BeaconDataView;
            using (ChannelDialogBox dlg = beacon ? new ChannelDialogBox(m_ChannelsStruct, true) : new ChannelDialogBox())
            {
                for (int i = 0; i < s_CdlPlot.Channels.Count && i < m_ChannelsStruct.Length; i++)
                    dlg.channelComboBox.Items.Add(s_CdlPlot.Channels[i].Name);
                if (!beacon && m_DewPointTrace.plotted)
                    dlg.channelComboBox.Items.Add(LangCVT[413]);
                if (dlg.channelComboBox.Items.Count > 0)
                    dlg.channelComboBox.SelectedIndex = 0;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                for (int i = 0; i < m_ChannelsStruct.Length && i < dlg.Dialog_ChannelsStruct.Length; i++)
                    CopyChannelStyle(ref m_ChannelsStruct[i], dlg.Dialog_ChannelsStruct[i]);
                CopyChannelStyle(ref m_DewPointChannelsStruct, dlg.Dialog_DewPointStruct);
            }
            ApplyChannelsStruct();
        }

        private void ShowOverlappedChannelsDialog()
        {
            using (OverlappedChannelsDialogBox dlg = new OverlappedChannelsDialogBox())
            {
                foreach (ChannelsPropertyStruct ch in dlg.Dialog_OverlappedChannelsStruct)
                    if (!string.IsNullOrEmpty(ch.channelName))
                        dlg.channelComboBox.Items.Add(ch.channelName);
                if (dlg.channelComboBox.Items.Count > 0)
                    dlg.channelComboBox.SelectedIndex = 0;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (ChannelsPropertyStruct ch in dlg.Dialog_OverlappedChannelsStruct)
                {
                    if (string.IsNullOrEmpty(ch.channelName))
                        continue;
                    for (int i = 0; i < m_OpendOverlappedFiles.Length; i++)
                        for (int j = 0; j < m_OpendOverlappedFiles[i].channelsStruct.Length; j++)
                            if (m_OpendOverlappedFiles[i].channelsStruct[j].channelName == ch.channelName)
                                CopyChannelStyle(ref m_OpendOverlappedFiles[i].channelsStruct[j], ch);
                }
            }
            OverlappedGraph_MatchYAisAndChannels(m_OpendOverlappedFiles, s_OverlappedPlot);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (PrintDlg dlg = new PrintDlg())
            {
                dlg.m_IsOverlappedGraph = OverlappedTabShown;
                dlg.m_MainFormPlot = dlg.m_IsOverlappedGraph ? s_OverlappedPlot : s_CdlPlot;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    PrintPlot(dlg);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Prints the plot the print dialog was opened for, with its printer and margins (kept in
        /// m_PrinterSettings): the page shown, or the whole X range spread over the chosen number
        /// of pages.
        /// </summary>
        public static void PrintPlot(PrintDlg dlg)
        {
            Iocomp.Instrumentation.Plotting.Plot plot = dlg.m_MainFormPlot;
            m_PrinterSettings.printer = dlg.m_PrinterName ?? "";
            m_PrinterSettings.marginTop = dlg.m_MarginTop;
            m_PrinterSettings.marginBotton = dlg.m_MarginBottom;
            m_PrinterSettings.marginLeft = dlg.m_MarginLeft;
            m_PrinterSettings.marginRight = dlg.m_MarginRight;
            plot.PrintAdapter.SizingStyle = PlotPrintSizingStyle.Standard;
            plot.PrintAdapter.MarginTop = dlg.m_MarginTop;
            plot.PrintAdapter.MarginBottom = dlg.m_MarginBottom;
            plot.PrintAdapter.MarginLeft = dlg.m_MarginLeft;
            plot.PrintAdapter.MarginRight = dlg.m_MarginRight;
            plot.PrintAdapter.PrintDialog.PrinterSettings.PrinterName = m_PrinterSettings.printer;
            plot.PrintAdapter.ShowPrintDialog = false;
            PlotPrint_S pages = new PlotPrint_S { currentPage = dlg.currentpageradioButton.Checked, totalPages = dlg.m_totalPages };
            if (dlg.m_IsOverlappedGraph)
                m_OverlappedPlotPrintStuct = pages;
            else
                m_PlotPrintStuct = pages;

            if (pages.currentPage || pages.totalPages <= 1)
            {
                plot.ToolBarAdapter.DoButtonClickPrint();
                return;
            }
            double min = plot.XAxes[0].Min, span = plot.XAxes[0].Span;
            try
            {
                for (int p = 0; p < pages.totalPages; p++)
                {
                    plot.XAxes[0].Min = min + span * p / pages.totalPages;
                    plot.XAxes[0].Span = span / pages.totalPages;
                    plot.ToolBarAdapter.DoButtonClickPrint();
                }
            }
            finally
            {
                plot.XAxes[0].Min = min;
                plot.XAxes[0].Span = span;
            }
        }

        private void activitylogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewLogDlg dlg = NewViewLogDlg();
            dlg.ShowDialog(this);
            if (!dlg.IsDisposed)
                dlg.Dispose();
        }

        /// <summary>The activity log dialog with the entries WriteToLogFile wrote.</summary>
        public static ViewLogDlg NewViewLogDlg()
        {
            ViewLogDlg dlg = new ViewLogDlg();
            dlg.m_RememberDir = m_RememberDirectory;
            try
            {
                string log = System.IO.Path.Combine(s_LogFilePath, "Log.dat");
                if (System.IO.File.Exists(log))
                    foreach (string line in System.IO.File.ReadAllLines(log))
                        dlg.loglistBox.Items.Add(line);
            }
            catch { }
            return dlg;
        }

        private void openfilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverlappedFile_S[] before = (OverlappedFile_S[])m_OpendOverlappedFiles.Clone();
            using (OpenFilesDlg dlg = new OpenFilesDlg())
            {
                foreach (OverlappedFile_S file in m_OpendOverlappedFiles)
                    if (file.m_FileFullNames != "")
                        dlg.fileslistBox.Items.Add(file.m_FileNames);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    Array.Copy(before, m_OpendOverlappedFiles, before.Length);
                    return;
                }
            }
            ShowOverlappedFiles();
        }

        /// <summary>One box per overlaid file beside the overlapped chart.</summary>
        public void ShowOverlappedFiles()
        {
            DisposeChildren(overlappedfilespanel);
            foreach (OverlappedFile_S file in m_OpendOverlappedFiles)
            {
                if (file.m_FileFullNames == "")
                    continue;
                OverlappedFileBoxCtl box = new OverlappedFileBoxCtl();
                box.filenamelabel.Text = file.m_FileNames;
                overlappedfilespanel.Controls.Add(box);
            }
            OverlappedGraph_MatchYAisAndChannels(m_OpendOverlappedFiles, s_OverlappedPlot);
            viewtabControl.SelectedTab = overlappedtabPage;
        }
    }
}
