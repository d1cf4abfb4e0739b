// Stand-in for the outside library SourceGrid2: the cell address Position and the position event
// arguments that a grid hands to its cells (written from the callers in SynoNex/src/WorkSheet.cs).
using System;
using SourceGrid2.Cells;

namespace SourceGrid2
{
    /// <summary>A cell address in a grid: row and column, both 0-based and counting the fixed rows/columns.</summary>
    public struct Position
    {
        private readonly int m_Row;
        private readonly int m_Column;

        public Position(int row, int column)
        {
            m_Row = row;
            m_Column = column;
        }

        public int Row
        {
            get { return m_Row; }
        }

        public int Column
        {
            get { return m_Column; }
        }
    }

    public delegate void PositionEventHandler(object sender, PositionEventArgs e);

    /// <summary>A cell position and the cell at it. GridVirtual.GettingCell expects its handler to fill in Cell.</summary>
    public class PositionEventArgs : EventArgs
    {
        private readonly Position m_Position;

        public PositionEventArgs(Position position, ICellVirtual cell)
        {
            m_Position = position;
            Cell = cell;
        }

        public Position Position
        {
            get { return m_Position; }
        }

        public ICellVirtual Cell { get; set; }
    }

    /// <summary>A key typed while the cell at Position has the focus.</summary>
    public class PositionKeyPressEventArgs : PositionEventArgs
    {
        internal PositionKeyPressEventArgs(Position position, ICellVirtual cell, char keyChar)
            : base(position, cell)
        {
            KeyChar = keyChar;
        }

        // Kept for the base cell, which starts its editor with the typed character.
        internal char KeyChar { get; private set; }
    }

    /// <summary>A cell action that a handler may refuse by setting Cancel (e.g. the start of an edit).</summary>
    public class PositionCancelEventArgs : PositionEventArgs
    {
        public PositionCancelEventArgs(Position position, ICellVirtual cell)
            : base(position, cell)
        {
        }

        public bool Cancel { get; set; }
    }
}
