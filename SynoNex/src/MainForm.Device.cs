using System;
using System.Collections;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SynoNex
{
    // Inside the namespace, so that where AldeNex has its own SerialPort (the stand-in, off
    // Windows) that one is found before System.IO.Ports.SerialPort.
    using AldeNex;

    /// <summary>
    /// The logger link. The main window owns one AldeNex.UUTDevice, which holds the serial link,
    /// the commands and the decoded data blocks. The blocks the windows edit stay fields here:
    /// they are filled from the device after each decode and written back before a write.
    /// </summary>
    public partial class MainForm
    {
        public static UUTDevice s_Device;

        #region Data blocks
        public static DCConfig.AppConfig CDLAppConfig = new DCConfig.AppConfig();
        public static DCConfig.AppConfig TempCDLAppConfig = new DCConfig.AppConfig();
        public static DCConfig.AppConfig ViewCDLAppConfig = new DCConfig.AppConfig();
        public static AldeNex.AppConfigSpace CDLAppConfigSp = new AldeNex.AppConfigSpace();
        public static DCConfig.CData.STATIC_INFO CDLStaticInfo;
        public static DCConfig.CData.DYNAMIC_INFO CDLDynamicInfo;
        public static DCConfig.CData.STAT_CFG CDLStaticCfg;
        public static DCConfig.CData.REC_STATUS CDLRecordStatus;
        public static DCConfig.CData.APPL_CFG_C CDLAppCfgC;
        public static DCConfig.CData.BLE_Timing CDLBLETiming;
        public static DCConfig.CData.OUTPUT_SCALE CDLOutputScale;
        public static DCConfig.CData.STATIC_INFO TempCDLStaticInfo;
        public static DCConfig.CData.STAT_CFG TempCDLStaticCfg;
        public static DCConfig.CData.BLE_Timing ViewCDLBLETiming;
        public static DCConfig.CData.OUTPUT_SCALE CDLViewOutputScale;
        #endregion

        #region Ports
        public static ArrayList s_SerialPortList = new ArrayList();
        public static ArrayList s_USBPortList = new ArrayList();
        public static string s_PortName
        {
            get { return s_Device.s_PortName; }
            set { s_Device.s_PortName = value; }
        }
        #endregion

        #region USB driver (SiUSBXp.dll)
        /// <summary>Handle of the open USB device; 0 while none is open.</summary>
        public static int m_USBHandle = 0;
        public static Thread m_RemoteReceiveThread;

        [DllImport("SiUSBXp.dll")]
        public static extern int SI_CheckRXQueue(int cyHandle, out int lpdwNumBytesInQueue, out int lpdwQueueStatus);

        [DllImport("SiUSBXp.dll")]
        public static extern int SI_Read(int cyHandle, [Out] byte[] lpBuffer, int dwBytesToRead, out int lpdwBytesReturned, NativeOverlapped[] o);

        /// <summary>One byte from the USB receive thread goes into the logger's packet builder.</summary>
        public static void USBPortDataReceive(byte b)
        {
            s_Device.BuildPacket(b);
        }
        #endregion

        #region BLE link
        public static ElneRel.MIBluetoothLEDevice mConnectedMIBLEDevice;
        public static ElneRel.MIBluetoothLEWatcher mMIBLEWatcher = new ElneRel.MIBluetoothLEWatcher();

        public static bool IsBLEDeviceConnected()
        {
            return mConnectedMIBLEDevice != null && mConnectedMIBLEDevice.Connected;
        }
        #endregion

        /// <summary>Creates the logger object with its default blocks and takes the blocks over.</summary>
        static void InitializeDevice()
        {
            s_Device = new UUTDevice();
            s_Device.InitializeUUTDevice();
            s_Device.s_PortName = "";
            if (UUTDevice.m_PressureDisplayMenuFunctions == null)
                UUTDevice.m_PressureDisplayMenuFunctions = s_PressureDisplayMenuTexts;
            // One configuration object for both sides: what the windows edit is what the device
            // converts and sends.
            s_Device.CDLAppConfig = CDLAppConfig;
            CDLStaticInfo = s_Device.CDLStaticInfo;
            CDLDynamicInfo = s_Device.CDLDynamicInfo;
            CDLStaticCfg = s_Device.CDLStaticCfg;
            CDLRecordStatus = s_Device.CDLRecordStatus;
            CDLAppCfgC = s_Device.CDLAppCfgC;
            CDLBLETiming = s_Device.CDLBLETiming;
            CDLOutputScale = s_Device.CDLOutputScale;
            TempCDLStaticInfo = CDLStaticInfo;
            TempCDLStaticCfg = CDLStaticCfg;
            ViewCDLBLETiming = CDLBLETiming;
            CDLViewOutputScale = CDLOutputScale;
        }

        /// <summary>Takes over the block the device decoded for object sercomcmd.</summary>
        public static void DecodeReceiveBuffer(byte sercomcmd)
        {
            s_Device.DecodeReceiveBuffer(sercomcmd);
            switch ((SerialCommands.SERCOMCMD)sercomcmd)
            {
                case SerialCommands.SERCOMCMD.COM_STATIC_CFG: CDLStaticCfg = s_Device.CDLStaticCfg; break;
                case SerialCommands.SERCOMCMD.COM_STATIC_INFO: CDLStaticInfo = s_Device.CDLStaticInfo; break;
                case SerialCommands.SERCOMCMD.COM_DYNAMIC_INFO: CDLDynamicInfo = s_Device.CDLDynamicInfo; break;
                case SerialCommands.SERCOMCMD.COM_REC_STATUS: CDLRecordStatus = s_Device.CDLRecordStatus; break;
                case SerialCommands.SERCOMCMD.COM_APPL_CFG_C: CDLAppCfgC = s_Device.CDLAppCfgC; break;
                case SerialCommands.SERCOMCMD.COM_SCALE_P2I_P: CDLOutputScale = s_Device.CDLOutputScale; break;
                case SerialCommands.SERCOMCMD.COM_BLE_TIMING: CDLBLETiming = s_Device.CDLBLETiming; break;
            }
        }

        /// <summary>Hands the edited blocks back to the device before they are written.</summary>
        public static void WriteBackDeviceBlocks()
        {
            s_Device.CDLAppCfgC = CDLAppCfgC;
            s_Device.CDLBLETiming = CDLBLETiming;
            s_Device.CDLOutputScale = CDLOutputScale;
            s_Device.CDLRecordStatus = CDLRecordStatus;
        }

        #region Serial link (UUTDevice)
        /// <summary>
        /// Opens portName, and the logger's frames go to it again. isSamePort tells whether it was
        /// already the open port. False when no port is named, the port cannot be opened or the
        /// line says it is no logger (CTS held).
        /// </summary>
        public static bool ConnectVCPort(string portName, out bool isSamePort)
        {
            s_Device.m_LinkWrite = null;
            isSamePort = s_Device.s_ComPort != null && s_Device.s_ComPort.IsOpen && s_Device.s_PortName == portName;
            if (string.IsNullOrEmpty(portName))
                return false;
            return s_Device.ConnectAVirtualSerialPort(portName, false);
        }

        /// <summary>Closes the port and waits (at most 2 s) until it is closed, so it can be reopened at once.</summary>
        public static void CloseComPort()
        {
            bool wasOpen = s_Device.s_ComPort != null && s_Device.s_ComPort.IsOpen;
            s_Device.CloseComPort();
            for (int i = 0; wasOpen && s_Device.s_ComPort != null && i < 200; i++)
                Thread.Sleep(10);
        }
        public static void ReInitializeCmd() { s_Device.ReInitializeCmd(); }
        public static bool SendGetRecordStatusCmd() { return s_Device.SendGetRecordStatusCmd(); }
        public static bool SendGetOutputScaleCmd() { return s_Device.SendGetOutputScaleCmd(); }

        public static void GetVirtualSerialPorts()
        {
            s_SerialPortList.Clear();
            foreach (string name in SerialPort.GetPortNames())
            {
                SerialPort_S port = new SerialPort_S();
                port.portName = name;
                s_SerialPortList.Add(port);
            }
        }

        /// <summary>Logger name of a STATIC_INFO model code ("" when unknown).</summary>
        public static string LoggerNameFromModel(byte[] model)
        {
            string modelstr = enc.GetString(model);
            int zero = modelstr.IndexOf('\0');
            if (zero != -1)
                modelstr = modelstr.Substring(0, zero);
            if (modelstr == TempHumModel) return TEMPHUMIDITYLOGGER;
            if (modelstr == TempHumNoDisplayMoel) return TEMPHUMIDITYNODISPLAYLOGGER;
            if (modelstr == TempModel || modelstr == TempModel2) return TEMPONLYLOGGER;
            if (modelstr == HIGHTEMPONLYModel) return HIGHTEMPONLYLOGGER;
            if (modelstr == DigitalModel) return DIGITALLOGGER;
            if (modelstr == PressureModel) return PRESSURELOGGER;
            if (modelstr == TempModelNoDispaly) return TEMPONLYNODISPLAY;
            if (modelstr == EventModel) return EVENTLOGGER;
            if (modelstr == BarometerModel) return BAROMETERLOGGER;
            if (modelstr == ExtremeTempModel) return EXTREMETEMPLOGGER;
            if (modelstr == Extreme2ChansTempModel) return EXTREMETEMPTWOCHANNELLOGGER;
            if (modelstr == ExtentTempHumModel) return EXTENTTEMPHUMIDITYLOGGER;
            if (modelstr == ExtremeTempPressureModel) return EXTREMETEMPPRESSURELOGGER;
            if (modelstr == PressureDisplayModel) return PRESSUREDISPLAYLOGGER;
            if (modelstr == PressureDisplayTransmitterModel) return PRESSUREDISPLAYTRANSMITTERLOGGER;
            return "";
        }

        /// <summary>Serial number and logger name of the logger on the open port.</summary>
        public static void GetDeviceSerialNumAndName(out string serial, out string loggerName)
        {
            serial = "";
            loggerName = "";
            if (s_Device.SendGetStaticInfoCmd())
            {
                DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_STATIC_INFO);
                loggerName = LoggerNameFromModel(CDLStaticInfo.b_model);
            }
            if (s_Device.SendGetDynamicInfoCmd())
            {
                DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_DYNAMIC_INFO);
                serial = TextOf(CDLDynamicInfo.b_serial);
            }
        }

        /// <summary>True when the device on the open port answers as one of the known loggers.</summary>
        public static bool IsDataChartConnected()
        {
            string serial, name;
            GetDeviceSerialNumAndName(out serial, out name);
            return name != "";
        }

        /// <summary>Asks whether to go on with a device that does not answer as a known logger.</summary>
        public static bool ContinueConnectAVCP()
        {
            return MessageBox.Show("The device on " + s_PortName + " does not answer as a known logger. Continue?",
                "SynoNex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>The port could not be reopened: the logger counts as disconnected.</summary>
        public static void UpdateDeviceInforForXT()
        {
            CloseComPort();
            if (s_USBConnectionTextBox != null)
                SetText(s_USBConnectionTextBox, LangCVT[1]);
        }

        public static void GetDeviceStaticInfoForTempVariable()
        {
            if (OpenLoggerPort() && s_Device.SendGetStaticInfoCmd())
                s_Device.DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_STATIC_INFO);
            TempCDLStaticInfo = s_Device.CDLStaticInfo;
        }

        public static void GetDeviceStaticCfgForTempVariable()
        {
            if (s_Device.SendGetStaticCfgCmd())
                s_Device.DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_STATIC_CFG);
            TempCDLStaticCfg = s_Device.CDLStaticCfg;
        }

        /// <summary>Reads the multi-point calibration over the BLE link or the serial link.</summary>
        public static bool SendGetMultiCalibrationPtsCmd_SerialOrBLE(bool useBLE)
        {
            byte obj = (byte)SerialCommands.SERCOMCMD.COM_MULTIPLE_POINTS_CALIBRATION_DATA;
            if (!(useBLE ? SendGetCmdOverBLE(obj) : s_Device.SendGetMultiCalibrationPtsCmd()))
                return false;
            DecodeReceiveBuffer(obj);
            return true;
        }

        /// <summary>Reads the two-point calibration over the BLE link or the serial link.</summary>
        public static bool SendGetCalibrationCmd_SerialOrBLE(bool useBLE)
        {
            byte obj = (byte)SerialCommands.SERCOMCMD.COM_CALIBR_DATA;
            if (!(useBLE ? SendGetCmdOverBLE(obj) : s_Device.SendGetCalibrationCmd()))
                return false;
            DecodeReceiveBuffer(obj);
            return true;
        }

        /// <summary>
        /// Builds channel 1's zero-degree correction table from the averaged readings: each
        /// entry's reference temperature, its error and the slope to the next entry. False when
        /// an entry has no readings yet.
        /// </summary>
        public static bool CreateCompensationTable_UseAverage()
        {
            int n = s_Device.m_MaxCalTableNumber;
            for (int t = 0; t < n; t++)
            {
                UUTDevice.COLLECTION_FOR_AMB_BLK c = s_Device.m_ZeroDegreeCalibrationCompensationTable_ForApp[0, t];
                if (!c.have_amb_blk)
                    return false;
                s_Device.m_ZeroDegreeCalibrationCompensationTable[0, t].reference = (short)Math.Round(c.calRefValue * 100);
                s_Device.m_ZeroDegreeCalibrationCompensationTable[0, t].error = (sbyte)Math.Max(sbyte.MinValue, Math.Min(sbyte.MaxValue, Math.Round(c.ambientDiff * 10)));
            }
            for (int t = 0; t < n; t++)
            {
                DCConfig.CData.AMB_BLK a = s_Device.m_ZeroDegreeCalibrationCompensationTable[0, t];
                short slope = 0;
                if (t + 1 < n)
                {
                    DCConfig.CData.AMB_BLK b = s_Device.m_ZeroDegreeCalibrationCompensationTable[0, t + 1];
                    if (b.reference != a.reference)
                        slope = (short)Math.Round((b.error - a.error) * 1000.0 / (b.reference - a.reference));
                }
                s_Device.m_ZeroDegreeCalibrationCompensationTable[0, t].slope = slope;
            }
            return true;
        }

        /// <summary>Writes channel 1's zero-degree correction table (object COM_AMB_COR1).</summary>
        public static bool SendWriteTemperatureCorrectionChan1Cmd()
        {
            int n = s_Device.m_MaxCalTableNumber;
            int blk = Marshal.SizeOf(typeof(DCConfig.CData.AMB_BLK));
            byte obj = (byte)SerialCommands.SERCOMCMD.COM_AMB_COR1;
            s_Device.ReInitializeCmd();
            s_Device.ReinitializeCmdBuffer();
            int tmpLen = n * blk + 3;
            s_Device.GetCommandLength((ushort)tmpLen);
            s_Device.s_Command.cmdBuffer[3] = (byte)SerialCommands.SERCOMFUNC.CCF_WRITE;
            s_Device.s_Command.cmdBuffer[4] = obj;
            for (int t = 0; t < n; t++)
                Array.Copy(AldeNex.MainForm.StructureToByteArray(s_Device.m_ZeroDegreeCalibrationCompensationTable[0, t]), 0, s_Device.s_Command.cmdBuffer, 5 + t * blk, blk);
            int conLen = 5 + tmpLen - 3;
            byte sum = 0;
            for (int i = 0; i < conLen; i++)
                sum += s_Device.s_Command.cmdBuffer[i];
            s_Device.s_Command.cmdBuffer[conLen] = (byte)(0 - sum);
            s_Device.SendCommand((byte)SerialCommands.SERCOMFUNC.CCF_WRITE, obj, true);
            return s_Device.s_Command.ack_rcved;
        }
        #endregion

        #region Logger defaults
        /// <summary>
        /// Settings that follow from the logger type: the unit labels, the humidity resolution
        /// and the alarm limits of the pressure models.
        /// </summary>
        public static void SetSomeDefaultValueForLogger()
        {
            m_TemperatureLable = LangCVT[89] + (m_Degree == DegreeF ? " °F" : " °C");
            if (m_LoggerName == EXTREMETEMPPRESSURELOGGER)
            {
                m_ExtremeTempPressureLoggerAlarmMin = 0f;
                m_ExtremeTempPressureLoggerAlarmMax = 30f;
            }
            else if (m_LoggerName == PRESSURELOGGER || m_LoggerName == PRESSUREDISPLAYLOGGER || m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                m_PressureLoggerAlarmMin = 0f;
                m_PressureLoggerAlarmMax = 30f;
            }
        }

        /// <summary>The pressure label follows the selected pressure scale.</summary>
        public static void UpdatePressureLable()
        {
            string[] names = { "MPa", "kPa", "bar", "atm", "psi", "Pa", "mbar", "inH2O", "mmHg", "torr", "inHg", "m", "ft", "cmHg" };
            string unit = m_PressureScale >= 0 && m_PressureScale < names.Length ? names[m_PressureScale] : "";
            m_PressureLable = "Pressure " + unit;
        }

        /// <summary>A logger without a display gets an LCD function word of 0 (nothing shown).</summary>
        public static void SetDefaultDisplayForNoDisplayLogger()
        {
            CDLAppConfig.m_Appl_Cfg.w_LCDfunct = 0;
            CDLAppConfig.m_Appl_Cfg.b_LCDto = 0;
        }
        #endregion
    }
}
