// Stand-in for the outside library SourceGrid2: ICellVirtual, what a virtual grid asks of the cell that
// its GettingCell handler hands out (written from the callers in SynoNex/src/WorkSheet.cs).
namespace SourceGrid2.Cells
{
    /// <summary>
    /// A cell object that serves many grid positions: it holds no value itself but reads and writes the
    /// owner's data for the position it is asked about, and receives the input aimed at that position.
    /// </summary>
    public interface ICellVirtual
    {
        object GetValue(Position position);
        void SetValue(Position position, object value);
        void OnClick(PositionEventArgs e);
        void OnDoubleClick(PositionEventArgs e);
        void OnKeyPress(PositionKeyPressEventArgs e);
        void OnEditStarting(PositionCancelEventArgs e);
    }
}
