/*
 * Header is a Cell that also carries the number of the column it labels, set once in the
 * constructor and exposed read-only.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SynoNex
{
    public class Header : Cell
    {
        private int iColumnNumber;

        public override int ColumnNumber => iColumnNumber;

        public Header(int ColumnNumber, Font Headerfont, HorizontalAlignment align, RectangleF location, string text)
        {
            iColumnNumber = ColumnNumber;
            base.Font = Headerfont;
            base.Alignment = align;
            base.RectLocation = location;
            base.Text = text;
        }

        /// <summary>
        /// Overload for callers that give no alignment; the header text is left-aligned.
        /// </summary>
        public Header(int ColumnNumber, Font Headerfont, RectangleF location, string text)
        {
            iColumnNumber = ColumnNumber;
            base.Font = Headerfont;
            base.Alignment = HorizontalAlignment.Left;
            base.RectLocation = location;
            base.Text = text;
        }
    }
}
