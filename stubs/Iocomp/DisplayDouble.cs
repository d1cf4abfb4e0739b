// Stand-in for the outside library Iocomp: Iocomp.Instrumentation.Standard.DisplayDouble, a
// control that shows one number as text (written from the callers in SynoNex).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Delegates;

namespace Iocomp.Instrumentation.Standard
{
    /// <summary>Shows Value as text, with Precision decimals, in its Font and ForeColor.</summary>
    public class DisplayDouble : ControlBase
    {
        private double m_Value;
        private int m_Precision = 2;
        private readonly TextLayoutBase m_TextLayout;

        public event ValueDoubleEventHandler ValueChanged;

        public DisplayDouble()
        {
            m_TextLayout = new TextLayoutBase(this);
        }

        /// <summary>The value shown. Setting a different value repaints and raises ValueChanged.</summary>
        public double Value
        {
            get { return m_Value; }
            set
            {
                if (m_Value.Equals(value))
                    return;
                m_Value = value;
                RequestRepaint();
                ValueDoubleEventHandler handler = ValueChanged;
                if (handler != null)
                    handler(this, new ValueDoubleEventArgs(value));
            }
        }

        /// <summary>Number of decimals shown.</summary>
        public int Precision
        {
            get { return m_Precision; }
            set
            {
                m_Precision = Math.Max(0, value);
                RequestRepaint();
            }
        }

        public TextLayoutBase TextLayout
        {
            get { return m_TextLayout; }
        }

        private string ValueText
        {
            get { return m_Value.ToString("F" + m_Precision.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = m_TextLayout.AlignmentHorizontal.Style;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                e.Graphics.DrawString(ValueText, Font, brush, ClientRectangle, format);
            }
        }
    }
}
