using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace SynoNex
{
    public class AlarmConfig : UserControl
    {
        System.ComponentModel.IContainer components = null;
        public Label setptlabel;
        public Label deadbandlabel;
        public Label funclabel;
        public Label holdperlabel;
        public NumericUpDown setptnumericUpDown;
        public NumericUpDown deadbandnumericUpDown;
        public NumericUpDown holdperiodnumericUpDown;
        public NumericUpDown funcnumericUpDown;
        public RadioButton chan1btn;
        public RadioButton chan2btn;
        public Label setptunitlabel;
        public Label deadbandunitlabel;
        public Label alarmlabel;
        public RadioButton almhightbtn;
        public RadioButton almlowbtn;
        public NumericUpDown onalmnumericUpDown;
        public Label sampleslabel;
        public GroupBox inputgroupBox;
        public Button inputsetupbtn;
        public Label ch2inputlabel;
        public Label ch1inputlabel;
        public GroupBox chansgroupBox;
        public GroupBox almtypegroupBox;
        public CheckBox lockoutcheckBox;
        public CheckBox enablecheckBox;
        public CheckBox recordenablecheckBox;
        private Panel almsamplepanel;
        public RadioButton alarmforeverbtn;
        public RadioButton alarmdurationbtn;
        public RadioButton alarmsamplesbtn;
        private Panel alarmpanel1;
        public Label alarmrecordlabel;
        private Panel alarmpanel2;

        public AlarmConfig()
        {
            InitializeComponent();
            AlarmConfigResetLanguage();
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        //call RESET LANGUAGE
        private void AlarmConfigResetLanguage()
        {
            enablecheckBox.Text = MainForm.LangCVT[(int)LANG_IDX.ALARM] + " " + MainForm.LangCVT[(int)LANG_IDX.ENABLE];
            chan1btn.Text = MainForm.LangCVT[(int)LANG_IDX.CHAN_1];
            chan2btn.Text = MainForm.LangCVT[(int)LANG_IDX.CHAN_2];
            setptlabel.Text = MainForm.LangCVT[(int)LANG_IDX.SETPOINT];
            deadbandlabel.Text = MainForm.LangCVT[(int)LANG_IDX.DEADBAND] + " " + MainForm.LangCVT[(int)LANG_IDX.DB_DESC];
            alarmlabel.Text = MainForm.LangCVT[(int)LANG_IDX.ALARM] + " " + MainForm.LangCVT[(int)LANG_IDX.TYPE];
            almhightbtn.Text = MainForm.LangCVT[(int)LANG_IDX.HIGH];
            almlowbtn.Text = MainForm.LangCVT[(int)LANG_IDX.LOW];
            lockoutcheckBox.Text = MainForm.LangCVT[(int)LANG_IDX.LOCKOUT];
            recordenablecheckBox.Text = MainForm.LangCVT[(int)LANG_IDX.RECORDING] + " " + MainForm.LangCVT[(int)LANG_IDX.ENABLE];
            alarmforeverbtn.Text = MainForm.LangCVT[(int)LANG_IDX.CONTINUOUS] + " " + MainForm.LangCVT[(int)LANG_IDX.RECORD] + " " + MainForm.LangCVT[(int)LANG_IDX.AFTER] + " " + MainForm.LangCVT[(int)LANG_IDX.ALARM];
            alarmdurationbtn.Text = MainForm.LangCVT[(int)LANG_IDX.RECORD] + " " + MainForm.LangCVT[(int)LANG_IDX.FOR] + " " + MainForm.LangCVT[(int)LANG_IDX.ALARM] + " " + MainForm.LangCVT[(int)LANG_IDX.DURATION];
            inputgroupBox.Text = MainForm.LangCVT[(int)LANG_IDX.INPUT];
            inputsetupbtn.Text = MainForm.LangCVT[(int)LANG_IDX.SETUP];
            alarmsamplesbtn.Text = MainForm.LangCVT[(int)LANG_IDX.ALARM] + " " + MainForm.LangCVT[(int)LANG_IDX.ACTIVE] + " " + MainForm.LangCVT[(int)LANG_IDX.FOR] + ":";
            sampleslabel.Text = MainForm.LangCVT[(int)LANG_IDX.SAMPLES];
            holdperlabel.Text = MainForm.LangCVT[(int)LANG_IDX.HOLD] + " " + MainForm.LangCVT[(int)LANG_IDX.PERIOD] + ":";
            funclabel.Text = MainForm.LangCVT[(int)LANG_IDX.FUNCTIONALITY] + ":";
            alarmrecordlabel.Text = MainForm.LangCVT[(int)LANG_IDX.ALARM_RECORD];
        }

        private void inputsetupbtn_Click(object sender, EventArgs e)
        {
            Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
            if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
            {
                ConfigControl configCntrl = (ConfigControl)obj;
                configCntrl.configtabControl.SelectedTab = configCntrl.inputtabPage;
            }
        }

        private char[] charSeperator = new char[] { ' ' };
        private void chan1btn_CheckedChanged(object sender, EventArgs e)
        {
            decimal high = 0;
            decimal low = 0;
            bool bVal = true;
            int decPlace = 0;
            string unitshow = "";
            int i = 0;

            if (MainForm.m_ConfigLoad == true)
                return;

            if (chan1btn.Checked == false)
                return;
            
            try
            {
                Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                ChanConfig chan1Object = null;
                if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                {
                    ConfigControl configCntrl = (ConfigControl)obj;
                    for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                    {
                        TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                        ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                        chan1Object = chanCfg;
                        unitshow = "";
                        if (tabPg.Text == "Chan 1")
                        {
                            if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                            {
                                unitshow = chanCfg.chantype.Text;
                                i = unitshow.IndexOf(' ');
                                if (i == -1)
                                    break;
                                unitshow = unitshow.Substring(i);
                                break;
                            }
                            else if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                            {
                                if (chanCfg.digitalIntBtn.Checked)
                                {
                                    bVal = true;
                                    UpdateAlarmControls(bVal);
                                    setptnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                                    setptnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                                    setptnumericUpDown.DecimalPlaces = 0;
           
                                    unitshow = chanCfg.digitalChantypeLabel.Text;
                                    i = unitshow.IndexOf(' ');
                                    if (i == -1)
                                        break;
                                    unitshow = unitshow.Substring(i);
                                    break;
                                }
                                else
                                {
                                    bVal = false;
                                    UpdateAlarmControls(bVal);
                                    setptnumericUpDown.DecimalPlaces = (int)chanCfg.decimalPTnumericUpDown.Value;
                                    decPlace = (int)(setptnumericUpDown.DecimalPlaces);
                                    setptnumericUpDown.Maximum = chanCfg.fullscalenumericUpDown.Value;
                                    high = setptnumericUpDown.Maximum;
                                    setptnumericUpDown.Minimum = chanCfg.zeroscalenumericUpDown.Value;
                                    low = setptnumericUpDown.Minimum;
                                    setptnumericUpDown.Value = chanCfg.zeroscalenumericUpDown.Value;
                                    unitshow = chanCfg.engunitstextBox.Text;
                                    break;
                                }
                            }
                            else
                            {
                                if (chanCfg.internalbtn.Checked)
                                {
                                    setptnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                                    setptnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                           
                                    setptnumericUpDown.Value = setptnumericUpDown.Minimum;
                                    setptnumericUpDown.DecimalPlaces = 0;
                                    bVal = true;

                                    if (chanCfg.chantype.Text == MainForm.LangCVT[(int)LANG_IDX.TEMPERATURE])
                                    {
                                        if (chanCfg.tempunitdegCbtn.Checked)
                                            unitshow = chanCfg.tempunitdegCbtn.Text;
                                        else
                                            unitshow = chanCfg.tempunitdegFbtn.Text;
                                    }
                                    else
                                    {
                                        unitshow = chanCfg.chantype.Text;
                                        i = unitshow.IndexOf(' ');
                                        if (i == -1)
                                            break;
                                        unitshow = unitshow.Substring(i);
                                    }
                                    break;
                                }
                                else
                                {
                                    setptnumericUpDown.DecimalPlaces = (int)chanCfg.decimalPTnumericUpDown.Value;
                                    decPlace = (int)(setptnumericUpDown.DecimalPlaces);

                                    setptnumericUpDown.Maximum = chanCfg.fullscalenumericUpDown.Value;
                                    high = setptnumericUpDown.Maximum;
                                    setptnumericUpDown.Minimum = chanCfg.zeroscalenumericUpDown.Value;
                                    low = setptnumericUpDown.Minimum;
                                    setptnumericUpDown.Value = chanCfg.zeroscalenumericUpDown.Value;
                                    bVal = false;
                                    unitshow = chanCfg.engunitstextBox.Text;
                                }
                                break;
                            }
                        }
                    }
                }
         
                if (almhightbtn.Checked)
                {
                    if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        chan1Object.chantype_TextChanged(chan1Object.chantype, e);
                    }
                    else if (bVal == true)
                    {
                        deadbandnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                        deadbandnumericUpDown.DecimalPlaces = 0;
                    }
                    else
                    {
                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                        deadbandnumericUpDown.Minimum = low;
                        deadbandnumericUpDown.DecimalPlaces = decPlace;
                    }
                }
                if (almlowbtn.Checked)
                {
                    if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        chan1Object.chantype_TextChanged(chan1Object.chantype, e);
                    }
                    else if (bVal == true)
                    {
                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                        deadbandnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                        deadbandnumericUpDown.DecimalPlaces = 0;
                    }
                    else
                    {
                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                        deadbandnumericUpDown.Maximum = high;
                        deadbandnumericUpDown.DecimalPlaces = decPlace;
                    }
                }

                setptunitlabel.Text = unitshow;
                deadbandunitlabel.Text = unitshow;
            }
            catch
            {
                
            }
        }

        private void chan2btn_CheckedChanged(object sender, EventArgs e)
        {
            decimal high = 0;
            decimal low = 0;
            bool bVal = true;
            int decPlace = 0;
            string unitshow = "";
            int i = 0;

            if (MainForm.m_ConfigLoad == true)
                return;

            if (chan2btn.Checked == false)
                return;

            Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
            if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
            {
                ConfigControl configCntrl = (ConfigControl)obj;
                for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                {
                    TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                    ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                    if (tabPg.Text == "Chan 2")
                    {
                        if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                        {
                            if (chanCfg.chantype.Text == MainForm.LangCVT[(int)LANG_IDX.TEMPERATURE])
                            {
                                if (chanCfg.tempunitdegCbtn.Checked)
                                    unitshow = chanCfg.tempunitdegCbtn.Text;
                                else
                                    unitshow = chanCfg.tempunitdegFbtn.Text;
                            }
                            else
                            {
                                unitshow = chanCfg.chantype.Text;
                                i = unitshow.IndexOf(' ');
                                if (i == -1)
                                    break;
                                unitshow = unitshow.Substring(i);
                            }
                            break;
                        }
                        else if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                        {
                            bVal = false;
                            UpdateAlarmControls(bVal);
                            setptnumericUpDown.DecimalPlaces = (int)chanCfg.decimalPTnumericUpDown.Value;
                            decPlace = (int)(setptnumericUpDown.DecimalPlaces);

                            setptnumericUpDown.Maximum = chanCfg.fullscalenumericUpDown.Value;
                            high = setptnumericUpDown.Maximum;
                            setptnumericUpDown.Minimum = chanCfg.zeroscalenumericUpDown.Value;
                            low = setptnumericUpDown.Minimum;
                            setptnumericUpDown.Value = chanCfg.zeroscalenumericUpDown.Value;
                            unitshow = chanCfg.engunitstextBox.Text;
                            break;
                        }
                        else
                        {
                            if (chanCfg.internalbtn.Checked)
                            {
                                setptnumericUpDown.Minimum = MainForm.m_ChanLimits[1].low;
                                setptnumericUpDown.Maximum = MainForm.m_ChanLimits[1].high;

                                setptnumericUpDown.Value = setptnumericUpDown.Minimum;
                                setptnumericUpDown.DecimalPlaces = 0;
                                bVal = true;
                                if (chanCfg.chantype.Text == MainForm.LangCVT[(int)LANG_IDX.TEMPERATURE])
                                {
                                    if (chanCfg.tempunitdegCbtn.Checked)
                                        unitshow = chanCfg.tempunitdegCbtn.Text;
                                    else
                                        unitshow = chanCfg.tempunitdegFbtn.Text;
                                }
                                else
                                {
                                    unitshow = chanCfg.chantype.Text;
                                    i = unitshow.IndexOf(' ');
                                    if (i == -1)
                                        break;
                                    unitshow = unitshow.Substring(i);
                                }
                                break;
                            }
                            else
                            {
                                setptnumericUpDown.DecimalPlaces = (int)chanCfg.decimalPTnumericUpDown.Value;
                                decPlace = (int)(setptnumericUpDown.DecimalPlaces);

                                setptnumericUpDown.Maximum = chanCfg.fullscalenumericUpDown.Value;
                                high = setptnumericUpDown.Maximum;
                                setptnumericUpDown.Minimum = chanCfg.zeroscalenumericUpDown.Value;
                                low = setptnumericUpDown.Minimum;
                                setptnumericUpDown.Value = chanCfg.zeroscalenumericUpDown.Value;
                                bVal = false;
                                unitshow = chanCfg.engunitstextBox.Text;
                                break;
                            }
                        }
                    }                
                }
            }
            if (almhightbtn.Checked)
            {
                
                if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    if (MainForm.m_Degree == "DegreeC")
                    {
                        setptnumericUpDown.Minimum = MainForm.REGULARLOTEMP;
                        setptnumericUpDown.Maximum = MainForm.REGULARHITEMP;
                        deadbandnumericUpDown.Minimum = MainForm.REGULARLOTEMP;
                        deadbandnumericUpDown.Maximum = MainForm.REGULARHITEMP;
                    }
                    else
                    {
                        double valConvert;
                        valConvert = MainForm.CelsiusToFarenheit(MainForm.REGULARLOTEMP-1);
                        setptnumericUpDown.Minimum = (decimal)valConvert;
                        valConvert = MainForm.CelsiusToFarenheit(MainForm.REGULARHITEMP);
                        setptnumericUpDown.Maximum = (decimal)valConvert + 1;
                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Minimum;
                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Maximum;
                    }
                    setptnumericUpDown.DecimalPlaces = 1;
                    deadbandnumericUpDown.DecimalPlaces = 1;
                    deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                }
                else if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                {

                }
                else if (bVal == true)
                {
                        deadbandnumericUpDown.Minimum = MainForm.m_ChanLimits[1].low;
                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                        deadbandnumericUpDown.DecimalPlaces = 0;
                    
                }
                else
                {
                    deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                    deadbandnumericUpDown.Minimum = low;
                    deadbandnumericUpDown.DecimalPlaces = decPlace;
                }
            }
            if (almlowbtn.Checked)
            {
                
                if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    if (MainForm.m_Degree == "DegreeC")
                    {
                        setptnumericUpDown.Minimum = MainForm.REGULARLOTEMP;
                        setptnumericUpDown.Maximum = MainForm.REGULARHITEMP;
                        deadbandnumericUpDown.Minimum = MainForm.REGULARLOTEMP;
                        deadbandnumericUpDown.Maximum = MainForm.REGULARHITEMP;
                    }
                    else
                    {
                        double valConvert;
                        valConvert = MainForm.CelsiusToFarenheit(MainForm.REGULARLOTEMP - 1);
                        setptnumericUpDown.Minimum = (decimal)valConvert;
                        valConvert = MainForm.CelsiusToFarenheit(MainForm.REGULARHITEMP);
                        setptnumericUpDown.Maximum = (decimal)valConvert + 1;
                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Minimum;
                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Maximum;
                    }
                    setptnumericUpDown.DecimalPlaces = 0;
                    deadbandnumericUpDown.DecimalPlaces = 0;
                    deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                }
                else if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                {
                    
                }
                else if (bVal == true)
                {
                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                        deadbandnumericUpDown.Maximum = MainForm.m_ChanLimits[1].high;
                        deadbandnumericUpDown.DecimalPlaces = 0;
                }
                else
                {
                    deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                    deadbandnumericUpDown.Maximum = high;
                    deadbandnumericUpDown.DecimalPlaces = decPlace;
                }
            }
            setptunitlabel.Text = unitshow;
            deadbandunitlabel.Text = unitshow;
        }

        private void almhightbtn_CheckedChanged(object sender, EventArgs e)
        {
            decimal low = 0;
            if (MainForm.m_ConfigLoad == true)
                return;

            if (almhightbtn.Checked)
            {
                
                if (chan1btn.Checked)
                {
                    Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                    if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                    {
                        ConfigControl configCntrl = (ConfigControl)obj;
                        for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                        {
                            TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                            ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                            if (tabPg.Text == "Chan 1")
                            {
                                if ((MainForm.m_LoggerName == "PRESSURE LOGGER") && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER) && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                {
                                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Minimum = -1000;
                                }
                                else
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        deadbandnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                                    }
                                    else
                                    {
                                        low = chanCfg.zeroscalenumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Minimum = low;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                if (chan2btn.Checked)
                {
                    Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                    if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                    {
                        ConfigControl configCntrl = (ConfigControl)obj;
                        for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                        {
                            TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                            ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                            if (tabPg.Text == "Chan 2")
                            {
                                if ((MainForm.m_LoggerName == "PRESSURE LOGGER") && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER) && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                {
                                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Minimum = -1000;
                                }
                                else
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        deadbandnumericUpDown.Minimum = MainForm.m_ChanLimits[1].low;
                                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                                    }
                                    else
                                    {
                                        low = chanCfg.zeroscalenumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Minimum = low;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void almlowbtn_CheckedChanged(object sender, EventArgs e)
        {
            decimal high = 0;
            if (MainForm.m_ConfigLoad == true)
                return;

            if (almlowbtn.Checked)
            {
                
                if (chan1btn.Checked)
                {
                    Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                    if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                    {
                        ConfigControl configCntrl = (ConfigControl)obj;
                        for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                        {
                            TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                            ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                            if (tabPg.Text == "Chan 1")
                            {
                                if ((MainForm.m_LoggerName == "PRESSURE LOGGER") && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER) && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                {
                                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = 65536;
                                }
                                else
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                                    }
                                    else
                                    {
                                        high = chanCfg.fullscalenumericUpDown.Value;
                                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = high;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                if (chan2btn.Checked)
                {
                    Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                    if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                    {
                        ConfigControl configCntrl = (ConfigControl)obj;
                        for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                        {
                            TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                            ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                            if (tabPg.Text == "Chan 2")
                            {
                                if ((MainForm.m_LoggerName == "PRESSURE LOGGER") && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER) && (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                {
                                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = 65536;
                                }
                                else
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = MainForm.m_ChanLimits[1].high;
                                    }
                                    else
                                    {
                                        high = chanCfg.fullscalenumericUpDown.Value;
                                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Value;
                                        deadbandnumericUpDown.Maximum = high;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void setptnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (almhightbtn.Checked)
                { deadbandnumericUpDown.Maximum = setptnumericUpDown.Value; }
                if (almlowbtn.Checked)
                { deadbandnumericUpDown.Minimum = setptnumericUpDown.Value; }
                deadbandnumericUpDown.Value = setptnumericUpDown.Value + m_DBOffset;              
            }
            catch
                {
                    deadbandnumericUpDown.Value = deadbandnumericUpDown.Minimum;
                }
        }
        private decimal m_DBOffset = 0;

        private void deadbandnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_DBOffset = deadbandnumericUpDown.Value - setptnumericUpDown.Value;
        }

        private void recordenablecheckBox_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                {
                    ConfigControl configCntrl = (ConfigControl)obj;
                    TabPage tabPg = (TabPage)recordenablecheckBox.Parent.Parent.Parent;
                    short tabPageNumber = short.Parse(tabPg.Text.Substring((tabPg.Text.Length) - 1));
                    TimerConfig tmrCfg = (TimerConfig)configCntrl.timertabControl.TabPages[0].Controls[0];
                    if (tabPageNumber == 1)
                        tmrCfg.alarm1checkBox.Enabled = recordenablecheckBox.Enabled;
                    else if (tabPageNumber == 2)
                        tmrCfg.alarm2checkBox.Enabled = recordenablecheckBox.Enabled;
                }
            }
            catch
            {
            }
        }
        private void recordenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                {
                    ConfigControl configCntrl = (ConfigControl)obj;
                    TabPage tabPg = (TabPage)recordenablecheckBox.Parent.Parent.Parent;
                    short tabPageNumber = short.Parse(tabPg.Text.Substring((tabPg.Text.Length) - 1));
                    TimerConfig tmrCfg = (TimerConfig)configCntrl.timertabControl.TabPages[0].Controls[0];
                    if (tabPageNumber == 1)
                        tmrCfg.alarm1checkBox.Checked = recordenablecheckBox.Checked;
                    else if (tabPageNumber == 2)
                        tmrCfg.alarm2checkBox.Checked = recordenablecheckBox.Checked;
                }
                if (recordenablecheckBox.Checked)
                    enablecheckBox.Checked = true;
            }
            catch
            {
            }
        }

        private void recordenablecheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                {
                    ConfigControl configCntrl = (ConfigControl)obj;
                    TimerConfig tmrCfg = (TimerConfig)configCntrl.timertabControl.TabPages[0].Controls[0];
                    tmrCfg.TriggerSourceClicked();
                }
            }
            catch
            {
            }
        }

        private void alarmsamplesbtn_CheckedChanged(object sender, EventArgs e)
        {
            onalmnumericUpDown.Enabled = alarmsamplesbtn.Checked;
            sampleslabel.Enabled = alarmsamplesbtn.Checked;
        }

        private void alarmdurationbtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton activebtn = (RadioButton)sender;
            onalmnumericUpDown.Enabled = !activebtn.Checked;
            sampleslabel.Enabled = !activebtn.Checked;
        }

        public void setMinMax(double setpt)
        {
            try
            {
                bool bVal = true;
                decimal high = 0;
                decimal low = 0;
                if ((MainForm.m_LoggerName == "PRESSURE LOGGER") || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                {
                    if (chan1btn.Checked == false)
                    {
                        setptnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                        setptnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                    }

                    if (almhightbtn.Checked)
                    {
                        deadbandnumericUpDown.Maximum = (decimal)setpt;
                        deadbandnumericUpDown.Minimum = setptnumericUpDown.Minimum;

                    }
                    else
                    {
                        deadbandnumericUpDown.Minimum = (decimal)setpt;
                        deadbandnumericUpDown.Maximum = setptnumericUpDown.Maximum;
                    }
                }
                else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                {
                    if (chan1btn.Checked)
                    {
                        Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                        if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                        {
                            ConfigControl configCntrl = (ConfigControl)obj;
                            for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                            {
                                TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                                ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                                if (x == 0)
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        bVal = true;
                                    }
                                    else
                                    {
                                        bVal = false;
                                        high = chanCfg.fullscalenumericUpDown.Value;
                                        low = chanCfg.zeroscalenumericUpDown.Value;
                                    }
                                    break;
                                }
                            }
                        }
                        if (bVal == false)
                        {
                            setptnumericUpDown.Maximum = high;
                            setptnumericUpDown.Minimum = low;
                            deadbandnumericUpDown.Maximum = high;
                            deadbandnumericUpDown.Minimum = low;
                        }
                    }
                    else
                    {
                        Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                        if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                        {
                            ConfigControl configCntrl = (ConfigControl)obj;
                            for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                            {
                                TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                                ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                                if (x == 1)
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        bVal = true;
                                    }
                                    else
                                    {
                                        bVal = false;
                                        high = chanCfg.fullscalenumericUpDown.Value;
                                        low = chanCfg.zeroscalenumericUpDown.Value;
                                    }
                                    break;
                                }
                            }
                        }
                        if (bVal == true)
                        {
                            setptnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                            setptnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                            deadbandnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                            deadbandnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                        }
                        else
                        {
                            setptnumericUpDown.Maximum = high;
                            setptnumericUpDown.Minimum = low;
                            deadbandnumericUpDown.Maximum = high;
                            deadbandnumericUpDown.Minimum = low;
                        }
                    }

                    if (almhightbtn.Checked)
                    {
                        deadbandnumericUpDown.Maximum = (decimal)setpt;
                        
                    }
                    else
                    {
                        deadbandnumericUpDown.Minimum = (decimal)setpt;
                    }

                }
                else if ((MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER) || (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER) || (MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY))
                {
                    if (chan1btn.Checked)
                    {
                        Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                        if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                        {
                            ConfigControl configCntrl = (ConfigControl)obj;
                            for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                            {
                                TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                                ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                                if (x == 0)
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        bVal = true;
                                    }
                                    else
                                    {
                                        bVal = false;
                                        high = chanCfg.fullscalenumericUpDown.Value;
                                        low = chanCfg.zeroscalenumericUpDown.Value;
                                    }
                                    break;
                                }
                            }
                        }
                        if (bVal == true)
                        {
                            setptnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                            setptnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                            deadbandnumericUpDown.Maximum = MainForm.m_ChanLimits[0].high;
                            deadbandnumericUpDown.Minimum = MainForm.m_ChanLimits[0].low;
                        }
                        else
                        {
                            setptnumericUpDown.Maximum = high;
                            setptnumericUpDown.Minimum = low;
                            deadbandnumericUpDown.Maximum = high;
                            deadbandnumericUpDown.Minimum = low;
                        }
                    }
                    else
                    {
                        Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                        if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                        {
                            ConfigControl configCntrl = (ConfigControl)obj;
                            for (int x = 0; x < configCntrl.chantabControl.TabPages.Count; x++)
                            {
                                TabPage tabPg = configCntrl.chantabControl.TabPages[x];
                                ChanConfig chanCfg = (ChanConfig)configCntrl.chantabControl.TabPages[x].Controls[0];
                                if (x == 1)
                                {
                                    if (chanCfg.internalbtn.Checked)
                                    {
                                        bVal = true;
                                    }
                                    else
                                    {
                                        bVal = false;
                                        high = chanCfg.fullscalenumericUpDown.Value;
                                        low = chanCfg.zeroscalenumericUpDown.Value;
                                    }
                                    break;
                                }
                            }
                        }
                        if (bVal == true)
                        {
                            setptnumericUpDown.Maximum = MainForm.m_ChanLimits[1].high;
                            setptnumericUpDown.Minimum = MainForm.m_ChanLimits[1].low;
                            deadbandnumericUpDown.Maximum = MainForm.m_ChanLimits[1].high;
                            deadbandnumericUpDown.Minimum = MainForm.m_ChanLimits[1].low;
                        }
                        else
                        {
                            setptnumericUpDown.Maximum = high;
                            setptnumericUpDown.Minimum = low;
                            deadbandnumericUpDown.Maximum = high;
                            deadbandnumericUpDown.Minimum = low;
                        }
                    }

                    if (almhightbtn.Checked)
                    {
                        deadbandnumericUpDown.Maximum = (decimal)setpt;
                    }
                    else
                    {
                        deadbandnumericUpDown.Minimum = (decimal)setpt;
                    }

                }
                else if (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER)
                {
                    if (chan1btn.Checked)
                    {
                        setptnumericUpDown.Maximum = MainForm.m_HighTempLoggerMinMax[0].max;
                        setptnumericUpDown.Minimum = MainForm.m_HighTempLoggerMinMax[0].min;
                        deadbandnumericUpDown.Maximum = MainForm.m_HighTempLoggerMinMax[0].max;
                        deadbandnumericUpDown.Minimum = MainForm.m_HighTempLoggerMinMax[0].min;
                    }
                    
                    if (almhightbtn.Checked)
                    {
                        deadbandnumericUpDown.Maximum = (decimal)setpt;

                    }
                    else
                    {
                        deadbandnumericUpDown.Minimum = (decimal)setpt;
                    }

                }
                else if ((MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) || (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER))
                {
                    setptnumericUpDown.Maximum = MainForm.m_ExtremeTempLoggerMinMax[0].max;
                    setptnumericUpDown.Minimum = MainForm.m_ExtremeTempLoggerMinMax[0].min;
                    deadbandnumericUpDown.Maximum = MainForm.m_ExtremeTempLoggerMinMax[0].max;
                    deadbandnumericUpDown.Minimum = MainForm.m_ExtremeTempLoggerMinMax[0].min;
                    if (almhightbtn.Checked)
                    {
                        deadbandnumericUpDown.Maximum = (decimal)setpt;

                    }
                    else
                    {
                        deadbandnumericUpDown.Minimum = (decimal)setpt;
                    }

                }
            }
            catch
            {
            }
        }

        public string getChanUnit()
        {
            string unitshow="";
            int i = 0;

            try
            {
                Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
                if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
                {
                    ConfigControl configCntrl = (ConfigControl)obj;
                    if (chan1btn.Checked)
                    {
                        if ((MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER") ||
                            (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) ||
                            (MainForm.m_LoggerName == "DIGITAL LOGGER") ||
                            (MainForm.m_LoggerName == "TEMPERATURE LOGGER") ||
                            (MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY) ||
                            (MainForm.m_LoggerName == MainForm.EVENTLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER))
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
                            {
                                if ((MainForm.m_LoggerName == "DIGITAL LOGGER") || (MainForm.m_LoggerName == MainForm.EVENTLOGGER))
                                {
                                    unitshow = ConfigControl.chanCfg[0].digitalChantypeLabel.Text;
                                    i = unitshow.IndexOf(' ');
                                    if (i != -1)
                                        unitshow = unitshow.Substring(i);
                                }
                                else if (ConfigControl.chanCfg[0].tempunitdegCbtn.Checked)
                                    unitshow = ConfigControl.chanCfg[0].tempunitdegCbtn.Text;
                                else
                                    unitshow = ConfigControl.chanCfg[0].tempunitdegFbtn.Text;
                            }
                            else
                            {
                                unitshow = ConfigControl.chanCfg[0].engunitstextBox.Text;
                                if ((MainForm.m_LoggerName == "DIGITAL LOGGER") || (MainForm.m_LoggerName == MainForm.EVENTLOGGER))
                                {
                                    unitshow = ConfigControl.chanCfg[0].digitalengunitstextBox.Text;
                                }
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                            {
                                i = MainForm.m_PressureLable.IndexOf(' ');
                                unitshow = MainForm.m_PressureLable;
                                if (i != -1)
                                    unitshow = MainForm.m_PressureLable.Substring(i);
                            }
                            else
                            {
                                unitshow = ConfigControl.chanCfg[0].engunitstextBox.Text;
                            }
                        }
                        else
                        {
                            i = MainForm.m_PressureLable.IndexOf(' ');
                            unitshow = MainForm.m_PressureLable;
                            if (i != -1)
                                unitshow = MainForm.m_PressureLable.Substring(i);
                        }
                    }
                    else
                    { //chan2
                        if ((MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER") ||
                            (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) ||
                            (MainForm.m_LoggerName == "DIGITAL LOGGER") ||
                            (MainForm.m_LoggerName == "TEMPERATURE LOGGER") ||
                            (MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY) ||
                            (MainForm.m_LoggerName == MainForm.EVENTLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER))
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                unitshow = "%RH";
                            }
                            else
                            {
                                unitshow = ConfigControl.chanCfg[1].engunitstextBox.Text;
                                if ((MainForm.m_LoggerName == "DIGITAL LOGGER") || (MainForm.m_LoggerName == MainForm.EVENTLOGGER))
                                {
                                    unitshow = ConfigControl.chanCfg[1].digitalengunitstextBox.Text;
                                }
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
                            {
                                if (ConfigControl.chanCfg[1].chantype.Text == MainForm.LangCVT[(int)LANG_IDX.TEMPERATURE])
                                {
                                    if (ConfigControl.chanCfg[1].tempunitdegCbtn.Checked)
                                        unitshow = ConfigControl.chanCfg[1].tempunitdegCbtn.Text;
                                    else
                                        unitshow = ConfigControl.chanCfg[1].tempunitdegFbtn.Text;
                                }
                                else
                                {
                                    unitshow = ConfigControl.chanCfg[1].chantype.Text;
                                    i = unitshow.IndexOf(' ');
                                    if (i != -1)
                                        unitshow = unitshow.Substring(i);
                                }
                            }
                            else
                            {
                                unitshow = ConfigControl.chanCfg[1].engunitstextBox.Text;
                                if ((MainForm.m_LoggerName == "DIGITAL LOGGER") || (MainForm.m_LoggerName == MainForm.EVENTLOGGER))
                                {
                                    unitshow = ConfigControl.chanCfg[1].digitalengunitstextBox.Text;
                                }
                            }
                        }
                        else if (ConfigControl.chanCfg[1].chantype.Text == MainForm.LangCVT[(int)LANG_IDX.TEMPERATURE])
                        {
                            if (ConfigControl.chanCfg[1].tempunitdegCbtn.Checked)
                                unitshow = ConfigControl.chanCfg[1].tempunitdegCbtn.Text;
                            else
                                unitshow = ConfigControl.chanCfg[1].tempunitdegFbtn.Text;
                        }
                        else
                        {
                            unitshow = ConfigControl.chanCfg[1].chantype.Text;
                            i = unitshow.IndexOf(' ');
                            if (i != -1)
                                unitshow = unitshow.Substring(i);
                        }
                        
                    }
                }
            }
            catch
            {
                
            }
            return unitshow;
        }

        private void enablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (enablecheckBox.Checked == false)
            { recordenablecheckBox.Checked = false; }
            Object obj = Parent.Parent.Parent.Parent.Parent.Parent;
            if ((obj != null) && (obj.GetType().ToString() == "SynoNex.ConfigControl"))
            {
                ConfigControl configCntrl = (ConfigControl)obj;
                configCntrl.CalculateBatteryLoad();
            }
        }

        public void UpdateAlarmControls(bool isInternal)
        {
            if (isInternal == true)
            {
                setptlabel.Enabled = true;
                setptnumericUpDown.Enabled = true;
                setptunitlabel.Enabled = true;
                deadbandlabel.Enabled = true;
                deadbandnumericUpDown.Enabled = true;
                deadbandunitlabel.Enabled = true;
            }
            else
            {
                setptlabel.Enabled = false;
                setptnumericUpDown.Enabled = false;
                setptunitlabel.Enabled = false;
                deadbandlabel.Enabled = false;
                deadbandnumericUpDown.Enabled = false;
                deadbandunitlabel.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.setptlabel = new System.Windows.Forms.Label();
            this.deadbandlabel = new System.Windows.Forms.Label();
            this.funclabel = new System.Windows.Forms.Label();
            this.holdperlabel = new System.Windows.Forms.Label();
            this.setptnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.deadbandnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.holdperiodnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.funcnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.chan1btn = new System.Windows.Forms.RadioButton();
            this.chan2btn = new System.Windows.Forms.RadioButton();
            this.setptunitlabel = new System.Windows.Forms.Label();
            this.deadbandunitlabel = new System.Windows.Forms.Label();
            this.alarmlabel = new System.Windows.Forms.Label();
            this.almhightbtn = new System.Windows.Forms.RadioButton();
            this.almlowbtn = new System.Windows.Forms.RadioButton();
            this.onalmnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sampleslabel = new System.Windows.Forms.Label();
            this.inputgroupBox = new System.Windows.Forms.GroupBox();
            this.inputsetupbtn = new System.Windows.Forms.Button();
            this.ch2inputlabel = new System.Windows.Forms.Label();
            this.ch1inputlabel = new System.Windows.Forms.Label();
            this.chansgroupBox = new System.Windows.Forms.GroupBox();
            this.almtypegroupBox = new System.Windows.Forms.GroupBox();
            this.lockoutcheckBox = new System.Windows.Forms.CheckBox();
            this.enablecheckBox = new System.Windows.Forms.CheckBox();
            this.recordenablecheckBox = new System.Windows.Forms.CheckBox();
            this.almsamplepanel = new System.Windows.Forms.Panel();
            this.alarmrecordlabel = new System.Windows.Forms.Label();
            this.alarmpanel2 = new System.Windows.Forms.Panel();
            this.alarmpanel1 = new System.Windows.Forms.Panel();
            this.alarmforeverbtn = new System.Windows.Forms.RadioButton();
            this.alarmdurationbtn = new System.Windows.Forms.RadioButton();
            this.alarmsamplesbtn = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.setptnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deadbandnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holdperiodnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.funcnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onalmnumericUpDown)).BeginInit();
            this.inputgroupBox.SuspendLayout();
            this.chansgroupBox.SuspendLayout();
            this.almtypegroupBox.SuspendLayout();
            this.almsamplepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // setptlabel
            // 
            this.setptlabel.AutoSize = true;
            this.setptlabel.Location = new System.Drawing.Point(45, 85);
            this.setptlabel.Name = "setptlabel";
            this.setptlabel.Size = new System.Drawing.Size(49, 13);
            this.setptlabel.TabIndex = 0;
            this.setptlabel.Text = "Setpoint:";
            // 
            // deadbandlabel
            // 
            this.deadbandlabel.AutoSize = true;
            this.deadbandlabel.Location = new System.Drawing.Point(45, 129);
            this.deadbandlabel.Name = "deadbandlabel";
            this.deadbandlabel.Size = new System.Drawing.Size(65, 13);
            this.deadbandlabel.TabIndex = 2;
            this.deadbandlabel.Text = "Reset Point:";
            // 
            // funclabel
            // 
            this.funclabel.AutoSize = true;
            this.funclabel.Location = new System.Drawing.Point(460, 195);
            this.funclabel.Name = "funclabel";
            this.funclabel.Size = new System.Drawing.Size(69, 13);
            this.funclabel.TabIndex = 6;
            this.funclabel.Text = "Functionality:";
            this.funclabel.Visible = false;
            // 
            // holdperlabel
            // 
            this.holdperlabel.AutoSize = true;
            this.holdperlabel.Location = new System.Drawing.Point(460, 164);
            this.holdperlabel.Name = "holdperlabel";
            this.holdperlabel.Size = new System.Drawing.Size(65, 13);
            this.holdperlabel.TabIndex = 4;
            this.holdperlabel.Text = "Hold Period:";
            this.holdperlabel.Visible = false;
            // 
            // setptnumericUpDown
            // 
            this.setptnumericUpDown.Location = new System.Drawing.Point(144, 83);
            this.setptnumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.setptnumericUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.setptnumericUpDown.Name = "setptnumericUpDown";
            this.setptnumericUpDown.Size = new System.Drawing.Size(92, 20);
            this.setptnumericUpDown.TabIndex = 8;
            this.setptnumericUpDown.ValueChanged += new System.EventHandler(this.setptnumericUpDown_ValueChanged);
            // 
            // deadbandnumericUpDown
            // 
            this.deadbandnumericUpDown.Location = new System.Drawing.Point(144, 127);
            this.deadbandnumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.deadbandnumericUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.deadbandnumericUpDown.Name = "deadbandnumericUpDown";
            this.deadbandnumericUpDown.Size = new System.Drawing.Size(92, 20);
            this.deadbandnumericUpDown.TabIndex = 9;
            this.deadbandnumericUpDown.ValueChanged += new System.EventHandler(this.deadbandnumericUpDown_ValueChanged);
            // 
            // holdperiodnumericUpDown
            // 
            this.holdperiodnumericUpDown.Location = new System.Drawing.Point(547, 162);
            this.holdperiodnumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.holdperiodnumericUpDown.Name = "holdperiodnumericUpDown";
            this.holdperiodnumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.holdperiodnumericUpDown.TabIndex = 10;
            this.holdperiodnumericUpDown.Visible = false;
            // 
            // funcnumericUpDown
            // 
            this.funcnumericUpDown.Location = new System.Drawing.Point(547, 188);
            this.funcnumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.funcnumericUpDown.Name = "funcnumericUpDown";
            this.funcnumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.funcnumericUpDown.TabIndex = 11;
            this.funcnumericUpDown.Visible = false;
            // 
            // chan1btn
            // 
            this.chan1btn.AccessibleDescription = "";
            this.chan1btn.AutoSize = true;
            this.chan1btn.Location = new System.Drawing.Point(7, 19);
            this.chan1btn.Name = "chan1btn";
            this.chan1btn.Size = new System.Drawing.Size(73, 17);
            this.chan1btn.TabIndex = 12;
            this.chan1btn.TabStop = true;
            this.chan1btn.Text = "Channel 1";
            this.chan1btn.UseVisualStyleBackColor = true;
            this.chan1btn.CheckedChanged += new System.EventHandler(this.chan1btn_CheckedChanged);
            // 
            // chan2btn
            // 
            this.chan2btn.AccessibleDescription = "";
            this.chan2btn.AutoSize = true;
            this.chan2btn.Location = new System.Drawing.Point(148, 19);
            this.chan2btn.Name = "chan2btn";
            this.chan2btn.Size = new System.Drawing.Size(73, 17);
            this.chan2btn.TabIndex = 13;
            this.chan2btn.TabStop = true;
            this.chan2btn.Text = "Channel 2";
            this.chan2btn.UseVisualStyleBackColor = true;
            this.chan2btn.CheckedChanged += new System.EventHandler(this.chan2btn_CheckedChanged);
            // 
            // setptunitlabel
            // 
            this.setptunitlabel.AutoSize = true;
            this.setptunitlabel.Location = new System.Drawing.Point(240, 85);
            this.setptunitlabel.Name = "setptunitlabel";
            this.setptunitlabel.Size = new System.Drawing.Size(35, 13);
            this.setptunitlabel.TabIndex = 14;
            this.setptunitlabel.Text = "label1";
            // 
            // deadbandunitlabel
            // 
            this.deadbandunitlabel.AutoSize = true;
            this.deadbandunitlabel.Location = new System.Drawing.Point(240, 129);
            this.deadbandunitlabel.Name = "deadbandunitlabel";
            this.deadbandunitlabel.Size = new System.Drawing.Size(15, 13);
            this.deadbandunitlabel.TabIndex = 15;
            this.deadbandunitlabel.Text = "%";
            // 
            // alarmlabel
            // 
            this.alarmlabel.AutoSize = true;
            this.alarmlabel.Location = new System.Drawing.Point(45, 180);
            this.alarmlabel.Name = "alarmlabel";
            this.alarmlabel.Size = new System.Drawing.Size(63, 13);
            this.alarmlabel.TabIndex = 16;
            this.alarmlabel.Text = "Alarm Type:";
            // 
            // almhightbtn
            // 
            this.almhightbtn.AutoSize = true;
            this.almhightbtn.Location = new System.Drawing.Point(6, 16);
            this.almhightbtn.Name = "almhightbtn";
            this.almhightbtn.Size = new System.Drawing.Size(47, 17);
            this.almhightbtn.TabIndex = 17;
            this.almhightbtn.TabStop = true;
            this.almhightbtn.Text = "High";
            this.almhightbtn.UseVisualStyleBackColor = true;
            this.almhightbtn.CheckedChanged += new System.EventHandler(this.almhightbtn_CheckedChanged);
            // 
            // almlowbtn
            // 
            this.almlowbtn.AutoSize = true;
            this.almlowbtn.Location = new System.Drawing.Point(97, 16);
            this.almlowbtn.Name = "almlowbtn";
            this.almlowbtn.Size = new System.Drawing.Size(45, 17);
            this.almlowbtn.TabIndex = 18;
            this.almlowbtn.TabStop = true;
            this.almlowbtn.Text = "Low";
            this.almlowbtn.UseVisualStyleBackColor = true;
            this.almlowbtn.CheckedChanged += new System.EventHandler(this.almlowbtn_CheckedChanged);
            // 
            // onalmnumericUpDown
            // 
            this.onalmnumericUpDown.Location = new System.Drawing.Point(566, 127);
            this.onalmnumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.onalmnumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.onalmnumericUpDown.Name = "onalmnumericUpDown";
            this.onalmnumericUpDown.Size = new System.Drawing.Size(53, 20);
            this.onalmnumericUpDown.TabIndex = 21;
            this.onalmnumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.onalmnumericUpDown.Visible = false;
            // 
            // sampleslabel
            // 
            this.sampleslabel.AutoSize = true;
            this.sampleslabel.Location = new System.Drawing.Point(623, 129);
            this.sampleslabel.Name = "sampleslabel";
            this.sampleslabel.Size = new System.Drawing.Size(47, 13);
            this.sampleslabel.TabIndex = 22;
            this.sampleslabel.Text = "Samples";
            this.sampleslabel.Visible = false;
            // 
            // inputgroupBox
            // 
            this.inputgroupBox.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.inputgroupBox.Controls.Add(this.inputsetupbtn);
            this.inputgroupBox.Controls.Add(this.ch2inputlabel);
            this.inputgroupBox.Controls.Add(this.ch1inputlabel);
            this.inputgroupBox.Location = new System.Drawing.Point(368, 19);
            this.inputgroupBox.Name = "inputgroupBox";
            this.inputgroupBox.Size = new System.Drawing.Size(292, 103);
            this.inputgroupBox.TabIndex = 25;
            this.inputgroupBox.TabStop = false;
            this.inputgroupBox.Text = "Input:";
            // 
            // inputsetupbtn
            // 
            this.inputsetupbtn.Location = new System.Drawing.Point(179, 9);
            this.inputsetupbtn.Name = "inputsetupbtn";
            this.inputsetupbtn.Size = new System.Drawing.Size(74, 23);
            this.inputsetupbtn.TabIndex = 7;
            this.inputsetupbtn.Text = "Setup";
            this.inputsetupbtn.UseVisualStyleBackColor = true;
            this.inputsetupbtn.Click += new System.EventHandler(this.inputsetupbtn_Click);
            // 
            // ch2inputlabel
            // 
            this.ch2inputlabel.AutoSize = true;
            this.ch2inputlabel.Location = new System.Drawing.Point(6, 64);
            this.ch2inputlabel.Name = "ch2inputlabel";
            this.ch2inputlabel.Size = new System.Drawing.Size(28, 13);
            this.ch2inputlabel.TabIndex = 2;
            this.ch2inputlabel.Text = "CH2";
            this.ch2inputlabel.Visible = false;
            // 
            // ch1inputlabel
            // 
            this.ch1inputlabel.AutoSize = true;
            this.ch1inputlabel.Location = new System.Drawing.Point(6, 40);
            this.ch1inputlabel.Name = "ch1inputlabel";
            this.ch1inputlabel.Size = new System.Drawing.Size(28, 13);
            this.ch1inputlabel.TabIndex = 1;
            this.ch1inputlabel.Text = "CH1";
            this.ch1inputlabel.Visible = false;
            // 
            // chansgroupBox
            // 
            this.chansgroupBox.Controls.Add(this.chan1btn);
            this.chansgroupBox.Controls.Add(this.chan2btn);
            this.chansgroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chansgroupBox.Location = new System.Drawing.Point(44, 28);
            this.chansgroupBox.Name = "chansgroupBox";
            this.chansgroupBox.Size = new System.Drawing.Size(255, 44);
            this.chansgroupBox.TabIndex = 26;
            this.chansgroupBox.TabStop = false;
            // 
            // almtypegroupBox
            // 
            this.almtypegroupBox.Controls.Add(this.almhightbtn);
            this.almtypegroupBox.Controls.Add(this.almlowbtn);
            this.almtypegroupBox.Location = new System.Drawing.Point(138, 162);
            this.almtypegroupBox.Name = "almtypegroupBox";
            this.almtypegroupBox.Size = new System.Drawing.Size(200, 42);
            this.almtypegroupBox.TabIndex = 27;
            this.almtypegroupBox.TabStop = false;
            // 
            // lockoutcheckBox
            // 
            this.lockoutcheckBox.AutoSize = true;
            this.lockoutcheckBox.Location = new System.Drawing.Point(377, 180);
            this.lockoutcheckBox.Name = "lockoutcheckBox";
            this.lockoutcheckBox.Size = new System.Drawing.Size(65, 17);
            this.lockoutcheckBox.TabIndex = 28;
            this.lockoutcheckBox.Text = "Lockout";
            this.lockoutcheckBox.UseVisualStyleBackColor = true;
            // 
            // enablecheckBox
            // 
            this.enablecheckBox.AutoSize = true;
            this.enablecheckBox.Location = new System.Drawing.Point(36, 5);
            this.enablecheckBox.Name = "enablecheckBox";
            this.enablecheckBox.Size = new System.Drawing.Size(88, 17);
            this.enablecheckBox.TabIndex = 29;
            this.enablecheckBox.Text = "Alarm Enable";
            this.enablecheckBox.UseVisualStyleBackColor = true;
            this.enablecheckBox.CheckedChanged += new System.EventHandler(this.enablecheckBox_CheckedChanged);
            // 
            // recordenablecheckBox
            // 
            this.recordenablecheckBox.AutoSize = true;
            this.recordenablecheckBox.Location = new System.Drawing.Point(20, 19);
            this.recordenablecheckBox.Name = "recordenablecheckBox";
            this.recordenablecheckBox.Size = new System.Drawing.Size(111, 17);
            this.recordenablecheckBox.TabIndex = 30;
            this.recordenablecheckBox.Text = "Recording Enable";
            this.recordenablecheckBox.UseVisualStyleBackColor = true;
            this.recordenablecheckBox.CheckedChanged += new System.EventHandler(this.recordenablecheckBox_CheckedChanged);
            this.recordenablecheckBox.EnabledChanged += new System.EventHandler(this.recordenablecheckBox_EnabledChanged);
            this.recordenablecheckBox.Click += new System.EventHandler(this.recordenablecheckBox_Click);
            // 
            // almsamplepanel
            // 
            this.almsamplepanel.BackColor = System.Drawing.Color.Gold;
            this.almsamplepanel.Controls.Add(this.alarmrecordlabel);
            this.almsamplepanel.Controls.Add(this.alarmpanel2);
            this.almsamplepanel.Controls.Add(this.alarmpanel1);
            this.almsamplepanel.Controls.Add(this.recordenablecheckBox);
            this.almsamplepanel.Controls.Add(this.alarmforeverbtn);
            this.almsamplepanel.Controls.Add(this.alarmdurationbtn);
            this.almsamplepanel.Location = new System.Drawing.Point(44, 222);
            this.almsamplepanel.Name = "almsamplepanel";
            this.almsamplepanel.Size = new System.Drawing.Size(544, 38);
            this.almsamplepanel.TabIndex = 31;
            // 
            // alarmrecordlabel
            // 
            this.alarmrecordlabel.AutoSize = true;
            this.alarmrecordlabel.Location = new System.Drawing.Point(213, 2);
            this.alarmrecordlabel.Name = "alarmrecordlabel";
            this.alarmrecordlabel.Size = new System.Drawing.Size(121, 13);
            this.alarmrecordlabel.TabIndex = 36;
            this.alarmrecordlabel.Text = "RECORD ON ALARM 1";
            // 
            // alarmpanel2
            // 
            this.alarmpanel2.BackColor = System.Drawing.SystemColors.Window;
            this.alarmpanel2.Location = new System.Drawing.Point(340, 8);
            this.alarmpanel2.Name = "alarmpanel2";
            this.alarmpanel2.Size = new System.Drawing.Size(200, 1);
            this.alarmpanel2.TabIndex = 35;
            // 
            // alarmpanel1
            // 
            this.alarmpanel1.BackColor = System.Drawing.SystemColors.Window;
            this.alarmpanel1.Location = new System.Drawing.Point(7, 8);
            this.alarmpanel1.Name = "alarmpanel1";
            this.alarmpanel1.Size = new System.Drawing.Size(200, 1);
            this.alarmpanel1.TabIndex = 34;
            // 
            // alarmforeverbtn
            // 
            this.alarmforeverbtn.AutoSize = true;
            this.alarmforeverbtn.Location = new System.Drawing.Point(168, 18);
            this.alarmforeverbtn.Name = "alarmforeverbtn";
            this.alarmforeverbtn.Size = new System.Drawing.Size(170, 17);
            this.alarmforeverbtn.TabIndex = 33;
            this.alarmforeverbtn.TabStop = true;
            this.alarmforeverbtn.Text = "Continuous Record After Alarm";
            this.alarmforeverbtn.UseVisualStyleBackColor = true;
            this.alarmforeverbtn.CheckedChanged += new System.EventHandler(this.alarmdurationbtn_CheckedChanged);
            // 
            // alarmdurationbtn
            // 
            this.alarmdurationbtn.AutoSize = true;
            this.alarmdurationbtn.Location = new System.Drawing.Point(376, 18);
            this.alarmdurationbtn.Name = "alarmdurationbtn";
            this.alarmdurationbtn.Size = new System.Drawing.Size(150, 17);
            this.alarmdurationbtn.TabIndex = 32;
            this.alarmdurationbtn.TabStop = true;
            this.alarmdurationbtn.Text = "Record For Alarm Duration";
            this.alarmdurationbtn.UseVisualStyleBackColor = true;
            this.alarmdurationbtn.CheckedChanged += new System.EventHandler(this.alarmdurationbtn_CheckedChanged);
            // 
            // alarmsamplesbtn
            // 
            this.alarmsamplesbtn.AutoSize = true;
            this.alarmsamplesbtn.Location = new System.Drawing.Point(459, 127);
            this.alarmsamplesbtn.Name = "alarmsamplesbtn";
            this.alarmsamplesbtn.Size = new System.Drawing.Size(101, 17);
            this.alarmsamplesbtn.TabIndex = 31;
            this.alarmsamplesbtn.TabStop = true;
            this.alarmsamplesbtn.Text = "Alarm active for:";
            this.alarmsamplesbtn.UseVisualStyleBackColor = true;
            this.alarmsamplesbtn.Visible = false;
            this.alarmsamplesbtn.CheckedChanged += new System.EventHandler(this.alarmsamplesbtn_CheckedChanged);
            // 
            // AlarmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.alarmsamplesbtn);
            this.Controls.Add(this.sampleslabel);
            this.Controls.Add(this.onalmnumericUpDown);
            this.Controls.Add(this.almsamplepanel);
            this.Controls.Add(this.enablecheckBox);
            this.Controls.Add(this.lockoutcheckBox);
            this.Controls.Add(this.almtypegroupBox);
            this.Controls.Add(this.chansgroupBox);
            this.Controls.Add(this.inputgroupBox);
            this.Controls.Add(this.alarmlabel);
            this.Controls.Add(this.deadbandunitlabel);
            this.Controls.Add(this.setptunitlabel);
            this.Controls.Add(this.funcnumericUpDown);
            this.Controls.Add(this.holdperiodnumericUpDown);
            this.Controls.Add(this.deadbandnumericUpDown);
            this.Controls.Add(this.setptnumericUpDown);
            this.Controls.Add(this.funclabel);
            this.Controls.Add(this.holdperlabel);
            this.Controls.Add(this.deadbandlabel);
            this.Controls.Add(this.setptlabel);
            this.Name = "AlarmConfig";
            this.Size = new System.Drawing.Size(678, 316);
            ((System.ComponentModel.ISupportInitialize)(this.setptnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deadbandnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holdperiodnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.funcnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onalmnumericUpDown)).EndInit();
            this.inputgroupBox.ResumeLayout(false);
            this.inputgroupBox.PerformLayout();
            this.chansgroupBox.ResumeLayout(false);
            this.chansgroupBox.PerformLayout();
            this.almtypegroupBox.ResumeLayout(false);
            this.almtypegroupBox.PerformLayout();
            this.almsamplepanel.ResumeLayout(false);
            this.almsamplepanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
