// Stand-in for the outside library Iocomp: the event delegates of Iocomp.Delegates that the
// program's display and cursor handlers are written for (from the callers in SynoNex).
namespace Iocomp.Delegates
{
    /// <summary>Raised by DisplayDouble when its Value changes.</summary>
    public delegate void ValueDoubleEventHandler(object sender, Iocomp.Classes.ValueDoubleEventArgs e);

    /// <summary>Raised by a data cursor when one of its settings or its position changes.</summary>
    public delegate void PropertyChangedEventHandler(object sender, Iocomp.Classes.PropertyChangedEventArgs e);
}
