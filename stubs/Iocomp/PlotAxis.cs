// Stand-in for the outside library Iocomp: a plot axis (the items of Plot.XAxes and
// Plot.YAxes), its visible range and its scrolling. Written from the callers in SynoNex.
using System;
using Iocomp.Instrumentation.Plotting;

namespace Iocomp.Classes
{
    /// <summary>An axis showing the range Min to Min + Span. X values are OLE Automation dates.</summary>
    public class PlotAxis
    {
        private readonly Plot m_Plot;
        private readonly bool m_Horizontal;
        private string m_Name;
        private double m_Min;
        private double m_Span;
        private bool m_GridLinesVisible = true;
        private System.Drawing.Color m_GridLinesColor = System.Drawing.Color.Gainsboro;

        internal PlotAxis(Plot plot, string name, bool horizontal)
        {
            m_Plot = plot;
            m_Name = name;
            m_Horizontal = horizontal;
            m_Min = 0.0;
            m_Span = horizontal ? 1.0 : 100.0;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; m_Plot.Repaint(); }
        }

        /// <summary>Lowest value shown.</summary>
        public double Min
        {
            get { return m_Min; }
            set { m_Min = value; m_Plot.Repaint(); }
        }

        /// <summary>Width of the range shown.</summary>
        public double Span
        {
            get { return m_Span; }
            set { m_Span = value; m_Plot.Repaint(); }
        }

        /// <summary>Whether the axis draws grid lines across the plot at its ticks.</summary>
        public bool GridLinesVisible
        {
            get { return m_GridLinesVisible; }
            set { m_GridLinesVisible = value; m_Plot.Repaint(); }
        }

        /// <summary>Colour of the axis's grid lines.</summary>
        public System.Drawing.Color GridLinesColor
        {
            get { return m_GridLinesColor; }
            set { m_GridLinesColor = value; m_Plot.Repaint(); }
        }

        /// <summary>Highest value shown (Min + Span).</summary>
        public double Max
        {
            get { return m_Min + m_Span; }
        }

        /// <summary>Where a value lies in the range shown: 0 at Min, 1 at Min + Span.</summary>
        public double ValueToPercent(double value)
        {
            return (value - m_Min) / m_Span;
        }

        /// <summary>Moves the range by a fraction of its span (0.5 moves it by half a span).</summary>
        public void Scroll(double percent)
        {
            Min = m_Min + percent * m_Span;
        }

        /// <summary>
        /// Sets the range to the samples of the visible channels drawn against this axis; leaves
        /// it as it is when they have no samples.
        /// </summary>
        public void ZoomToFit()
        {
            double low = double.MaxValue, high = double.MinValue;
            for (int c = 0; c < m_Plot.Channels.Count; c++)
            {
                PlotChannelBase channel = m_Plot.Channels[c];
                if (!channel.Visible || (m_Horizontal ? channel.XAxis : channel.YAxis) != this)
                    continue;
                foreach (PointD p in channel.Snapshot())
                {
                    double v = m_Horizontal ? p.X : p.Y;
                    if (double.IsNaN(v) || double.IsInfinity(v))
                        continue;
                    low = Math.Min(low, v);
                    high = Math.Max(high, v);
                }
            }
            if (low > high)
                return;
            if (high == low)
            {
                double pad = low == 0 ? 1.0 : Math.Abs(low) * 0.1;
                low -= pad;
                high += pad;
            }
            else if (!m_Horizontal)
            {
                double pad = (high - low) * 0.05;
                low -= pad;
                high += pad;
            }
            m_Min = low;
            Span = high - low;
        }

        internal bool Horizontal
        {
            get { return m_Horizontal; }
        }
    }
}
