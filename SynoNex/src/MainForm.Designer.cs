namespace SynoNex
{
    using Iocomp.Instrumentation.Plotting;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Iocomp.Classes;
    using Iocomp.Types;

    public partial class MainForm : System.Windows.Forms.Form
    {
        public static System.Windows.Forms.Panel m_Beaconcursoryaxespanel;
        public static System.Windows.Forms.RadioButton s_BeaconCursorDualModeBtn;
        public static System.Windows.Forms.RadioButton s_BeaconCursorValueXYBtn;
        public static System.Windows.Forms.RadioButton s_BeaconCursorPeriodBtn;
        public static System.Windows.Forms.RadioButton s_BeaconCursorPeakBtn;
        public static Iocomp.Instrumentation.Plotting.Plot s_CdlPlot;
        public static int m_BeaconSingleModeCursorIndex = 0;
        public System.Windows.Forms.RadioButton beaconDataCursorAllPtBtn;
        private System.Windows.Forms.Panel beaconcursoryaxespanel;
        private IContainer components;

        private Plot cdlPlot;

        static void BeaconDataCursor_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
        {
            try
            {
                //2021/11/23 ---保证多数据点标记和单数据点标记切换的时候恢复
                if (s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Visible)
                {
                    SetVisible(m_Beaconcursoryaxespanel, true);
                    if (((PlotDataCursorMultipleBase)s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style == PlotDataCursorMultipleStyle.Period)
                    {
                        s_BeaconCursorDualModeBtn.Checked = false;
                        s_BeaconCursorValueXYBtn.Checked = false;
                        s_BeaconCursorPeriodBtn.Checked = true;
                        s_BeaconCursorPeakBtn.Checked = false;
                    }
                    if (((PlotDataCursorMultipleBase)s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style == PlotDataCursorMultipleStyle.ValueXY)
                    {
                        s_BeaconCursorDualModeBtn.Checked = false;
                        s_BeaconCursorValueXYBtn.Checked = true;
                        s_BeaconCursorPeriodBtn.Checked = false;
                        s_BeaconCursorPeakBtn.Checked = false;
                    }
                    else if (((PlotDataCursorMultipleBase)s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style == PlotDataCursorMultipleStyle.Peak)
                    {
                        s_BeaconCursorDualModeBtn.Checked = false;
                        s_BeaconCursorValueXYBtn.Checked = false;
                        s_BeaconCursorPeriodBtn.Checked = false;
                        s_BeaconCursorPeakBtn.Checked = true;
                    }
                }
                else
                {
                    if (s_CdlPlot.DataCursors.Channels[0].Visible)
                    {
                        SetVisible(m_Beaconcursoryaxespanel, false);
                    }
                    else
                    {
                        SetVisible(m_Beaconcursoryaxespanel, true);
                    }
                }
            }
            catch { }
        }

        private void beaconDataCursorXYBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ((PlotDataCursorMultipleBase)cdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style = PlotDataCursorMultipleStyle.ValueXY;
                BeaconChangeCursor(false);
            }
            catch(Exception para)
            {
                MessageBox.Show("beaconDataCursorXYBtn_Click: " + para.Message);
            }
        }

        private void beaconDataCursorPeroidBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ((PlotDataCursorMultipleBase)cdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style = PlotDataCursorMultipleStyle.Period;
                BeaconChangeCursor(false);
            }
            catch (Exception para)
            {
                MessageBox.Show("beaconDataCursorPeroidBtn_Click: " + para.Message);
            }
        }

        private void beaconDataCursorPeakBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ((PlotDataCursorMultipleBase)cdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style = PlotDataCursorMultipleStyle.Peak;
                BeaconChangeCursor(false);
            }
            catch(Exception para)
            {
                MessageBox.Show("beaconDataCursorPeakBtn_Click: " + para.Message);
            }
        }

        /// <summary>
        /// 显示所有channel的游标
        /// </summary>
        private void beaconDataCursorAllPtBtn_Click(object sender, EventArgs e)
        {
            try
            {
                BeaconChangeCursor(true);
            }
            catch { }
        }

        private void BeaconChangeCursor(bool allPoints)
        {
            if (s_CdlPlot.DataCursors.Count == 0)
            {
                return;
            }

            try
            {
                if (allPoints)
                {
                    SetVisible(m_Beaconcursoryaxespanel, false);
                    if (s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Visible)
                    {
                        s_CdlPlot.ToolBarAdapter.DoButtonClickDataCursor();
                    }
                    for (int i = 0; i < s_CdlPlot.Channels.Count; i++)
                    {
                        if (!s_CdlPlot.DataCursors.Channels[i].Visible)
                        {
                            s_CdlPlot.ToolBarAdapter.DoButtonClickDataCursor();
                            break;
                        }
                    }
                    //设置show all 模式的游标
                    for (int i = 0; i < s_CdlPlot.Channels.Count; i++)
                    {
                        s_CdlPlot.DataCursors.Channels[i].Visible = true;
                        s_CdlPlot.DataCursors.Channels[i].YAxisName = s_CdlPlot.Channels[i].YAxisName;
                    }
                    beaconDataCursorAllPtBtn.Checked = true;
                    s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Visible = false;
                }
                else
                {
                    SetVisible(m_Beaconcursoryaxespanel, true);
                    if (s_CdlPlot.DataCursors.Channels[0].Visible)
                    {
                        for (int i = 0; i < s_CdlPlot.Channels.Count; i++)
                        {
                            s_CdlPlot.DataCursors.Channels[i].Visible = false;
                        }
                    }
                    s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Visible = true;
                    // set the channel of the cursor according to the selected radio button, if there is any selected
                    bool selectedRadioBtnExist = false;
                    bool visibleChannelExist = false;
                    foreach (Control ctrl in beaconcursoryaxespanel.Controls)
                    {
                        if (ctrl.GetType() == typeof(RadioButton) && ((RadioButton)ctrl).Checked)
                        {
                            s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].ChannelName = s_CdlPlot.Channels[((RadioButton)ctrl).Name].Name;
                            s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Color = s_CdlPlot.Channels[((RadioButton)ctrl).Name].Color;

                            selectedRadioBtnExist = true;
                            break;
                        }
                    }
                    // if there is no selected button, we should select the first visible channel, if there is any visible channel
                    if (!selectedRadioBtnExist)
                    {
                        // 找出内存中最先有数据且可见的channel
                        int idx = 0;
                        for (idx = 0; idx < s_CdlPlot.Channels.Count; idx++)
                        {
                            if (s_CdlPlot.Channels[idx].Count > 0 && s_CdlPlot.Channels[idx].Visible)
                            {
                                visibleChannelExist = true;
                                break;
                            }
                        }

                        if (visibleChannelExist)
                        {
                            s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].ChannelName = s_CdlPlot.Channels[idx].Name;
                            s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex].Color = s_CdlPlot.Channels[idx].Color;
                        }
                        
                        // select the corresponding radio button if the channel is not selected
                        foreach (Control ctrl in m_Beaconcursoryaxespanel.Controls)
                        {
                            if (ctrl.GetType() == typeof(RadioButton) && ((RadioButton)ctrl).Name == s_CdlPlot.Channels[idx].Name)
                            {
                                ((RadioButton)ctrl).Checked = true;
                                break;
                            }
                        }
                    }
                    //更新单点cursor模式
                    if (((PlotDataCursorMultipleBase)s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style == PlotDataCursorMultipleStyle.ValueXY)
                    {
                        s_BeaconCursorValueXYBtn.Checked = true;
                    }
                    else if(((PlotDataCursorMultipleBase)s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style == PlotDataCursorMultipleStyle.Peak)
                    {
                        s_BeaconCursorPeakBtn.Checked = true;
                    }
                    else if (((PlotDataCursorMultipleBase)s_CdlPlot.DataCursors.Channel[m_BeaconSingleModeCursorIndex]).Style == PlotDataCursorMultipleStyle.Period)
                    {
                        s_BeaconCursorPeriodBtn.Checked = true;
                    }
                }
            }

            catch { }
        }

        //==============================以上为Beacon Single的函数===========================
        private System.Windows.Forms.SplitContainer mainsplitContainer;
        private System.Windows.Forms.TabControl viewtabControl;
        private System.Windows.Forms.TabPage charttabPage;
        private System.Windows.Forms.TabPage overlappedtabPage;
        private System.Windows.Forms.RadioButton beaconDataCursorXYBtn;
        private System.Windows.Forms.RadioButton beaconDataCursorPeroidBtn;
        private System.Windows.Forms.RadioButton beaconDataCursorPeakBtn;
        private Plot overlappedPlot;
        private System.Windows.Forms.Panel configpanel;
        private System.Windows.Forms.Panel statuspanel;
        private System.Windows.Forms.TextBox usbconnectiontextBox;
        private System.Windows.Forms.Label unittagvalinfilelabel;
        private System.Windows.Forms.MenuStrip mainmenuStrip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainsplitContainer = new System.Windows.Forms.SplitContainer();
            this.viewtabControl = new System.Windows.Forms.TabControl();
            this.charttabPage = new System.Windows.Forms.TabPage();
            this.overlappedtabPage = new System.Windows.Forms.TabPage();
            this.cdlPlot = new Plot();
            this.overlappedPlot = new Plot();
            this.beaconcursoryaxespanel = new System.Windows.Forms.Panel();
            this.beaconDataCursorXYBtn = new System.Windows.Forms.RadioButton();
            this.beaconDataCursorPeroidBtn = new System.Windows.Forms.RadioButton();
            this.beaconDataCursorPeakBtn = new System.Windows.Forms.RadioButton();
            this.beaconDataCursorAllPtBtn = new System.Windows.Forms.RadioButton();
            this.configpanel = new System.Windows.Forms.Panel();
            this.statuspanel = new System.Windows.Forms.Panel();
            this.usbconnectiontextBox = new System.Windows.Forms.TextBox();
            this.unittagvalinfilelabel = new System.Windows.Forms.Label();
            this.mainmenuStrip = new System.Windows.Forms.MenuStrip();
            this.mainsplitContainer.Panel1.SuspendLayout();
            this.mainsplitContainer.Panel2.SuspendLayout();
            this.mainsplitContainer.SuspendLayout();
            this.viewtabControl.SuspendLayout();
            this.charttabPage.SuspendLayout();
            this.overlappedtabPage.SuspendLayout();
            this.beaconcursoryaxespanel.SuspendLayout();
            this.statuspanel.SuspendLayout();
            this.SuspendLayout();
            //
            // mainsplitContainer
            //
            this.mainsplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainsplitContainer.Name = "mainsplitContainer";
            this.mainsplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mainsplitContainer.Panel1.Controls.Add(this.viewtabControl);
            this.mainsplitContainer.Panel2.Controls.Add(this.configpanel);
            this.mainsplitContainer.Size = new System.Drawing.Size(1000, 880);
            this.mainsplitContainer.SplitterDistance = 347;
            //
            // viewtabControl
            //
            this.viewtabControl.Controls.Add(this.charttabPage);
            this.viewtabControl.Controls.Add(this.overlappedtabPage);
            this.viewtabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewtabControl.Name = "viewtabControl";
            this.viewtabControl.SelectedIndex = 0;
            //
            // charttabPage
            //
            this.charttabPage.Controls.Add(this.cdlPlot);
            this.charttabPage.Controls.Add(this.beaconcursoryaxespanel);
            this.charttabPage.Name = "charttabPage";
            this.charttabPage.Text = "Chart";
            //
            // cdlPlot
            //
            this.cdlPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdlPlot.Name = "cdlPlot";
            //
            // beaconcursoryaxespanel
            //
            this.beaconcursoryaxespanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.beaconcursoryaxespanel.Name = "beaconcursoryaxespanel";
            this.beaconcursoryaxespanel.Size = new System.Drawing.Size(110, 240);
            this.beaconcursoryaxespanel.Visible = false;
            //
            // beaconDataCursorXYBtn
            //
            this.beaconDataCursorXYBtn.Location = new System.Drawing.Point(5, 5);
            this.beaconDataCursorXYBtn.Name = "beaconDataCursorXYBtn";
            this.beaconDataCursorXYBtn.Size = new System.Drawing.Size(100, 22);
            this.beaconDataCursorXYBtn.Text = "Value XY";
            this.beaconDataCursorXYBtn.Click += new System.EventHandler(this.beaconDataCursorXYBtn_Click);
            //
            // beaconDataCursorPeroidBtn
            //
            this.beaconDataCursorPeroidBtn.Location = new System.Drawing.Point(5, 30);
            this.beaconDataCursorPeroidBtn.Name = "beaconDataCursorPeroidBtn";
            this.beaconDataCursorPeroidBtn.Size = new System.Drawing.Size(100, 22);
            this.beaconDataCursorPeroidBtn.Text = "Period";
            this.beaconDataCursorPeroidBtn.Click += new System.EventHandler(this.beaconDataCursorPeroidBtn_Click);
            //
            // beaconDataCursorPeakBtn
            //
            this.beaconDataCursorPeakBtn.Location = new System.Drawing.Point(5, 55);
            this.beaconDataCursorPeakBtn.Name = "beaconDataCursorPeakBtn";
            this.beaconDataCursorPeakBtn.Size = new System.Drawing.Size(100, 22);
            this.beaconDataCursorPeakBtn.Text = "Peak";
            this.beaconDataCursorPeakBtn.Click += new System.EventHandler(this.beaconDataCursorPeakBtn_Click);
            //
            // beaconDataCursorAllPtBtn
            //
            this.beaconDataCursorAllPtBtn.Location = new System.Drawing.Point(5, 80);
            this.beaconDataCursorAllPtBtn.Name = "beaconDataCursorAllPtBtn";
            this.beaconDataCursorAllPtBtn.Size = new System.Drawing.Size(100, 22);
            this.beaconDataCursorAllPtBtn.Text = "All Channels";
            this.beaconDataCursorAllPtBtn.Click += new System.EventHandler(this.beaconDataCursorAllPtBtn_Click);
            //
            // overlappedtabPage
            //
            this.overlappedtabPage.Controls.Add(this.overlappedPlot);
            this.overlappedtabPage.Name = "overlappedtabPage";
            this.overlappedtabPage.Text = "Overlapped";
            //
            // overlappedPlot
            //
            this.overlappedPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overlappedPlot.Name = "overlappedPlot";
            //
            // configpanel
            //
            this.configpanel.AutoScroll = true;
            this.configpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configpanel.Name = "configpanel";
            //
            // statuspanel
            //
            this.statuspanel.Controls.Add(this.usbconnectiontextBox);
            this.statuspanel.Controls.Add(this.unittagvalinfilelabel);
            this.statuspanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statuspanel.Name = "statuspanel";
            this.statuspanel.Size = new System.Drawing.Size(1000, 26);
            //
            // usbconnectiontextBox
            //
            this.usbconnectiontextBox.Location = new System.Drawing.Point(3, 3);
            this.usbconnectiontextBox.Name = "usbconnectiontextBox";
            this.usbconnectiontextBox.ReadOnly = true;
            this.usbconnectiontextBox.Size = new System.Drawing.Size(300, 20);
            //
            // unittagvalinfilelabel
            //
            this.unittagvalinfilelabel.Location = new System.Drawing.Point(320, 6);
            this.unittagvalinfilelabel.Name = "unittagvalinfilelabel";
            this.unittagvalinfilelabel.Size = new System.Drawing.Size(400, 16);
            //
            // mainmenuStrip
            //
            this.mainmenuStrip.Name = "mainmenuStrip";
            //
            // MainForm
            //
            this.ClientSize = new System.Drawing.Size(1000, 906);
            this.Controls.Add(this.mainsplitContainer);
            this.Controls.Add(this.statuspanel);
            this.Controls.Add(this.mainmenuStrip);
            this.MainMenuStrip = this.mainmenuStrip;
            this.Name = "MainForm";
            this.Text = "SynoNex";
            this.mainsplitContainer.Panel1.ResumeLayout(false);
            this.mainsplitContainer.Panel2.ResumeLayout(false);
            this.mainsplitContainer.ResumeLayout(false);
            this.viewtabControl.ResumeLayout(false);
            this.charttabPage.ResumeLayout(false);
            this.overlappedtabPage.ResumeLayout(false);
            this.beaconcursoryaxespanel.ResumeLayout(false);
            this.statuspanel.ResumeLayout(false);
            this.statuspanel.PerformLayout();
            this.ResumeLayout(false);

            viewTabControl2 = this.viewtabControl;
            s_OverlappedPlot = this.overlappedPlot;
            s_USBConnectionTextBox = this.usbconnectiontextBox;
            s_UnitTagValInFileLabel = this.unittagvalinfilelabel;
            s_BeaconCursorValueXYBtn = this.beaconDataCursorXYBtn;
            s_BeaconCursorPeriodBtn = this.beaconDataCursorPeroidBtn;
            s_BeaconCursorPeakBtn = this.beaconDataCursorPeakBtn;
            s_BeaconCursorDualModeBtn = this.beaconDataCursorAllPtBtn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
