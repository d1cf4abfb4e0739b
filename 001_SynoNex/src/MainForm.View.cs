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

        /// <summary>The places of the chart's screens in the main window.</summary>
        private void InitializeChartPlaces()
        {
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
            this.beaconcursoryaxespanel.Controls.Remove(this.beaconDataCursorXYBtn);
            this.beaconcursoryaxespanel.Controls.Remove(this.beaconDataCursorPeroidBtn);
            this.beaconcursoryaxespanel.Controls.Remove(this.beaconDataCursorPeakBtn);
            this.beaconcursoryaxespanel.Controls.Remove(this.beaconDataCursorAllPtBtn);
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
            this.beaconcursorpanel.Size = new System.Drawing.Size(180, 240);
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
            if (m_Beaconcursoryaxespanel != null)
            {
                foreach (Control c in m_Beaconcursoryaxespanel.Controls)
                    c.Dispose();
                m_Beaconcursoryaxespanel.Controls.Clear();
            }
            if (s_BeaconCursorDisplayPanel != null)
            {
                foreach (Control c in s_BeaconCursorDisplayPanel.Controls)
                    c.Dispose();
                s_BeaconCursorDisplayPanel.Controls.Clear();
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
                    trace.Color = m_ChannelsStruct[ch].chanColor;
                    trace.Visible = m_ChannelsStruct[ch].visible == 0;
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
    }
}
