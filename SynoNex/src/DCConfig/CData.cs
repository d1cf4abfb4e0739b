using System;
using System.Runtime.InteropServices;

namespace DCConfig
{
    /// <summary>
    /// Layouts and flag values shared with the logger firmware. Structs marked Pack = 1 are
    /// byte-exact images of logger memory, so field order and types fix every offset. Reordering or
    /// widening a field shifts all later fields.
    /// </summary>
    public class CData
    {
        public CData()
        {
        }

        /// <summary>
        /// Raw ADC counts. AD_OFFSET 0x4000 (16384) is half of AD_FULLCOUNT 0x8000 (32768), and
        /// AD_SPAN is one count below the offset: 0x3FFF (16383).
        /// </summary>
        public enum AD_VALUES
        {
            AD_FULLCOUNT = 0x8000,
            AD_SPAN = 0x4000 - 0x1,
            AD_SPAN_US = 0x3555,
            AD_OFFSET = 0x4000,
        };

        // alarm setup:  array of 7 alarms
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ALM  // 8  bytes
        {
            public ushort w_setpoint;
            public ushort w_deadband;
            public ushort w_holdper;
            /// <summary>
            /// The low three bits hold a channel index from ALM_CTL (0–7), with ALM_LOCKOUT and
            /// ALM_SENS ORed on top. Example: channel 3, low limit, lockout = 0x02 | 0x80 | 0x40 =
            /// 0xC2.
            /// </summary>
            public byte b_ctl_ch;
            public byte b_Pad;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ALMWKG // 2 bytes
        {
            public Int16 holdper;
        };

        // control bits
        public enum ALM_CTL
        {
            /// <summary>
            /// Values 0–7 are a channel index, not bits, so mask with 0x07 to read them. Only the
            /// two high entries are single flags.
            /// </summary>
            ALM_CH1 = 0, //  0 => CH1
            ALM_CH2 = 1, //  1 => CH2
            ALM_CH3 = 2,
            ALM_CH4 = 3,
            ALM_CH5 = 4,
            ALM_CH6 = 5,
            ALM_CH7 = 6,
            ALM_CH8 = 7,
            ALM_LOCKOUT = 0x40,     //  0 -> no lockout
            // 1 = lockout until restart
            ALM_SENS = 0x80,     // 	0 => high limit
            // 1 => low limit
        };

        // altitude offset block
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AMB_BLK // 5 bytes
        {
            public Int16 slope;
            public Int16 reference;
            public sbyte error;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct APPL_CFG_C // 46 bytes
        {

            public ushort defaultUnit;    // Making this a uint16 with fixed bits for ease of use in C
            public ushort availableUnits;    // Making this a uint16 with fixed bits for ease of use in C
            public byte LockAdmin;          // Lock down Admin mode for speedy mode
            public byte DateFormat; // String format of Date on logger
            public byte DecimalPlaces;      //Leading decimal Ddigits to show 
            public byte DisplayAverage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] NormalMenuList;       // Menu index of Normal menu
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] AdminMenuList;       // Menu index of Admin menu
        };

        public enum BATTERY_TYP
        {
            MnO2Li,
            LiSOCl2,
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLE_Timing // 4 bytes
        {
            public ushort BLE_Period;
            public ushort BLE_Ad_Time;
        }

        /// <summary>
        /// Base values are single icon bits, and combined units OR them: UI_B_KPA = 0x8000 | 0x4000
        /// = 0xC000, UI_B_DEGF = 0x200 | 0x20 = 0x220. Combinations overlap (UI_B_ATM 0x18 contains
        /// UI_B_METER 0x10), so compare whole values rather than testing single flags.
        /// </summary>
        public enum BOROMETRIC_UNITS_ICON
        {
            UI_B_BAR = 0x1,
            UI_B_M_of_BAR = 0x2,
            UI_B_M_of_A = 0x4,
            UI_B_A = 0x8,
            UI_B_M_of_V = 0x10,
            UI_B_DEG = 0x20,
            UI_B_PERCENT = 0x40,
            UI_B_IN_of_HG = 0x80,
            UI_B_V = 0x100,
            UI_B_F = 0x200,
            UI_B_RH = 0x400,
            UI_B_MM_of_HG = 0x800,
            UI_B_PSI = 0x1000,
            UI_B_DEGC = 0x2000,
            UI_B_DEGF = UI_B_F | UI_B_DEG,
            UI_B_PA = 0x4000,
            UI_B_K_OF_KPA = 0x8000,
            UI_B_ATM = UI_B_A | UI_B_M_of_V,
            UI_B_MATM = UI_B_M_of_A | UI_B_A | UI_B_M_of_V,
            /// <summary>
            /// These reuse a base value, so stored bits cannot tell UI_B_FT from UI_B_F, or
            /// UI_B_METER from UI_B_M_of_V.
            /// </summary>
            UI_B_FT = UI_B_F,
            UI_B_METER = UI_B_M_of_V,
            UI_B_MA = UI_B_M_of_A | UI_B_A,
            UI_B_MBAR = UI_B_BAR | UI_B_M_of_BAR,
            UI_B_MV = UI_B_M_of_V | UI_B_V,
            UI_B_KPA = UI_B_K_OF_KPA | UI_B_PA,

        };

        // button action
        public enum BUT_FUNC
        {
            /// <summary>
            /// Bits for APPL_CFG.b_buttonfunct, a single byte, so no value may exceed 0x80.
            /// </summary>
            BUT_TGL_REC_ENB = 0x1,
            BUT_RST_ALM = 0x2,
            BUT_RST_TIMR = 0x4,
            BUT_RST_DIG_CNT = 0x8,
            BUT_TARE_ENB = 0x10,
            BUT_CAL_MOD = 0x80,
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CALBLK   // 6 bytes
        {
            /// <summary>
            /// Stored as an integer scaled by 1000: a scale of 1.25 is written as 1250.
            /// </summary>
            public uint scale;		//  in thousands where  5.000 is 5000
            public ushort offset;	//  0-3
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CALBLK_B   // 8 bytes
        {
            public uint scale;		//  in thousands where  5.000 is 5000
            public ushort offset;	//  0-3
            public ushort calpt;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CALBLK_B_EXTREMELOGGER   // 8 bytes
        {
            public uint scale;		//  in thousands where  5.000 is 5000 = 0x1388
            /// <summary>
            /// Signed 16-bit, so the raw value spans -32768 to 32767 before the thousands scaling.
            /// </summary>
            public Int16 offset;	//  in thousands -100.000 to 100.000 = 0xF824 100000
                                    //  in thousands  100.000 to 200.000 = 0x2710 200000 200-100 = 100 0x0064
                                    //  in thousands  200.000 to 300.000 = 0x4E20 300000 300-200 = 100 
            public Int16 calpt;//  in thousands -100.000 to 100.000 = 0xF825
                               //  in thousands  200.000 to 300.000 = 0x4E21
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CALBLK_EXTREMELOGGER   // 6 bytes
        {
            public uint scale;		//  in thousands where  5.000 is 5000  = 0x1388

            public Int16 offset;	//  in thousands -100.000 to 100.000 = 0xF824
                                    //  in thousands  100.000 to 200.000 = 0x2710
                                    //  in thousands  200.000 to 300.000 = 0x4E20
        }
        // Calibration data for the unit,
        // this has the calibrartion block for the digital pressure sensor, has 5 points for a 5th order fit.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CAL_DATA
        {
            public ushort gain;
            /// <summary>
            /// Five points match MAX.MAXNUMCALPOINTS_PRESSURE and must change with it. The block is
            /// 2 + 5 × 6 = 32 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public CAL_POINT[] cal_points;
        };

        // Calibration parameters for the logger
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CAL_PARMS
        {

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public CALBLK[] cb;		// scale and offset 
                                    // for external sensr;
        }

        // Calibration parameters for the logger
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CAL_PARMS_B
        {
            public byte len;
        }

        // Calibration parameters for the logger
        // This has the gain to tune the 16 bit ADC
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CAL_PARMS_B_GAIN
        {
            /// <summary>
            /// 2 gain bytes followed by four 6-byte CALBLKs: 26 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ad_gain;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public CALBLK[] cb;		// scale and offset 
        }

        // Calibration parameters for the logger
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CAL_PARMS_EXTREMELOGGER
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public CALBLK_EXTREMELOGGER[] cb;		// scale and offset 
        }

        /// <summary>
        /// Pack = 1 places the float directly after the ushort, so each point is 6 bytes rather
        /// than the 8 that natural alignment would give.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CAL_POINT
        {
            public ushort adc_count;
            public float ref_pressure;		// sensor reading in psi
        }


        //channel config block     contains all channel specific configurations
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CHAN    // 11 bytes
        {
            public byte b_proctyp;		// see ptyp list.  
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] b_chtag;		// user tag
        }

        // this struct is used to make sure that the z array is written properly
        // it will be parsed as an array
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CH_STATETAGS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] st_tg_lo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] st_tg_hi;
        }


        // configured units 0= CPSCPS120_PSI base = 14psi or 98.8 kpa, 1 CPS120_KPA base = 0
        public enum CPS_UNITS
        {
            CPS120_KPA = 0,
            CPS120_PSI
        };

        public enum DOW
        {

            /// <summary>
            /// Day bits for TIMR.b_daysofwk. Monday to Friday is 0x02 | 0x04 | 0x08 | 0x10 | 0x20 =
            /// 0x3E.
            /// </summary>
            DOW_SUN = 0x0001,
            DOW_MON = 0x0002,
            DOW_TUE = 0x0004,
            DOW_WED = 0x0008,
            DOW_THU = 0x0010,
            DOW_FRI = 0x0020,
            DOW_SAT = 0x0040,
        };

        //dynamic info from logger -  first block in data collection
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DYNAMIC_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] b_serial;	// 10 bytes
                                    // unit serial numbers do not contain a null
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EUNITSTXT   // 6 bytes
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] e_units;	// 6 bytes
                                  // unit names do not contain a null
        }

        // extended input parameters
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EXT_INP_PARAMS // 10 bytes
        {
            public byte inputtyp;  	// these were ints
            public byte decpt;
            public uint unitsscale;
            public short unitsoffset;
            public ushort icon_sel;
        }

        /// <summary>
        /// With these field sizes Pack = 2 inserts no padding, so the block is 6 bytes. A byte
        /// field placed before a ushort would gain a pad byte here, unlike in the Pack = 1 blocks.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct GATED_CNTR
        {
            public ushort gate;
            public ushort reset;
            public byte inp_clk;
            public byte ctl;
        }

        /// <summary>
        /// The high nibble groups the type: 0x0_ voltage, 0x1_ current, 0x2_ selectable-gain
        /// millivolt, 0x40 temperature, 0x8_ rate, 0x9_ and 0xB_ counters, 0xA0 state, 0xFB–0xFF
        /// internal.
        /// </summary>
        public enum INPTYP
        {
            IT500mv = 0,
            IT1_00v = 1,
            IT5_00v = 2,
            IT10_0v = 3,
            IT4_20ma = 0x10,
            IT0_20ma = 0x11,
            IT10_50ma = 0x12,
            IT0_50ma = 0x13,
            IT500mv_ = 0x20,
            IT250mv_ = 0x21,
            IT125mv_ = 0x22,
            IT62_5mv_ = 0x23,
            IT31_25mv_ = 0x24,
            IT15_625mv_ = 0x25,
            ITTEMPTYP = 0x40,		///< 010xx000  // 64
             IT100HZ = 0x80,
             IT1KHZ = 0x81,
             IT100CPM = 0x88,
             IT1KCPM = 0x89,
             IT10KCPM = 0x8A,
             ITCNTX1 = 0x90, // 10010000
            ITCNTX2 = 0x91, // 10010001
            ITCNTX4 = 0x92,
             ITSTATE = 0xA0,
             ITCNT32X1 = 0xB0,
             ITCNT32X2 = 0xB1,
             ITCNT32X4 = 0xB2,
             /// <summary>
             /// ITINTERNAL_CLS/ITINTERNAL_3 and ITINTERNAL_0/ITINTERNAL share values. Enum.ToString
             /// on 0xFC or 0xFF may return either name, so compare numbers, not names.
             /// </summary>
             ITINTERNAL_CLS = 0xFC,
            ITINTERNAL_3 = 0xFC,
            ITINTERNAL_2 = 0xFD,
            INTERNAL_1 = 0xFE,
             ITINTERNAL_0 = 0xFF,
            ITINTERNAL = 0xFF,
            ITFLGS = 0xfb
            
        }

        /// <summary>
        /// Several names are aliases (LIN/LINVOLTS, TEMP/TEMPTC, DIGI/TACH). Values 1, 2, 4, 8, 9,
        /// 10, 11 equal the high nibble of INPTYP groups 0x10, 0x20, 0x40, 0x80, 0x90, 0xA0, 0xB0.
        /// </summary>
        public enum INPTYPCAT
        {
            LIN = 0,
            LINVOLTS = 0,
            LINCURR = 1,
            LINSELGAIN = 2,
            TEMP = 4,
            TEMPTC = 4,
            TEMPRTD = 5,
            DIGI = 8,
            TACH = 8,
            TACHCNTM = 9,      ///< input type is frequency and counter per minute
            LOGI = 10,
            CNTR32 = 11,
            ITSTATE = 0xA0,
            CATRESV = 15,

        }
        // LCD mode and configured units

        //0x0000800 spec4
        //0x0000400 spec3
        //0x0000200 spec2
        //0x0000100 spec1
        //0x0000080 sC2
        //0x0000040 sC1
        //0x0000020 ch2d
        //0x0000010 ch1d
        //0x0000008 ch2a
        //0x0000004 ch1a
        //0x0000002 ch2
        //0x0000001 ch1
        public enum LCD_FUNC
        {
            /// <summary>
            /// Sixteen bits exactly fill the ushort APPL_CFG.w_LCDfunct, so there is no free bit
            /// for another function.
            /// </summary>
            LCD_CH1 = 0x0001,
            LCD_CH2 = 0x0002,
            LCD_ALT_CH1 = 0x0004,
            LCD_ALT_CH2 = 0x0008,
            LCD_DIG_CH1 = 0x0010,
            LCD_DIG_CH2 = 0x0020,
            LCD_SCL_CH1 = 0x0040,
            LCD_SCL_CH2 = 0x0080,
            LCD_SPC_1 = 0x0100,
            LCD_SPC_2 = 0x0200,
            LCD_SPC_3 = 0x0400,
            LCD_SPC_4 = 0x0800,
            LCD_TOD24 = 0x1000,
            LCD_TOD12 = 0x2000,
            LCD_TOLS = 0x4000,
            LCD_MEM_LEFT = 0x8000,
        };

        // LED modes

        public enum LED_FUNC
        {
            /// <summary>
            /// Bits for the single byte APPL_CFG.b_LEDfunct.
            /// </summary>
            LED_ON_REC_ENB = 0x0001,
            LED_ON_RECORD = 0x0002,
            LED_ON_ALARM = 0x0004,
        };

        /// <summary>
        /// No StructLayout attribute, so default sequential layout with natural alignment applies
        /// when marshalled.
        /// </summary>
        public struct LIMITS
        {
            public Int16 low;
            public Int16 high;
        };

        // output block
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OUTPUT_SCALE
        {
            public int zero_scale;
            public int full_scale;
        }

        public enum PRESSUREDISPLAY_DISPLAY_TYPE
        {
			AVERAGE = 4,
		};

		public enum PRESSUREDISPLAY_UNITS
		{
			/// <summary>
			/// The value is also the bit position in PRESSUREDISPLAY_UNIT_BIT: INHG 8 gives 1
			/// &lt;&lt; 8 = 0x0100. Both enums must be extended together.
			/// </summary>
			PSI = 0,
			KPA = 1,
			MPA = 2,
			BAR = 3,
			ATM = 4,
			TOR = 5,
			MMHG = 6,
			CMHG = 7,
			INHG = 8,
			MILIBAR = 9,
		INCH_H2O = 10,
		};

		public enum PRESSUREDISPLAY_UNIT_BIT
		{
			PSI_BIT      = 0x0001,
			KPA_BIT      = 0x0002,
			MPA_BIT      = 0x0004,
			BAR_BIT      = 0x0008,
			ATM_BIT      = 0x0010,
			TOR_BIT      = 0x0020,
			MMHG_BIT     = 0x0040,
			CMHG_BIT     = 0x0080,
			INHG_BIT     = 0x0100,
			MILIBAR_BIT  = 0x0200,
            INCH_H2O_BIT = 0x0400,
        };

		/// <summary>
		/// Implicit values 0–4: inserting a name renumbers every later type already stored on
		/// loggers. PT_END counts the process types.
		/// </summary>
		public enum PROC_TYP {
            PT_NORMAL,
            PT_AVG,
            PT_HIPEAK,
            PT_LOPEAK,
            PT_END,		
            /// <summary>
            /// Process types stay below 0x80, so this flag shares the byte: PT_AVG with SAMPOFF is
            /// 0x81.
            /// </summary>
            SAMPOFF      = 0x80,	// mask in sample offset
        };


        // status for the recorded data.
        public struct REC_STATUS
        {
            /// <summary>
            /// Without StructLayout, natural alignment applies. This order leaves no gaps (12
            /// bytes), but a reorder could add padding that the Pack = 1 blocks would not.
            /// </summary>
            public UInt32 rec_wr_pt;	// where to write next sample
            public ushort trig_fl;		// trigger flags
            public byte batt_lev;		// battery level (lowest since last download)
            public byte rec_fl;		// record mode flags
            public byte batt_lev_live;	//live battery voltage 0 - 3.74 d0 - f0
            public byte b_diag;		//reserved
            public ushort dig_trig_fl;	// digital trigger flags
        };

        // recorded sample
        public struct SAMPLE
        {
            /// <summary>
            /// Seconds timestamp plus two 16-bit channel values: 8 bytes.
            /// </summary>
            public uint loctime;		// sample time (seconds)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public ushort[] ch_data;	// 2 data points packed as in input parameters.
        };

        // type of external sensor
        public enum SENS_TYP
        {
            /// <summary>
            /// Stored as single bytes in STAT_CFG.b_senstyp, so values must stay at or below 0xFF.
            /// Implicit numbering means an inserted name renumbers all later sensors.
            /// </summary>
            SENS_TYP_NONE = 0,
            SHT1X_TEMP,
            SHT1X_HUMID,
            MCP9800_TEMP,
            WT16_PRESS_1_0,
            CPS120_PRESS,
            CPS120_TEMP,
            MCP9804_TEMP,
            SHT2X_TEMP,
            SHT2X_HUMID,
            STCN75_TEMP,
            TMP112_TEMP,
            TMP75_TEMP,
            TSL4531_LIGHT,
            WT16_PRESS_A,
            MCP9808_TEMP,
            RTD_100,
            RTD_100X,
            APDS_9300,
            RTD_1K,
            RTD_1K_I2C,
            PSIA50,
            /// <summary>
            /// Numbering jumps to 0x30, so SENS_TYP_END is 0x32, not a count of the types.
            /// </summary>
            SHT3X_TMP = 0x30,
            SHT3X_HUMID,
            SENS_TYP_END
        }

        //static info from logger -  second block in data collection
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct STATIC_INFO
        {
            /// <summary>
            /// 2 + 2 + 10 + 6 + 6 = 26 bytes.
            /// </summary>
            public ushort w_memsiz;
            public ushort w_base_per;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] b_model;	// 10 bytes
                                 // unit names do not contain a null
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] b_FWrev;	// 6 bytes -  MALM 3 vers . 02 rel no rel indicates release of web site app.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] b_HWrev;	// 6 bytes -  MALM 3 vers . 02 rel
        }

        //static info from logger -  second block in data collection
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct STAT_CFG
        {
            /// <summary>
            /// Four sensor-type bytes, matching MAX.NSENSORS.
            /// </summary>
            public byte b_cfgrev;		// in case config structure changes
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] b_senstyp;		// 4 bytes -  defines type of external sensor
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Step_Count_Structure
        {
            public byte step;
        }


        /// <summary>
        /// w_holdper reaches 65535 at most, the value MAX.LATCHHLDPER uses for latching.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TIMR // 10 bytes
        {
            public uint l_starttime;
            public ushort w_repmodulo;
            public ushort w_holdper;
            public byte b_daysofwk;
            public byte b_ctl; // hi nibble subtype low nibble value
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TIMRWKG // 2 bytes
        {
            public ushort holdper;
        }

        public enum TRIG_F
        {
            /// <summary>
            /// Each *_1ST alias equals the first bit of its group, so alarm n is ALM_1ST &lt;&lt;
            /// (n - 1); alarm 3 is 4.
            /// </summary>
            ALM_1ST = 1,
            ALM_1 = 1,
            ALM_2 = 2,
            ALM_3 = 4,
            ALM_4 = 8,
            TIMR_1ST = 0x100,
            TIMR_1 = 0x100,
            TIMR_2 = 0x200,
            EXT_DIG = 0x1000,
            EXT_DIG_1 = 0x1000,
            EXT_DIG_2 = 0x2000,
            BUTTON = 0x4000,
            CYCLIC_MODE = 0x8000,
        };

        public enum UNITS_ICON
        {
            UI_TOT = 0x0001,
            UI_R = 0x0002,
            UI_PM = 0x0004,
            UI_M_of_A = 0x0008,
            UI_V = 0x0010,
            UI_M_of_V = 0x0020,
            UI_M = 0x0040,
            UI_A = 0x0080,
            UI_HZ = 0x0100,
            UI_BULB = 0x0200,
            UI_RH = 0x0400,
            UI_DEGF = 0x0800,
            UI_X10 = 0x1000,
            UI_REC = 0x2000,
            UI_PERCENT = 0x4000,
            UI_DEGC = 0x8000,

            //our own combindations go here
            UI_MV = UI_M_of_V | UI_V,
            /// <summary>
            /// These reuse existing icon bits (UI_PSI is UI_RH, UI_PA is UI_BULB, UI_BAR is UI_R),
            /// so a stored value cannot tell the pairs apart.
            /// </summary>
            UI_PSI = UI_RH,
            UI_G = UI_HZ,
            UI_PA = UI_BULB,
            UI_M_of_BAR = UI_TOT,
            UI_BAR = UI_R,
            UI_MBAR = UI_M_of_BAR | UI_BAR,
            UI_K_of_KPA = UI_REC,
        };
    };

    /// <summary>
    /// Sizes here must agree with the SizeConst literals in the marshalled structs (NCHANS with ch,
    /// NALMS with alm, NTIMRS with timr). Changing a value here resizes nothing.
    /// </summary>
    public class MAX
    {
        public readonly int NCHANS = 2;       // Number of channels
        public readonly int NSENSORS = 4;     // sensors.
        public readonly int NEXTINPS = 2;     // external or extra inputs
        public readonly int NADINPS = 2;      // inputs that map to ADCs
        public readonly int NALMS = 4;        // alarms
        public readonly int DEBUGNALMS = 2;
        public readonly int NTIMRS = 2;       // reccord timer and dial in timer
        public readonly int NGCNTRS = 2;      // gated couinters
        public readonly int MODELSZ = 9;
        public readonly int FWREVSZ = 5;      // terminating nulls
        public readonly int HWREVSZ = 5;      // terminating nulls
        public readonly int SERIALSZ = 9;     // terminating nulls
        /// <summary>
        /// Plus one terminator gives the 20-byte b_unittag. CHTAGSZ 9 + 1 gives the 10-byte
        /// b_chtag.
        /// </summary>
        public readonly int UNITTAGSZ = 19;   // terminating nulls
        public readonly int CHTAGSZ = 9;      // terminating nulls
        public readonly int NEUNITSZ = 5;     // no terminating null
        public readonly int ST_TAGSZ = 4;     // no terminating null
        public readonly int SAMPBUFSZ = 31;   // extreme logger is 31 bytes
        public readonly int BASEPERIOD = 2;   // in seconds
        /// <summary>
        /// 65535 is ushort.MaxValue, the largest hold period a ushort field can hold.
        /// </summary>
        public readonly int LATCHHLDPER = 65535;  // latching special hold periods = max
        public readonly int MAXNUMCALPOINTS_PRESSURE = 5;
    }
}
