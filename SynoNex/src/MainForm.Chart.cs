using System;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Instrumentation.Plotting;

namespace SynoNex
{
    /// <summary>
    /// The chart side of the main window: the plots, the traces on them, the files laid over
    /// them and the print settings, plus the small records these statics hold.
    /// </summary>
    public partial class MainForm
    {
        #region Records behind the statics
        public struct ButtonFunction_S { public string name; public byte mask; }
        public struct ChanSetup_S { public string str; public byte decpt; public int unitslo; public int unitshi; }
        public struct MinMax_S { public int min; public int max; }
        public struct ViewPressure_S { public string scale; }
        public struct ViewTrigger_S { public string stopTime; }
        public struct ViewAlarmActive_S { public int activeNumber; public bool alarmDuration; public bool forever; public string setptS; public string deadbandS; }
        public struct ViewConfig_S { public ViewPressure_S viewPressure; public ViewTrigger_S[] viewTriger; public ViewAlarmActive_S[] viewAlarmActive; }
        public struct BLEAdvanceSettings_S { public string MACAddress; public BLE_TX_Power_E TXPower; public bool TXPowerChanged; }
        public struct AvailableTrace_S { public bool available; public string name; public int channelNum; public Trace_Type type; public string highLabel; public string lowLabel; }
        public struct DewPointTrace_S { public bool plotted; public string name; }
        public struct OverlappedFile_S { public string m_FileFullNames; public string m_FileNames; public DCConfig.CData.DYNAMIC_INFO m_FileDynamicInfo; public ChannelsPropertyStruct[] channelsStruct; }
        public struct PlotPrint_S { public bool currentPage; public byte totalPages; }
        public struct PrinterSettings_S { public string printer; public double marginTop, marginBotton, marginLeft, marginRight; public string orientation; }
        #endregion

        #region Controls the other windows reach
        public static Plot s_OverlappedPlot;
        public static TabControl viewTabControl2;
        public static TextBox s_USBConnectionTextBox;
        public static Label s_UnitTagValInFileLabel;
        public static MainForm s_MainForm;
        #endregion

        #region Traces and files
        public static ChannelsPropertyStruct[] m_ChannelsStruct = NewChannelsStruct(m_MaxAvailableTraces);
        public static ChannelsPropertyStruct m_DewPointChannelsStruct = NewChannelsStruct(1)[0];
        public static AvailableTrace_S[] m_AvailabelTraces = new AvailableTrace_S[m_MaxAvailableTraces];
        public static DewPointTrace_S m_DewPointTrace = new DewPointTrace_S { plotted = false, name = "Dew Point" };
        public static string s_SelectedTraceName = "";
        public static OverlappedFile_S[] m_OpendOverlappedFiles = NewOverlappedFiles();
        public static PlotPrint_S m_PlotPrintStuct;
        public static PlotPrint_S m_OverlappedPlotPrintStuct;
        public static PrinterSettings_S m_PrinterSettings = new PrinterSettings_S
        {
            printer = "", orientation = "", marginTop = 0.5, marginBotton = 0.5, marginLeft = 0.5, marginRight = 0.5
        };

        /// <summary>Default trace styles: visible, no marker, solid thin line, one colour per trace.</summary>
        static ChannelsPropertyStruct[] NewChannelsStruct(int count)
        {
            Color[] colors = { Color.Red, Color.Blue, Color.Green, Color.Magenta, Color.DarkOrange, Color.Teal, Color.Brown, Color.Purple, Color.Olive, Color.Navy, Color.Maroon };
            ChannelsPropertyStruct[] s = new ChannelsPropertyStruct[count];
            for (int i = 0; i < count; i++)
            {
                s[i].channelName = "";
                s[i].visible = 0;
                s[i].markerType = MarkerType.None;
                s[i].markerSize = 1;
                s[i].lineType = LineType.Solid;
                s[i].lineThickness = 1;
                s[i].chanColor = colors[i % colors.Length];
                s[i].alarmColor = Color.Red;
                s[i].gridlineColor = Color.LightGray;
                s[i].gridlineVisble = 0;
                s[i].digitalbackcolor = Color.Black;
                s[i].digitalforecolor = Color.Lime;
            }
            return s;
        }

        /// <summary>Free slots (empty names) for the files laid over the chart.</summary>
        static OverlappedFile_S[] NewOverlappedFiles()
        {
            OverlappedFile_S[] files = new OverlappedFile_S[Max_OverlappedFiles];
            for (int i = 0; i < files.Length; i++)
            {
                files[i].m_FileFullNames = "";
                files[i].m_FileNames = "";
                files[i].channelsStruct = NewChannelsStruct(m_MaxAvailableTraces);
            }
            return files;
        }
        #endregion

        /// <summary>Sets a virtual grid to rows × cols cells.</summary>
        public static void RedimGrid(SourceGrid2.GridVirtual grid, int rows, int cols)
        {
            grid.Redim(rows, cols);
        }

        /// <summary>
        /// Shows each overlaid file's channels on the overlapped plot as the file's channel
        /// settings say (visible or hidden, trace colour).
        /// </summary>
        public static void OverlappedGraph_MatchYAisAndChannels(OverlappedFile_S[] files, Plot plot)
        {
            if (plot == null)
                return;
            foreach (OverlappedFile_S file in files)
            {
                if (file.m_FileFullNames == "" || file.channelsStruct == null)
                    continue;
                foreach (ChannelsPropertyStruct ch in file.channelsStruct)
                {
                    if (string.IsNullOrEmpty(ch.channelName))
                        continue;
                    for (int i = 0; i < plot.Channels.Count; i++)
                    {
                        if (plot.Channels[i].Name == ch.channelName)
                        {
                            plot.Channels[i].Visible = ch.visible == 0;
                            plot.Channels[i].Color = ch.chanColor;
                        }
                    }
                }
            }
        }
    }
}
