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
}
