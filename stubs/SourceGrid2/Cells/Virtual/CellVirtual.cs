// Stand-in for the outside library SourceGrid2: the virtual cell base classes CellVirtual, ColumnHeader,
// RowHeader and Header that SynoNex/src/WorkSheet.cs derives from (written from those callers).
using SourceLibrary.Drawing;

namespace SourceGrid2.Cells.Virtual
{
    /// <summary>
    /// Base of the virtual cells: the owner overrides GetValue/SetValue to reach its data; the grid
    /// draws GetValue's result through DataModel and calls the On* members on mouse and keyboard input.
    /// </summary>
    public abstract class CellVirtual : ICellVirtual
    {
        private GridVirtual m_Grid;

        protected CellVirtual()
        {
            TextAlignment = ContentAlignment.MiddleLeft;
        }

        /// <summary>Converts values to text and back; a cell without one can't be edited.</summary>
        public DataModel DataModel { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        // The grid that shows this cell (set by BindToGrid).
        internal GridVirtual Grid
        {
            get { return m_Grid; }
        }

        /// <summary>Makes this cell part of the grid: value changes repaint it there and its editor opens there.</summary>
        public virtual void BindToGrid(GridVirtual grid)
        {
            m_Grid = grid;
        }

        public abstract object GetValue(Position position);

        public abstract void SetValue(Position position, object value);

        /// <summary>Called by SetValue implementations after the data changed; repaints the cell.</summary>
        public virtual void OnValueChanged(PositionEventArgs e)
        {
            if (m_Grid != null)
                m_Grid.InvalidateCell(e.Position);
        }

        public virtual void OnClick(PositionEventArgs e)
        {
        }

        /// <summary>A double click starts an edit of the cell.</summary>
        public virtual void OnDoubleClick(PositionEventArgs e)
        {
            StartEdit(e.Position, null);
        }

        /// <summary>A typed character starts an edit with that character as the new text.</summary>
        public virtual void OnKeyPress(PositionKeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
                StartEdit(e.Position, e.KeyChar.ToString());
        }

        /// <summary>Raised before an edit starts; setting e.Cancel keeps the cell from being edited.</summary>
        public virtual void OnEditStarting(PositionCancelEventArgs e)
        {
        }

        /// <summary>Asks OnEditStarting, then opens the grid's editor on the cell (text null: the present value).</summary>
        internal void StartEdit(Position position, string text)
        {
            PositionCancelEventArgs e = new PositionCancelEventArgs(position, this);
            OnEditStarting(e);
            if (e.Cancel || m_Grid == null || DataModel == null)
                return;
            m_Grid.OpenEditor(position, this, text ?? DataModel.ValueToString(GetValue(position)));
        }

        internal virtual bool IsHeader
        {
            get { return false; }
        }
    }

    /// <summary>Cell of the fixed top row(s): drawn as a header; a click changes the sort mode when the column allows it.</summary>
    public abstract class ColumnHeader : CellVirtual
    {
        protected ColumnHeader()
        {
            TextAlignment = ContentAlignment.MiddleCenter;
        }

        public abstract SortStatus GetSortStatus(Position position);

        public abstract void SetSortMode(Position position, GridSortMode mode);

        public override void OnClick(PositionEventArgs e)
        {
            base.OnClick(e);
            SortStatus status = GetSortStatus(e.Position);
            if (!status.EnableSort)
                return;
            SetSortMode(e.Position, status.Mode == GridSortMode.Ascending ? GridSortMode.Descending : GridSortMode.Ascending);
            if (Grid != null)
                Grid.Invalidate();
        }

        internal override bool IsHeader
        {
            get { return true; }
        }
    }

    /// <summary>Cell of the fixed left column(s): drawn as a header.</summary>
    public abstract class RowHeader : CellVirtual
    {
        protected RowHeader()
        {
            TextAlignment = ContentAlignment.MiddleCenter;
        }

        internal override bool IsHeader
        {
            get { return true; }
        }
    }

    /// <summary>Cell where the fixed rows and fixed columns meet (the top-left corner): drawn as a header.</summary>
    public abstract class Header : CellVirtual
    {
        protected Header()
        {
            TextAlignment = ContentAlignment.MiddleCenter;
        }

        internal override bool IsHeader
        {
            get { return true; }
        }
    }
}
