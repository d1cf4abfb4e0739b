/*
 * Holds the application-wide state of the partial MainForm: a positional language string table,
 * pressure conversion factors, record-rate choices, per-sensor pressure display unit sets with
 * range limits, and fields that track the plugged-in logger and wizard page. It also declares
 * native entry points for SendMessage and a web-update library. Each of the eight static setters
 * sets one property of a control from any thread: it checks InvokeRequired and, when called off
 * the control's owning thread, re-enters itself through Control.Invoke with the matching delegate,
 * so the repeated call takes the direct-assignment branch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RTF = System.Windows.Forms.RichTextBox;

namespace AldeNex
{
    /// <summary>
    /// MainForm is the class that defines the form of this application.
    /// </summary>
    public partial class MainForm : Form
    {
#region Delegate defined to solve cross thread issue
        /// <summary>
        /// Each delegate matches one static setter below exactly, so that the setter can hand
        /// itself to Control.Invoke; changing a setter's parameters means changing its delegate
        /// too.
        /// </summary>
        public delegate void StringDelegate(Control target, string text);
        public delegate void SizeDelegate(Control target, Size aSize);
        public delegate void VisibleDelegate(Control target, bool visible);
        public delegate void SetColorDelegate(Control target, Color aColor);
        public delegate void SetForeColorDelegate(Control target, Color aColor);
        public delegate void SetEnableDelegate(Control target, bool enable);
        public delegate void SetBackGroundImageDelegate(Control target, Image anImage);
        public delegate void LocationDelegate(Control target, Point aPoint);
#endregion

        /// <summary>
        /// Entries are looked up by position, as the trailing numbers show. The empty strings only
        /// hold places, so removing or inserting an entry would shift every later index, for
        /// example moving "Pressure" off 31.
        /// </summary>
        public static string[] LangCVT =
        {
            "en-US",
            "ja-JP",
            "Tokyo",
            "", "", "", "",
            "Good",                                         // 7
            "Low",                                          // 8
            "Fair",                                         // 9
            "Not",                                          // 10
            "Recording",                                    // 11
            "Memory",                                       // 12
            "Free",                                         // 13
            "Battery",                                      // 14
            "Wrap Around",                                  // 15
            "No logger is plugged in",                      // 16
            "", "", "",
            "Can not communicate with the logger",          // 20
            "Logger Changed",                               // 21
            "The plugged-in logger is not the one that was set up", // 22
            "Please start again from the home page",        // 23
            "",
            "The inputs of this logger are not supported",  // 25
            "Clear the recorded data and continue",         // 26
            "The logger contains recorded data",            // 27
            "Sample Rate",                                  // 28
            "Recording Time",                               // 29
            "",
            "Pressure",                                     // 31
            "Vacuum",                                       // 32
            "The battery is too low to start recording"     // 33
        };

        /// <summary>
        /// Flags and sizes shared by the form's pages; m_HeightDiff_Between_PageWithBtn_NoBtn is a
        /// fixed pixel count of 45.
        /// </summary>
        public bool m_ToolTipIsShown = false;
        public int  m_HeightDiff_Between_PageWithBtn_NoBtn = 45;
        /// <summary>
        /// The logger's time base: its clock counts seconds from this fixed date.
        /// </summary>
        public static DateTime s_DTTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        public static bool m_ShowMsg = false;
        /// <summary>
        /// Column 0 of row k is the factor from MPa to pressure scale k (the numbering of
        /// GetPressureType: MPa 0, kPa 1, Bar 2, Atm 3, PSI 4, pascal 5, milliBar 6, inH2O 7,
        /// mmHg 8, torr 9, inHg 10); row 11 is cmHg (scale 13).
        /// </summary>
        public static float[,] m_MPAConverScale = //the array has to defined as not constant otherwise it does not work. 
        {
            {1.0f}, {1000.0f}, {10.0f}, {9.869233f}, {145.0377f}, {1000000.0f},
            {10000.0f}, {4014.631f}, {7500.617f}, {7500.617f}, {295.2999f}, {750.0617f}
        };
        /// <summary>
        /// Each key is the record rate in seconds that its text shows. For example, key 10 gives "10".
        /// A new rate is keyed by its own seconds.
        /// </summary>
        public Dictionary<int, string> m_RecordRateCollection = new Dictionary<int, string>{
        { 1, "1"},
        { 2, "2"},
        { 5, "5"},
        { 10, "10"},
        { 15, "15"},
        { 20, "20"},
        { 30, "30"},
        };

        /// <summary>
        /// Counts the four used sets in m_PressureDisplay_Unit_Set below; that array holds a fifth
        /// set whose Total_Number_Units is 0 and whose entries are all 99.
        /// </summary>
        public const int PRESSUREDISPLAY_UNIT_SET_NUMBER = 4; //see excel and determine where to add more ranges.
        public const int PRESSUREDISPLAY_UNITS_NUMBER    = 11;
        /// <summary>
        /// Each used set lists nine units in UnitIndx, putting a different unit first and
        /// reordering the rest. Range_limit holds one row of low/high pairs, each symmetric around
        /// zero. The first two rows have 22 values (11 pairs) and the last two have 20 (10 pairs),
        /// so a row holds more pairs than the set has units.
        /// </summary>
        public AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET[] m_PressureDisplay_Unit_Set =
        {
            new AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET
            {
                 // Total_Number_Units is 9 in each of the four used sets, matching the nine
                 // UnitIndx entries; keep the two equal when a unit is added or removed.
                 Supported_Sensor_Hardware = true,//7.2in -103.4 ... 118.3
                 Total_Number_Units = 9,
                 //In total there are 4 sets of Units;
                 UnitIndx = new UInt32[] {AppDataStructureClass.UNIT_IN,AppDataStructureClass.UNIT_H2O,AppDataStructureClass.UNIT_KPA,AppDataStructureClass.UNIT_PSI,AppDataStructureClass.UNIT_BAR,AppDataStructureClass.UNIT_CMHG,AppDataStructureClass.UNIT_MMHG, AppDataStructureClass.UNIT_MBAR, AppDataStructureClass.UNIT_MPA},
                 Range_limit = new float[,]
                   {//0.1, 30.0
                     {-103.4f,103.4f,   -4.3f, 4.3f,   -12.0f,   12.0f, -30.8f, 30.8f, -61.2f,61.2f, -372.2f, 372.2f,  -3103.7f, 3103.7f,  -108382.9f, 108382.9f,  -30.0f, 30.0f, -30800.0f, 30800.0f, -1.724f, 1.724f},
                   }
             }
            , //In total there are 4 sets of Units;
            new AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET
            {
                Supported_Sensor_Hardware = true,//30psi  0.1, 30.0
                Total_Number_Units = 9,
                UnitIndx = new UInt32[] {AppDataStructureClass.UNIT_INHG, AppDataStructureClass.UNIT_H2O, AppDataStructureClass.UNIT_KPA, AppDataStructureClass.UNIT_PSI, AppDataStructureClass.UNIT_BAR, AppDataStructureClass.UNIT_CMHG, AppDataStructureClass.UNIT_MMHG, AppDataStructureClass.UNIT_MBAR, AppDataStructureClass.UNIT_MPA},
                Range_limit = new float[,]
                {
                    {-6.9f,6.9f,   -4.3f, 4.3f,   -12.0f,   12.0f, -30.8f, 30.8f, -61.2f,61.2f, -372.2f, 372.2f,  -3103.7f, 3103.7f,  -108382.9f, 108382.9f,  -30.0f, 30.0f, -30800.0f, 30800.0f, -1.724f, 1.724f},
                }
            }
            , //In total there are 4 sets of Units;
            new AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET
            {
                Supported_Sensor_Hardware = true,//200psi -689.0 ... 1379.0, 0.1, 200.0 Very high pressure, high resolution purpose use.
                Total_Number_Units = 9,
                UnitIndx = new UInt32[] {AppDataStructureClass.UNIT_PSI, AppDataStructureClass.UNIT_H2O, AppDataStructureClass.UNIT_KPA, AppDataStructureClass.UNIT_INHG, AppDataStructureClass.UNIT_BAR, AppDataStructureClass.UNIT_CMHG, AppDataStructureClass.UNIT_MMHG, AppDataStructureClass.UNIT_MBAR, AppDataStructureClass.UNIT_MPA},
                Range_limit = new float[,]
                {
                    {-62.0f,62.0f,   -4.3f, 4.3f,   -12.0f,   12.0f, -30.8f, 30.8f, -61.2f,61.2f, -372.2f, 372.2f,  -3103.7f, 3103.7f,  -108382.9f, 108382.9f,  -30.0f, 30.0f, -30800.0f, 30800.0f},
                }
            }
            , //In total there are 4 sets of Units;
            new AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET
            {
                Supported_Sensor_Hardware = true,//0.1, 100.0 kPa
                Total_Number_Units = 9,
                UnitIndx = new UInt32[] {AppDataStructureClass.UNIT_KPA, AppDataStructureClass.UNIT_H2O, AppDataStructureClass.UNIT_BAR, AppDataStructureClass.UNIT_PSI, AppDataStructureClass.UNIT_INHG, AppDataStructureClass.UNIT_CMHG, AppDataStructureClass.UNIT_MMHG, AppDataStructureClass.UNIT_MBAR, AppDataStructureClass.UNIT_MPA},
                Range_limit = new float[,]
                {
                    {-35.5f,35.5f,   -4.3f, 4.3f,   -12.0f,   12.0f, -30.8f, 30.8f, -61.2f,61.2f, -372.2f, 372.2f,  -3103.7f, 3103.7f,  -108382.9f, 108382.9f,  -30000.0f, 30000.0f, -30.8f, 30.8f},
                }
            }
            , //unused
            new AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET
            {
                Supported_Sensor_Hardware = true,
                Total_Number_Units = 0,
                UnitIndx = new UInt32[] {   99,99,99,99},
                Range_limit = new float[,]
                {
                    {   99,99, 99,99,  99,99, 99,99},
                }
            }
        };

        /// <summary>
        /// Holds AppDataStructureClass.UNIT_RANGE_S rows, read by ReadUnitRanges from the unit-range
        /// file.
        /// </summary>
        public System.Collections.ArrayList m_Unit_Range_list = new System.Collections.ArrayList();
        /// <summary>
        /// One row per analog channel with 33 string columns. The entries start as null until
        /// something fills them, so readers must allow for null.
        /// </summary>
        public AppDataStructureClass.STATE_TAG_LIST_S m_StateTagList = new AppDataStructureClass.STATE_TAG_LIST_S
        {
            m_Channel_State_Tag_List = new String[AppDataStructureClass.ANALOG_CHAN_NUM_MAX,32+1]
        };
        /// <summary>
        /// Read together with m_BarometricIconScaleDecimalPlaces by index. For example, index 3
        /// gives 100.0 with 1 decimal place, and index 8 gives 30000.0 with 0 decimal places.
        /// </summary>
        public double[] m_BarometricIconScaleConverScale = //equivalent ranges
        {
            1.0, 10.0, 30.0, 100.0, 25.0, 250.0, 750.0, 7500.0, 30000.0, 1000.0
        };
        /// <summary>
        /// Ten entries, the same count as the scale array above; a new range must be added at the
        /// same index in both arrays, or lookups would pair the wrong values.
        /// </summary>
        public byte[] m_BarometricIconScaleDecimalPlaces = //equivalent ranges
        {
            2, 3, 2, 1, 3 ,2, 2, 1, 0, 3
        };
        /// <summary>
        /// Starts at AppDataStructureClass.DEFAULT_EXPORTLABLE and stays there until another value
        /// is assigned.
        /// </summary>
        public int s_ProductLabel = AppDataStructureClass.DEFAULT_EXPORTLABLE;//request firmware to report
        public bool m_LoadingConfiguration = false;
        public int m_SelectedLanguage = 0;
        public double m_BatteryDisplayValue = 0.0;
        public bool  m_PressureIsZeroAfterNewFM = false;
        public int HistSerialDevices = -1;
        public AppDataStructureClass.SerialPort_S m_PluggedDevice_Port = new AppDataStructureClass.SerialPort_S();
        /// <summary>
        /// Static, so a single pair of lists is shared by every MainForm instance. ArrayList stores
        /// plain objects, so each item must be cast back to its type when read.
        /// </summary>
        public static System.Collections.ArrayList m_NotWorkingDevice = new System.Collections.ArrayList();
        public static System.Collections.ArrayList m_UUTDeviceList     = new System.Collections.ArrayList();
        public UUTDevice m_PluggedInDevice = new UUTDevice();
        public AppDataStructureClass.Wizard_Page_Change_S m_WizardPage_Change = new AppDataStructureClass.Wizard_Page_Change_S();
        public int m_OutputScaleUnitBeforeChange = 0;
        public float m_OutputFullScaleRealValue = 0;
        public float m_OutputLoScaleRealValue   = 0;
        /// <summary>
        /// Nine zero bytes; its length is part of the padding the trailing comment describes, so
        /// resizing it changes that structure's total size.
        /// </summary>
        public byte[] m_SpareArray = new byte[]
        {
          0, 0, 0, 0, 0, 0, 0, 0, 
          0
        }; //since configparameter_t is a structure whose size must be in the multiple of 4;
        /// <summary>
        /// Four bytes, all zero because C# zero-initialises new arrays.
        /// </summary>
        public byte[] m_SpareArray_2 = new byte[4];

        /// <summary>
        /// Month and day print without leading zeros, and the year prints with four digits.
        /// </summary>
        public string m_DateFormat = "M/d/yyyy"; //US default date formatte
        /// <summary>
        /// Declared with CharSet.Unicode; all three message arguments and the result are passed as
        /// 32-bit unsigned values.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern uint SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);
        /// <summary>
        /// The URL crosses to native code as a null-terminated UTF-16 string, because of
        /// UnmanagedType.LPWStr.
        /// </summary>
        [DllImport ( "wuw4.dll" )]
        public static extern bool WebUpdate ( [MarshalAs ( UnmanagedType.LPWStr )] string URL );
       
        /// <summary>
        /// Takes the same URL marshalling as WebUpdate plus an unsigned timeout value, and returns
        /// an int rather than a bool.
        /// </summary>
        [DllImport("wuw4.dll")]
        public static extern int WebUpdateWait ( [MarshalAs(UnmanagedType.LPWStr)] string URL, UInt32 nTimeOut );
        #region MyRegion
        //provide a thread safe way to modify components of the form created on the UI thread.
        public static void SetText(Control target, string text)
        {
            // InvokeRequired is true when the caller is not on the thread that created the
            // control's handle. When no handle exists yet on the control or its parents, it is
            // false and the property is set on the calling thread. A null target throws
            // NullReferenceException here.
            if (target.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run SetText with the same arguments; there
                // InvokeRequired is false, so the else branch runs. Because the caller waits,
                // calling from a worker that the UI thread is itself waiting on would never
                // return. The array order must match StringDelegate's parameters.
                target.Invoke(new StringDelegate(SetText), new object[] { target, text });
            }
            else
            {
                // Runs only on the owning thread, or when no handle exists yet.
                target.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling as SetText. Size is a struct, so it is boxed into the argument array
        /// and unboxed for the second call.
        /// </summary>
        public static void SetSize(Control target, Size aSize)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new SizeDelegate(SetSize), new object[] { target, aSize });
            }
            else
            {
                target.Size = aSize;
            }
        }

        /// <summary>
        /// Same pattern; changing Visible on the owning thread can trigger layout and the control's
        /// VisibleChanged handlers before this call returns.
        /// </summary>
        public static void SetVisible(Control target, bool visible)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new VisibleDelegate(SetVisible), new object[] { target, visible });
            }
            else
            {
                target.Visible = visible;
            }
        }

        /// <summary>
        /// Sets BackColor, unlike SetForeColor below, which sets ForeColor; both marshal through
        /// their own delegate type.
        /// </summary>
        public static void SetColor(Control target, Color aColor)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new SetColorDelegate(SetColor), new object[] { target, aColor });
            }
            else
            {
                target.BackColor = aColor;
            }
        }

        public static void SetForeColor(Control target, Color aColor)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new SetForeColorDelegate(SetForeColor), new object[] { target, aColor });
            }
            else
            {
                target.ForeColor = aColor;
            }
        }

        /// <summary>
        /// Same pattern for Enabled. Disabling a container also disables its child controls.
        /// </summary>
        public static void SetEnable(Control target, bool enable)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new SetEnableDelegate(SetEnable), new object[] { target, enable });
            }
            else
            {
                target.Enabled = enable;
            }
        }

        /// <summary>
        /// The control keeps a reference to the given image rather than a copy, so the caller
        /// should not dispose the image while it is still shown.
        /// </summary>
        public static void SetBackGroundImage(Control target, Image anImage)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new SetBackGroundImageDelegate(SetBackGroundImage), new object[] { target, anImage });
            }
            else
            {
                target.BackgroundImage = anImage;
            }
        }

        /// <summary>
        /// Same pattern for Location, which is measured in the parent's client coordinates.
        /// </summary>
        public static void SetLocation(Control target, Point aPoint)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new LocationDelegate(SetLocation), new object[] { target, aPoint });
            }
            else
            {
                // Reached directly on the owning thread, or through the Invoke call above once the
                // UI thread runs it.
                target.Location = aPoint;
            }
        }
        #endregion
    }
}
