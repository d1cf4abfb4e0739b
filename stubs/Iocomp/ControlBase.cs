// Stand-in for the outside library Iocomp: Iocomp.Classes.ControlBase (the base of its
// instrument controls), the text layout of a display, and the event arguments the program's
// handlers take. Written from the callers in SynoNex.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Iocomp.Classes
{
    /// <summary>
    /// Base of the instrument controls. Between LoadingBegin and LoadingEnd (the designer's
    /// property block) repaints are held back and done once at LoadingEnd.
    /// </summary>
    public class ControlBase : Control
    {
        private int m_Loading;
        private bool m_RepaintPending;
        private double m_UpdateFrameRate = 50.0;

        public ControlBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public void LoadingBegin()
        {
            m_Loading++;
        }

        public void LoadingEnd()
        {
            if (m_Loading > 0)
                m_Loading--;
            if (m_Loading == 0 && m_RepaintPending)
            {
                m_RepaintPending = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Highest number of repaints per second wanted. Repaints are asked for with Invalidate,
        /// which Windows Forms merges into one paint, so the rate is only kept here.
        /// </summary>
        public double UpdateFrameRate
        {
            get { return m_UpdateFrameRate; }
            set { m_UpdateFrameRate = value; }
        }

        protected bool Loading
        {
            get { return m_Loading > 0; }
        }

        /// <summary>Asks for a repaint, or keeps it for LoadingEnd while loading.</summary>
        protected void RequestRepaint()
        {
            if (m_Loading > 0)
                m_RepaintPending = true;
            else
                Invalidate();
        }
    }

    /// <summary>How a display lays out its text.</summary>
    public class TextLayoutBase
    {
        private readonly TextLayoutAlignment m_AlignmentHorizontal;

        public TextLayoutBase(Control owner)
        {
            m_AlignmentHorizontal = new TextLayoutAlignment(owner);
        }

        public TextLayoutAlignment AlignmentHorizontal
        {
            get { return m_AlignmentHorizontal; }
        }
    }

    /// <summary>One alignment of a text layout; changing it repaints the owner.</summary>
    public class TextLayoutAlignment
    {
        private readonly Control m_Owner;
        private StringAlignment m_Style = StringAlignment.Center;

        public TextLayoutAlignment(Control owner)
        {
            m_Owner = owner;
        }

        public StringAlignment Style
        {
            get { return m_Style; }
            set
            {
                m_Style = value;
                if (m_Owner != null)
                    m_Owner.Invalidate();
            }
        }
    }

    /// <summary>Arguments of DisplayDouble.ValueChanged: the new value.</summary>
    public class ValueDoubleEventArgs : EventArgs
    {
        private readonly double m_Value;

        public ValueDoubleEventArgs(double value)
        {
            m_Value = value;
        }

        public double Value
        {
            get { return m_Value; }
        }
    }

    /// <summary>Arguments of a data cursor's PropertyChanged: the name of the changed property.</summary>
    public class PropertyChangedEventArgs : EventArgs
    {
        private readonly string m_PropertyName;

        public PropertyChangedEventArgs(string propertyName)
        {
            m_PropertyName = propertyName;
        }

        public string PropertyName
        {
            get { return m_PropertyName; }
        }
    }
}
