/*
 * Holds the shared constants and data shapes of the logger program: model strings with their long
 * and shown names, the byte values of the serial protocol, wizard page and choice numbers, and
 * plain structs that carry packet, port, unit, CRC and tag-list state. Nothing here runs logic;
 * other code reads the static fields and enum values, fills the structs and passes them along. The
 * serial enums are layered: SERCOMFUNC, SERCOMCMD and GeneralPacket give the raw byte values, and
 * cmdCode, cmds and serCmds reuse those numbers under request names, so changing a base value
 * moves every alias built on it.
 */
using System;

namespace AldeNex
{
    /// <summary>
    /// Acts as a container only: every field is static or const and every other member apart from
    /// the empty constructor is a nested type, so callers reach them through the class name.
    /// </summary>
    public class AppDataStructureClass
    {
        /// <summary>
        /// Sets nothing, since the class has no instance fields; an instance carries no state of
        /// its own.
        /// </summary>
        public AppDataStructureClass()
        {

        }

        /// <summary>
        /// These are static fields rather than const, so they are read at run time and any code can
        /// reassign them; pairs such as TempHumModel and TempHumNoDisplayMoel differ only by a
        /// space versus an underscore, so a string match must keep that character exact.
        /// </summary>
        public static string TempHumModel = "CDL T/H";
        public static string TempHumNoDisplayMoel = "CDL_T/H";
        
        public static string TempModel = "CDL TEMP";
        public static string TempModel2 = "CDL T/O";
        public static string TempModelNoDispaly = "CDL_T/O";
        
        public static string HIGHTEMPONLYModel = "CDL_HT";
        
        public static string PressureModel = "CDL P/T";
        public static string PressureDisplayModel = "CDL_P/T";
        public static string PressureDisplayTransmitterModel = "CDL_P/TT";

        public static string DigitalModel = "CDL D/T";
        public static string EventModel = "CDL E/T";
        public static string BarometerModel = "CDL B/T";

        public static string ExtremeTempModel = "CDL_EXT";
        public static string Extreme2ChansTempModel = "CDL_XT2";
        public static string ExtentTempHumModel = "CDL TH_XT";
        public static string ExtremeTempPressureModel = "CDL_XTP";
        /// <summary>
        /// The capitalised names here are the long type names; the _SHOW_NAME block below holds the
        /// text shown for the same types, and some pairs, such as HIGHTEMPONLYLOGGER and its show
        /// name, hold identical text.
        /// </summary>
        public static string TEMPHUMIDITYLOGGER = "TEMPERATURE / HUMIDITY LOGGER";
        public static string TEMPHUMIDITYNODISPLAYLOGGER = "TEMPERATURE / HUMIDITY BLIND LOGGER";
        public static string TEMPONLYLOGGER = "TEMPERATURE LOGGER";
        public static string TEMPONLYNODISPLAY = "TEMPERATURE BLIND LOGGER";

        public static string HIGHTEMPONLYLOGGER = "RUGGED TEMPERATURE LOGGER";

        public static string PRESSURELOGGER = "PRESSURE LOGGER";
        public static string PRESSUREDISPLAYLOGGER = "PRESSURE DISPLAY LOGGER";
        public static string PRESSUREDISPLAYTRANSMITTERLOGGER = "PDL XMitter";


        public static string DIGITALLOGGER = "DIGITAL LOGGER";
        public static string EVENTLOGGER = "EVENT LOGGER";
        public static string BAROMETERLOGGER = "BAROMETER LOGGER";

        public static string EXTREMETEMPLOGGER = "XT TEMPERATURE";
        public static string EXTREMETEMPTWOCHANNELLOGGER = "XT DUAL CHAN TEMPERATURE";
        public static string EXTENTTEMPHUMIDITYLOGGER = "XT TEMPERATURE/HUMIDITY LOGGER";
        public static string EXTREMETEMPPRESSURELOGGER = "XT TEMPERATURE/PRESSURE LOGGER";

        /// <summary>
        /// Each _SHOW_NAME field pairs with the logger name of the same prefix;
        /// VACUUMLOGGER_SHOW_NAME has no partner among the long names above.
        /// </summary>
        public static string TEMPHUMIDITYLOGGER_SHOW_NAME = "RHTemp BrariVan  Logger";
        public static string TEMPHUMIDITYNODISPLAYLOGGER_SHOW_NAME = "RHTemp BrariVan LB Logger";
        public static string TEMPONLYLOGGER_SHOW_NAME = "Temp BrariVan Logger";
        public static string TEMPONLYNODISPLAY_SHOW_NAME = "Temp BrariVan B Logger";

        public static string HIGHTEMPONLYLOGGER_SHOW_NAME = "RUGGED TEMPERATURE LOGGER";

        public static string PRESSURELOGGER_SHOW_NAME = "Pressure BrariVan";
        public static string VACUUMLOGGER_SHOW_NAME = "Vacuum BrariVan";
        public static string DIGITALLOGGER_SHOW_NAME = "DIGITAL LOGGER";
        public static string EVENTLOGGER_SHOW_NAME = "Event BrariVan Logger";
        public static string BAROMETERLOGGER_SHOW_NAME = "Barometric BrariVan  Logger";

        public static string EXTREMETEMPLOGGER_SHOW_NAME = "BrariVan Extreme Logger";
        public static string EXTREMETEMPTWOCHANNELLOGGER_SHOW_NAME = "BrariVan Extreme DUAL Logger";
        public static string EXTENTTEMPHUMIDITYLOGGER_SHOW_NAME = "XT TEMPERATURE/HUMIDITY LOGGER";
        public static string EXTREMETEMPPRESSURELOGGER_SHOW_NAME = "XT TEMPERATURE/PRESSURE LOGGER";

        /// <summary>
        /// Being a struct, it is copied on assignment, but its three byte arrays are references, so
        /// a copy shares buffers with the original. A default value has every flag false, both
        /// indexes 0 and every buffer null, so the buffers must be allocated before use.
        /// </summary>
        [System.Serializable]
        public struct COMMAND
        {
            /// <summary>
            /// Byte-typed, so any SERCOMFUNC value fits by cast; the largest member is 0xFF.
            /// </summary>
            public byte cmdFunc;
            /// <summary>
            /// Byte-typed to hold a SERCOMCMD or serCmds value, all of which are at most 0x1C.
            /// </summary>
            public byte objName;
            public bool cmdTimedOut;
            public bool ack_rcved;
            public bool nack_rcved;
            public bool buildingPk;
            public bool cmdPacketRcved;
            public int buildPkIndex;
            public int decodePkIndex;
            public byte[] cmdBuffer;
            public byte[] pkBuffer;
            public byte[] decodeBuffer;
        };


        /// <summary>
        /// Numbered from 0 in declaration order, so ManageData is 0, StartRecord 1, DeviceSetup 3
        /// and StopRecording 4; INITIAL_CHOICE_CODES depends on these numbers.
        /// </summary>
        [System.Serializable]
        public enum Wizard_Choice
        {
            ManageData = 0,
            StartRecord,
            AdvanceBrariVan,
            DeviceSetup,
            StopRecording
        }

        /// <summary>
        /// Numbered 0 to 22 in declaration order, so inserting or moving a member renumbers every
        /// later page; for example recordemodeWizard_Page is 20 and loggersetupfinishWizard_Page is
        /// 22.
        /// </summary>
        [System.Serializable]
        public enum Wizard_Page
        {
            choiceswizard_Page = 0,
            manageDataWizard_Page,
            loggersetupGeneralWizard_Page,
            recordrateWizard_Page,
            xmitterStandardPressureDisplaychan1Wizard_Page,
            standardPressureDisplaychan2Wizard_Page,
            xmitterDisplayOutputScaleWizard_Page,
            doorknobpressurechan1Wizard_Page,
            doorknobpressurechan2Wizard_Page,
            tempHumidityDisplayChan1Wizard_Page,
            tempHumidityDisplayChan2Wizard_Page,
            tempHumidityBlindChan1Wizard_Page,
            tempHumidityBlindChan2Wizard_Page,
            tempOnlyDisplayWizard_Page,
            temponlyblindWizard_Page,
            ruggedloggerWizard_Page,
            xtloggerChan1Wizard_Page,
            xtloggerChan2Wizard_Page,
            barometricChan1Wizard_Page,
            barometricChan2Wizard_Page,
            recordemodeWizard_Page,
            recordlaterWizard_Page,
            loggersetupfinishWizard_Page
        }

        /// <summary>
        /// Keeps both the page objects and their integer indexes for the current and previous page;
        /// the indexes are plain ints, so nothing in the struct keeps them in step with the page
        /// objects or with Wizard_Page.
        /// </summary>
        [System.Serializable]
        public struct Wizard_Page_Change_S
        {
            public string CurrentWizardPageName;
            public AdvancedWizardControl.WizardPages.AdvancedWizardPage CurrentWizardPage;
            public AdvancedWizardControl.WizardPages.AdvancedWizardPage PreviouseWizardPage;
            public int currentPageIndex;
            public int previousePageIndex;
            public int Move_Next_or_Back;
            public int ChosenWizardChoice;
            public bool NeedDeviceCheck;
        }

        /// <summary>
        /// NoChange is 0, so an int left at its default reads as NoChange when cast; BackClicked is
        /// 1 and NextClicked 2.
        /// </summary>
        public enum Wizard_Page_Next_Back
        {
            NoChange = 0,
            BackClicked,
            NextClicked
        }

        [System.Serializable]
        public struct SerialPort_S
        {
            public string portName;
            public string hardwareID;
            public string usbDescription;
        }

        /// <summary>
        /// Underlying values are 0 to 5 by position, not the numbers in the names: Gain_500 casts
        /// to 0 and Gain_15 to 5.
        /// </summary>
        public enum GAIN_TYPE
        {
            Gain_500,
            Gain_250,
            Gain_125,
            Gain_62,
            Gain_30,
            Gain_15
        };
        /// <summary>
        /// Declaration order gives the first label 0 and the second 1; DEFAULT_EXPORTLABLE takes
        /// the first.
        /// </summary>
        public enum ProductLabels
        {
            Monarch,
            Omega,
        }

        /// <summary>
        /// The top two codes, 0xFE and 0xFF, sit apart from the 0x00 to 0x06 run, so a range check
        /// up to CCF_LAST_CMD does not include them.
        /// </summary>
        public enum SERCOMFUNC
        {
            CCF_NOP = 0x00,
            CCF_READ = 0x01,
            CCF_WRITE = 0x02,
            NAK_MSSG = 0x03,
            CCF_BSL = 0x04,
            BLE_DISCONNECT = 0x05,
            CCF_LAST_CMD = 0x06,
            LOGGER_BOOT_BSL_CMD = 0xFE,
            PC_DUMM_CMD = 0xFF
        } ;

        /// <summary>
        /// COM_SAMPLE and COM_SAMPLE_INST share 0x0A, so the value 10 has two names and ToString
        /// may return either; numbering then goes on with COM_SAMPLE_NORM at 0x0B.
        /// </summary>
        public enum SERCOMCMD
        {
            COM_DUMMY = 0x00,
            COM_STATIC_CFG = 0x01,
            COM_APPL_CLG = 0x02,
            COM_APPL_CLG_1 = 0x03,
            COM_APPL_CLG_2 = 0x04,
            COM_STATIC_INFO = 0x05,
            COM_DYNAMIC_INFO = 0x06,
            COM_REC_STATUS = 0x07,
            COM_RECORDED_DATA = 0x08,
            COM_MEMORY = 0x09,
            COM_SAMPLE = 0x0A,
            COM_SAMPLE_INST = 0x0A,
            COM_SAMPLE_NORM = 0x0B,
            COM_OPER_INFO = 0x0C,
            COM_CALIBR_DATA = 0x0D,
            COM_APPL_CFG_B = 0x0E,
            COM_CALIBR_DATA_EXT = 0x0F,
            COM_CALIBR_DATA_B = 0x10,
            COM_AMB_COR1 = 0x11,
            COM_APPL_CFG_C = 0x12,
            COM_FORENSIC = 0x13,
            COM_SET_DAC = 0x14,
            COM_CAL_DAC = 0x15,
            COM_DAC_VERIFY = 0x16,
            COM_SCALE_P2I_P = 0x17,
            COM_SCALE_P2I_I = 0x18,
            COM_FAST_CAL = 0x19,
            COM_STEP_COUNT = 0x1A,
            COM_MULTIPLE_POINTS_CALIBRATION_DATA = 0x1B,
            COM_LST_CMD = 0x1C
        };

        /// <summary>
        /// STX, ACK and NAK hold the ASCII control code values of the same names: 0x02, 0x06 and
        /// 0x15.
        /// </summary>
        public enum GeneralPacket
        {
            STX = 0x02,
            ACK = 0x06,
            CAN = 0x12,
            NAK = 0x15
        } ;

        public enum ProgressBarTextLocation
        {
            Left,
            Centered
        };

        /// <summary>
        /// In decimal these are 161, 256, 512 and 768; HEADER2 to HEADER4 are evenly spaced 0x100
        /// apart, while HEADER1 sits 95 below HEADER2.
        /// </summary>
        public enum FILEPOSITION
        {
            HEADER1 = 0xA1,
            HEADER2 = 0x100,
            HEADER3 = 0x200,
            HEADER4 = 0x300
        }


        /// <summary>
        /// Numbered implicitly from MPA at 0 to cmHg at 13; nothing in this class maps these to the
        /// UNIT_* constants, so a cast between the two carries no set meaning.
        /// </summary>
        public enum PressureScale
        {
            MPA,
            kPA,
            Bar,
            Atm,
            PSI,
            pascal,
            milliBar,
            inH20,
            mmHG,
            torr,
            inHg,
            AltiMeter,
            AltiFeet,
            cmHg
        };

        /// <summary>
        /// crc and both file fields are 16-bit, so a stored position can be at most 65535; a
        /// default value has needCRCChecking false.
        /// </summary>
        [System.Serializable]
        public struct CRC_CHECK_S
        {
            public bool needCRCChecking;
            public byte cmdObj;
            public UInt16 crc;
            public UInt16 crc_Position_in_dataFile;
            public UInt16 crc_saved_in_dataFile;
        }

        [System.Serializable]
        public struct UNIT_RANGE_S
        {
            public string code;
            public double maxScale;
            public string scale_type;
            public string type;
            /// <summary>
            /// UInt16, so this mask has room for bit positions 0 to 15 only.
            /// </summary>
            public UInt16 availableUnits;
            public double defaultFullScale;
            public double defaultZeroScale;
            public string reserved_1;
            public string reserved_2;
        }

        [System.Serializable]
        public struct PRESSUREDISPLAY_UNIT_SET
        {
            public UInt16 availabeUnits;
            public string[] m_AvailabelUnits_S;
            public bool Supported_Sensor_Hardware;
            /// <summary>
            /// Total_Number_Units, UnitIndx and m_AvailabelUnits_S are separate fields, so the
            /// struct itself does not keep the count and the two array lengths equal.
            /// </summary>
            public int Total_Number_Units;
            /// <summary>
            /// The units of the set, as UNIT_* values (bit positions of availabeUnits).
            /// </summary>
            public UInt32[] UnitIndx;
            /// <summary>
            /// Two-dimensional and null in a default value, so it must be allocated before
            /// indexing.
            /// </summary>
            public float[,] Range_limit;
        }

        [System.Serializable]
        public struct STATE_TAG_LIST_S
        {
            /// <summary>
            /// ArrayList is untyped, so items come out as object and need a cast; all four lists
            /// and the string array are null until assigned.
            /// </summary>
            public System.Collections.ArrayList ch1LoList;
            public System.Collections.ArrayList ch1HiList;
            public System.Collections.ArrayList ch2LoList;
            public System.Collections.ArrayList ch2HiList;
            public String[,] m_Channel_State_Tag_List;
        }

        /// <summary>
        /// NEVER is 0, so a zeroed or default setting reads as NEVER; DAILY is 1, WEEKLY 2 and
        /// MONTHLY 3.
        /// </summary>
        public enum CHECKUPDATE
        {
            NEVER,
            DAILY,
            WEEKLY,
            MONTHLY
        };

        /// <summary>
        /// Framing bytes of a packet: GET/SET are the function byte of a request, SOH starts a
        /// packet, ACK/NAK are the answer code of a 7-byte acknowledge packet.
        /// </summary>
        public enum cmdCode
        {
            /// <summary>
            /// GET is 0x01 and SET 0x02, taken from SERCOMFUNC; SOH takes the STX value 0x02, so
            /// SOH and SET hold the same number and a switch over cmdCode cannot list both as
            /// cases.
            /// </summary>
            GET = SERCOMFUNC.CCF_READ,
            SET = SERCOMFUNC.CCF_WRITE,
            SOH = GeneralPacket.STX,
            ACK = GeneralPacket.ACK,
            NAK = GeneralPacket.NAK
        };

        /// <summary>
        /// The function byte that an answer echoes in decodeBuffer[0].
        /// </summary>
        public enum cmds
        {
            /// <summary>
            /// The same numbers as cmdCode.GET and SET: 0x01 and 0x02.
            /// </summary>
            S_GET_INFO = SERCOMFUNC.CCF_READ,
            S_SET_INFO = SERCOMFUNC.CCF_WRITE
        };

        /// <summary>
        /// Object bytes of the wizard's requests (the same numbers as SERCOMCMD).
        /// </summary>
        public enum serCmds
        {
            WIZARD_GET_STATIC_CFG = SERCOMCMD.COM_STATIC_CFG,
            WIZARD_GET_ECHOS_CONFIG = SERCOMCMD.COM_APPL_CLG,
            WIZARD_GET_ECHOS_CAL = SERCOMCMD.COM_APPL_CLG_2,
            WIZARD_GET_STATIC_INFO = SERCOMCMD.COM_STATIC_INFO,
            WIZARD_GET_DYNAMIC_INFO = SERCOMCMD.COM_DYNAMIC_INFO,
            WIZARD_GET_RSTATUS = SERCOMCMD.COM_REC_STATUS,
            WIZARD_GET_ECHOS_READY = SERCOMCMD.COM_SAMPLE,
            WIZARD_GET_CALIBRATION = SERCOMCMD.COM_CALIBR_DATA,
            WIZARD_GET_APPL_CFG_B = SERCOMCMD.COM_APPL_CFG_B,
            WIZARD_GET_MULTICALIBRATION = SERCOMCMD.COM_CALIBR_DATA_EXT,
            WIZARD_GET_CALIBRATION_GAIN = SERCOMCMD.COM_CALIBR_DATA_B,
            WIZARD_GET_ZERO_DEGREE_CALIBRATION_COMPENSATION_TABLE = SERCOMCMD.COM_AMB_COR1,
            WIZARD_GET_PRESSUREDISPLAY_MENUS = SERCOMCMD.COM_APPL_CFG_C,
            WIZARD_SET_DAC_OUPUT = SERCOMCMD.COM_SET_DAC,
            WIZARD_SET_DAC_CALIBRATION = SERCOMCMD.COM_CAL_DAC,
            WIZARD_SET_DAC_VERIFY = SERCOMCMD.COM_DAC_VERIFY,
            WIZARD_GET_OUTPUT_SCALE = SERCOMCMD.COM_SCALE_P2I_P,
            WIZARD_GET_OUTPUT_SCALE_MA = SERCOMCMD.COM_SCALE_P2I_I,
            WIZARD_SET_CALIBRATION_SPEED = SERCOMCMD.COM_FAST_CAL,
            WIZARD_GET_STEP_COUNT = SERCOMCMD.COM_STEP_COUNT,
            WIZARD_GET_MULTICALIBRATION_PTS = SERCOMCMD.COM_MULTIPLE_POINTS_CALIBRATION_DATA,
            /// <summary>
            /// Given as a literal rather than taken from SERCOMCMD; 0x1C is also the value of
            /// COM_LST_CMD.
            /// </summary>
            WIZARD_GET_BLE_TIMING = 0x1C
        };

        /// <summary>
        /// The choice made on the home page (Wizard_Page_Change_S.ChosenWizardChoice).
        /// </summary>
        public enum INITIAL_CHOICE_CODES
        {
            /// <summary>
            /// StartRecord is 1 and DeviceSetup is 3, so these codes are 1 and 3.
            /// </summary>
            RESUME_LOGGED_SESSION_CHOICE = Wizard_Choice.StartRecord,
            NEW_SETUP_CHOICE = Wizard_Choice.DeviceSetup
        };

        /// <summary>
        /// Pressure display units, as bit positions of the availableUnits mask
        /// (DCConfig.CData.PRESSUREDISPLAY_UNITS). UNIT_IN is inches of mercury.
        /// </summary>
        public const UInt32 UNIT_PSI = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.PSI;
        public const UInt32 UNIT_KPA = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.KPA;
        public const UInt32 UNIT_MPA = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.MPA;
        public const UInt32 UNIT_BAR = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.BAR;
        public const UInt32 UNIT_MMHG = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.MMHG;
        public const UInt32 UNIT_CMHG = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.CMHG;
        public const UInt32 UNIT_INHG = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.INHG;
        /// <summary>
        /// Equal to UNIT_INHG, so the two names cannot both appear as case labels in one switch.
        /// </summary>
        public const UInt32 UNIT_IN = UNIT_INHG;
        public const UInt32 UNIT_MBAR = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.MILIBAR;
        public const UInt32 UNIT_H2O = (UInt32)DCConfig.CData.PRESSUREDISPLAY_UNITS.INCH_H2O;

        /// <summary>
        /// Analog channels of a logger (the two state-tag lists ch1/ch2).
        /// </summary>
        public const int ANALOG_CHAN_NUM_MAX = 2;

        /// <summary>
        /// A cast of the first ProductLabels member, so 0; being a const int, comparing it with a
        /// ProductLabels value needs a cast.
        /// </summary>
        public const int DEFAULT_EXPORTLABLE = (int)ProductLabels.Monarch;


    }

}
