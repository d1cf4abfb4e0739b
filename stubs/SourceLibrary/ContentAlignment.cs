// Stand-in for the outside library SourceLibrary: the text alignment enum SourceLibrary.Drawing.ContentAlignment
// that SourceGrid2 cells use (written from the project's callers in SynoNex/src/WorkSheet.cs).
namespace SourceLibrary.Drawing
{
    /// <summary>Where a cell draws its text inside the cell rectangle.</summary>
    public enum ContentAlignment
    {
        /// <summary>Vertically centred, at the left edge (the default for data cells).</summary>
        MiddleLeft,
        /// <summary>Centred both ways.</summary>
        MiddleCenter
    }
}
