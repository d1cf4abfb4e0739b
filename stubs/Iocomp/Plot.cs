// Stand-in for the outside library Iocomp: Iocomp.Instrumentation.Plotting.Plot, a plot control
// that keeps its channels and their samples, axes, data cursors, annotations and labels, draws
// them plainly with GDI+ and prints or previews through System.Drawing.Printing. Written from
// the callers in SynoNex.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Iocomp.Classes;

namespace Iocomp.Instrumentation.Plotting
{
    /// <summary>
    /// A plot. A new plot has one X axis, one Y axis, one hidden label and one hidden
    /// single-channel data cursor, and no channels: add them with Channels.AddTrace /
    /// Channels.AddDigital and samples with AddXY. X values are OLE Automation dates.
    /// A cursor line is moved by dragging it with the left mouse button.
    /// </summary>
    public class Plot : ControlBase
    {
        private const int TickCount = 5;

        private readonly PlotChannels m_Channels;
        private readonly PlotAxes m_XAxes;
        private readonly PlotAxes m_YAxes;
        private readonly PlotDataCursors m_DataCursors;
        private readonly PlotAnnotations m_Annotations;
        private readonly PlotLabels m_Labels;
        private readonly PlotPrintAdapter m_PrintAdapter;
        private readonly PlotToolBarAdapter m_ToolBarAdapter;

        private Rectangle m_PlotArea;
        private PlotDataCursorBase m_DragCursor;
        private bool m_DragSecondLine;

        public Plot()
        {
            BackColor = Color.White;
            Size = new Size(400, 300);
            m_Channels = new PlotChannels(this);
            m_XAxes = new PlotAxes(this, true);
            m_YAxes = new PlotAxes(this, false);
            m_DataCursors = new PlotDataCursors(this);
            m_Annotations = new PlotAnnotations(this);
            m_Labels = new PlotLabels(this);
            m_PrintAdapter = new PlotPrintAdapter(this);
            m_ToolBarAdapter = new PlotToolBarAdapter(this);
            m_XAxes.Add();
            m_YAxes.Add();
            m_Labels.Add();
            m_DataCursors.Add();
        }

        public PlotChannels Channels
        {
            get { return m_Channels; }
        }

        public PlotAxes XAxes
        {
            get { return m_XAxes; }
        }

        public PlotAxes YAxes
        {
            get { return m_YAxes; }
        }

        public PlotDataCursors DataCursors
        {
            get { return m_DataCursors; }
        }

        public PlotAnnotations Annotations
        {
            get { return m_Annotations; }
        }

        public PlotLabels Labels
        {
            get { return m_Labels; }
        }

        public PlotPrintAdapter PrintAdapter
        {
            get { return m_PrintAdapter; }
        }

        public PlotToolBarAdapter ToolBarAdapter
        {
            get { return m_ToolBarAdapter; }
        }

        /// <summary>Asks for a repaint; from another thread it is passed to the control's thread.</summary>
        internal void Repaint()
        {
            if (IsDisposed)
                return;
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new MethodInvoker(RequestRepaint));
            else
                RequestRepaint();
        }

        /// <summary>An X value as text: a date and time when it is a valid OLE Automation date.</summary>
        internal static string FormatX(double x)
        {
            if (x >= -657435.0 && x < 2958466.0)
                return DateTime.FromOADate(x).ToString("G", CultureInfo.CurrentCulture);
            return x.ToString("G6", CultureInfo.CurrentCulture);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            m_PlotArea = Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Draws the whole plot into bounds; returns the area the data is drawn in.</summary>
        internal Rectangle Draw(Graphics g, Rectangle bounds)
        {
            Font font = Font;
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);

            // Visible labels stack above the plot area.
            int top = bounds.Top + 4;
            for (int i = 0; i < m_Labels.Count; i++)
            {
                PlotLabel label = m_Labels[i];
                if (!label.Visible || label.Text.Length == 0)
                    continue;
                SizeF size = g.MeasureString(label.Text, font, Math.Max(1, bounds.Width - 8));
                g.DrawString(label.Text, font, Brushes.Black, new RectangleF(bounds.Left + 4, top, bounds.Width - 8, size.Height));
                top += (int)Math.Ceiling(size.Height) + 4;
            }

            // One scale for each Y axis a visible channel uses (the first Y axis when none does).
            List<PlotAxis> yAxes = new List<PlotAxis>();
            for (int i = 0; i < m_Channels.Count; i++)
            {
                PlotAxis axis = m_Channels[i].YAxis;
                if (m_Channels[i].Visible && axis != null && !yAxes.Contains(axis))
                    yAxes.Add(axis);
            }
            if (yAxes.Count == 0 && m_YAxes.Count > 0)
                yAxes.Add(m_YAxes[0]);

            int axisWidth = (int)Math.Ceiling(g.MeasureString("-0.00000", font).Width) + 10;
            int lineHeight = font.Height;
            PlotAxis xAxis = m_XAxes.Count > 0 ? m_XAxes[0] : null;
            int rightGap = xAxis == null ? 16 : Math.Max(16, (int)g.MeasureString(FormatX(xAxis.Max).Replace(' ', '\n'), font).Width / 2 + 4);
            Rectangle area = Rectangle.FromLTRB(bounds.Left + 6 + axisWidth * yAxes.Count, top + lineHeight / 2,
                                                bounds.Right - rightGap, bounds.Bottom - 2 * lineHeight - 10);
            if (area.Width < 10 || area.Height < 10)
                return area;

            using (Pen grid = new Pen(Color.Gainsboro))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                for (int k = 0; k <= TickCount; k++)
                {
                    float px = area.Left + area.Width * k / (float)TickCount;
                    float py = area.Top + area.Height * k / (float)TickCount;
                    g.DrawLine(grid, px, area.Top, px, area.Bottom);
                    // Rows of grid lines: those of each shown Y axis that draws them, in its colour.
                    foreach (PlotAxis axis in yAxes)
                        if (axis.GridLinesVisible)
                            using (Pen row = new Pen(axis.GridLinesColor))
                                g.DrawLine(row, area.Left, py, area.Right, py);
                    if (xAxis != null)
                    {
                        double v = xAxis.Min + xAxis.Span * k / TickCount;
                        g.DrawString(FormatX(v).Replace(' ', '\n'), font, Brushes.Black, px, area.Bottom + 4, center);
                    }
                }
                for (int j = 0; j < yAxes.Count; j++)
                {
                    PlotAxis axis = yAxes[j];
                    int x = area.Left - j * axisWidth;
                    using (Pen pen = new Pen(AxisColor(axis)))
                    using (SolidBrush brush = new SolidBrush(AxisColor(axis)))
                    {
                        g.DrawLine(pen, x, area.Top, x, area.Bottom);
                        for (int k = 0; k <= TickCount; k++)
                        {
                            float py = area.Bottom - area.Height * k / (float)TickCount;
                            double v = axis.Min + axis.Span * k / TickCount;
                            g.DrawLine(pen, x - 4, py, x, py);
                            g.DrawString(v.ToString("G5", CultureInfo.CurrentCulture), font, brush,
                                         new RectangleF(x - axisWidth, py - lineHeight, axisWidth - 5, 2 * lineHeight), right);
                        }
                    }
                }
            }
            g.DrawRectangle(Pens.Black, area);

            g.SetClip(area);
            for (int i = 0; i < m_Channels.Count; i++)
                if (m_Channels[i].Visible)
                    DrawChannel(g, area, m_Channels[i]);
            for (int i = 0; i < m_Annotations.Count; i++)
                if (m_Annotations[i].Visible)
                    DrawAnnotation(g, area, m_Annotations[i], font);
            List<PlotDataCursorBase> shown = VisibleCursors();
            foreach (PlotDataCursorBase cursor in shown)
                DrawCursor(g, area, cursor);
            g.ResetClip();

            // Readouts of the visible cursors, one box each, from the top left of the plot area.
            float readoutTop = area.Top + 4;
            foreach (PlotDataCursorBase cursor in shown)
            {
                string text = cursor.Text;
                SizeF size = g.MeasureString(text, font);
                RectangleF box = new RectangleF(area.Left + 4, readoutTop, size.Width + 6, size.Height + 4);
                g.FillRectangle(Brushes.White, box);
                using (Pen pen = new Pen(cursor.Color))
                    g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                g.DrawString(text, font, Brushes.Black, box.X + 3, box.Y + 2);
                readoutTop += box.Height + 4;
            }
            return area;
        }

        private Color AxisColor(PlotAxis axis)
        {
            for (int i = 0; i < m_Channels.Count; i++)
                if (m_Channels[i].Visible && m_Channels[i].YAxis == axis)
                    return m_Channels[i].Color;
            return Color.Black;
        }

        private List<PlotDataCursorBase> VisibleCursors()
        {
            List<PlotDataCursorBase> shown = new List<PlotDataCursorBase>();
            for (int i = 0; i < m_DataCursors.Count; i++)
                if (m_DataCursors[i].Visible)
                    shown.Add(m_DataCursors[i]);
            for (int i = 0; i < m_Channels.Count; i++)
                if (m_DataCursors.Channels[i].Visible)
                    shown.Add(m_DataCursors.Channels[i]);
            return shown;
        }

        private static float MapX(Rectangle area, PlotAxis axis, double x)
        {
            if (axis == null || axis.Span == 0)
                return area.Left;
            return Clamp(area.Left + (x - axis.Min) / axis.Span * area.Width);
        }

        private static float MapY(Rectangle area, PlotAxis axis, double y)
        {
            if (axis == null || axis.Span == 0)
                return area.Bottom;
            return Clamp(area.Bottom - (y - axis.Min) / axis.Span * area.Height);
        }

        // GDI+ fails on coordinates far outside the page; points off the area are pulled in.
        private static float Clamp(double v)
        {
            return (float)Math.Max(-100000.0, Math.Min(100000.0, v));
        }

        private void DrawChannel(Graphics g, Rectangle area, PlotChannelBase channel)
        {
            PlotAxis xAxis = channel.XAxis, yAxis = channel.YAxis;
            PointD[] data = channel.Snapshot();
            bool digital = channel is PlotChannelDigital;
            List<PointF> run = new List<PointF>();
            using (Pen pen = new Pen(channel.Color, channel.LineWidth) { DashStyle = channel.LineStyle })
            {
                for (int i = 0; i <= data.Length; i++)
                {
                    bool gap = i == data.Length || double.IsNaN(data[i].X) || double.IsNaN(data[i].Y);
                    if (!gap)
                    {
                        PointF p = new PointF(MapX(area, xAxis, data[i].X), MapY(area, yAxis, data[i].Y));
                        if (digital && run.Count > 0)
                            run.Add(new PointF(p.X, run[run.Count - 1].Y));
                        run.Add(p);
                        continue;
                    }
                    if (!digital && channel.MarkerStyle != Iocomp.Types.PlotMarkerStyle.None)
                        DrawMarkers(g, channel, run);
                    if (run.Count == 1)
                        g.DrawRectangle(pen, run[0].X - 1, run[0].Y - 1, 2, 2);
                    else if (run.Count > 1)
                        g.DrawLines(pen, run.ToArray());
                    run.Clear();
                }
            }
        }

        /// <summary>The channel's marker at each point, filled in its colour.</summary>
        private static void DrawMarkers(Graphics g, PlotChannelBase channel, List<PointF> points)
        {
            float r = channel.MarkerSize + 1;
            using (SolidBrush brush = new SolidBrush(channel.Color))
            {
                foreach (PointF p in points)
                {
                    switch (channel.MarkerStyle)
                    {
                        case Iocomp.Types.PlotMarkerStyle.Circle:
                            g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                            break;
                        case Iocomp.Types.PlotMarkerStyle.Square:
                            g.FillRectangle(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                            break;
                        case Iocomp.Types.PlotMarkerStyle.Diamond:
                            g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) });
                            break;
                    }
                }
            }
        }

        private void DrawAnnotation(Graphics g, Rectangle area, PlotAnnotationBase annotation, Font font)
        {
            PlotAxis xAxis = m_XAxes.Count > 0 ? m_XAxes[0] : null;
            PlotAxis yAxis = m_YAxes.Find(annotation.YAxisName);
            float x = MapX(area, xAxis, annotation.X), y = MapY(area, yAxis, annotation.Y);
            PlotAnnotationRectangle rectangle = annotation as PlotAnnotationRectangle;
            if (rectangle != null)
            {
                float w = Math.Abs(MapX(area, xAxis, annotation.X + annotation.Width) - x);
                float h = Math.Abs(MapY(area, yAxis, annotation.Y + annotation.Height) - y);
                RectangleF r = new RectangleF(x - w / 2, y - h / 2, w, h);
                if (rectangle.Fill.Brush.Visible)
                    using (SolidBrush brush = new SolidBrush(rectangle.Fill.Brush.Color))
                        g.FillRectangle(brush, r);
                using (Pen pen = new Pen(rectangle.Fill.Pen.Color, 2))
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
            PlotAnnotationTextBox textBox = annotation as PlotAnnotationTextBox;
            if (textBox != null && textBox.Text.Length > 0)
            {
                SizeF size = g.MeasureString(textBox.Text, font);
                g.FillRectangle(Brushes.LightYellow, x, y, size.Width, size.Height);
                g.DrawRectangle(Pens.Black, x, y, size.Width, size.Height);
                g.DrawString(textBox.Text, font, Brushes.Black, x, y);
            }
        }

        private void DrawCursor(Graphics g, Rectangle area, PlotDataCursorBase cursor)
        {
            PlotAxis xAxis = CursorXAxis(cursor);
            using (Pen pen = new Pen(cursor.Color, 1))
            {
                float x = MapX(area, xAxis, cursor.Position);
                g.DrawLine(pen, x, area.Top, x, area.Bottom);
                PlotDataCursorMultipleBase multiple = cursor as PlotDataCursorMultipleBase;
                if (multiple != null && multiple.TwoLines)
                {
                    float x2 = MapX(area, xAxis, multiple.Position2);
                    g.DrawLine(pen, x2, area.Top, x2, area.Bottom);
                }
                if (cursor.ValueValid && (multiple == null || multiple.Style != Iocomp.Types.PlotDataCursorMultipleStyle.Period))
                {
                    float mx = MapX(area, xAxis, cursor.ValueX);
                    double y = cursor.ValueY;
                    PlotChannelDigital digital = cursor.Channel as PlotChannelDigital;
                    if (digital != null)
                        y = y != 0 ? digital.YMaxScale : digital.YMinScale;
                    float my = MapY(area, m_YAxes.Find(cursor.YAxisName), y);
                    g.DrawEllipse(pen, mx - 4, my - 4, 8, 8);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            foreach (PlotDataCursorBase cursor in VisibleCursors())
            {
                PlotAxis xAxis = CursorXAxis(cursor);
                PlotDataCursorMultipleBase multiple = cursor as PlotDataCursorMultipleBase;
                if (Math.Abs(e.X - MapX(m_PlotArea, xAxis, cursor.Position)) <= 4)
                {
                    m_DragCursor = cursor;
                    m_DragSecondLine = false;
                    return;
                }
                if (multiple != null && multiple.TwoLines && Math.Abs(e.X - MapX(m_PlotArea, xAxis, multiple.Position2)) <= 4)
                {
                    m_DragCursor = cursor;
                    m_DragSecondLine = true;
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_DragCursor == null || m_PlotArea.Width <= 0)
                return;
            PlotAxis xAxis = CursorXAxis(m_DragCursor);
            if (xAxis == null)
                return;
            int px = Math.Max(m_PlotArea.Left, Math.Min(m_PlotArea.Right, e.X));
            double x = xAxis.Min + (px - m_PlotArea.Left) / (double)m_PlotArea.Width * xAxis.Span;
            if (m_DragSecondLine)
                ((PlotDataCursorMultipleBase)m_DragCursor).Position2 = x;
            else
                m_DragCursor.Position = x;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_DragCursor = null;
        }

        private PlotAxis CursorXAxis(PlotDataCursorBase cursor)
        {
            return cursor.Channel != null ? cursor.Channel.XAxis : (m_XAxes.Count > 0 ? m_XAxes[0] : null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_PrintAdapter.PrintDialog.Dispose();
            base.Dispose(disposing);
        }
    }
}
