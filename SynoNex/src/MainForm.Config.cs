using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AldeNex;

namespace SynoNex
{
    /// <summary>
    /// The configuration jobs: every button of the configuration area ends in
    /// ConfigButtonCallBack, which runs the job the button names, on the logger through s_Device.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>Runs the job of a ConfigControl button, dispatched on the button's name.</summary>
        public static void ConfigButtonCallBack(object sender)
        {
            Control button = sender as Control;
            string name = button == null ? "" : button.Name;
            switch (name)
            {
                case "connectbtn": ConnectToALogger(); break;
                case "readbtn": ReadLogger(); break;
                case "sendbtn": SendConfigToLogger(); break;
                case "viewcfgBtn": ShowViewSetup(); break;
                case "savebtn": SaveConfigToPC(); break;
                case "loadFromPCBtn": LoadConfigFromPC(); break;
                case "savebinarycfgbtn": SaveBinaryConfig(); break;
                case "sendbinarycfgbtn": SendBinaryConfig(); break;
                case "stoprecordbtn":
                case "resumerecordbtn": WriteRecordStatus(name == "resumerecordbtn"); break;
                case "defaultCfgBtn": SendFactoryConfig(); break;
                case "turnOnBLEBtn": TurnBLEOnOrOff(button.AccessibleName != TURNOFFBLEACCESSIBLENAME); break;
                case "extremeLoggerReadeCalTablebtn": ReadTemperatureCorrection(); break;
                case "compareTempCorrectionBtn": CompareTemperatureCorrection(); break;
            }
        }

        /// <summary>
        /// Opens the logger's port; false (and the window shows no logger) when it cannot. While a
        /// BLE link is up, the logger's frames go over that link instead.
        /// </summary>
        static bool OpenLoggerPort()
        {
            if (IsBLEDeviceConnected())
            {
                s_Device.m_LinkWrite = mConnectedMIBLEDevice.SendData;
                return true;
            }
            bool samePort;
            if (ConnectVCPort(s_PortName, out samePort))
                return true;
            SetText(s_USBConnectionTextBox, LangCVT[1]);
            return false;
        }

        /// <summary>Seconds from s_DTTime to now: the logger clock of a configuration sent now.</summary>
        static uint BaseTimeNow()
        {
            return (uint)((DateTime.Now.Ticks - s_DTTime.Ticks) / 10000000);
        }

        static string TextOf(byte[] field)
        {
            if (field == null)
                return "";
            string s = enc.GetString(field);
            int zero = s.IndexOf('\0');
            return (zero == -1 ? s : s.Substring(0, zero)).Trim();
        }

        #region Connect and Read
        /// <summary>Lists the plugged-in loggers; the one chosen becomes the port and is read.</summary>
        static void ConnectToALogger()
        {
            GetVirtualSerialPorts();
            string port;
            using (DeviceListDlg dlg = new DeviceListDlg())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                port = dlg.m_SelectedDevice;
            }
            if (string.IsNullOrEmpty(port))
                return;
            s_PortName = port;
            ReadLogger();
        }

        /// <summary>
        /// Reads every block the configuration area shows, as the wizard does (static
        /// configuration and information, serial number, configuration A, B and the display menus,
        /// record status, BLE timing, output scale, clock), then rebuilds the configuration area.
        /// False when the logger does not answer or is a model this program does not support.
        /// </summary>
        public static bool ReadLogger()
        {
            if (!OpenLoggerPort())
                return false;
            UUTDevice d = s_Device;
            bool ok = d.SendGetStaticInfoCmd();
            if (ok) DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_STATIC_INFO);
            string loggerName = LoggerNameFromModel(CDLStaticInfo.b_model);
            if (ok && loggerName == "")
            {
                CloseComPort();
                MessageBox.Show(TextOf(CDLStaticInfo.b_model) + ": " + LangCVT[470]);
                SetText(s_USBConnectionTextBox, LangCVT[1]);
                return false;
            }
            m_LoggerName = loggerName;
            ok = ok && d.SendGetDynamicInfoCmd();
            if (ok) DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_DYNAMIC_INFO);
            ok = ok && d.SendGetStaticCfgCmd();
            if (ok) DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_STATIC_CFG);
            ok = ok && d.SendGetDynamicConfigCmd();
            if (ok) DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_APPL_CLG);
            ok = ok && d.SendGetAppConfigBCmd();
            if (ok) DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_APPL_CFG_B);
            if (ok && (m_LoggerName == PRESSUREDISPLAYLOGGER || m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER))
            {
                ok = d.SendGetConfigCCmd();
                if (ok) DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_APPL_CFG_C);
            }
            if (ok && m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                ok = d.SendGetOutputScaleCmd();
                if (ok) DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_SCALE_P2I_P);
            }
            ok = ok && d.SendGetRecordStatusCmd();
            if (ok)
            {
                DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_REC_STATUS);
                m_BatteryValue = AldeNex.MainForm.CalculateBatteryValue(d, out m_BatteryDisplayValue);
                AldeNex.MainForm.SetBatteryThresholds(d);
            }
            if (ok)
            {
                m_DeviceHasBLE = d.SendGetBLETiming(Marshal.SizeOf(CDLBLETiming) + 3, true);
                CDLBLETiming = d.CDLBLETiming;
                ViewCDLBLETiming = CDLBLETiming;
            }
            ok = ok && d.SendGetRealtimeDataCmd();
            if (ok)
            {
                Thread.Sleep(20);
                d.m_UUT_Info.m_SampleTime = s_DTTime.AddSeconds(d.CDLRealTimeSample.loctime);
            }
            CloseComPort();
            if (!ok)
            {
                SetText(s_USBConnectionTextBox, LangCVT[1]);
                return false;
            }
            m_ConfigFromPC = false;
            SetText(s_USBConnectionTextBox, IsBLEDeviceConnected() ? s_BLEConnectionText : LangCVT[520] + " " + m_LoggerName + " " + TextOf(CDLDynamicInfo.b_serial));
            ReloadConfigArea();
            return true;
        }

        /// <summary>Rebuilds the configuration area from the data blocks held here.</summary>
        static void ReloadConfigArea()
        {
            if (s_MainForm != null)
                s_MainForm.LoadConfigControl();
        }
        #endregion

        #region Send, default configuration, record status, BLE
        /// <summary>
        /// Sends what the configuration area prepared: the serial number as unit tag when asked,
        /// the clock moved on by the time spent since the screen was read, synchronised sampling
        /// when starting on send; then the configuration is written and recording enabled, and the
        /// send is logged.
        /// </summary>
        static void SendConfigToLogger()
        {
            if (!OpenLoggerPort())
                return;
            DCConfig.AppConfig.APPL_CFG cfg = CDLAppConfig.m_Appl_Cfg;
            if (m_UseSerialNumberAsUnitTag)
                cfg.b_unittag = enc.GetBytes(TextOf(CDLDynamicInfo.b_serial).PadRight(cfg.b_unittag.Length - 1) + "\0");
            cfg.l_basetime += (uint)Math.Max(0, (DateTime.Now - m_TimeAfterUpdateConfig).TotalSeconds);
            if (m_OnSendNow && m_TimeSynch && cfg.w_sampleper != 0)
                cfg.w_sampleoffset = (ushort)(((cfg.l_basetime % (3600 * 24) + 20) / (uint)CDLAppConfig.MaxLimit.BASEPERIOD) % cfg.w_sampleper);
            CDLAppConfig.m_Appl_Cfg = cfg;
            WriteBackDeviceBlocks();
            s_Device.WriteConfigToDevice();
            CDLRecordStatus = s_Device.CDLRecordStatus;
            bool ok = s_Device.m_CommunicationOK;
            CloseComPort();
            m_OnSendNow = false;
            m_TimeSynch = false;
            if (ok)
                WriteToLogFile("Send Config " + m_LoggerName + " " + TextOf(CDLDynamicInfo.b_serial) + " " + s_PortName + " " + m_BaseTimeS);
            else
                SetText(s_USBConnectionTextBox, LangCVT[1]);
        }

        /// <summary>Writes the factory default configuration, with the clock set to now, and shows it.</summary>
        static void SendFactoryConfig()
        {
            if (!OpenLoggerPort())
                return;
            SetupAppConfigDefaults(CDLAppConfig);
            CDLAppConfig.m_Appl_Cfg.l_basetime = BaseTimeNow();
            WriteBackDeviceBlocks();
            bool ok = s_Device.SendWriteDynamicConfigCmd();
            CloseComPort();
            if (ok)
                WriteToLogFile("Send factory Config " + m_LoggerName + " " + TextOf(CDLDynamicInfo.b_serial));
            ReloadConfigArea();
        }

        /// <summary>Stops or resumes recording: the record status is read, then written with REC_ENB changed.</summary>
        static void WriteRecordStatus(bool recordOn)
        {
            if (!OpenLoggerPort())
                return;
            if (s_Device.SendGetRecordStatusCmd())
                DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_REC_STATUS);
            WriteBackDeviceBlocks();
            s_Device.SendWriteRecordStatusCmd(recordOn, false);
            CDLRecordStatus = s_Device.CDLRecordStatus;
            CloseComPort();
            WriteToLogFile((recordOn ? "Resume Recording " : "Stop Recording ") + m_LoggerName + " " + TextOf(CDLDynamicInfo.b_serial));
        }

        /// <summary>
        /// Turns the BLE radio on or off through the BLE timing block: on advertises (bit 15 of
        /// the period) for a non-zero time, off writes an advertising time of 0, which is what a
        /// logger without BLE reports. The block is read back to show the logger's state.
        /// </summary>
        static void TurnBLEOnOrOff(bool on)
        {
            if (!OpenLoggerPort())
                return;
            DCConfig.CData.BLE_Timing ble = CDLBLETiming;
            if (on)
            {
                ble.BLE_Period |= 0x8000;
                if (ble.BLE_Ad_Time == 0)
                    ble.BLE_Ad_Time = 1;
            }
            else
            {
                ble.BLE_Period &= 0x7FFF;
                ble.BLE_Ad_Time = 0;
            }
            CDLBLETiming = ble;
            WriteBackDeviceBlocks();
            s_Device.SendWriteBLETiming();
            m_DeviceHasBLE = s_Device.SendGetBLETiming(Marshal.SizeOf(CDLBLETiming) + 3, true);
            CDLBLETiming = s_Device.CDLBLETiming;
            CloseComPort();
            if (s_MainForm != null && s_MainForm.m_ConfigControl != null)
                s_MainForm.m_ConfigControl.UpdateTurnOnOffBLEButton();
        }
        #endregion

        #region View Setup
        /// <summary>Shows the setup the screen holds (ViewCDLAppConfig), without sending it.</summary>
        static void ShowViewSetup()
        {
            DCConfig.AppConfig.APPL_CFG v = ViewCDLAppConfig.m_Appl_Cfg;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(m_LoggerName + " " + TextOf(CDLDynamicInfo.b_serial));
            sb.AppendLine("Unit tag: " + TextOf(v.b_unittag));
            sb.AppendLine("Sample period: " + v.w_sampleper * CDLAppConfig.MaxLimit.BASEPERIOD + " s");
            sb.AppendLine("Time zone: " + v.sw_timzone);
            for (int i = 0; v.ch != null && i < v.ch.Length; i++)
                sb.AppendLine("Channel " + (i + 1) + ": " + TextOf(v.ch[i].b_chtag) + ((v.ch[i].b_proctyp & 0x80) != 0 ? " (off)" : ""));
            for (int i = 0; v.alm != null && i < v.alm.Length; i++)
                sb.AppendLine("Alarm " + (i + 1) + ": " + (i < m_ViewConfig.viewAlarmActive.Length ? m_ViewConfig.viewAlarmActive[i].setptS : "") + " (" + v.alm[i].w_setpoint + ")");
            for (int i = 0; v.timr != null && i < v.timr.Length; i++)
                sb.AppendLine("Trigger " + (i + 1) + ": " + (i < m_ViewConfig.viewTriger.Length ? m_ViewConfig.viewTriger[i].stopTime : ""));
            if (s_LCDListBox != null)
                foreach (object item in s_LCDListBox.Items)
                    sb.AppendLine("Display: " + item);

            Form f = new Form();
            f.Text = "View Setup";
            f.Name = "viewSetupForm";
            f.ClientSize = new System.Drawing.Size(420, 360);
            TextBox box = new TextBox();
            box.Name = "setupTextBox";
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Dock = DockStyle.Fill;
            box.Text = sb.ToString();
            f.Controls.Add(box);
            f.Show(s_MainForm);
        }
        #endregion

        #region Files on the PC
        /// <summary>Asks for a file name; null when cancelled.</summary>
        static string AskFileName(FileDialog dlg, string filter)
        {
            dlg.Filter = filter;
            if (m_RememberDirectory && m_PreviousDirectory != "")
                dlg.InitialDirectory = m_PreviousDirectory;
            string name = null;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                name = dlg.FileName;
                m_PreviousDirectory = Path.GetDirectoryName(name);
            }
            dlg.Dispose();
            return name;
        }

        const string XmlFilter = "Config files (*.xml)|*.xml";
        const string BinFilter = "Binary config files (*.cfg)|*.cfg";

        /// <summary>Saves the screen's configuration in the XML layout UUTDevice.ReadConfigFromFile reads.</summary>
        static void SaveConfigToPC()
        {
            string file = AskFileName(new SaveFileDialog(), XmlFilter);
            if (file == null)
                return;
            WriteSetups();
            WriteConfigFile(file);
            WriteToLogFile("Save Config " + file);
        }

        public static void WriteConfigFile(string file)
        {
            DCConfig.AppConfig.APPL_CFG a = CDLAppConfig.m_Appl_Cfg;
            DCConfig.AppConfig.APPL_CFG_B b = CDLAppConfig.m_Appl_Cfg_B;
            CultureInfo ci = CultureInfo.InvariantCulture;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter w = XmlWriter.Create(file, settings))
            {
                w.WriteStartElement("DataLogger");
                w.WriteElementString("Type", m_LoggerName);
                w.WriteElementString("Model", TextOf(CDLStaticInfo.b_model));
                w.WriteElementString("Memory", CDLStaticInfo.w_memsiz.ToString(ci));
                w.WriteElementString("FMVersion", TextOf(CDLStaticInfo.b_FWrev));
                w.WriteStartElement("Sensors");
                foreach (byte s in CDLStaticCfg.b_senstyp)
                {
                    w.WriteStartElement("Sensor");
                    w.WriteElementString("Type", s.ToString(ci));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                // Revision 2 and up carry the external-input fields of each channel.
                w.WriteElementString("Revision", "2");

                w.WriteStartElement("General");
                w.WriteElementString("BaseTime", a.l_basetime.ToString(ci));
                w.WriteElementString("TimeZone", a.sw_timzone.ToString(ci));
                w.WriteElementString("ScanPeriod", a.w_scanper.ToString(ci));
                w.WriteElementString("SamplePeriod", a.w_sampleper.ToString(ci));
                w.WriteElementString("SamplePeriodOffset", a.w_sampleoffset.ToString(ci));
                w.WriteElementString("AltSamplePeriod", a.w_altsampleper.ToString(ci));
                w.WriteElementString("RecordTrigger", a.w_rec_mod_trig.ToString(ci));
                w.WriteElementString("AltSamplePerTrigger", a.w_altsamppertrig.ToString(ci));
                w.WriteElementString("E2FlushPeriod", a.w_E2flushper.ToString(ci));
                w.WriteElementString("LCDFunction", a.w_LCDfunct.ToString(ci));
                w.WriteElementString("LCDTimeOut", a.b_LCDto.ToString(ci));
                w.WriteElementString("ButtonFunction", a.b_buttonfunct.ToString(ci));
                w.WriteElementString("LEDFunction", a.b_LEDfunct.ToString(ci));
                w.WriteElementString("LEDBlinkPer", a.b_LEDblnkper.ToString(ci));
                w.WriteElementString("UnitTag", TextOf(a.b_unittag));
                w.WriteElementString("RecordDigitalTrigger", b.rec_dig_trig.ToString(ci));
                w.WriteElementString("RecordDigitalMode", b.rec_dig_mod.ToString(ci));
                w.WriteElementString("EventEdge", b.ext_dig_sns.ToString(ci));
                w.WriteStartElement("StateTags");
                foreach (DCConfig.CData.CH_STATETAGS t in b.st_tgs)
                {
                    w.WriteStartElement("Channel");
                    w.WriteElementString("Lo", TextOf(t.st_tg_lo));
                    w.WriteElementString("Hi", TextOf(t.st_tg_hi));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteStartElement("GatedTimers");
                foreach (DCConfig.CData.GATED_CNTR g in b.g_cntr)
                {
                    w.WriteStartElement("Channel");
                    w.WriteElementString("Reset", g.reset.ToString(ci));
                    w.WriteElementString("Control", g.ctl.ToString(ci));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();

                w.WriteStartElement("Timers");
                foreach (DCConfig.CData.TIMR t in a.timr)
                {
                    w.WriteStartElement("Timer");
                    w.WriteElementString("StartTime", t.l_starttime.ToString(ci));
                    w.WriteElementString("RepeatModulo", t.w_repmodulo.ToString(ci));
                    w.WriteElementString("HoldPeriod", t.w_holdper.ToString(ci));
                    w.WriteElementString("DaysOfWeek", t.b_daysofwk.ToString(ci));
                    w.WriteElementString("Control", t.b_ctl.ToString(ci));
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                w.WriteStartElement("Channels");
                for (int n = 0; n < a.ch.Length; n++)
                {
                    w.WriteStartElement("Channel");
                    w.WriteElementString("ProcessType", a.ch[n].b_proctyp.ToString(ci));
                    w.WriteElementString("Tag", TextOf(a.ch[n].b_chtag));
                    w.WriteElementString("InputType", b.ext_inp[n].inputtyp.ToString(ci));
                    w.WriteElementString("DecimalPoint", b.ext_inp[n].decpt.ToString(ci));
                    w.WriteElementString("UnitsOffset", b.ext_inp[n].unitsoffset.ToString(ci));
                    w.WriteElementString("UnitsScale", b.ext_inp[n].unitsscale.ToString(ci));
                    w.WriteElementString("Icon", b.ext_inp[n].icon_sel.ToString(ci));
                    w.WriteElementString("Units", TextOf(b.e_u[n].e_units));
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                w.WriteStartElement("Alarms");
                foreach (DCConfig.CData.ALM m in a.alm)
                {
                    w.WriteStartElement("Alarm");
                    w.WriteElementString("SetPoint", m.w_setpoint.ToString(ci));
                    w.WriteElementString("DeadBand", m.w_deadband.ToString(ci));
                    w.WriteElementString("HoldPeriod", m.w_holdper.ToString(ci));
                    w.WriteElementString("Control", m.b_ctl_ch.ToString(ci));
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                if (m_LoggerName == PRESSUREDISPLAYLOGGER || m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    w.WriteStartElement("Config_C");
                    w.WriteElementString("DefaultUnits", CDLAppCfgC.defaultUnit.ToString(ci));
                    w.WriteElementString("AvailableUnit", CDLAppCfgC.availableUnits.ToString(ci));
                    w.WriteElementString("LockAdmin", CDLAppCfgC.LockAdmin.ToString(ci));
                    w.WriteElementString("DateFormat", CDLAppCfgC.DateFormat.ToString(ci));
                    w.WriteElementString("DecimalPlaces", CDLAppCfgC.DecimalPlaces.ToString(ci));
                    w.WriteElementString("DisplayAverage", CDLAppCfgC.DisplayAverage.ToString(ci));
                    w.WriteElementString("NormalMenuList", string.Join(" ", Array.ConvertAll(CDLAppCfgC.NormalMenuList, x => x.ToString(ci))));
                    w.WriteElementString("AdminMenuList", string.Join(" ", Array.ConvertAll(CDLAppCfgC.AdminMenuList, x => x.ToString(ci))));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Loads a configuration saved on the PC (UUTDevice.ReadConfigFromFile: the clock becomes
        /// the PC's) and shows it; it reaches the logger with the next Send.
        /// </summary>
        static void LoadConfigFromPC()
        {
            string file = AskFileName(new OpenFileDialog(), XmlFilter);
            if (file == null)
                return;
            s_Device.ReadConfigFromFile(file);
            TakeOverFileBlocks();
            m_ConfigFromPC = true;
            WriteToLogFile("Load Config " + file);
            ReloadConfigArea();
        }

        static void TakeOverFileBlocks()
        {
            CDLAppCfgC = s_Device.CDLAppCfgC;
            CDLStaticInfo = s_Device.CDLStaticInfo;
            CDLStaticCfg = s_Device.CDLStaticCfg;
            string name = LoggerNameFromModel(CDLStaticInfo.b_model);
            if (name != "")
                m_LoggerName = name;
        }

        /// <summary>Saves the configuration blocks as raw bytes: APPL_CFG, APPL_CFG_B and, on display models, APPL_CFG_C.</summary>
        static void SaveBinaryConfig()
        {
            string file = AskFileName(new SaveFileDialog(), BinFilter);
            if (file == null)
                return;
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                byte[] bytes = AldeNex.MainForm.StructureToByteArray(CDLAppConfig.m_Appl_Cfg);
                fs.Write(bytes, 0, bytes.Length);
                bytes = AldeNex.MainForm.StructureToByteArray(CDLAppConfig.m_Appl_Cfg_B);
                fs.Write(bytes, 0, bytes.Length);
                if (m_LoggerName == PRESSUREDISPLAYLOGGER || m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    bytes = AldeNex.MainForm.StructureToByteArray(CDLAppCfgC);
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
            WriteToLogFile("Save Binary Config " + file);
        }

        /// <summary>Writes a binary configuration file to the logger (UUTDevice.SendAConfigToLogger) and shows it.</summary>
        static void SendBinaryConfig()
        {
            string file = AskFileName(new OpenFileDialog(), BinFilter);
            if (file == null || !OpenLoggerPort())
                return;
            WriteBackDeviceBlocks();
            s_Device.SendAConfigToLogger(file);
            CloseComPort();
            TakeOverFileBlocks();
            WriteToLogFile("Send Binary Config " + file);
            ReloadConfigArea();
        }
        #endregion

        #region Temperature correction
        /// <summary>
        /// Reads the zero-degree correction tables (object COM_AMB_COR1, both channels) into
        /// s_Device and shows them: per entry the reference temperature, its error and the slope.
        /// </summary>
        static void ReadTemperatureCorrection()
        {
            if (!OpenLoggerPort())
                return;
            bool ok = SendGetTemperatureCorrectionCmd();
            CloseComPort();
            if (!ok)
                return;
            DCConfig.CData.AMB_BLK[,] table = s_Device.m_ZeroDegreeCalibrationCompensationTable;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < table.GetLength(0); i++)
                for (int j = 0; j < table.GetLength(1); j++)
                    sb.AppendLine((i + 1) + "/" + (j + 1) + ": " + table[i, j].reference / 100.0 + " " + table[i, j].error / 10.0 + " " + table[i, j].slope);
            MessageBox.Show(sb.ToString(), LangCVT[258]);
        }

        /// <summary>
        /// Builds the GET frame of object obj in the device's command buffer, as UUTDevice builds
        /// it for the serial line: STX, length 3, GET, object, checksum.
        /// </summary>
        static void BuildGetFrame(byte obj)
        {
            UUTDevice d = s_Device;
            d.ReInitializeCmd();
            d.ReinitializeCmdBuffer();
            d.GetCommandLength(3);
            d.s_Command.cmdBuffer[3] = (byte)SerialCommands.SERCOMFUNC.CCF_READ;
            d.s_Command.cmdBuffer[4] = obj;
            d.s_Command.cmdBuffer[5] = (byte)(0 - (d.s_Command.cmdBuffer[0] + d.s_Command.cmdBuffer[1] + d.s_Command.cmdBuffer[2] + d.s_Command.cmdBuffer[3] + obj));
        }

        /// <summary>GET of object COM_AMB_COR1, decoded into m_ZeroDegreeCalibrationCompensationTable.</summary>
        public static bool SendGetTemperatureCorrectionCmd()
        {
            byte obj = (byte)SerialCommands.SERCOMCMD.COM_AMB_COR1;
            BuildGetFrame(obj);
            if (!s_Device.SendCommand((byte)SerialCommands.SERCOMFUNC.CCF_READ, obj, false)
                || s_Device.s_Command.decodeBuffer[0] != (byte)SerialCommands.SERCOMFUNC.CCF_READ || s_Device.s_Command.decodeBuffer[1] != obj)
                return false;
            s_Device.DecodeReceiveBuffer(obj);
            return true;
        }

        /// <summary>
        /// Asks for the correction file and the data file to compare. The first commit gives no
        /// layout for either file and no comparison rule, so nothing further is done with them.
        /// </summary>
        static void CompareTemperatureCorrection()
        {
            using (OpenCorrectionFileAndDataFileToCompareDlg dlg = new OpenCorrectionFileAndDataFileToCompareDlg())
                dlg.ShowDialog();
        }
        #endregion
    }
}
