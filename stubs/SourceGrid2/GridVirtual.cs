// Stand-in for the outside library SourceGrid2: GridVirtual, the virtual grid control (written from the
// callers in SynoNex/src/WorkSheet.cs). It keeps no cell values: for every position it draws it asks
// its GettingCell handler for the cell object and that cell for the value. It scrolls, keeps fixed
// rows/columns in place, and passes clicks, double clicks, typed keys and edit starts on to the cells.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;
using ColumnHeader = SourceGrid2.Cells.Virtual.ColumnHeader;
using Align = SourceLibrary.Drawing.ContentAlignment;

namespace SourceGrid2
{
    public class GridVirtual : Control
    {
        private const int DefaultColumnWidth = 60;
        private static readonly Position NoPosition = new Position(-1, -1);

        private readonly List<int> m_ColWidths = new List<int>();
        private readonly List<int> m_RowHeights = new List<int>();
        private readonly VScrollBar m_VScroll = new VScrollBar();
        private readonly HScrollBar m_HScroll = new HScrollBar();
        private int m_FixedRows, m_FixedColumns;
        private int m_FirstRow, m_FirstColumn;   // first scrollable row/column on screen
        private bool m_UpdatingBars;
        private Position m_Focus = NoPosition;
        private BorderStyle m_BorderStyle = BorderStyle.None;
        private TextBox m_Editor;
        private Position m_EditPosition;
        private CellVirtual m_EditCell;
        private ToolTip m_ToolTip;
        private Position m_ToolTipPosition = NoPosition;

        public GridVirtual()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                     | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            AutoSizeMinHeight = 10;
            AutoSizeMinWidth = 10;
            m_VScroll.Visible = false;
            m_HScroll.Visible = false;
            m_VScroll.ValueChanged += delegate { ScrollTo(m_VScroll.Value, m_FirstColumn); };
            m_HScroll.ValueChanged += delegate { ScrollTo(m_FirstRow, m_HScroll.Value); };
            Controls.Add(m_VScroll);
            Controls.Add(m_HScroll);
        }

        /// <summary>Raised for every position the grid needs a cell for; the handler sets e.Cell.</summary>
        public event PositionEventHandler GettingCell;

        /// <summary>Smallest row height AutoSizeView gives.</summary>
        public int AutoSizeMinHeight { get; set; }

        /// <summary>Smallest column width AutoSizeView gives.</summary>
        public int AutoSizeMinWidth { get; set; }

        /// <summary>AutoSizeView widens the scrollable columns until they fill the grid's width.</summary>
        public bool AutoStretchColumnsToFitWidth { get; set; }

        /// <summary>AutoSizeView heightens the scrollable rows until they fill the grid's height.</summary>
        public bool AutoStretchRowsToFitHeight { get; set; }

        public ContextMenuStyle ContextMenuStyle { get; set; }

        /// <summary>Shows a cell's text as a tool tip while the mouse rests on it.</summary>
        public bool GridToolTipActive { get; set; }

        public GridSpecialKeys SpecialKeys { get; set; }

        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                UpdateScrollBars();
                Invalidate();
            }
        }

        /// <summary>Rows at the top that stay in place when the grid scrolls (column headers).</summary>
        public int FixedRows
        {
            get { return m_FixedRows; }
            set
            {
                m_FixedRows = Math.Max(0, value);
                UpdateScrollBars();
                Invalidate();
            }
        }

        /// <summary>Columns at the left that stay in place when the grid scrolls (row headers).</summary>
        public int FixedColumns
        {
            get { return m_FixedColumns; }
            set
            {
                m_FixedColumns = Math.Max(0, value);
                UpdateScrollBars();
                Invalidate();
            }
        }

        public int RowsCount
        {
            get { return m_RowHeights.Count; }
        }

        public int ColumnsCount
        {
            get { return m_ColWidths.Count; }
        }

        /// <summary>Sets the number of rows and columns (fixed ones included); new ones get a default size.</summary>
        public void Redim(int rows, int columns)
        {
            if (rows < 0 || columns < 0)
                throw new ArgumentOutOfRangeException(rows < 0 ? "rows" : "columns");
            CloseEditor(false);
            SetCount(m_RowHeights, rows, Font.Height + 4);
            SetCount(m_ColWidths, columns, DefaultColumnWidth);
            if (m_Focus.Row >= rows || m_Focus.Column >= columns)
                m_Focus = NoPosition;
            UpdateScrollBars();
            Invalidate();
        }

        /// <summary>The cell that the GettingCell handler gives for the position (null without a handler).</summary>
        public ICellVirtual GetCell(int row, int column)
        {
            PositionEventArgs e = new PositionEventArgs(new Position(row, column), null);
            PositionEventHandler handler = GettingCell;
            if (handler != null)
                handler(this, e);
            return e.Cell;
        }

        /// <summary>
        /// Sizes every column to its widest text and every row to its tallest text (at least
        /// AutoSizeMinWidth/AutoSizeMinHeight), measuring all rows or only the rows now on screen.
        /// </summary>
        public void AutoSizeView(bool allRows)
        {
            CloseEditor(true);
            List<int> rows = new List<int>();
            if (allRows)
            {
                for (int r = 0; r < RowsCount; r++)
                    rows.Add(r);
            }
            else
            {
                foreach (int[] r in Visible(m_RowHeights, m_FixedRows, m_FirstRow, 0, CellArea().Height))
                    rows.Add(r[0]);
            }
            foreach (int r in rows)
                m_RowHeights[r] = AutoSizeMinHeight;
            for (int c = 0; c < ColumnsCount; c++)
            {
                int width = AutoSizeMinWidth;
                foreach (int r in rows)
                {
                    ICellVirtual cell = GetCell(r, c);
                    if (cell == null)
                        continue;
                    Size size = TextRenderer.MeasureText(CellText(cell, new Position(r, c)), Font);
                    width = Math.Max(width, size.Width + 6);
                    m_RowHeights[r] = Math.Max(m_RowHeights[r], Math.Max(size.Height, Font.Height) + 4);
                }
                m_ColWidths[c] = width;
            }
            Rectangle inner = InnerArea();
            if (AutoStretchColumnsToFitWidth)
                Stretch(m_ColWidths, m_FixedColumns, inner.Width);
            if (AutoStretchRowsToFitHeight)
                Stretch(m_RowHeights, m_FixedRows, inner.Height);
            UpdateScrollBars();
            Invalidate();
        }

        internal void InvalidateCell(Position position)
        {
            Rectangle rect;
            if (CellBounds(position, out rect))
                Invalidate(rect);
        }

        /// <summary>Opens a text box over the cell; Enter or leaving it stores the text through the cell's DataModel, Escape drops it.</summary>
        internal void OpenEditor(Position position, CellVirtual cell, string text)
        {
            CloseEditor(true);
            Rectangle rect;
            ScrollIntoView(position);
            if (!CellBounds(position, out rect))
                return;
            m_EditPosition = position;
            m_EditCell = cell;
            m_Editor = new TextBox();
            m_Editor.Bounds = rect;
            m_Editor.Font = Font;
            m_Editor.Text = text;
            m_Editor.KeyDown += Editor_KeyDown;
            m_Editor.LostFocus += delegate { CloseEditor(true); };
            Controls.Add(m_Editor);
            m_Editor.BringToFront();
            m_Editor.Focus();
            m_Editor.SelectionStart = m_Editor.Text.Length;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
                return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            CloseEditor(e.KeyCode == Keys.Enter);
            Focus();
        }

        private void CloseEditor(bool store)
        {
            TextBox editor = m_Editor;
            if (editor == null)
                return;
            m_Editor = null;
            if (store)
            {
                object value = null;
                bool valid = true;
                try
                {
                    value = m_EditCell.DataModel.StringToValue(editor.Text);
                }
                catch (Exception)
                {
                    valid = false;   // text that is no value of the cell's type is dropped
                }
                if (valid)
                    m_EditCell.SetValue(m_EditPosition, value);
            }
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = CellArea();
            g.Clear(BackColor);
            g.SetClip(area);
            List<int[]> cols = Visible(m_ColWidths, m_FixedColumns, m_FirstColumn, area.Left, area.Right);
            foreach (int[] r in Visible(m_RowHeights, m_FixedRows, m_FirstRow, area.Top, area.Bottom))
            {
                foreach (int[] c in cols)
                    DrawCell(g, new Position(r[0], c[0]), new Rectangle(c[1], r[1], c[2], r[2]));
            }
            g.ResetClip();
            if (m_BorderStyle == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
            else if (m_BorderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
            base.OnPaint(e);
        }

        private void DrawCell(Graphics g, Position p, Rectangle rect)
        {
            ICellVirtual cell = GetCell(p.Row, p.Column);
            CellVirtual virtualCell = cell as CellVirtual;
            bool header = virtualCell != null ? virtualCell.IsHeader : (p.Row < m_FixedRows || p.Column < m_FixedColumns);
            Rectangle last = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            if (header)
            {
                g.FillRectangle(SystemBrushes.Control, rect);
                g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Top, last.Right, rect.Top);
                g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Top, rect.Left, last.Bottom);
                g.DrawLine(SystemPens.ControlDark, last.Right, rect.Top, last.Right, last.Bottom);
                g.DrawLine(SystemPens.ControlDark, rect.Left, last.Bottom, last.Right, last.Bottom);
            }
            else
            {
                g.DrawLine(SystemPens.ControlLight, last.Right, rect.Top, last.Right, last.Bottom);
                g.DrawLine(SystemPens.ControlLight, rect.Left, last.Bottom, last.Right, last.Bottom);
            }
            if (cell == null)
                return;
            Rectangle textRect = Rectangle.Inflate(rect, -3, 0);
            ColumnHeader columnHeader = cell as ColumnHeader;
            if (columnHeader != null)
            {
                GridSortMode mode = columnHeader.GetSortStatus(p).Mode;
                if (mode != GridSortMode.None && rect.Width > 16)
                {
                    int x = last.Right - 10, y = rect.Top + rect.Height / 2;
                    Point[] arrow = mode == GridSortMode.Ascending
                        ? new[] { new Point(x, y + 3), new Point(x + 6, y + 3), new Point(x + 3, y - 3) }
                        : new[] { new Point(x, y - 3), new Point(x + 6, y - 3), new Point(x + 3, y + 3) };
                    g.FillPolygon(SystemBrushes.ControlDark, arrow);
                    textRect.Width -= 12;
                }
            }
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis
                                    | TextFormatFlags.VerticalCenter;
            Align align = virtualCell != null ? virtualCell.TextAlignment : Align.MiddleLeft;
            flags |= align == Align.MiddleCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            TextRenderer.DrawText(g, CellText(cell, p), Font, textRect, header ? SystemColors.ControlText : ForeColor, flags);
            if (p.Row == m_Focus.Row && p.Column == m_Focus.Column)
            {
                using (Pen pen = new Pen(SystemColors.Highlight, 2))
                    g.DrawRectangle(pen, Rectangle.Inflate(last, -1, -1));
            }
        }

        private static string CellText(ICellVirtual cell, Position p)
        {
            object value = cell.GetValue(p);
            CellVirtual virtualCell = cell as CellVirtual;
            if (virtualCell != null && virtualCell.DataModel != null)
                return virtualCell.DataModel.ValueToString(value);
            return value == null ? "" : value.ToString();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused)
                Focus();
            Position p;
            if (HitTest(e.Location, out p) && p.Row >= m_FixedRows && p.Column >= m_FixedColumns)
                SetFocusCell(p);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Position p;
            if (e.Button != MouseButtons.Left || !HitTest(e.Location, out p))
                return;
            ICellVirtual cell = GetCell(p.Row, p.Column);
            if (cell != null)
                cell.OnClick(new PositionEventArgs(p, cell));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Position p;
            if (e.Button != MouseButtons.Left || !HitTest(e.Location, out p))
                return;
            ICellVirtual cell = GetCell(p.Row, p.Column);
            if (cell != null)
                cell.OnDoubleClick(new PositionEventArgs(p, cell));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(m_FirstRow - e.Delta / 120 * SystemInformation.MouseWheelScrollLines, m_FirstColumn);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!GridToolTipActive)
                return;
            Position p;
            string text = "";
            if (HitTest(e.Location, out p))
            {
                if (p.Row == m_ToolTipPosition.Row && p.Column == m_ToolTipPosition.Column)
                    return;
                ICellVirtual cell = GetCell(p.Row, p.Column);
                if (cell != null)
                    text = CellText(cell, p);
            }
            else
            {
                p = NoPosition;
            }
            m_ToolTipPosition = p;
            if (m_ToolTip == null)
                m_ToolTip = new ToolTip();
            m_ToolTip.SetToolTip(this, text);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || RowsCount <= m_FixedRows || ColumnsCount <= m_FixedColumns)
                return;
            bool none = m_Focus.Row < 0;
            int row = none ? m_FixedRows : m_Focus.Row, col = none ? m_FixedColumns : m_Focus.Column;
            int page = Math.Max(1, Visible(m_RowHeights, m_FixedRows, m_FirstRow, 0, CellArea().Height).Count - m_FixedRows);
            switch (e.KeyCode)
            {
                case Keys.Up: if (!none) row--; break;
                case Keys.Down: if (!none) row++; break;
                case Keys.Left: if (!none) col--; break;
                case Keys.Right: if (!none) col++; break;
                case Keys.PageUp: row -= page; break;
                case Keys.PageDown: row += page; break;
                case Keys.Home: col = m_FixedColumns; break;
                case Keys.End: col = ColumnsCount - 1; break;
                case Keys.F2:
                    CellVirtual cell = none ? null : GetCell(row, col) as CellVirtual;
                    if (cell != null)
                        cell.StartEdit(m_Focus, null);
                    e.Handled = true;
                    return;
                default:
                    return;
            }
            e.Handled = true;
            SetFocusCell(new Position(Math.Max(m_FixedRows, Math.Min(row, RowsCount - 1)),
                                      Math.Max(m_FixedColumns, Math.Min(col, ColumnsCount - 1))));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || m_Focus.Row < 0)
                return;
            ICellVirtual cell = GetCell(m_Focus.Row, m_Focus.Column);
            if (cell == null)
                return;
            cell.OnKeyPress(new PositionKeyPressEventArgs(m_Focus, cell, e.KeyChar));
            e.Handled = true;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_ToolTip != null)
            {
                m_ToolTip.Dispose();
                m_ToolTip = null;
            }
            base.Dispose(disposing);
        }

        private void SetFocusCell(Position p)
        {
            if (p.Row < 0 || p.Row >= RowsCount || p.Column < 0 || p.Column >= ColumnsCount)
                return;
            CloseEditor(true);
            m_Focus = p;
            ScrollIntoView(p);
            Invalidate();
        }

        private void ScrollIntoView(Position p)
        {
            Rectangle area = CellArea();
            ScrollTo(FirstShowing(m_RowHeights, m_FixedRows, m_FirstRow, p.Row, area.Height),
                     FirstShowing(m_ColWidths, m_FixedColumns, m_FirstColumn, p.Column, area.Width));
        }

        // The first scrollable index that keeps index 'target' on screen, as near to 'first' as possible.
        private static int FirstShowing(List<int> sizes, int fixedCount, int first, int target, int available)
        {
            if (target < fixedCount || target >= sizes.Count)
                return first;
            if (target < first)
                return target;
            int space = available - Sum(sizes, 0, fixedCount);
            while (first < target && Sum(sizes, first, target + 1) > space)
                first++;
            return first;
        }

        private void ScrollTo(int firstRow, int firstColumn)
        {
            if (m_UpdatingBars)
                return;
            CloseEditor(true);
            m_FirstRow = firstRow;
            m_FirstColumn = firstColumn;
            UpdateScrollBars();
            Invalidate();
        }

        // Shows the scroll bars the content needs, sets their ranges and keeps the first row/column in range.
        private void UpdateScrollBars()
        {
            Rectangle inner = InnerArea();
            int totalHeight = Sum(m_RowHeights, 0, m_RowHeights.Count), totalWidth = Sum(m_ColWidths, 0, m_ColWidths.Count);
            bool vertical = false, horizontal = false;
            for (int pass = 0; pass < 2; pass++)
            {
                vertical = totalHeight > inner.Height - (horizontal ? m_HScroll.Height : 0);
                horizontal = totalWidth > inner.Width - (vertical ? m_VScroll.Width : 0);
            }
            m_UpdatingBars = true;
            try
            {
                m_VScroll.Bounds = new Rectangle(inner.Right - m_VScroll.Width, inner.Top, m_VScroll.Width,
                                                 Math.Max(0, inner.Height - (horizontal ? m_HScroll.Height : 0)));
                m_HScroll.Bounds = new Rectangle(inner.Left, inner.Bottom - m_HScroll.Height,
                                                 Math.Max(0, inner.Width - (vertical ? m_VScroll.Width : 0)), m_HScroll.Height);
                m_VScroll.Visible = vertical;
                m_HScroll.Visible = horizontal;
                Rectangle area = CellArea();
                m_FirstRow = SetBar(m_VScroll, m_RowHeights, m_FixedRows, m_FirstRow, area.Height);
                m_FirstColumn = SetBar(m_HScroll, m_ColWidths, m_FixedColumns, m_FirstColumn, area.Width);
            }
            finally
            {
                m_UpdatingBars = false;
            }
        }

        private static int SetBar(ScrollBar bar, List<int> sizes, int fixedCount, int first, int available)
        {
            // lastFirst: the first index that shows the end of the list.
            int space = available - Sum(sizes, 0, fixedCount);
            int lastFirst = sizes.Count, used = 0;
            while (lastFirst > fixedCount && used + sizes[lastFirst - 1] <= space)
                used += sizes[--lastFirst];
            lastFirst = Math.Max(fixedCount, Math.Min(lastFirst, sizes.Count - 1));
            first = Math.Max(fixedCount, Math.Min(first, lastFirst));
            int page = Math.Max(1, sizes.Count - lastFirst);
            bar.Minimum = 0;
            bar.Value = 0;
            bar.Maximum = lastFirst + page - 1;
            bar.LargeChange = page;
            bar.SmallChange = 1;
            bar.Minimum = fixedCount;
            bar.Value = first;
            return first;
        }

        // The fixed entries, then the scrollable ones from 'first', that start before 'end': {index, start, size}.
        private static List<int[]> Visible(List<int> sizes, int fixedCount, int first, int start, int end)
        {
            List<int[]> list = new List<int[]>();
            int pos = start;
            for (int i = 0; i < sizes.Count && pos < end; i++)
            {
                if (i >= fixedCount && i < first)
                    continue;
                list.Add(new[] { i, pos, sizes[i] });
                pos += sizes[i];
            }
            return list;
        }

        private bool HitTest(Point point, out Position position)
        {
            position = NoPosition;
            Rectangle area = CellArea();
            if (!area.Contains(point))
                return false;
            int row = Find(Visible(m_RowHeights, m_FixedRows, m_FirstRow, area.Top, area.Bottom), point.Y);
            int col = Find(Visible(m_ColWidths, m_FixedColumns, m_FirstColumn, area.Left, area.Right), point.X);
            if (row < 0 || col < 0)
                return false;
            position = new Position(row, col);
            return true;
        }

        private static int Find(List<int[]> visible, int coordinate)
        {
            foreach (int[] v in visible)
            {
                if (coordinate >= v[1] && coordinate < v[1] + v[2])
                    return v[0];
            }
            return -1;
        }

        private bool CellBounds(Position p, out Rectangle rect)
        {
            rect = Rectangle.Empty;
            Rectangle area = CellArea();
            int[] row = null, col = null;
            foreach (int[] r in Visible(m_RowHeights, m_FixedRows, m_FirstRow, area.Top, area.Bottom))
                if (r[0] == p.Row) row = r;
            foreach (int[] c in Visible(m_ColWidths, m_FixedColumns, m_FirstColumn, area.Left, area.Right))
                if (c[0] == p.Column) col = c;
            if (row == null || col == null)
                return false;
            rect = Rectangle.Intersect(new Rectangle(col[1], row[1], col[2], row[2]), area);
            return true;
        }

        // Client area inside the border.
        private Rectangle InnerArea()
        {
            int border = m_BorderStyle == BorderStyle.None ? 0 : (m_BorderStyle == BorderStyle.Fixed3D ? 2 : 1);
            return Rectangle.Inflate(ClientRectangle, -border, -border);
        }

        // Area the cells are drawn in: inside the border, without the scroll bars.
        private Rectangle CellArea()
        {
            Rectangle area = InnerArea();
            if (m_VScroll.Visible)
                area.Width -= m_VScroll.Width;
            if (m_HScroll.Visible)
                area.Height -= m_HScroll.Height;
            area.Width = Math.Max(0, area.Width);
            area.Height = Math.Max(0, area.Height);
            return area;
        }

        private static void Stretch(List<int> sizes, int fixedCount, int available)
        {
            int total = Sum(sizes, 0, sizes.Count);
            int first = fixedCount < sizes.Count ? fixedCount : 0;
            int count = sizes.Count - first;
            if (count <= 0 || total >= available)
                return;
            int extra = available - total;
            for (int i = first; i < sizes.Count; i++)
                sizes[i] += extra / count + (i - first < extra % count ? 1 : 0);
        }

        private static void SetCount(List<int> sizes, int count, int size)
        {
            if (sizes.Count > count)
                sizes.RemoveRange(count, sizes.Count - count);
            while (sizes.Count < count)
                sizes.Add(size);
        }

        private static int Sum(List<int> sizes, int from, int to)
        {
            int sum = 0;
            for (int i = from; i < to && i < sizes.Count; i++)
                sum += sizes[i];
            return sum;
        }
    }
}
