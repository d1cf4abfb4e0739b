// Stand-in for the outside library Iocomp: the plot's print adapter (Plot.PrintAdapter) and
// toolbar adapter (Plot.ToolBarAdapter). Printing and preview go through
// System.Drawing.Printing.PrintDocument and PrintPreviewDialog, set up from the adapter's
// orientation, margins (inches) and printer. Written from the callers in SynoNex.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Types;

namespace Iocomp.Classes
{
    /// <summary>How the plot is printed.</summary>
    public class PlotPrintAdapter
    {
        private readonly Plot m_Plot;
        private readonly PrintDialog m_PrintDialog;

        internal PlotPrintAdapter(Plot plot)
        {
            m_Plot = plot;
            m_PrintDialog = new PrintDialog();
            m_PrintDialog.PrinterSettings = new PrinterSettings();
            Orientation = PrintOrientation.Landscape;
            SizingStyle = PlotPrintSizingStyle.Standard;
            MarginTop = MarginBottom = MarginLeft = MarginRight = 0.5;
            ShowPrintDialog = true;
        }

        public PrintOrientation Orientation { get; set; }

        public PlotPrintSizingStyle SizingStyle { get; set; }

        /// <summary>Page margins in inches.</summary>
        public double MarginTop { get; set; }

        public double MarginBottom { get; set; }

        public double MarginLeft { get; set; }

        public double MarginRight { get; set; }

        /// <summary>Whether printing first shows PrintDialog to choose the printer.</summary>
        public bool ShowPrintDialog { get; set; }

        /// <summary>The print dialog; its PrinterSettings name the printer used.</summary>
        public PrintDialog PrintDialog
        {
            get { return m_PrintDialog; }
        }

        /// <summary>A document printing the plot on one page with the present settings.</summary>
        internal PrintDocument CreateDocument()
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = string.IsNullOrEmpty(m_Plot.Name) ? "Plot" : m_Plot.Name;
            document.PrinterSettings = m_PrintDialog.PrinterSettings;
            document.DefaultPageSettings.Landscape = Orientation == PrintOrientation.Landscape;
            document.DefaultPageSettings.Margins = new Margins(Hundredths(MarginLeft), Hundredths(MarginRight),
                                                               Hundredths(MarginTop), Hundredths(MarginBottom));
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // Standard sizing: the plot fills the area inside the margins.
                m_Plot.Draw(e.Graphics, e.MarginBounds);
                e.HasMorePages = false;
            };
            return document;
        }

        /// <summary>Prints the plot, after PrintDialog when ShowPrintDialog is set (nothing when it is cancelled).</summary>
        internal void Print()
        {
            if (ShowPrintDialog && m_PrintDialog.ShowDialog() != DialogResult.OK)
                return;
            using (PrintDocument document = CreateDocument())
                document.Print();
        }

        /// <summary>Shows the plot's page in a modal print preview window.</summary>
        internal void PrintPreview()
        {
            using (PrintDocument document = CreateDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                preview.Document = document;
                preview.ShowDialog(m_Plot.FindForm());
            }
        }

        private static int Hundredths(double inches)
        {
            return (int)Math.Round(inches * 100.0);
        }
    }

    /// <summary>The actions of the plot's toolbar buttons.</summary>
    public class PlotToolBarAdapter
    {
        private readonly Plot m_Plot;

        internal PlotToolBarAdapter(Plot plot)
        {
            m_Plot = plot;
        }

        /// <summary>
        /// The data cursor button: hides every cursor when any is visible, otherwise shows the
        /// single-channel cursors (DataCursors.Channel[i]).
        /// </summary>
        public void DoButtonClickDataCursor()
        {
            PlotDataCursors cursors = m_Plot.DataCursors;
            if (cursors.AnyVisible())
            {
                for (int i = 0; i < cursors.Count; i++)
                    cursors[i].Visible = false;
                for (int i = 0; i < m_Plot.Channels.Count; i++)
                    cursors.Channels[i].Visible = false;
            }
            else
            {
                for (int i = 0; i < cursors.Count; i++)
                    cursors[i].Visible = true;
            }
        }

        /// <summary>The print preview button: PrintAdapter's modal preview.</summary>
        public void DoButtonClickPrintPreview()
        {
            m_Plot.PrintAdapter.PrintPreview();
        }

        /// <summary>The print button: prints through PrintAdapter.</summary>
        public void DoButtonClickPrint()
        {
            m_Plot.PrintAdapter.Print();
        }
    }
}
