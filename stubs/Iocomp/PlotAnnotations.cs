// Stand-in for the outside library Iocomp: plot labels and annotations (rectangle and text
// box) with their fill, as the program's worksheet and print code set them. Written from the
// callers in SynoNex.
using System.Drawing;
using Iocomp.Instrumentation.Plotting;

namespace Iocomp.Classes
{
    /// <summary>A text drawn above the plot area when visible (the print header).</summary>
    public class PlotLabel
    {
        private readonly Plot m_Plot;
        private string m_Text = "";
        private bool m_Visible;

        internal PlotLabel(Plot plot)
        {
            m_Plot = plot;
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; m_Plot.Repaint(); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Plot.Repaint(); }
        }
    }

    /// <summary>
    /// An annotation placed in axis units: X and Y against the first X axis and the Y axis named
    /// by YAxisName. Drawn when Visible; Enabled (whether the user may act on it) is kept.
    /// </summary>
    public abstract class PlotAnnotationBase
    {
        private readonly Plot m_Plot;
        private double m_X, m_Y, m_Width, m_Height;
        private string m_YAxisName = "";
        private bool m_Visible;
        private bool m_Enabled = true;

        internal PlotAnnotationBase(Plot plot)
        {
            m_Plot = plot;
        }

        public double X
        {
            get { return m_X; }
            set { m_X = value; m_Plot.Repaint(); }
        }

        public double Y
        {
            get { return m_Y; }
            set { m_Y = value; m_Plot.Repaint(); }
        }

        public double Width
        {
            get { return m_Width; }
            set { m_Width = value; m_Plot.Repaint(); }
        }

        public double Height
        {
            get { return m_Height; }
            set { m_Height = value; m_Plot.Repaint(); }
        }

        public string YAxisName
        {
            get { return m_YAxisName; }
            set { m_YAxisName = value; m_Plot.Repaint(); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Plot.Repaint(); }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        internal Plot Plot
        {
            get { return m_Plot; }
        }
    }

    /// <summary>A rectangle Width by Height centred on (X, Y).</summary>
    public class PlotAnnotationRectangle : PlotAnnotationBase
    {
        private readonly PlotFill m_Fill;

        internal PlotAnnotationRectangle(Plot plot) : base(plot)
        {
            m_Fill = new PlotFill(plot);
        }

        public PlotFill Fill
        {
            get { return m_Fill; }
        }
    }

    /// <summary>A text whose top left corner is at (X, Y).</summary>
    public class PlotAnnotationTextBox : PlotAnnotationBase
    {
        private string m_Text = "";

        internal PlotAnnotationTextBox(Plot plot) : base(plot)
        {
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; Plot.Repaint(); }
        }
    }

    /// <summary>How a shape is filled (Brush) and outlined (Pen).</summary>
    public class PlotFill
    {
        private readonly PlotBrush m_Brush;
        private readonly PlotPen m_Pen;

        internal PlotFill(Plot plot)
        {
            m_Brush = new PlotBrush(plot);
            m_Pen = new PlotPen(plot);
        }

        public PlotBrush Brush
        {
            get { return m_Brush; }
        }

        public PlotPen Pen
        {
            get { return m_Pen; }
        }
    }

    /// <summary>The inside of a shape: drawn in Color when Visible.</summary>
    public class PlotBrush
    {
        private readonly Plot m_Plot;
        private bool m_Visible = true;
        private Color m_Color = Color.LightYellow;

        internal PlotBrush(Plot plot)
        {
            m_Plot = plot;
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Plot.Repaint(); }
        }

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; m_Plot.Repaint(); }
        }
    }

    /// <summary>The outline of a shape.</summary>
    public class PlotPen
    {
        private readonly Plot m_Plot;
        private Color m_Color = Color.Black;

        internal PlotPen(Plot plot)
        {
            m_Plot = plot;
        }

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; m_Plot.Repaint(); }
        }
    }
}
