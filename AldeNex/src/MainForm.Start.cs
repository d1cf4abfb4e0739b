using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AldeNex
{
    /// <summary>
    /// The start of the wizard (constructor, Load, FormClosing, device poll), the home-page
    /// buttons, and the members the other MainForm files call but that no file declared.
    /// </summary>
    public partial class MainForm : Form
    {
        #region colours, sizes and settings
        public static Color DARKBLUE_COLOR = Color.FromArgb(0, 51, 102);   // the form's own background
        public static Color WHITE_COLOR = Color.White;
        public static Color RED_COLOR = Color.Red;
        public static Color YELLOW_COLOR = Color.Yellow;
        public static Color LIMEGREEN_COLOR = Color.LimeGreen;

        public static string NOLOGGERPLUGGEDIN = "No logger plugged in. Please plug in a logger.";

        public Size m_InforPanel_BigSize;
        public Size m_InforPanel_SmallSize;
        public Size m_PageSizeWithButtons;
        public Size m_PageSizeWithoutButtons;

        public Int16 m_Decimals = 2;
        public Int16 m_CheckUpdate = (Int16)AppDataStructureClass.CHECKUPDATE.NEVER;
        public DateTime m_UpdateDateTime = DateTime.Now;
        public static CultureInfo DefaultCulture = new CultureInfo("en-US");

        public string m_UnitRangeFileName = "UnitRanges.txt";
        public string m_TempConfigFileName = "LastConfig.bin";
        public string m_DownloadedPath = "";

        /// <summary>
        /// The base period (seconds) of a logger without the fast (sub-second) rates.
        /// </summary>
        public ushort m_Number_For_NormalNonFastSpeed = 2;

        public ArrayList s_SerialPortListForDeviceChecking = new ArrayList();

        /// <summary>
        /// Where Manage Data downloads the data program's installer from when it is not installed:
        /// the appSettings entry DataProgramDownloadAddress of AldeNex.exe.config, else the
        /// program's own address.
        /// </summary>
        public static string DataProgramDownloadAddress = ConfigurationManager.AppSettings["DataProgramDownloadAddress"]
            ?? "http://downloads.example/Files/Software/BrariVan Software/setup.exe";
        #endregion

        #region battery
        // Voltages as CalculateBatteryValue returns them. At or above Good the battery shows
        // LangCVT[7], at or above Low LangCVT[9], below Low LangCVT[8].
        public static double m_ExtremeLoggerBatteryGood = 3.4;
        public static double m_ExtremeLoggerBatteryLow = 3.1;
        public static double m_PressureDisplayLoggerBatteryGood = 3.3;
        public static double m_PressureDisplayLoggerBatteryLow = 3.0;
        public static double m_PressureDisplayLoggerBatteryGood_1 = 3.0;       // configuration revision below m_NeedMultiCalPoints_Revision
        public static double m_PressureDisplayLoggerBatteryLow_1 = 2.7;
        public static double m_PressureLoggerBatteryGood = 3.3;
        public static double m_PressureLoggerBatteryLow = 3.0;
        public static double m_RuggedLoggerBatteryGood = 3.3;
        public static double m_RuggedLoggerBatteryLow = 3.0;
        public static double m_USBLoggerBatteryGood = 3.3;
        public static double m_USBLoggerBatteryLow = 3.0;
        public static double m_OldBatteryGood = 3.0;                           // firmware below NEWBATTERYFMREVISION
        public static double m_OldBatteryLow = 2.7;

        public static double m_BatteryDisplayMultiple = 1.0;
        public static double m_BatteryDisplayMultiple_PressureDisplay = 1.0;

        public static double NEWBATTERYHWREVISION = 2.0;
        public static double NEWBATTERYHWREVISION_PRESSUREDISPLAYLOGGER = 2.0;
        public static double NEWBATTERYFMREVISION = 7.0;

        // Two points of the battery line of older pressure display hardware: raw level -> volts.
        public static ushort Battery_ADC_Lo = 140;
        public static float Battery_Voltage_Lo = 2.4f;
        public static ushort Battery_ADC_Hi = 200;
        public static float Battery_Voltage_Hi = 3.6f;
        #endregion

        private bool m_Closing = false;

        public MainForm()
        {
            InitializeComponent();

            m_PageSizeWithButtons = this.Size;
            m_PageSizeWithoutButtons = new Size(this.Width, this.Height - m_HeightDiff_Between_PageWithBtn_NoBtn);
            m_InforPanel_BigSize = loggerinforpanel.Size;
            m_InforPanel_SmallSize = new Size(loggerinforpanel.Width, loggerinfor2textBox.Top);

            m_StateTagList.ch1LoList = new ArrayList();
            m_StateTagList.ch1HiList = new ArrayList();
            m_StateTagList.ch2LoList = new ArrayList();
            m_StateTagList.ch2HiList = new ArrayList();

            // The state tags offered for an event input until Setups.ini holds others.
            m_StateTagList.ch1LoList.AddRange(new string[] { "OFF", "LOW", "SHUT" });
            m_StateTagList.ch1HiList.AddRange(new string[] { "ON", "HIGH", "OPEN" });
            m_StateTagList.ch2LoList.AddRange(new string[] { "OFF", "LOW", "SHUT" });
            m_StateTagList.ch2HiList.AddRange(new string[] { "ON", "HIGH", "OPEN" });

            // Each unit set offers the units of its UnitIndx: their bits make availabeUnits and
            // their button texts (PSI ... H2O, in the order of the UNIT_* values) the names.
            RadioButton[] unitButtons = PressureDisplayUnitButtons();
            for (int i = 0; i < m_PressureDisplay_Unit_Set.Length; i++)
            {
                UInt32[] units = m_PressureDisplay_Unit_Set[i].UnitIndx;
                m_PressureDisplay_Unit_Set[i].m_AvailabelUnits_S = new string[units.Length];
                for (int j = 0; j < units.Length; j++)
                {
                    if (units[j] < unitButtons.Length)
                    {
                        m_PressureDisplay_Unit_Set[i].availabeUnits |= (UInt16)(1 << (int)units[j]);
                        m_PressureDisplay_Unit_Set[i].m_AvailabelUnits_S[j] = unitButtons[units[j]].Text.Trim();
                    }
                }
            }
        }

        /// <summary>
        /// The unit buttons of the pressure display page in the order of defaultUnit
        /// (DCConfig.CData.PRESSUREDISPLAY_UNITS: PSI 0 ... H2O 10).
        /// </summary>
        private RadioButton[] PressureDisplayUnitButtons()
        {
            return new RadioButton[] { xmitterStandardPageChan1PSIbtn, xmitterStandardPageChan1kpabtn, xmitterStandardPageChan1mpabtn,
                xmitterStandardPageChan1barbtn, xmitterStandardPageChan1atmbtn, xmitterStandardPageChan1torrbtn, xmitterStandardPageChan1mmhgbtn,
                xmitterStandardPageChan1cmhgbtn, xmitterStandardPageChan1inhgbtn, xmitterStandardPageChan1millibarbtn, xmitterStandardPageChan1h2obtn };
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            WriteDefaultSetups();
            ReadSetups();
            ReadUnitRanges();

            m_WizardPage_Change.CurrentWizardPageName = "";
            m_WizardPage_Change.NeedDeviceCheck = true;
            m_WizardPage_Change.ChosenWizardChoice = -1;

            SetSomeControlsForConnection(m_PluggedInDevice, false, NOLOGGERPLUGGEDIN);

            // Showing the home page raises PageChanged, which starts checkDevicetimer.
            applicationwzard.GoToPage(choiceswizardPage);

            if (m_CheckUpdate != (Int16)AppDataStructureClass.CHECKUPDATE.NEVER)
            {
                autoUpdatetimer.Enabled = true;
            }
        }

        /// <summary>
        /// Also called directly (Manage Data) once the other program has been started: the
        /// settings are saved and the window is closed.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Closing)
                return;
            m_Closing = true;

            checkDevicetimer.Enabled = false;
            recordlaterTimePickertimer.Enabled = false;
            autoUpdatetimer.Enabled = false;

            WriteSetups();

            if (m_PluggedInDevice != null)
            {
                m_PluggedInDevice.CloseComPort();
            }

            if (e.CloseReason == CloseReason.ApplicationExitCall && e.Cancel)
            {
                BeginInvoke(new MethodInvoker(Close));
            }
        }

        public void ExitProgram()
        {
            Close();
        }

        #region device checking
        /// <summary>
        /// Fills s_SerialPortListForDeviceChecking with the serial ports of this machine.
        /// </summary>
        public void GetVirturalSerialPortForDeviceChecking()
        {
            foreach (string name in SerialPort.GetPortNames())
            {
                AppDataStructureClass.SerialPort_S aPort = new AppDataStructureClass.SerialPort_S();
                aPort.portName = name;
                aPort.hardwareID = "";
                aPort.usbDescription = name;
                s_SerialPortListForDeviceChecking.Add(aPort);
            }
        }

        public bool DoesPortStillExist(string port)
        {
            if (port == null || port == "")
                return false;

            foreach (string name in SerialPort.GetPortNames())
            {
                if (name == port)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the device's port and reads everything the wizard shows and sends. The port stays
        /// open; true when the logger answered.
        /// </summary>
        public bool GetDeviceInfor(UUTDevice aDevice)
        {
            if (!aDevice.ConnectAVirtualSerialPort(aDevice.s_PortName, false))
                return false;

            // The free memory is worked out in the static-info part from the record status and the
            // configuration, so those are read first and the static info again after them.
            GetDeviceSomeInfor(aDevice, true, true, true, false, false, true, false, false);
            GetDeviceSomeInfor(aDevice, false, true, false, true, true, false, true, true);

            return aDevice.m_CommunicationOK;
        }

        /// <summary>
        /// Polls for a logger while the home page is shown. A port that did not answer is kept in
        /// m_NotWorkingDevice and not asked again while it stays plugged in.
        /// </summary>
        private void checkDevicetimer_Tick(object sender, EventArgs e)
        {
            checkDevicetimer.Enabled = false;

            try
            {
                s_SerialPortListForDeviceChecking.Clear();
                GetVirturalSerialPortForDeviceChecking();

                ArrayList present = new ArrayList();
                foreach (AppDataStructureClass.SerialPort_S aPort in s_SerialPortListForDeviceChecking)
                    present.Add(aPort.portName);
                for (int i = m_NotWorkingDevice.Count - 1; i >= 0; i--)
                {
                    if (!present.Contains(m_NotWorkingDevice[i]))
                        m_NotWorkingDevice.RemoveAt(i);
                }

                if (m_UUTDeviceList.Count > 0)
                {
                    if (!present.Contains(m_PluggedInDevice.s_PortName))
                    {
                        m_UUTDeviceList.Clear();
                        SetSomeControlsForConnection(m_PluggedInDevice, false, NOLOGGERPLUGGEDIN);
                    }
                }
                else
                {
                    foreach (AppDataStructureClass.SerialPort_S aPort in s_SerialPortListForDeviceChecking)
                    {
                        if (m_NotWorkingDevice.Contains(aPort.portName))
                            continue;

                        UUTDevice aDevice = new UUTDevice();
                        aDevice.s_PortName = aPort.portName;
                        aDevice.m_UUT_Info.m_usbDescription = aPort.usbDescription;
                        aDevice.InitializeUUTDevice();

                        bool found = GetDeviceInfor(aDevice);
                        aDevice.CloseComPort();

                        if (found)
                        {
                            m_PluggedDevice_Port = aPort;
                            m_PluggedInDevice = aDevice;
                            m_UUTDeviceList.Add(aDevice);
                            SetSomeControlsForConnection(aDevice, true, aDevice.m_UUT_Info.m_LoggerName_Displaying
                                + "  S/N:" + aDevice.m_UUT_Info.m_SerialNumber);
                            break;
                        }
                        m_NotWorkingDevice.Add(aPort.portName);
                    }

                    if (m_UUTDeviceList.Count == 0 && HistSerialDevices != 0)
                    {
                        SetSomeControlsForConnection(m_PluggedInDevice, false, NOLOGGERPLUGGEDIN);
                    }
                }
                HistSerialDevices = m_UUTDeviceList.Count;
            }
            catch
            { }

            if (applicationwzard.CurrentPage == choiceswizardPage && !m_Closing)
            {
                checkDevicetimer.Enabled = true;
            }
        }
        #endregion

        #region home page buttons
        /// <summary>
        /// Start Recording: the record-mode page with the logger's present setup, where Record
        /// Now, Record Later or Resume starts it.
        /// </summary>
        private void startrecordingBtn_Click(object sender, EventArgs e)
        {
            if (m_UUTDeviceList.Count == 0)
                return;

            checkDevicetimer.Enabled = false;
            m_WizardPage_Change.ChosenWizardChoice = (int)AppDataStructureClass.INITIAL_CHOICE_CODES.RESUME_LOGGED_SESSION_CHOICE;
            m_ToolTipIsShown = true;

            Load_Configuration(m_PluggedInDevice);

            applicationwzard.WizardPages.Clear();
            applicationwzard.WizardPages.Add(choiceswizardPage);
            applicationwzard.WizardPages.Add(recordemodeWizardPage);
            applicationwzard.GoToPage(recordemodeWizardPage);
        }

        /// <summary>
        /// Stop Recording: clears the logger's recording flag and shows its new status.
        /// </summary>
        private void stoprecordingbtn_Click(object sender, EventArgs e)
        {
            if (m_UUTDeviceList.Count == 0)
                return;

            checkDevicetimer.Enabled = false;
            m_WizardPage_Change.ChosenWizardChoice = (int)AppDataStructureClass.Wizard_Choice.StopRecording;
            this.Cursor = Cursors.WaitCursor;

            UUTDevice aDevice = m_PluggedInDevice;
            if (aDevice.ConnectAVirtualSerialPort(aDevice.s_PortName, false))
            {
                aDevice.SendWriteRecordStatusCmd(false, false);
                GetDeviceSomeInfor(aDevice, false, false, true, false, false, false, false, false);
                aDevice.CloseComPort();
                SetSomeControlsForConnection(aDevice, true, aDevice.m_UUT_Info.m_LoggerName_Displaying
                    + "  S/N:" + aDevice.m_UUT_Info.m_SerialNumber);
            }
            else
            {
                MessageBox.Show(LangCVT[20] + ".");
            }

            this.Cursor = Cursors.Default;
            checkDevicetimer.Enabled = true;
        }

        /// <summary>
        /// Resume: after checking that the same logger is plugged in, switches its recording back
        /// on with the setup it has.
        /// </summary>
        private void resumerecordbtn_Click(object sender, EventArgs e)
        {
            int errorNumber;

            if (!IsBatteryOKForLogger())
            {
                MessageBox.Show(LangCVT[33]);
                return;
            }

            if (!Pre_SendConfigToDevice(true, false, out errorNumber))
            {
                this.Cursor = Cursors.Default;
                if (errorNumber == 1)
                {
                    m_WizardPage_Change.NeedDeviceCheck = true;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
                return;
            }

            UUTDevice aDevice = m_PluggedInDevice;
            if (aDevice.ConnectAVirtualSerialPort(aDevice.s_PortName, false))
            {
                aDevice.SendWriteRecordStatusCmd(true, false);
                aDevice.CloseComPort();
            }
            this.Cursor = Cursors.Default;

            if (!applicationwzard.WizardPages.Contains(loggersetupfinishWizardPage))
            {
                applicationwzard.WizardPages.Add(loggersetupfinishWizardPage);
            }
            applicationwzard.GoToPage(loggersetupfinishWizardPage);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.Text + "\r\nVersion " + Application.ProductVersion, "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs once, just after the start (Load enables it unless CheckUpdate is NEVER). A check
        /// is due when the last one (UpdateDateTime) is a day, a week or a month ago, as CheckUpdate
        /// says; then now becomes the new UpdateDateTime, which Setups.ini keeps at close. The
        /// update itself (WebUpdate of wuw4.dll) is not called: the program names no address for it.
        /// </summary>
        private void autoUpdatetimer_Tick(object sender, EventArgs e)
        {
            autoUpdatetimer.Enabled = false;

            DateTime due;
            switch ((AppDataStructureClass.CHECKUPDATE)m_CheckUpdate)
            {
                case AppDataStructureClass.CHECKUPDATE.DAILY:
                    due = m_UpdateDateTime.AddDays(1);
                    break;
                case AppDataStructureClass.CHECKUPDATE.WEEKLY:
                    due = m_UpdateDateTime.AddDays(7);
                    break;
                case AppDataStructureClass.CHECKUPDATE.MONTHLY:
                    due = m_UpdateDateTime.AddMonths(1);
                    break;
                default:
                    return;
            }

            if (DateTime.Now >= due)
            {
                m_UpdateDateTime = DateTime.Now;
            }
        }
        #endregion

        #region channel pages
        /// <summary>
        /// A channel's enable box switches the other inputs of its page on or off.
        /// </summary>
        private void EnableChannelInputs(CheckBox enableBox)
        {
            foreach (Control c in enableBox.Parent.Controls)
            {
                if (c != enableBox && !(c is Label))
                    c.Enabled = enableBox.Checked;
            }
        }

        private void barometricChan1pageenablebox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void barometricChan2pageenablebox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void doorknobchan1enablecheckBox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void doorknobpressurechan2pageenablebox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void tempHumidityPageChan1EnableCheckbox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void tempHumidityDisplayChan2pageEnablebox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void tempHumidityBlindChan1Enablebox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void tempHumidityBlindChan2enablebox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void xtloggerchan1enablecheckBox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void xtloggerChan2pageenablebox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void xtTempPressurLoggerEnableChan1checkBox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }
        private void xtTempPressureEnableChan2checkBox_CheckedChanged(object sender, EventArgs e) { EnableChannelInputs((CheckBox)sender); }

        /// <summary>
        /// Places the chosen unit after the unit caption and makes the panel as wide as both plus
        /// the margin.
        /// </summary>
        public void ChangePanelSize(Panel panel, Label unitLabel, Label choosenUnitLabel, int margin)
        {
            SetLocation(choosenUnitLabel, new Point(unitLabel.Location.X + unitLabel.Width + 8, choosenUnitLabel.Location.Y));
            SetSize(panel, new Size(choosenUnitLabel.Location.X + choosenUnitLabel.Width + margin, panel.Height));
        }
        #endregion

        #region sending a setup
        /// <summary>
        /// True unless the battery reads as LangCVT[8] (low) on the home page. The transmitter has
        /// no battery.
        /// </summary>
        public bool IsBatteryOKForLogger()
        {
            UUTDevice aDevice = m_PluggedInDevice;
            string name = aDevice.m_UUT_Info.m_LoggerName;

            if (name == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                return true;

            bool extreme = name == AppDataStructureClass.EXTREMETEMPLOGGER
                || name == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER
                || name == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER;

            if ((aDevice.CDLRecordStatus.batt_lev == 255) && (aDevice.m_UUT_Info.m_BatteryValue == 0))
                return !extreme;
            if (aDevice.m_UUT_Info.m_BatteryValue < 1.0)
                return !extreme;

            return aDevice.m_UUT_Info.m_BatteryValue >= aDevice.m_UUT_Info.m_BatteryLow;
        }

        /// <summary>
        /// Record Now starts at once; Record Later starts at the time of the record-later page
        /// (timer 1, in units of 2 s from s_DTTime).
        /// </summary>
        public void UpdateTrigger(bool recordNow)
        {
            UUTDevice aDevice = m_PluggedInDevice;

            if (recordNow)
            {
                aDevice.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig &= unchecked((ushort)~0x0100);
            }
            else
            {
                long start = recordlaterpagestartrecordtimedateTimePicker.Value.Ticks / 10000000;
                long base_time = s_DTTime.Ticks / 10000000;
                aDevice.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = (UInt32)((start - base_time) / 2);
                aDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig |= 0x0100;
            }
        }

        /// <summary>
        /// The logger's clock: seconds from s_DTTime to now, and the time zone in minutes.
        /// </summary>
        public void UpdateBaseTimeToNow()
        {
            UUTDevice aDevice = m_PluggedInDevice;
            DateTime now = DateTime.Now;

            long dttosecs = now.Ticks / 10000000;
            long base_time = s_DTTime.Ticks / 10000000;
            aDevice.CDLAppConfig.m_Appl_Cfg.l_basetime = (uint)(dttosecs - base_time);
            aDevice.CDLAppConfig.m_Appl_Cfg.sw_timzone = (Int16)TimeZoneInfo.Local.GetUtcOffset(now).TotalMinutes;
        }

        /// <summary>
        /// Copies the wizard pages back into m_PluggedInDevice: the reverse of Load_Configuration
        /// for the unit tag, record rate, memory-full mode, channel tags and enables, units, the
        /// event input's units and state tags, and the transmitter's output scale.
        /// </summary>
        public void UpdateConfig()
        {
            UUTDevice device = m_PluggedInDevice;
            string name = device.m_UUT_Info.m_LoggerName;

            device.CDLAppConfig.m_Appl_Cfg.b_unittag = TagToBytes(unittagvaluetextBox.Text, device.CDLAppConfig.m_Appl_Cfg.b_unittag.Length);

            if (recordratepageratebox.SelectedItem != null)
            {
                foreach (int key in m_RecordRateCollection.Keys)
                {
                    if (m_RecordRateCollection[key] == (string)recordratepageratebox.SelectedItem)
                    {
                        // A rate under 2 s is sent as ConfigControl sends it: the 1 s fast code,
                        // or 1 on a logger at the normal non-fast base period.
                        if (key < 2)
                            device.CDLAppConfig.m_Appl_Cfg.w_sampleper = (ushort)(device.CDLStaticInfo.w_base_per == m_Number_For_NormalNonFastSpeed ? 1 : 65526);
                        else
                            device.CDLAppConfig.m_Appl_Cfg.w_sampleper = (ushort)(key / device.CDLAppConfig.MaxLimit.BASEPERIOD);
                        break;
                    }
                }
            }

            if (recordratepageoverwritebtn.Checked)
                device.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig |= 0x8000;
            else
                device.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig &= 0x7FFF;

            CheckBox enable0 = null, enable1 = null;
            TextBox tag0 = null, tag1 = null;

            if (name == AppDataStructureClass.TEMPHUMIDITYLOGGER)
            { enable0 = tempHumidityPageChan1EnableCheckbox; tag0 = tempHumidityPageChan1TagBox; enable1 = tempHumidityDisplayChan2pageEnablebox; tag1 = tempHumidityDisplayChan2pagetagbox; }
            else if (name == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER)
            { enable0 = tempHumidityBlindChan1Enablebox; tag0 = tempHumidityBlindChan1tagbox; enable1 = tempHumidityBlindChan2enablebox; tag1 = tempHumidityBlindChan2tagbox; }
            else if (name == AppDataStructureClass.TEMPONLYLOGGER)
            { enable0 = temponlyDisplaypageChan1EnableBox; tag0 = temponlyDisplaypageChan1tagtextBox; }
            else if (name == AppDataStructureClass.TEMPONLYNODISPLAY)
            { enable0 = temponlyblindpagechan1enablebox; tag0 = temponlyblindpagechan1tagbox; }
            else if (name == AppDataStructureClass.HIGHTEMPONLYLOGGER)
            { enable0 = ruggedloggerpageChan1enablecheckBox; tag0 = ruggedloggerpageChan1tagtextBox; }
            else if (name == AppDataStructureClass.EXTREMETEMPLOGGER)
            { enable0 = xtloggerchan1enablecheckBox; tag0 = xtloggerchan1tagtextBox; }
            else if (name == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
            { enable0 = xtloggerchan1enablecheckBox; tag0 = xtloggerchan1tagtextBox; enable1 = xtloggerChan2pageenablebox; tag1 = xtloggerChan2pagetagbox; }
            else if (name == AppDataStructureClass.BAROMETERLOGGER)
            { enable0 = barometricChan1pageenablebox; tag0 = barometricChan1pagetagbox; enable1 = barometricChan2pageenablebox; tag1 = barometricChan2pagetagbox; }
            else if (name == AppDataStructureClass.EVENTLOGGER)
            { enable0 = eventchan1PageEnablecheckBox; tag0 = eventchan1PageTagtextBox; }
            else if (name == AppDataStructureClass.PRESSURELOGGER)
            { enable0 = doorknobchan1enablecheckBox; tag0 = doorknobchan1tagtextBox; enable1 = doorknobpressurechan2pageenablebox; tag1 = doorknobpressurechan2pagetagbox; }
            else if (name == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
            { tag0 = xmitterStandardPageChan1TagtextBox; enable1 = standardPressureDisplaypagechan2Enablebox; tag1 = standardPressureDisplaypagechan2Tagbix; }
            else if (name == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            { tag0 = xmitterStandardPageChan1TagtextBox; }
            else if (name == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
            { enable0 = xtTempPressurLoggerEnableChan1checkBox; tag0 = xtTempPressurLoggerChan1TagtextBox; enable1 = xtTempPressureEnableChan2checkBox; tag1 = xtTempPressureTagChan2textBox; }

            UpdateChannel(device, 0, enable0, tag0);
            UpdateChannel(device, 1, enable1, tag1);

            // Units, where the page shows them (as Load_Configuration reads them back).
            bool extInp0 = device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254;
            bool extInp1 = device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254;

            if (extInp0 && (name == AppDataStructureClass.TEMPHUMIDITYLOGGER || name == AppDataStructureClass.TEMPONLYLOGGER))
            {
                // Bit 0 of w_LCDfunct set means °C.
                bool degC = name == AppDataStructureClass.TEMPHUMIDITYLOGGER ? tempHumidityPageChan1degCbtn.Checked : temponlyDisplaypageChan1DegCbtn.Checked;
                if (degC)
                    device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct |= 0x1;
                else
                    device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct &= unchecked((ushort)~0x1);
            }

            if ((extInp1 && name == AppDataStructureClass.BAROMETERLOGGER) || name == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
            {
                // Bit 1 of w_LCDfunct means °C, bit 3 °F.
                bool degC = name == AppDataStructureClass.BAROMETERLOGGER ? barometricChan2pagedegcbtn.Checked : standardPressureDisplaypagechan2DegCBtn.Checked;
                bool degF = name == AppDataStructureClass.BAROMETERLOGGER ? barometricChan2pagedegfbtn.Checked : standardPressureDisplaypagechan2DegFbtn.Checked;
                if (degC || degF)
                {
                    device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct &= unchecked((ushort)~0x0A);
                    device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct |= (ushort)(degC ? 0x02 : 0x08);
                }
            }

            if (extInp0 && name == AppDataStructureClass.BAROMETERLOGGER)
            {
                RadioButton[] buttons = { barometricChan1pagepsibtn, barometricChan1pagekpabtn, barometricChan1pagebarbtn, barometricChan1pagembarbtn,
                    barometricChan1pageatmbtn, barometricChan1pageinhgbtn, barometricChan1pagemmhgbtn };
                ushort[] iconCodes = { 4096, 32768, 1, 3, 24, 128, 2048 };
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (buttons[i].Checked)
                        device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel = iconCodes[i];
                }
            }

            if (name == AppDataStructureClass.PRESSUREDISPLAYLOGGER || name == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                RadioButton[] buttons = PressureDisplayUnitButtons();
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (buttons[i].Checked)
                        device.CDLAppCfgC.defaultUnit = (ushort)i;
                }
            }

            if (!extInp0 && name == AppDataStructureClass.EVENTLOGGER)
            {
                byte[] units = new byte[device.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units.Length];
                byte[] text = enc.GetBytes(eventchan1PageengunittextBox.Text);
                Array.Copy(text, units, Math.Min(text.Length, device.CDLAppConfig.MaxLimit.NEUNITSZ));
                device.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units = units;

                if (eventchan1PagedigitallotagcomboBox.Text.Length <= device.CDLAppConfig.MaxLimit.ST_TAGSZ)
                    device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = SetStateTag(device, eventchan1PagedigitallotagcomboBox.Text);
                if (eventchan1PagedigitalhitagcomboBox.Text.Length <= device.CDLAppConfig.MaxLimit.ST_TAGSZ)
                    device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = SetStateTag(device, eventchan1PagedigitalhitagcomboBox.Text);
            }

            if (name == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                // Back through MPa into pressure index 1, the unit the logger keeps its scale in.
                float value = MPAToOtherScale(OtherScaleToMPA(OutputScaleValue(xmitterDisplayoutputscalepageoutputfullscaletextBox, m_OutputFullScaleRealValue), m_OutputScaleUnitBeforeChange), 1);
                device.CDLOutputScale.full_scale = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
                value = MPAToOtherScale(OtherScaleToMPA(OutputScaleValue(xmitterDisplayoutputscalepageoutputloscaletextBox, m_OutputLoScaleRealValue), m_OutputScaleUnitBeforeChange), 1);
                device.CDLOutputScale.zero_scale = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
            }
        }

        /// <summary>
        /// An output-scale box's value: the unrounded value kept for it while the box still shows
        /// that value rounded, otherwise the number typed into it.
        /// </summary>
        private float OutputScaleValue(TextBox box, float kept)
        {
            float typed;
            if (box.Text.Trim() == kept.ToString("F" + m_Decimals.ToString()) || !float.TryParse(box.Text.Trim(), out typed))
                return kept;
            return typed;
        }

        /// <summary>
        /// Bit 7 of b_proctyp set means the channel is off (as Load_Configuration reads it).
        /// </summary>
        private void UpdateChannel(UUTDevice device, int chan, CheckBox enableBox, TextBox tagBox)
        {
            if (tagBox != null)
                device.CDLAppConfig.m_Appl_Cfg.ch[chan].b_chtag = TagToBytes(tagBox.Text, device.CDLAppConfig.m_Appl_Cfg.ch[chan].b_chtag.Length);

            if (enableBox != null)
            {
                if (enableBox.Checked)
                    device.CDLAppConfig.m_Appl_Cfg.ch[chan].b_proctyp &= 0x7F;
                else
                    device.CDLAppConfig.m_Appl_Cfg.ch[chan].b_proctyp |= 0x80;
            }
        }

        /// <summary>
        /// A tag as a NUL-padded byte field; the last byte stays NUL.
        /// </summary>
        private static byte[] TagToBytes(string text, int size)
        {
            byte[] bytes = new byte[size];
            byte[] textBytes = enc.GetBytes(text.Trim());
            Array.Copy(textBytes, bytes, Math.Min(textBytes.Length, size - 1));
            return bytes;
        }

        public string GetLoggerNameStr(UUTDevice aDevice)
        {
            string name = aDevice.m_UUT_Info.m_LoggerName;

            if (name == AppDataStructureClass.TEMPHUMIDITYLOGGER) return AppDataStructureClass.TEMPHUMIDITYLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER) return AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.TEMPONLYLOGGER) return AppDataStructureClass.TEMPONLYLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.TEMPONLYNODISPLAY) return AppDataStructureClass.TEMPONLYNODISPLAY_SHOW_NAME;
            if (name == AppDataStructureClass.HIGHTEMPONLYLOGGER) return AppDataStructureClass.HIGHTEMPONLYLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.PRESSURELOGGER)
                return aDevice.m_UUT_Info.m_IsVacuumLogger ? AppDataStructureClass.VACUUMLOGGER_SHOW_NAME : AppDataStructureClass.PRESSURELOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.DIGITALLOGGER) return AppDataStructureClass.DIGITALLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.EVENTLOGGER) return AppDataStructureClass.EVENTLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.BAROMETERLOGGER) return AppDataStructureClass.BAROMETERLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.EXTREMETEMPLOGGER) return AppDataStructureClass.EXTREMETEMPLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER) return AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER) return AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER_SHOW_NAME;
            if (name == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER) return AppDataStructureClass.EXTREMETEMPPRESSURELOGGER_SHOW_NAME;

            return name;
        }
        #endregion

        #region conversions
        public static byte[] StructureToByteArray(object obj)
        {
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[len];
            IntPtr ptr = Marshal.AllocHGlobal(len);
            try
            {
                Marshal.StructureToPtr(obj, ptr, false);
                Marshal.Copy(ptr, arr, 0, len);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return arr;
        }

        /// <summary>
        /// The m_MPAConverScale row of a pressure scale (GetPressureType numbering), -1 if none.
        /// </summary>
        private static int ConverScaleRow(int scale)
        {
            if (scale >= 0 && scale <= 10)
                return scale;
            if (scale == 13)
                return 11;
            return -1;
        }

        public static float MPAToOtherScale(float value, int scale)
        {
            int row = ConverScaleRow(scale);
            return row < 0 ? value : value * m_MPAConverScale[row, 0];
        }

        public static float OtherScaleToMPA(float value, int scale)
        {
            int row = ConverScaleRow(scale);
            return row < 0 ? value : value / m_MPAConverScale[row, 0];
        }

        public void ConvertSecToHourMinSec(long milliSeconds, out int hour, out int min, out int sec, out int msecs)
        {
            msecs = (int)(milliSeconds % 1000);
            long seconds = milliSeconds / 1000;
            sec = (int)(seconds % 60);
            min = (int)((seconds / 60) % 60);
            hour = (int)(seconds / 3600);
        }

        /// <summary>
        /// How long the logger records until its memory is full: w_memsiz*256/40 samples of
        /// two channels (twice as many with one), at the sample rate.
        /// </summary>
        public void CalculateSampleTime(UUTDevice aDevice, out long sec, out long minute, out long hour, out long day)
        {
            long timeinsec = (long)(aDevice.CDLStaticInfo.w_memsiz * 256 / 40d * GetSampleRate(aDevice));
            if (aDevice.m_UUT_Info.m_TotalChans == 1)
                timeinsec = timeinsec * 2;

            sec = timeinsec % 60;
            minute = (timeinsec / 60) % 60;
            hour = (timeinsec / 3600) % 24;
            day = timeinsec / 86400;
        }

        /// <summary>
        /// The date part (text before the first space) in m_DateFormat.
        /// </summary>
        public void GetCorrectDateFormat(string date, out int month, out int day, out int year)
        {
            string datePart = date.Trim();
            int space = datePart.IndexOf(' ');
            if (space != -1)
                datePart = datePart.Substring(0, space);

            DateTime dt = DateTime.ParseExact(datePart, m_DateFormat, CultureInfo.InvariantCulture);
            month = dt.Month;
            day = dt.Day;
            year = dt.Year;
        }

        public string ReturnCorrectDateFormat(DateTime dt)
        {
            return dt.ToString(m_DateFormat, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
