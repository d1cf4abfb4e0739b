// Stand-in for the outside library SourceGrid2: the grid option enums and the column sort status
// (written from the callers in SynoNex/src/WorkSheet.cs).
namespace SourceGrid2
{
    /// <summary>Which context menu the grid shows on a right click; None shows no menu.</summary>
    public enum ContextMenuStyle
    {
        None
    }

    /// <summary>Which keys the grid handles itself; Default: arrows, Page Up/Down, Home/End move the focus cell, F2 starts an edit.</summary>
    public enum GridSpecialKeys
    {
        Default
    }

    /// <summary>How a column is sorted.</summary>
    public enum GridSortMode
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>What a column header reports about sorting: the present mode and whether a click may change it.</summary>
    public struct SortStatus
    {
        private readonly GridSortMode m_Mode;
        private readonly bool m_EnableSort;

        public SortStatus(GridSortMode mode, bool enableSort)
        {
            m_Mode = mode;
            m_EnableSort = enableSort;
        }

        internal GridSortMode Mode
        {
            get { return m_Mode; }
        }

        internal bool EnableSort
        {
            get { return m_EnableSort; }
        }
    }
}
