using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AldeNex;

namespace SynoNex
{
    /// <summary>
    /// Names, limits and shared state of the main window that the other windows read through
    /// MainForm. The logger and model names are AldeNex's (AppDataStructureClass).
    /// </summary>
    public partial class MainForm
    {
        #region Logger and model names (AldeNex.AppDataStructureClass)
        public static string TEMPHUMIDITYLOGGER { get { return AppDataStructureClass.TEMPHUMIDITYLOGGER; } }
        public static string TEMPHUMIDITYNODISPLAYLOGGER { get { return AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER; } }
        public static string TEMPONLYLOGGER { get { return AppDataStructureClass.TEMPONLYLOGGER; } }
        public static string TEMPONLYNODISPLAY { get { return AppDataStructureClass.TEMPONLYNODISPLAY; } }
        public static string HIGHTEMPONLYLOGGER { get { return AppDataStructureClass.HIGHTEMPONLYLOGGER; } }
        public static string PRESSURELOGGER { get { return AppDataStructureClass.PRESSURELOGGER; } }
        public static string PRESSUREDISPLAYLOGGER { get { return AppDataStructureClass.PRESSUREDISPLAYLOGGER; } }
        public static string PRESSUREDISPLAYTRANSMITTERLOGGER { get { return AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER; } }
        public static string DIGITALLOGGER { get { return AppDataStructureClass.DIGITALLOGGER; } }
        public static string EVENTLOGGER { get { return AppDataStructureClass.EVENTLOGGER; } }
        public static string BAROMETERLOGGER { get { return AppDataStructureClass.BAROMETERLOGGER; } }
        public static string EXTREMETEMPLOGGER { get { return AppDataStructureClass.EXTREMETEMPLOGGER; } }
        public static string EXTREMETEMPTWOCHANNELLOGGER { get { return AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER; } }
        public static string EXTENTTEMPHUMIDITYLOGGER { get { return AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER; } }
        public static string EXTREMETEMPPRESSURELOGGER { get { return AppDataStructureClass.EXTREMETEMPPRESSURELOGGER; } }

        public static string TempHumModel { get { return AppDataStructureClass.TempHumModel; } }
        public static string TempHumNoDisplayMoel { get { return AppDataStructureClass.TempHumNoDisplayMoel; } }
        public static string TempModel { get { return AppDataStructureClass.TempModel; } }
        public static string TempModel2 { get { return AppDataStructureClass.TempModel2; } }
        public static string TempModelNoDispaly { get { return AppDataStructureClass.TempModelNoDispaly; } }
        public static string HIGHTEMPONLYModel { get { return AppDataStructureClass.HIGHTEMPONLYModel; } }
        public static string PressureModel { get { return AppDataStructureClass.PressureModel; } }
        public static string PressureDisplayModel { get { return AppDataStructureClass.PressureDisplayModel; } }
        public static string PressureDisplayTransmitterModel { get { return AppDataStructureClass.PressureDisplayTransmitterModel; } }
        public static string DigitalModel { get { return AppDataStructureClass.DigitalModel; } }
        public static string EventModel { get { return AppDataStructureClass.EventModel; } }
        public static string BarometerModel { get { return AppDataStructureClass.BarometerModel; } }
        public static string ExtremeTempModel { get { return AppDataStructureClass.ExtremeTempModel; } }
        public static string Extreme2ChansTempModel { get { return AppDataStructureClass.Extreme2ChansTempModel; } }
        public static string ExtentTempHumModel { get { return AppDataStructureClass.ExtentTempHumModel; } }
        public static string ExtremeTempPressureModel { get { return AppDataStructureClass.ExtremeTempPressureModel; } }
        #endregion

        #region Chart channel names (items of the channel combo boxes)
        public static string CHANNEL1ANALOG = "Channel 1";
        public static string CHANNEL2ANALOG = "Channel 2";
        public static string CHANNEL2DIGITAL = "Channel 2 Digital";
        public static string TRIGGER1DIGITAL = "Trigger 1";
        public static string TRIGGER2DIGITAL = "Trigger 2";
        public static string ALARM1DIGITAL = "Alarm 1";
        public static string ALARM2DIGITAL = "Alarm 2";
        public static string EXTINPUT1DIGITAL = "External Input 1";
        public static string EXTINPUT2DIGITAL = "External Input 2";
        public static string BUTTONDIGITAL = "Button";
        public static string BeaconDataView = "BeaconDataView";
        #endregion

        #region Fixed strings
        public static string PLUSE4_DBM = "+4 dBm";
        public static string PLUSE0_DBM = "0 dBm";
        public static string MINUS4_DBM = "-4 dBm";
        public static string MINUS8_DBM = "-8 dBm";
        public static string TURNONBLEACCESSIBLENAME = "TurnOnBLE";
        public static string TURNOFFBLEACCESSIBLENAME = "TurnOffBLE";
        public static string LANDSCAPE = "Landscape";
        public static string PORTRAIT = "Portrait";
        public static string DegreeC { get { return AldeNex.MainForm.DegreeC; } }
        public static string DegreeF { get { return AldeNex.MainForm.DegreeF; } }
        /// <summary>Firmware revisions from which a feature works, compared as strings.</summary>
        public static string m_AlwaysHasBLEFWRevision = "7.30";
        public static string m_RecordAlarmWorkingFWRevision = "7.20";
        #endregion

        #region Internal version (closed: nothing sets the flag or the password)
        public static bool m_InternalVersion = false;
        public static string m_IntervalVersionPassword = "";
        public static string INTERNALVERSIONPASSWORD = null;
        #endregion

        #region Numeric constants
        public const int HIRESOLUTION = 1;
        public const int LORESOLUTION = 0;
        public const ushort MEMORY65K = 64;
        public const ushort MEMORY128K = 128;
        public const ushort MEMORY256K = 256;
        public const ushort MEMORY512K = 512;
        /// <summary>Samples that fit in each memory size with one or two channels (2 bytes a sample).</summary>
        public static uint m_MaxSample1Chan65K = 32000;
        public static uint m_MaxSample2Chan65K = 16000;
        public static uint m_MaxSample1Chan128K = 64000;
        public static uint m_MaxSample2Chan128K = 32000;
        public static uint m_MaxSample1Chan256K = 128000;
        public static uint m_MaxSample2Chan256K = 64000;
        public static uint m_MaxSample1Chan512K = 256000;
        public static uint m_MaxSample2Chan512K = 128000;
        public const int REGULARLOTEMP = -40;
        public const int REGULARHITEMP = 85;
        public const int SECOND_PER_DAY = 86400;
        public const int SHIFT_TWO = 2;
        public const int SHIFT_SEVEN = 7;
        public static byte REC_ENB { get { return s_Device.REC_ENB; } }
        public static byte m_NeedMultiCalPoints_Revision { get { return AldeNex.MainForm.m_NeedMultiCalPoints_Revision; } }
        public static ushort m_Number_For_NormalNonFastSpeed = 10;
        public static byte PRESSUREDISPLAYMENUENDFLAG { get { return UUTDevice.PRESSUREDISPLAYMENUENDFLAG; } }
        public const int Max_OverlappedFiles = 4;
        public const int m_MaxAvailableTraces = 11;
        public static int m_Decimals = 2;
        public static double[] m_BarometricIconScaleConverScale = { 1.0, 10.0, 30.0, 100.0, 25.0, 250.0, 750.0, 7500.0, 30000.0, 1000.0 };
        public static byte[] m_BarometricIconScaleDecimalPlaces = { 2, 3, 2, 1, 3, 2, 2, 1, 0, 3 };
        #endregion

        #region Formats and texts
        public static Encoding enc { get { return AldeNex.MainForm.enc; } }
        public static CultureInfo DefaultCulture { get { return AldeNex.MainForm.DefaultCulture; } }
        public static string m_DateFormat = "M/d/yyyy";
        public static string m_Degree
        {
            get { return AldeNex.MainForm.m_Degree; }
            set { AldeNex.MainForm.m_Degree = value; }
        }
        public static string m_DegreeChecked = "°C";
        public static string m_PressureLable = "Pressure psi";
        public static string m_TemperatureLable = "Temperature °C";
        public static string s_StateNote = "";
        public static string s_EventNote = "";
        public static string s_TotalNote = "";
        public static string s_RateNote = "";
        /// <summary>LCD menu items; LCDFUNCTION values index it.</summary>
        public static string[] m_LCDFunctions =
        {
            "Temperature", "Humidity", "Dew Point", "Time (24h)", "Time (12h)", "Date", "Battery",
            "Temperature Stamp", "Humidity Alarm", "Temperature Alarm", "Digital Ch 1", "Digital Ch 2",
            "Alarm Duration", "Alarm Max/Min", "Barometric Stamp", "Pressure", "Barometric Details",
            "Trend", "Min/Max Value", "Time Above/Below", "Unit Tag"
        };
        public static string m_LCDFunction_Temp = "";
        public static string[] m_PressureDisplayMenuFunctions { get { return UUTDevice.m_PressureDisplayMenuFunctions; } }
        static string[] s_PressureDisplayMenuTexts =
        {
            "Zero", "Units", "Decimal Places", "Date Format", "Time", "Date", "Battery",
            "Min/Max", "Reset Min/Max", "Backlight", "Lock Admin", "Bluetooth LE"
        };
        public static ButtonFunction_S[] m_ButtonFunctions =
        {
            new ButtonFunction_S { name = "Start Recording", mask = 0x01 },
            new ButtonFunction_S { name = "Clear Alarms", mask = 0x02 },
            new ButtonFunction_S { name = "Start Transit 1", mask = 0x04 },
            new ButtonFunction_S { name = "Start Transit 2", mask = 0x08 },
        };
        public static ChanSetup_S[] m_ChanSetup =
        {
            new ChanSetup_S { str = "500mV", decpt = 1, unitslo = 0, unitshi = 5000 },
            new ChanSetup_S { str = "1 V", decpt = 3, unitslo = 0, unitshi = 1000 },
            new ChanSetup_S { str = "5 V", decpt = 3, unitslo = 0, unitshi = 5000 },
            new ChanSetup_S { str = "10 V", decpt = 2, unitslo = 0, unitshi = 1000 },
            new ChanSetup_S { str = "0 - 20mA", decpt = 2, unitslo = 0, unitshi = 2000 },
            new ChanSetup_S { str = "4 - 20mA", decpt = 2, unitslo = 400, unitshi = 2000 },
            new ChanSetup_S { str = "10 - 50mA", decpt = 2, unitslo = 1000, unitshi = 5000 },
        };
        public static Dictionary<string, int> m_BLE_Advertise_Choices = new Dictionary<string, int>
        {
            { "1 s", 1 }, { "2 s", 2 }, { "5 s", 5 }, { "10 s", 10 }, { "30 s", 30 }, { "60 s", 60 },
        };
        public static Dictionary<string, int> m_BLE_WakePeriod_Choices = new Dictionary<string, int>
        {
            { "10 s", 10 }, { "30 s", 30 }, { "60 s", 60 }, { "5 min", 300 }, { "10 min", 600 }, { "30 min", 1800 },
        };
        public static string[] mBLETXPowerChoices = { PLUSE4_DBM, PLUSE0_DBM, MINUS4_DBM, MINUS8_DBM };
        public static AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET[] m_PressureDisplay_Unit_Set =
        {
            new AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET
            {
                availabeUnits = 0,
                m_AvailabelUnits_S = new string[] { "psi", "kPa", "MPa", "bar", "atm", "torr", "mmHg", "cmHg", "inHg", "mbar", "inH2O" }
            }
        };
        #endregion

        #region Limits
        /// <summary>Alarm limits per channel (raw low/high).</summary>
        public static DCConfig.CData.LIMITS[] m_ChanLimits =
        {
            new DCConfig.CData.LIMITS { low = -40, high = 85 },
            new DCConfig.CData.LIMITS { low = 0, high = 100 },
        };
        public static MinMax_S[] m_HighTempLoggerMinMax = { new MinMax_S { min = -200, max = 260 } };
        public static MinMax_S[] m_ExtremeTempLoggerMinMax = { new MinMax_S { min = -200, max = 1370 } };
        public static float m_PressureLoggerAlarmMax = 30f;
        public static float m_PressureLoggerAlarmMin = 0f;
        public static float m_ExtremeTempPressureLoggerAlarmMax = 30f;
        public static float m_ExtremeTempPressureLoggerAlarmMin = 0f;
        public static ushort m_PressureLoggerAlarmLimit = 0x7FFF;
        #endregion

        #region State
        public static string m_LoggerName
        {
            get { return s_Device.m_UUT_Info.m_LoggerName; }
            set { s_Device.m_UUT_Info.m_LoggerName = value; }
        }
        public static bool m_ConfigLoad = false;
        public static bool m_ConfigFromPC = false;
        public static bool m_DeviceHasBLE
        {
            get { return s_Device.m_UUT_Info.m_DeviceHasBLE; }
            set { s_Device.m_UUT_Info.m_DeviceHasBLE = value; }
        }
        public static int m_HumResolution = LORESOLUTION;
        public static int m_PressureScale
        {
            get { return s_Device.m_PressureScale; }
            set { s_Device.m_PressureScale = value; }
        }
        public static int m_PrevPressurScale = 4;
        public static bool m_Gauge
        {
            get { return s_Device.m_Gauge; }
            set { s_Device.m_Gauge = value; }
        }
        public static bool m_PreGauge = false;
        public static bool m_OnSendNow = false;
        public static bool m_TimeSynch = false;
        public static bool m_UsePCTime = true;
        public static bool m_UseSerialNumberAsUnitTag = false;
        public static bool m_ShowBatteryLoad = true;
        public static bool m_RealTime = false;
        public static bool m_RememberDirectory = true;
        public static bool m_Is64Process = Environment.Is64BitProcess;
        public static DateTime m_TimeAfterUpdateConfig = DateTime.Now;
        public static string m_BaseTimeS = "";
        public static DateTime s_DTTime
        {
            get { return AldeNex.MainForm.s_DTTime; }
            set { AldeNex.MainForm.s_DTTime = value; }
        }
        public static double m_BatteryValue
        {
            get { return s_Device.m_UUT_Info.m_BatteryValue; }
            set { s_Device.m_UUT_Info.m_BatteryValue = value; }
        }
        public static double m_BatteryDisplayValue = 0.0;
        public static double m_BatteryGood
        {
            get { return s_Device.m_UUT_Info.m_BatteryGood; }
            set { s_Device.m_UUT_Info.m_BatteryGood = value; }
        }
        public static double m_BatteryLow
        {
            get { return s_Device.m_UUT_Info.m_BatteryLow; }
            set { s_Device.m_UUT_Info.m_BatteryLow = value; }
        }
        public static AppDataStructureClass.STATE_TAG_LIST_S m_StateTagList = new AppDataStructureClass.STATE_TAG_LIST_S
        {
            ch1LoList = new ArrayList(), ch1HiList = new ArrayList(), ch2LoList = new ArrayList(), ch2HiList = new ArrayList()
        };
        public static ViewConfig_S m_ViewConfig = new ViewConfig_S
        {
            viewPressure = new ViewPressure_S { scale = "" },
            viewTriger = new ViewTrigger_S[2],
            viewAlarmActive = new ViewAlarmActive_S[4],
        };
        public static BLEAdvanceSettings_S mBLEAdvanceSettings = new BLEAdvanceSettings_S { MACAddress = "", TXPower = BLE_TX_Power_E.pluse4_dBm };
        public static BLEAdvanceSettings_S mViewBLEAdvanceSettings = new BLEAdvanceSettings_S { MACAddress = "", TXPower = BLE_TX_Power_E.pluse4_dBm };
        public static int s_UserIndex = -1;
        public static ArrayList s_UserList = new ArrayList();
        public static ListBox s_LCDListBox;
        #endregion

        #region Files and folders
        public static string AppPath = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
        public static string APPLICATIONDATAFOLDER = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SynoNex");
        public static string s_LogFilePath = APPLICATIONDATAFOLDER;   // the folder of Log.dat, as ViewLogDlg reads it
        public static string m_PreviousDirectory = "";
        public static string s_OpenedFileName = "";
        #endregion
    }
}
