using System.Drawing;
using System.Windows.Forms;

namespace SynoNex
{
    /// <summary>
    /// A cell of a printed table: its text, font, alignment and place on the page.
    /// </summary>
    public abstract class Cell
    {
        public Font Font;
        public HorizontalAlignment Alignment;
        public RectangleF RectLocation;
        public string Text;

        public abstract int ColumnNumber { get; }
    }
}
