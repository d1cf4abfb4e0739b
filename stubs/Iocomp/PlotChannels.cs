// Stand-in for the outside library Iocomp: the plot channels (Iocomp.Classes.PlotChannelTrace,
// PlotChannelDigital) and their data points (PlotDataPointTrace, PlotDataPointDigital). A
// channel keeps its samples in order; the worksheet, cursors and print read them back.
// Written from the callers in SynoNex.
using System;
using System.Collections.Generic;
using System.Drawing;
using Iocomp.Instrumentation.Plotting;

namespace Iocomp.Classes
{
    /// <summary>What every channel has: a name, a colour, its axes and its samples.</summary>
    public abstract class PlotChannelBase
    {
        private static readonly Color[] s_Palette =
        {
            Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple,
            Color.Teal, Color.Brown, Color.Magenta, Color.Olive, Color.Navy
        };

        private readonly Plot m_Plot;
        private string m_Name;
        private Color m_Color;
        private bool m_Visible = true;
        private string m_XAxisName;
        private string m_YAxisName;
        private System.Drawing.Drawing2D.DashStyle m_LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        private int m_LineWidth = 1;
        private Iocomp.Types.PlotMarkerStyle m_MarkerStyle = Iocomp.Types.PlotMarkerStyle.None;
        private int m_MarkerSize = 1;
        internal readonly object m_Lock = new object();
        internal readonly PlotDataCursorChannels m_DataCursor;

        internal PlotChannelBase(Plot plot, string name)
        {
            m_Plot = plot;
            m_Name = name;
            m_Color = s_Palette[plot.Channels.Count % s_Palette.Length];
            m_XAxisName = plot.XAxes.Count > 0 ? plot.XAxes[0].Name : "";
            m_YAxisName = plot.YAxes.Count > 0 ? plot.YAxes[0].Name : "";
            m_DataCursor = new PlotDataCursorChannels(plot, this);
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; m_Plot.Repaint(); }
        }

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; m_Plot.Repaint(); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Plot.Repaint(); }
        }

        /// <summary>Name of the X axis the channel is drawn against.</summary>
        public string XAxisName
        {
            get { return m_XAxisName; }
            set { m_XAxisName = value; m_Plot.Repaint(); }
        }

        /// <summary>Name of the Y axis the channel is drawn against.</summary>
        public string YAxisName
        {
            get { return m_YAxisName; }
            set { m_YAxisName = value; m_Plot.Repaint(); }
        }

        /// <summary>Dash style of the line joining the samples.</summary>
        public System.Drawing.Drawing2D.DashStyle LineStyle
        {
            get { return m_LineStyle; }
            set { m_LineStyle = value; m_Plot.Repaint(); }
        }

        /// <summary>Width of the line in pixels (at least 1).</summary>
        public int LineWidth
        {
            get { return m_LineWidth; }
            set { m_LineWidth = Math.Max(1, value); m_Plot.Repaint(); }
        }

        /// <summary>Shape drawn at each sample.</summary>
        public Iocomp.Types.PlotMarkerStyle MarkerStyle
        {
            get { return m_MarkerStyle; }
            set { m_MarkerStyle = value; m_Plot.Repaint(); }
        }

        /// <summary>Size of the sample markers (1 is the smallest).</summary>
        public int MarkerSize
        {
            get { return m_MarkerSize; }
            set { m_MarkerSize = Math.Max(1, value); m_Plot.Repaint(); }
        }

        /// <summary>Number of samples.</summary>
        public abstract int Count { get; }

        /// <summary>Removes every sample.</summary>
        public abstract void Clear();

        internal Plot Plot
        {
            get { return m_Plot; }
        }

        internal PlotAxis XAxis
        {
            get { return m_Plot.XAxes.Find(m_XAxisName); }
        }

        internal PlotAxis YAxis
        {
            get { return m_Plot.YAxes.Find(m_YAxisName); }
        }

        /// <summary>A copy of the samples as (x, y) pairs, y being the value drawn.</summary>
        internal abstract PointD[] Snapshot();

        /// <summary>A copy of the samples as (x, y) pairs, y being the value read (1 or 0 for digital).</summary>
        internal abstract PointD[] Values();
    }

    /// <summary>A sample held as two doubles.</summary>
    internal struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>A channel of numeric samples, drawn as a line through them in the order added.</summary>
    public class PlotChannelTrace : PlotChannelBase
    {
        private readonly List<PlotDataPointTrace> m_Points = new List<PlotDataPointTrace>();

        internal PlotChannelTrace(Plot plot, string name) : base(plot, name)
        {
        }

        public override int Count
        {
            get { lock (m_Lock) return m_Points.Count; }
        }

        public PlotDataPointTrace this[int index]
        {
            get { lock (m_Lock) return m_Points[index]; }
        }

        /// <summary>Adds a sample; returns its position.</summary>
        public int AddXY(double x, double y)
        {
            int index;
            lock (m_Lock)
            {
                m_Points.Add(new PlotDataPointTrace(x, y));
                index = m_Points.Count - 1;
            }
            Plot.Repaint();
            return index;
        }

        public override void Clear()
        {
            lock (m_Lock) m_Points.Clear();
            Plot.Repaint();
        }

        internal override PointD[] Snapshot()
        {
            lock (m_Lock)
            {
                PointD[] result = new PointD[m_Points.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = new PointD(m_Points[i].X, m_Points[i].Y);
                return result;
            }
        }

        internal override PointD[] Values()
        {
            return Snapshot();
        }
    }

    /// <summary>
    /// A channel of on/off samples, drawn as steps between YMinScale (off) and YMaxScale (on)
    /// on its Y axis.
    /// </summary>
    public class PlotChannelDigital : PlotChannelBase
    {
        private readonly List<PlotDataPointDigital> m_Points = new List<PlotDataPointDigital>();
        private double m_YMinScale = 0.0;
        private double m_YMaxScale = 1.0;

        internal PlotChannelDigital(Plot plot, string name) : base(plot, name)
        {
        }

        public override int Count
        {
            get { lock (m_Lock) return m_Points.Count; }
        }

        public PlotDataPointDigital this[int index]
        {
            get { lock (m_Lock) return m_Points[index]; }
        }

        /// <summary>Y value an off sample is drawn at.</summary>
        public double YMinScale
        {
            get { return m_YMinScale; }
            set { m_YMinScale = value; Plot.Repaint(); }
        }

        /// <summary>Y value an on sample is drawn at.</summary>
        public double YMaxScale
        {
            get { return m_YMaxScale; }
            set { m_YMaxScale = value; Plot.Repaint(); }
        }

        /// <summary>Adds a sample; returns its position.</summary>
        public int AddXY(double x, bool y)
        {
            int index;
            lock (m_Lock)
            {
                m_Points.Add(new PlotDataPointDigital(x, y));
                index = m_Points.Count - 1;
            }
            Plot.Repaint();
            return index;
        }

        public override void Clear()
        {
            lock (m_Lock) m_Points.Clear();
            Plot.Repaint();
        }

        internal override PointD[] Snapshot()
        {
            lock (m_Lock)
            {
                PointD[] result = new PointD[m_Points.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = new PointD(m_Points[i].X, m_Points[i].Y ? m_YMaxScale : m_YMinScale);
                return result;
            }
        }

        internal override PointD[] Values()
        {
            lock (m_Lock)
            {
                PointD[] result = new PointD[m_Points.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = new PointD(m_Points[i].X, m_Points[i].Y ? 1.0 : 0.0);
                return result;
            }
        }
    }

    /// <summary>One sample of a trace channel.</summary>
    public class PlotDataPointTrace
    {
        private readonly double m_X;
        private readonly double m_Y;

        internal PlotDataPointTrace(double x, double y)
        {
            m_X = x;
            m_Y = y;
        }

        public double X
        {
            get { return m_X; }
        }

        public double Y
        {
            get { return m_Y; }
        }
    }

    /// <summary>One sample of a digital channel.</summary>
    public class PlotDataPointDigital
    {
        private readonly double m_X;
        private readonly bool m_Y;

        internal PlotDataPointDigital(double x, bool y)
        {
            m_X = x;
            m_Y = y;
        }

        public double X
        {
            get { return m_X; }
        }

        public bool Y
        {
            get { return m_Y; }
        }
    }
}
