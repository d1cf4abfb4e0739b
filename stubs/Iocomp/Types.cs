// Stand-in for the outside library Iocomp: the enumerations of Iocomp.Types that the
// program's plot and print code names (written from the callers in SynoNex).
namespace Iocomp.Types
{
    /// <summary>Page orientation the plot's print adapter prints and previews in.</summary>
    public enum PrintOrientation
    {
        Portrait,
        Landscape
    }

    /// <summary>How the plot is fitted to the printed page. Standard fills the area inside the margins.</summary>
    public enum PlotPrintSizingStyle
    {
        Standard
    }

    /// <summary>What a single-channel data cursor reads from its channel.</summary>
    public enum PlotDataCursorMultipleStyle
    {
        /// <summary>One line; reads the sample nearest to it.</summary>
        ValueXY,
        /// <summary>Two lines; reads the minimum, maximum and mean of the samples between them.</summary>
        Period,
        /// <summary>Two lines; reads the highest sample between them.</summary>
        Peak
    }

    /// <summary>Shape a channel draws at each of its samples.</summary>
    public enum PlotMarkerStyle
    {
        None,
        Circle,
        Square,
        Diamond
    }
}
