// DeviceListDlg.cs reads s_SerialPortList elements as SerialPort_S: the port record of
// AldeNex.AppDataStructureClass.
global using SerialPort_S = AldeNex.AppDataStructureClass.SerialPort_S;

using System;
using System.Collections.Generic;
using System.Drawing;

namespace SynoNex
{
    /// <summary>
    /// Marker of a plotted channel, in the order of the marker combo box.
    /// </summary>
    public enum MarkerType
    {
        None = 0,
        Circle,
        Square,
        Diamond,
    }

    /// <summary>
    /// Line of a plotted channel, in the order of the line combo box.
    /// </summary>
    public enum LineType
    {
        Solid = 0,
        Dot,
        Dash,
    }

    /// <summary>
    /// How one plotted channel is drawn. visible and gridlineVisble: 0 = On.
    /// markerSize 1-6, lineThickness 1-5.
    /// </summary>
    public struct ChannelsPropertyStruct
    {
        public string channelName;
        public int visible;
        public MarkerType markerType;
        public int markerSize;
        public LineType lineType;
        public int lineThickness;
        public Color chanColor;
        public Color alarmColor;
        public int gridlineVisble;
        public Color gridlineColor;
        public Color digitalbackcolor;
        public Color digitalforecolor;
    }

    public enum BeaconChannelType_E
    {
        None,
        Pressure,
        Temperature,
    }

    /// <summary>
    /// Points of one beacon channel collected for the plot.
    /// </summary>
    public struct BeaconItemPlot_S
    {
        public bool isValid;
        public List<DateTime> plotDT;
        public List<double> plotValue;
        public string channelName;
        public BeaconChannelType_E channelType;
    }

    public class CDLDataStructure
    {
        /// <summary>
        /// A logger on the USB bus: its serial number and the handle it is open under
        /// (the type of MainForm.m_USBHandle; 0 = not open).
        /// </summary>
        public struct S_Device
        {
            public string serialNum;
            public int handle;
        }
    }

    /// <summary>
    /// A user of the program; Level 0 may only look at a configuration.
    /// </summary>
    public struct S_Password
    {
        public int Level;
    }

    /// <summary>
    /// An entry of MainForm.m_ButtonFunctions: its text in the button list and its bit.
    /// </summary>
    public struct ButtonFunction_S
    {
        public string name;
        public UInt16 mask;
    }

    /// <summary>
    /// An entry of MainForm.m_ChanSetup: an external input range (its text in the input combo)
    /// with its default decimal point and scale ends in units of 10^-decpt.
    /// </summary>
    public struct ChanSetup_S
    {
        public string str;
        public int decpt;
        public double unitslo;
        public double unitshi;
    }

    /// <summary>
    /// Alarm setpoint range of a logger model (MainForm.m_HighTempLoggerMinMax, m_ExtremeTempLoggerMinMax).
    /// </summary>
    public struct MinMax_S
    {
        public decimal max;
        public decimal min;
    }

    /// <summary>
    /// Texts kept for "View Setup" (MainForm.m_ViewConfig).
    /// </summary>
    public struct ViewConfig_S
    {
        public ViewPressure_S viewPressure;
        public ViewTrigger_S[] viewTriger;
        public ViewAlarmActive_S[] viewAlarmActive;
    }

    public struct ViewPressure_S
    {
        public string scale;
    }

    public struct ViewTrigger_S
    {
        public string stopTime;
    }

    public struct ViewAlarmActive_S
    {
        public int activeNumber;
        public bool alarmDuration;
        public bool forever;
        public string setptS;
        public string deadbandS;
    }

    /// <summary>
    /// Bluetooth LE settings of the device (MainForm.mBLEAdvanceSettings, mViewBLEAdvanceSettings).
    /// </summary>
    public struct BLEAdvanceSettings_S
    {
        public string MACAddress;
        public BLE_TX_Power_E TXPower;
        public bool TXPowerChanged;
    }

    /// <summary>
    /// A slot of MainForm.m_OpendOverlappedFiles; an empty m_FileFullNames is a free slot.
    /// </summary>
    public struct OverlappedFile_S
    {
        public string m_FileFullNames;
        public string m_FileNames;
        public DCConfig.CData.DYNAMIC_INFO m_FileDynamicInfo;
        public ChannelsPropertyStruct[] channelsStruct;
    }

    /// <summary>
    /// The printer and page the last print used (MainForm.m_PrinterSettings).
    /// </summary>
    public struct PrinterSettings_S
    {
        public string printer;
        public double marginTop;
        public double marginBotton;
        public double marginLeft;
        public double marginRight;
        public string orientation;
    }

    /// <summary>
    /// What to print of a plot (MainForm.m_PlotPrintStuct, m_OverlappedPlotPrintStuct).
    /// </summary>
    public struct PlotPrint_S
    {
        public bool currentPage;
        public byte totalPages;
    }

    /// <summary>
    /// A trace the opened data can show (MainForm.m_AvailabelTraces).
    /// </summary>
    public struct AvailableTrace_S
    {
        public bool available;
        public string name;
        public int channelNum;
        public MainForm.Trace_Type type;
        public string highLabel;
        public string lowLabel;
    }

    /// <summary>
    /// The dew point trace (MainForm.m_DewPointTrace).
    /// </summary>
    public struct DewPointTrace_S
    {
        public bool plotted;
        public string name;
    }
}
