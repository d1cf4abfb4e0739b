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
