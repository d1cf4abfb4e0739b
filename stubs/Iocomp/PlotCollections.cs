// Stand-in for the outside library Iocomp: the collections a Plot keeps (channels, axes,
// labels, annotations) and the typed views the program reads them through, such as
// Channels.Trace[i] and Annotations.Rectangle[i] (written from the callers in SynoNex).
using System;
using System.Collections.Generic;
using Iocomp.Instrumentation.Plotting;

namespace Iocomp.Classes
{
    /// <summary>An ordered list of plot objects; changes repaint the plot.</summary>
    public class PlotCollection<T> where T : class
    {
        private readonly Plot m_Plot;
        private readonly List<T> m_Items = new List<T>();

        internal PlotCollection(Plot plot)
        {
            m_Plot = plot;
        }

        public int Count
        {
            get { return m_Items.Count; }
        }

        public T this[int index]
        {
            get { return m_Items[index]; }
        }

        /// <summary>Removes every item.</summary>
        public void Clear()
        {
            m_Items.Clear();
            m_Plot.Repaint();
        }

        internal Plot Plot
        {
            get { return m_Plot; }
        }

        internal List<T> Items
        {
            get { return m_Items; }
        }

        internal TItem AddItem<TItem>(TItem item) where TItem : T
        {
            m_Items.Add(item);
            m_Plot.Repaint();
            return item;
        }
    }

    /// <summary>
    /// A view of a collection by position, giving each item as the type the view names
    /// (InvalidCastException when the item at that position is of another type).
    /// </summary>
    public class PlotIndexer<T> where T : class
    {
        private readonly Func<int, object> m_Get;
        private readonly Func<int> m_Count;

        internal PlotIndexer(Func<int, object> get, Func<int> count)
        {
            m_Get = get;
            m_Count = count;
        }

        public int Count
        {
            get { return m_Count(); }
        }

        public T this[int index]
        {
            get { return (T)m_Get(index); }
        }
    }

    /// <summary>The plot's channels, by position or by name.</summary>
    public class PlotChannels : PlotCollection<PlotChannelBase>
    {
        private readonly PlotIndexer<PlotChannelTrace> m_Trace;
        private readonly PlotIndexer<PlotChannelDigital> m_Digital;

        internal PlotChannels(Plot plot) : base(plot)
        {
            m_Trace = new PlotIndexer<PlotChannelTrace>(i => this[i], () => Count);
            m_Digital = new PlotIndexer<PlotChannelDigital>(i => this[i], () => Count);
        }

        /// <summary>The first channel with this Name, or null when there is none.</summary>
        public PlotChannelBase this[string name]
        {
            get
            {
                foreach (PlotChannelBase channel in Items)
                    if (channel.Name == name)
                        return channel;
                return null;
            }
        }

        /// <summary>The channel at a position, as a trace channel.</summary>
        public PlotIndexer<PlotChannelTrace> Trace
        {
            get { return m_Trace; }
        }

        /// <summary>The channel at a position, as a digital channel.</summary>
        public PlotIndexer<PlotChannelDigital> Digital
        {
            get { return m_Digital; }
        }

        /// <summary>Adds a trace channel (numeric samples joined by lines) on the first X and Y axes.</summary>
        public PlotChannelTrace AddTrace()
        {
            return AddItem(new PlotChannelTrace(Plot, "Channel " + (Count + 1)));
        }

        /// <summary>Adds a digital channel (on/off samples drawn as steps) on the first X and Y axes.</summary>
        public PlotChannelDigital AddDigital()
        {
            return AddItem(new PlotChannelDigital(Plot, "Channel " + (Count + 1)));
        }
    }

    /// <summary>The plot's X axes or its Y axes.</summary>
    public class PlotAxes : PlotCollection<PlotAxis>
    {
        private readonly bool m_Horizontal;

        internal PlotAxes(Plot plot, bool horizontal) : base(plot)
        {
            m_Horizontal = horizontal;
        }

        /// <summary>Adds an axis named "X-Axis n" or "Y-Axis n".</summary>
        public PlotAxis Add()
        {
            return AddItem(new PlotAxis(Plot, (m_Horizontal ? "X-Axis " : "Y-Axis ") + (Count + 1), m_Horizontal));
        }

        /// <summary>The axis with this name, else the first axis (null when there is none).</summary>
        internal PlotAxis Find(string name)
        {
            foreach (PlotAxis axis in Items)
                if (axis.Name == name)
                    return axis;
            return Count > 0 ? this[0] : null;
        }
    }

    /// <summary>The plot's text labels, drawn above the plot area when visible.</summary>
    public class PlotLabels : PlotCollection<PlotLabel>
    {
        internal PlotLabels(Plot plot) : base(plot)
        {
        }

        /// <summary>Adds a label, hidden and empty.</summary>
        public PlotLabel Add()
        {
            return AddItem(new PlotLabel(Plot));
        }
    }

    /// <summary>The plot's annotations, by position or as rectangles or text boxes.</summary>
    public class PlotAnnotations : PlotCollection<PlotAnnotationBase>
    {
        private readonly PlotIndexer<PlotAnnotationRectangle> m_Rectangle;
        private readonly PlotIndexer<PlotAnnotationTextBox> m_TextBox;

        internal PlotAnnotations(Plot plot) : base(plot)
        {
            m_Rectangle = new PlotIndexer<PlotAnnotationRectangle>(i => this[i], () => Count);
            m_TextBox = new PlotIndexer<PlotAnnotationTextBox>(i => this[i], () => Count);
        }

        /// <summary>The annotation at a position, as a rectangle.</summary>
        public PlotIndexer<PlotAnnotationRectangle> Rectangle
        {
            get { return m_Rectangle; }
        }

        /// <summary>The annotation at a position, as a text box.</summary>
        public PlotIndexer<PlotAnnotationTextBox> TextBox
        {
            get { return m_TextBox; }
        }

        /// <summary>Adds a rectangle annotation, hidden.</summary>
        public PlotAnnotationRectangle AddRectangle()
        {
            return AddItem(new PlotAnnotationRectangle(Plot));
        }

        /// <summary>Adds a text box annotation, hidden.</summary>
        public PlotAnnotationTextBox AddTextBox()
        {
            return AddItem(new PlotAnnotationTextBox(Plot));
        }
    }
}
