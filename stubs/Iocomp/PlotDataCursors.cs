// Stand-in for the outside library Iocomp: the plot's data cursors (Plot.DataCursors, its
// Channel[i] and Channels[i] views, Iocomp.Classes.PlotDataCursorMultipleBase and its styles).
// A cursor is a vertical line (two for Period and Peak) whose readouts are worked out from the
// samples of its channel. Written from the callers in SynoNex.
using System;
using System.Drawing;
using System.Globalization;
using Iocomp.Delegates;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Types;

namespace Iocomp.Classes
{
    /// <summary>
    /// The plot's data cursors. The collection itself (Count, Channel[i]) holds the single-channel
    /// cursors added with Add; Channels[i] is the cursor every plot channel i has for reading all
    /// channels at one X (these share one position).
    /// </summary>
    public class PlotDataCursors : PlotCollection<PlotDataCursorChannel>
    {
        private readonly PlotIndexer<PlotDataCursorChannel> m_Channel;
        private readonly PlotIndexer<PlotDataCursorChannels> m_Channels;
        internal double m_SharedPosition = double.NaN;

        internal PlotDataCursors(Plot plot) : base(plot)
        {
            m_Channel = new PlotIndexer<PlotDataCursorChannel>(i => this[i], () => Count);
            m_Channels = new PlotIndexer<PlotDataCursorChannels>(i => plot.Channels[i].m_DataCursor, () => plot.Channels.Count);
        }

        /// <summary>The single-channel cursor at a position.</summary>
        public PlotIndexer<PlotDataCursorChannel> Channel
        {
            get { return m_Channel; }
        }

        /// <summary>The cursor of plot channel i (same position as Plot.Channels).</summary>
        public PlotIndexer<PlotDataCursorChannels> Channels
        {
            get { return m_Channels; }
        }

        /// <summary>Adds a single-channel cursor, hidden, style ValueXY, reading the first channel.</summary>
        public PlotDataCursorChannel Add()
        {
            return AddItem(new PlotDataCursorChannel(Plot));
        }

        /// <summary>True when any cursor, single-channel or per-channel, is visible.</summary>
        internal bool AnyVisible()
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Visible)
                    return true;
            for (int i = 0; i < Plot.Channels.Count; i++)
                if (Plot.Channels[i].m_DataCursor.Visible)
                    return true;
            return false;
        }
    }

    /// <summary>What every data cursor has: visibility, colour, a position on the X axis and its readout.</summary>
    public abstract class PlotDataCursorBase
    {
        private readonly Plot m_Plot;
        private bool m_Visible;
        private Color m_Color = Color.Empty;
        private string m_YAxisName;

        /// <summary>Raised when the cursor is shown or hidden, moved, or its style or channel changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        internal PlotDataCursorBase(Plot plot)
        {
            m_Plot = plot;
        }

        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                if (m_Visible == value)
                    return;
                m_Visible = value;
                OnPropertyChanged("Visible");
            }
        }

        /// <summary>Colour of the cursor; until set, the colour of its channel.</summary>
        public Color Color
        {
            get { return !m_Color.IsEmpty ? m_Color : (Channel != null ? Channel.Color : Color.Black); }
            set { m_Color = value; OnPropertyChanged("Color"); }
        }

        /// <summary>Y axis the readout marker is drawn against; empty means the channel's own.</summary>
        public string YAxisName
        {
            get { return m_YAxisName ?? (Channel != null ? Channel.YAxisName : ""); }
            set { m_YAxisName = value; OnPropertyChanged("YAxisName"); }
        }

        /// <summary>X value of the cursor line; until set, a point in the visible X range.</summary>
        public abstract double Position { get; set; }

        /// <summary>The channel the cursor reads, or null when the plot has none.</summary>
        public abstract PlotChannelBase Channel { get; }

        /// <summary>True when the channel has a sample to read.</summary>
        public virtual bool ValueValid
        {
            get { return Channel != null && Channel.Count > 0; }
        }

        /// <summary>X of the sample read: the one nearest to Position.</summary>
        public virtual double ValueX
        {
            get { return Nearest(Position).X; }
        }

        /// <summary>Y of the sample read (1 or 0 for a digital channel).</summary>
        public virtual double ValueY
        {
            get { return Nearest(Position).Y; }
        }

        /// <summary>The readout as text, as drawn beside the cursor.</summary>
        public virtual string Text
        {
            get
            {
                if (!ValueValid)
                    return ChannelTitle + "\nNo data";
                return ChannelTitle + "\nX: " + Plot.FormatX(ValueX) + "\nY: " + FormatY(ValueY);
            }
        }

        internal Plot Plot
        {
            get { return m_Plot; }
        }

        internal string ChannelTitle
        {
            get { return Channel != null ? Channel.Name : ""; }
        }

        internal static string FormatY(double value)
        {
            return value.ToString("G6", CultureInfo.CurrentCulture);
        }

        /// <summary>Where an unset cursor line stands: this fraction of the visible X range.</summary>
        internal double DefaultPosition(double fraction)
        {
            PlotAxis axis = Channel != null ? Channel.XAxis : (m_Plot.XAxes.Count > 0 ? m_Plot.XAxes[0] : null);
            return axis == null ? 0.0 : axis.Min + axis.Span * fraction;
        }

        /// <summary>The channel's sample nearest in X to x; (NaN, NaN) when there is none.</summary>
        internal PointD Nearest(double x)
        {
            PointD best = new PointD(double.NaN, double.NaN);
            if (Channel == null)
                return best;
            double distance = double.MaxValue;
            foreach (PointD p in Channel.Values())
            {
                double d = Math.Abs(p.X - x);
                if (d < distance)
                {
                    distance = d;
                    best = p;
                }
            }
            return best;
        }

        protected void OnPropertyChanged(string name)
        {
            m_Plot.Repaint();
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// A cursor with a style: ValueXY reads the sample nearest to Position; Period reads the
    /// minimum, maximum and mean of the samples from Position to Position2; Peak reads the highest
    /// sample from Position to Position2.
    /// </summary>
    public abstract class PlotDataCursorMultipleBase : PlotDataCursorBase
    {
        private PlotDataCursorMultipleStyle m_Style = PlotDataCursorMultipleStyle.ValueXY;
        private double m_Position = double.NaN;
        private double m_Position2 = double.NaN;

        internal PlotDataCursorMultipleBase(Plot plot) : base(plot)
        {
        }

        public PlotDataCursorMultipleStyle Style
        {
            get { return m_Style; }
            set
            {
                if (m_Style == value)
                    return;
                m_Style = value;
                OnPropertyChanged("Style");
            }
        }

        public override double Position
        {
            get { return double.IsNaN(m_Position) ? DefaultPosition(0.4) : m_Position; }
            set { m_Position = value; OnPropertyChanged("Position"); }
        }

        /// <summary>X value of the second line (Period and Peak); until set, a point in the visible X range.</summary>
        public double Position2
        {
            get { return double.IsNaN(m_Position2) ? DefaultPosition(0.6) : m_Position2; }
            set { m_Position2 = value; OnPropertyChanged("Position2"); }
        }

        /// <summary>Whether the style uses the second line.</summary>
        internal bool TwoLines
        {
            get { return m_Style != PlotDataCursorMultipleStyle.ValueXY; }
        }

        /// <summary>Number of samples from Position to Position2.</summary>
        public int PeriodCount
        {
            get { return Period().Count; }
        }

        /// <summary>Lowest sample from Position to Position2 (NaN when there is none).</summary>
        public double PeriodMin
        {
            get { return Period().Min; }
        }

        /// <summary>Highest sample from Position to Position2 (NaN when there is none).</summary>
        public double PeriodMax
        {
            get { return Period().Max; }
        }

        /// <summary>Mean of the samples from Position to Position2 (NaN when there is none).</summary>
        public double PeriodMean
        {
            get { return Period().Mean; }
        }

        public override bool ValueValid
        {
            get { return m_Style == PlotDataCursorMultipleStyle.ValueXY ? base.ValueValid : Period().Count > 0; }
        }

        public override double ValueX
        {
            get { return m_Style == PlotDataCursorMultipleStyle.Peak ? Period().PeakX : base.ValueX; }
        }

        public override double ValueY
        {
            get { return m_Style == PlotDataCursorMultipleStyle.Peak ? Period().Max : base.ValueY; }
        }

        public override string Text
        {
            get
            {
                if (m_Style == PlotDataCursorMultipleStyle.ValueXY)
                    return base.Text;
                PeriodStats s = Period();
                if (s.Count == 0)
                    return ChannelTitle + "\nNo data";
                if (m_Style == PlotDataCursorMultipleStyle.Peak)
                    return ChannelTitle + "\nPeak: " + FormatY(s.Max) + "\nat " + Plot.FormatX(s.PeakX);
                return ChannelTitle + "\nMax: " + FormatY(s.Max) + "\nMin: " + FormatY(s.Min)
                       + "\nMean: " + FormatY(s.Mean) + "\nSamples: " + s.Count;
            }
        }

        private struct PeriodStats
        {
            public int Count;
            public double Min, Max, Mean, PeakX;
        }

        private PeriodStats Period()
        {
            PeriodStats s = new PeriodStats { Min = double.NaN, Max = double.NaN, Mean = double.NaN, PeakX = double.NaN };
            if (Channel == null)
                return s;
            double low = Math.Min(Position, Position2), high = Math.Max(Position, Position2);
            double sum = 0.0;
            foreach (PointD p in Channel.Values())
            {
                if (p.X < low || p.X > high || double.IsNaN(p.Y))
                    continue;
                if (s.Count == 0 || p.Y < s.Min)
                    s.Min = p.Y;
                if (s.Count == 0 || p.Y > s.Max)
                {
                    s.Max = p.Y;
                    s.PeakX = p.X;
                }
                sum += p.Y;
                s.Count++;
            }
            if (s.Count > 0)
                s.Mean = sum / s.Count;
            return s;
        }
    }

    /// <summary>A styled cursor on the channel named by ChannelName (the first channel when none matches).</summary>
    public class PlotDataCursorChannel : PlotDataCursorMultipleBase
    {
        private string m_ChannelName = "";

        internal PlotDataCursorChannel(Plot plot) : base(plot)
        {
        }

        public string ChannelName
        {
            get { return m_ChannelName; }
            set { m_ChannelName = value ?? ""; OnPropertyChanged("ChannelName"); }
        }

        public override PlotChannelBase Channel
        {
            get
            {
                PlotChannelBase channel = Plot.Channels[m_ChannelName];
                if (channel == null && Plot.Channels.Count > 0)
                    channel = Plot.Channels[0];
                return channel;
            }
        }
    }

    /// <summary>
    /// The cursor of one plot channel, reading the sample nearest to Position; the cursors of all
    /// channels share one Position. Drawn in the channel's colour.
    /// </summary>
    public class PlotDataCursorChannels : PlotDataCursorBase
    {
        private readonly PlotChannelBase m_Channel;

        internal PlotDataCursorChannels(Plot plot, PlotChannelBase channel) : base(plot)
        {
            m_Channel = channel;
        }

        public override PlotChannelBase Channel
        {
            get { return m_Channel; }
        }

        public override double Position
        {
            get
            {
                double shared = Plot.DataCursors.m_SharedPosition;
                return double.IsNaN(shared) ? DefaultPosition(0.5) : shared;
            }
            set
            {
                Plot.DataCursors.m_SharedPosition = value;
                OnPropertyChanged("Position");
            }
        }
    }
}
