/*
 * Read-only virtual spreadsheet control built on a SourceGrid2 virtual grid that stores no cells
 * of its own. On each GettingCell event it hands out one of four shared cell objects chosen by
 * position. Data rows live in m_Data as string arrays and column captions in m_ColumnHeader, and
 * the cell objects read them using grid positions minus one for the single fixed row and column.
 * Edits are cancelled. Double-clicking a data cell finds the plot sample with the row's timestamp
 * on MainForm.s_CdlPlot, centres the plot on it and marks it with a box and a label annotation.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells.Virtual;
using Iocomp.Classes;

namespace SynoNex {
    /// <summary>
    /// A Virtual Grid with OnDemand Data Modelling
    /// </summary>
    public class WorkSheet : System.Windows.Forms.UserControl
    {
        private SourceGrid2.GridVirtual grid;
        private System.ComponentModel.Container components = null;

        private ArrayList m_Data;
        public string[] m_ColumnHeader;

        private WorkSheetCell m_Cell;
        private WorkSheetColumn m_Column;
        private WorkSheetRow m_Row;
        private WorkSheetHeader m_Header;

        public WorkSheet()
        {
            InitializeComponent();
            // The property is static, so this disables the cross-thread access check for every
            // control in the process, not just this grid.
            Control.CheckForIllegalCrossThreadCalls =  false;
            // must be 1
            grid.FixedRows = 1;
            // The cell classes subtract 1 from row and column to index m_Data and m_ColumnHeader,
            // which only lines up with exactly one fixed row and one fixed column.
            grid.FixedColumns = 1;
            grid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            m_Data = new ArrayList();

            // Each cell object is a single shared instance that serves every grid position of its
            // kind, not one object per cell.
            m_Cell = new WorkSheetCell(this);
            m_Cell.BindToGrid(grid);

            m_Column = new WorkSheetColumn(this);
            m_Column.BindToGrid(grid);

            m_Row = new WorkSheetRow();
            m_Row.BindToGrid(grid);

            m_Header = new WorkSheetHeader();
            m_Header.BindToGrid(grid);


            grid.AutoSizeView(true); // visualizza le colonne tutte in un'unica soluzione
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid = new SourceGrid2.GridVirtual();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AutoSizeMinHeight = 10;
            this.grid.AutoSizeMinWidth = 10;
            this.grid.AutoStretchColumnsToFitWidth = false;
            this.grid.AutoStretchRowsToFitHeight = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.GridToolTipActive = true;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(384, 352);
            this.grid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grid.TabIndex = 0;
            this.grid.GettingCell += new SourceGrid2.PositionEventHandler(this.grid_GettingCell);
            // 
            // WorkSheet
            // 
            this.Controls.Add(this.grid);
            this.Name = "WorkSheet";
            this.Size = new System.Drawing.Size(384, 352);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Turns a 1-based column number (1 or more) into letters, recursing on the high part: 28
        /// gives High = 27 / 26 = 1 and Low = 2, so "A" + "B" = "AB"; 26 gives High 0, Low 26, "Z";
        /// 52 gives High 1, Low 26, "AZ".
        /// </summary>
        public static string ConvertColumnIndexToCaption(int p_Col)
        {
            int High = (p_Col-1) / 26;
            int Low = p_Col - High*26;

            string ret = "";

            if (High > 0)
                ret += ConvertColumnIndexToCaption(High);

            ret += new string((char)(((int)'A') + Low - 1),1);

            return ret;
        }

        public void initiateDummy(int colNum) {
            // The grid gets 41 rows and colNum columns. All 41 entries added to m_Data refer to
            // one shared string array of colNum - 1 slots, so a value set in any of these rows
            // appears in all of them. colNum must be at least 1, or the array size is negative and
            // throws.
            MainForm.RedimGrid(grid, 41, colNum);
            string[] rowdata = new string[colNum-1];
            for(int i = 0; i < 41; i++) {
                m_Data.Add(rowdata);
            }
        }
        /// <summary>
        /// Chooses the shared cell for a position: where the fixed row and column meet, m_Header;
        /// the rest of the fixed row, the column captions; the rest of the fixed column, the row
        /// numbers; every other position, m_Cell.
        /// </summary>
        private void grid_GettingCell(object sender, PositionEventArgs e)
        {
            if (e.Position.Row < grid.FixedRows && e.Position.Column < grid.FixedColumns)
                e.Cell = (SourceGrid2.Cells.ICellVirtual)m_Header;
            else if	(e.Position.Row < grid.FixedRows)
                e.Cell = (SourceGrid2.Cells.ICellVirtual)m_Column;
            else if (e.Position.Column < grid.FixedColumns)
                e.Cell = (SourceGrid2.Cells.ICellVirtual)m_Row;
            else
                e.Cell = (SourceGrid2.Cells.ICellVirtual)m_Cell;
        }
        /// <summary>
        /// Returns the list itself, so changes made through it show directly in the grid; each
        /// entry must be a string[] with one slot per non-fixed column, since WorkSheetCell casts
        /// and indexes it that way.
        /// </summary>
        public ArrayList Data
        {
            get{return m_Data;}
        }

        /// <summary>
        /// Entry i captions grid column i + 1, so entry 0 belongs to the first data column; the
        /// setter stores the array itself, not a copy.
        /// </summary>
        public string[] ColumnHeader
        {
            get{return m_ColumnHeader;}
            set{m_ColumnHeader=value;}
        }

        public new SourceGrid2.GridVirtual Grid
        {
            get{return grid;}
        }

        /// <summary>
        /// Empties the data rows but keeps the caption array at its length, blanking each entry;
        /// ColumnHeader must be non-null here or the loop throws.
        /// </summary>
        public void Clear() {

            m_Data.Clear();
            for(int i = 0; i< ColumnHeader.Length; i++) {
                ColumnHeader[i] = "";
            }
        }
    
        #region WorkSheetCell
        /// <summary>
        /// Summary description for WorkSheetCell.
        /// </summary>
        private class WorkSheetCell : CellVirtual
        {
            private WorkSheet m_Worksheet;

            /// <summary>
            /// A string data model matches the string[] rows that GetValue and SetValue read and
            /// write.
            /// </summary>
            public WorkSheetCell(WorkSheet p_WorkSheet)
            {
                m_Worksheet = p_WorkSheet;
                DataModel = SourceGrid2.Utility.CreateDataModel(typeof(string));
            }

            /// <summary>
            /// Grid row r maps to m_Data[r - 1] and column c to slot c - 1; rows past the data
            /// count return null, e.g. with 10 rows stored, row 11 shows empty.
            /// </summary>
            public override object GetValue(Position p_Position)
            {
                if (p_Position.Row <= m_Worksheet.m_Data.Count)
                    return ((string[])m_Worksheet.m_Data[p_Position.Row - 1])[p_Position.Column - 1];
                else
                    return null;
            }

            public override void SetValue(Position p_Position, object p_Value)
            {
                // Only strings or null are stored, each followed by a change notification; a value
                // of any other type is ignored and raises no event.
                if (p_Value is string)
                {
                    ((string[])m_Worksheet.m_Data[p_Position.Row - 1])[p_Position.Column - 1] = (string)p_Value;
                    OnValueChanged(new PositionEventArgs(p_Position, this));
                }
                else if (p_Value == null)
                {
                    ((string[])m_Worksheet.m_Data[p_Position.Row - 1])[p_Position.Column - 1] = null;
                    OnValueChanged(new PositionEventArgs(p_Position, this));
                }
            }
            /// <summary>
            /// Resolves the clicked column to a plot channel, rebuilds the timestamp from the row's
            /// column-1 text, marks the sample with that timestamp on s_CdlPlot, and finally
            /// selects tab 0 of viewTabControl2. Nothing happens in the beacon data view, in
            /// real-time mode, or for column 1 and the row-number column. Any exception is
            /// swallowed.
            /// </summary>
            public override void OnDoubleClick(PositionEventArgs e) {
                base.OnDoubleClick(e);
                int i;
                int ch = 0, mtchk = 0;
                int startcol = 0;
                bool digital = false;
                double xpcnt = 0, ypcnt = 0;
                if(((Control)MainForm.s_CdlPlot).AccessibleName == MainForm.BeaconDataView) {
                    return;
                }
                try {
                    PlotDataPointTrace dpt = null;
                    PlotDataPointDigital dpd = null;
                    PlotChannelDigital pcd;
                    if(MainForm.m_RealTime) return;
                    
                    int col = e.Position.Column;
                    if(col <= 1) return;
                    // A plotted dew-point trace whose name appears in the column caption maps to
                    // channel 2, and mtchk 0 sends it to the analog branch below.
                    if(MainForm.m_DewPointTrace.plotted && m_Worksheet.ColumnHeader[col-1].Contains(MainForm.m_DewPointTrace.name)) {
                        MainForm.s_SelectedTraceName = MainForm.m_DewPointTrace.name;
                        ch = 2;
                        mtchk = 0;
                    }
                    else {
                        // Data columns start at grid column 2. The first two traces take two
                        // columns each when available and later ones one each. startcol advances
                        // past each trace until it equals the clicked column, and mtchk counts the
                        // traces passed. Example: traces 0 and 1 available, col 4. At i=0,
                        // startcol goes 2 to 4 and mtchk becomes 1. At i=1 it matches, taking
                        // trace 1's channel and the name of trace mtchk = 1.
                        startcol = 2;
                        for(i = 0; i < MainForm.m_AvailabelTraces.Length; i++) {
                            if(startcol == col) {
                                // An unavailable trace at the matching column only advances mtchk,
                                // so the next trace is tried against the same column.
                                if(MainForm.m_AvailabelTraces[i].available == false) {
                                    mtchk++;
                                    continue;
                                }
                                MainForm.s_SelectedTraceName = MainForm.m_AvailabelTraces[mtchk].name;
                                ch = MainForm.m_AvailabelTraces[i].channelNum;
                                if(MainForm.m_AvailabelTraces[i].type == MainForm.Trace_Type.Digital) 
                                    digital = true;
                                break;
                            }
                            else {
                                if(i < 2) {
                                    if(MainForm.m_AvailabelTraces[i].available)
                                        startcol += 2;
                                    if(MainForm.m_AvailabelTraces[i].type == MainForm.Trace_Type.Digital) 
                                        digital = true;
                                }
                                else {
                                    if(MainForm.m_AvailabelTraces[i].available)
                                        startcol += 1;
                                }
                                mtchk++;
                            }
                        }
                    }
                    // find the date & time that was double clicked on
                    string valu = (string)(m_Worksheet.grid.GetCell(e.Position.Row, 1).GetValue(new Position(e.Position.Row, 1)));
                    int month, day, year;
                    // The date part is decoded by GetCorrectDateFormat and rebuilt as MM/dd/
                    // followed by the year, e.g. month 3 and day 7 give "03/07/". The text after
                    // the last space is appended as the time, and the whole string is parsed with
                    // MainForm.DefaultCulture.
                    MainForm.GetCorrectDateFormat(valu, out month, out day, out year);
                    DateTime valu1 = DateTime.Parse((month.ToString("D2") + "/" + day.ToString("D2") + "/" 
                                                    + year.ToString() + " " + valu.Substring(valu.LastIndexOf(' ') + 1)), 
                                                    MainForm.DefaultCulture);
                    // The OLE Automation date is compared for exact equality with each sample's X;
                    // without a match the loop runs to the end, leaving the last sample selected
                    // and i equal to the count.
                    double dblclickOAD = valu1.ToOADate();
                    // mtchk below 2 with no digital flag uses the analog trace channel; every
                    // other case reads the digital channel of the same number.
                    if(mtchk < 2 && digital == false) {
                        PlotChannelTrace pct = MainForm.s_CdlPlot.Channels.Trace[ch];
                        for(i = 0; i < pct.Count; i++) {
                            dpt = pct[i];
                            if(dpt.X == dblclickOAD) break;
                        }
                        // Scrolling by the sample's percent minus 0.5 brings the sample to the
                        // middle of each axis.
                        xpcnt = MainForm.s_CdlPlot.XAxes[0].ValueToPercent(dpt.X);
                        ypcnt = MainForm.s_CdlPlot.YAxes[ch].ValueToPercent(dpt.Y);
                        MainForm.s_CdlPlot.XAxes[0].Scroll(xpcnt - 0.5);
                        MainForm.s_CdlPlot.YAxes[ch].Scroll(ypcnt - 0.5);
                        MainForm.s_CdlPlot.Annotations[0].X = dpt.X;
                        MainForm.s_CdlPlot.Annotations[0].Y = dpt.Y;
                        double width =  MainForm.s_CdlPlot.XAxes[0].Span;
                        double height = MainForm.s_CdlPlot.YAxes[ch].Span;
                        // Annotation 0 becomes a hollow yellow box one twelfth of the visible X
                        // and Y spans in size; annotation 1 holds the label text one tenth of the
                        // Y span below the sample, with its text box set hidden.
                        MainForm.s_CdlPlot.Annotations[0].Width = width/12;
                        MainForm.s_CdlPlot.Annotations[0].Height = height/12;
                        MainForm.s_CdlPlot.Annotations[0].YAxisName = MainForm.s_CdlPlot.YAxes[ch].Name;
                        MainForm.s_CdlPlot.Annotations[0].Visible = true;
                        MainForm.s_CdlPlot.Annotations[0].Enabled = true;
                        MainForm.s_CdlPlot.Annotations.Rectangle[0].Fill.Brush.Visible = false;
                        MainForm.s_CdlPlot.Annotations.Rectangle[0].Fill.Pen.Color = Color.Yellow;
                        DateTime dt1 = DateTime.FromOADate(dpt.X);
                        // The sample number is the loop index plus one and the value uses
                        // m_Decimals places, e.g. index 4 with 2 decimals gives "Sample #5 on ..."
                        // ending "Value: 3.14".
                        string str  = "Sample #" + (i+1).ToString() + " on " + MainForm.s_SelectedTraceName + "\n" + dt1.ToString("F") + "\nValue: " + dpt.Y.ToString("F" + MainForm.m_Decimals);
                        MainForm.s_CdlPlot.Annotations[1].X = dpt.X;
                        MainForm.s_CdlPlot.Annotations[1].Y = dpt.Y - (MainForm.s_CdlPlot.YAxes[ch].Span/10);
                        MainForm.s_CdlPlot.Annotations[1].Enabled = true;
                        MainForm.s_CdlPlot.Annotations.TextBox[1].Text = str;
                        MainForm.s_CdlPlot.Annotations[1].Visible = true;
                        MainForm.s_CdlPlot.Annotations[1].YAxisName = MainForm.s_CdlPlot.YAxes[ch].Name;
                        MainForm.s_CdlPlot.Annotations.TextBox[1].Visible = false;
                    }
                    else {
                        pcd = MainForm.s_CdlPlot.Channels.Digital[ch];
                        for(i = 0; i < pcd.Count; i++) {
                            dpd = pcd[i];
                            if(dpd.X == dblclickOAD) break;
                        }
                        xpcnt = MainForm.s_CdlPlot.XAxes[0].ValueToPercent(dpd.X);
                        MainForm.s_CdlPlot.XAxes[0].Scroll(xpcnt - 0.5);
                        MainForm.s_CdlPlot.Annotations[0].X = dpd.X;
                        double yval = 0;
                        // A digital sample's Y is a bool, placed at the channel's maximum scale
                        // when true and its minimum when false; the label below picks highLabel or
                        // lowLabel of trace mtchk the same way.
                        if(dpd.Y) 
                            yval = pcd.YMaxScale;
                        else
                            yval = pcd.YMinScale;
                        MainForm.s_CdlPlot.Annotations[0].Y = yval;
                        double width = MainForm.s_CdlPlot.XAxes[0].Span;
                        double height = MainForm.s_CdlPlot.YAxes[ch].Span;
                        MainForm.s_CdlPlot.Annotations[0].Width = width/12;
                        MainForm.s_CdlPlot.Annotations[0].Height = height/12;
                        MainForm.s_CdlPlot.Annotations[0].YAxisName = MainForm.s_CdlPlot.YAxes[ch].Name;
                        MainForm.s_CdlPlot.Annotations[0].Visible = true;
                        MainForm.s_CdlPlot.Annotations[0].Enabled = true;
                        MainForm.s_CdlPlot.Annotations.Rectangle[0].Fill.Brush.Visible = false;
                        MainForm.s_CdlPlot.Annotations.Rectangle[0].Fill.Pen.Color = Color.Yellow;
                        DateTime dt1 = DateTime.FromOADate(dpd.X);
                        string trvalue = "";
                        if(dpd.Y)
                            trvalue = MainForm.m_AvailabelTraces[mtchk].highLabel;
                        else
                            trvalue = MainForm.m_AvailabelTraces[mtchk].lowLabel;
                        string str  = "Sample #" + (i+1).ToString() + " on " + MainForm.s_SelectedTraceName + "\n" + dt1.ToString("F") + "\nValue: " + trvalue;
                        MainForm.s_CdlPlot.Annotations[1].X = dpd.X;
                        MainForm.s_CdlPlot.Annotations[1].Y = yval;
                        MainForm.s_CdlPlot.Annotations[1].Enabled = true;
                        MainForm.s_CdlPlot.Annotations.TextBox[1].Text = str;
                        MainForm.s_CdlPlot.Annotations[1].Visible = true;
                        MainForm.s_CdlPlot.Annotations[1].YAxisName = MainForm.s_CdlPlot.YAxes[ch].Name;
                        MainForm.s_CdlPlot.Annotations.TextBox[1].Visible = false;

                    }
                    MainForm.viewTabControl2.SelectedIndex = 0;
                }
                catch { }
            }

            /// <summary>
            /// The base handler is not called, so a single click adds nothing of the cell's own.
            /// </summary>
            public override void OnClick(PositionEventArgs e) {
            }
            /// <summary>
            /// The base key handling is skipped; the key is passed to OnEditStarting, which only
            /// sets Cancel on the new event object.
            /// </summary>
            public override void OnKeyPress(PositionKeyPressEventArgs e) {
                OnEditStarting(new PositionCancelEventArgs(e.Position, this));
            }

            /// <summary>
            /// Cancelling every edit start keeps the sheet read-only from the grid; values change
            /// only through Data or SetValue.
            /// </summary>
            public override void OnEditStarting(PositionCancelEventArgs e)
            {
                e.Cancel = true;
            }

        }
        #endregion

        #region WorkSheetColumn
        /// <summary>
        /// Summary description for WorkSheetColumn.
        /// </summary>
        private class WorkSheetColumn : SourceGrid2.Cells.Virtual.ColumnHeader
        {
            private WorkSheet m_Worksheet;
            public WorkSheetColumn(WorkSheet p_WorkSheet)
            {
                m_Worksheet = p_WorkSheet;
                base.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            }

            /// <summary>
            /// Leaves m_Worksheet unset, so GetValue needs an instance built with the
            /// WorkSheet-taking constructor, the one this control uses.
            /// </summary>
            public WorkSheetColumn() {
                TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            }
            public override object GetValue(Position p_Position)
            {
                // Column c shows m_ColumnHeader[c - 1]; the array must be set and cover every
                // non-fixed column.
                return m_Worksheet.m_ColumnHeader[p_Position.Column - 1];
            }

            /// <summary>
            /// Captions are ignored here; they change only through ColumnHeader.
            /// </summary>
            public override void SetValue(Position p_Position, object p_Value)
            {
            }

            public override SourceGrid2.SortStatus GetSortStatus(Position p_Position)
            {
                return new SourceGrid2.SortStatus(GridSortMode.None, false); // tells that the header it is not sortable
            }

            public override void SetSortMode(Position p_Position, GridSortMode p_Mode)
            {
                // ignore sort change
            }
        }
        #endregion

        #region WorkSheetRow
        /// <summary>
        /// Summary description for WorkSheetRow.
        /// </summary>
        private class WorkSheetRow : RowHeader
        {
            public override object GetValue(Position p_Position)
            {
                // Shows the grid row index itself; with one fixed row, the first data row reads 1.
                return p_Position.Row;
            }

            public override void SetValue(Position p_Position, object p_Value)
            {
            }
        }
        #endregion

        #region WorkSheetHeader
        private class WorkSheetHeader : SourceGrid2.Cells.Virtual.Header
        {
            public override object GetValue(Position p_Position)
            {
                // The corner cell shows nothing, and its setter below ignores values.
                return null;
            }

            public override void SetValue(Position p_Position, object p_Value)
            {
            }
        }
        #endregion

    }
}
