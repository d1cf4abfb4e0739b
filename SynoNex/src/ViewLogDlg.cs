/*
 * Shows activity log lines held in a list box and lets the user export them to a text file, delete
 * the stored log file, or print them. The list box is public and this class never adds items to
 * it; Load only sets captions and enables Save when it already holds lines. Printing copies the
 * lines to a temporary file in the application data folder. The PrintPage handler then reads that
 * file through a reader shared across pages and stamps a page number on each page. After the last
 * page it deletes the file and resets the page counter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace SynoNex {
    /// <summary>
    /// Summary description for ViewLogDlg.
    /// </summary>
    public class ViewLogDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// When true, Save starts in MainForm.m_PreviousDirectory and writes the chosen folder back
        /// there; when false it starts in the application data folder and leaves that setting
        /// alone.
        /// </summary>
        public bool m_RememberDir;
        public ListBox loglistBox;
        public Button okbtn;
        public Button savebtn;
        public Button deletebtn;
        public Button printlogBtn;
        /// <summary>
        /// Reader over the temporary print file, kept between PrintPage calls so each page
        /// continues where the last one stopped; null between print jobs.
        /// </summary>
        private System.IO.StreamReader m_LogReader;
        /// <summary>
        /// Zero-based index of the page being printed, shown as the footer number plus one; set to
        /// 0 before a job and again after its last page.
        /// </summary>
        int m_PrintPageCount;
        System.Drawing.Printing.PrintDocument logprintDocument;
        private System.ComponentModel.Container components=null;
 
        public ViewLogDlg()
        {
            InitializeComponent();
            m_RememberDir = false;
            m_LogReader = null;
            m_PrintPageCount = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing ) 
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ViewLogDlg));
            this.loglistBox = new System.Windows.Forms.ListBox();
            this.okbtn = new System.Windows.Forms.Button();
            this.savebtn = new System.Windows.Forms.Button();
            this.deletebtn = new System.Windows.Forms.Button();
            this.printlogBtn = new System.Windows.Forms.Button();
            this.logprintDocument = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // 
            // loglistBox
            // 
            this.loglistBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.loglistBox.HorizontalScrollbar = true;
            this.loglistBox.Location = new System.Drawing.Point(16, 8);
            this.loglistBox.Name = "loglistBox";
            this.loglistBox.Size = new System.Drawing.Size(413, 212);
            this.loglistBox.TabIndex = 0;
            // 
            // okbtn
            // 
            this.okbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okbtn.Location = new System.Drawing.Point(213, 227);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(72, 23);
            this.okbtn.TabIndex = 1;
            this.okbtn.Text = "OK";
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // savebtn
            // 
            this.savebtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.savebtn.Location = new System.Drawing.Point(29, 227);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(72, 23);
            this.savebtn.TabIndex = 2;
            this.savebtn.Text = "Save";
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // deletebtn
            // 
            this.deletebtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deletebtn.Location = new System.Drawing.Point(305, 227);
            this.deletebtn.Name = "deletebtn";
            this.deletebtn.Size = new System.Drawing.Size(72, 23);
            this.deletebtn.TabIndex = 3;
            this.deletebtn.Text = "Delete";
            this.deletebtn.Click += new System.EventHandler(this.deletebtn_Click);
            // 
            // printlogBtn
            // 
            this.printlogBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.printlogBtn.Location = new System.Drawing.Point(121, 227);
            this.printlogBtn.Name = "printlogBtn";
            this.printlogBtn.Size = new System.Drawing.Size(72, 23);
            this.printlogBtn.TabIndex = 4;
            this.printlogBtn.Text = "Print";
            this.printlogBtn.Click += new System.EventHandler(this.printlogBtn_Click);
            // 
            // logprintDocument
            // 
            this.logprintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.logprintDocument_PrintPage);
            // 
            // ViewLogDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(441, 262);
            this.Controls.Add(this.printlogBtn);
            this.Controls.Add(this.deletebtn);
            this.Controls.Add(this.savebtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.loglistBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewLogDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activity Log";
            this.Load += new System.EventHandler(this.ViewLogDlg_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void okbtn_Click(object sender, EventArgs e) {
            Close();
            Dispose();
        }

        private void savebtn_Click(object sender, EventArgs e) {
            
            int i;
            string PrevDir = "";
            // The busy cursor and disabled button block a second Save while this runs; both are
            // restored after the try block, since the empty catch absorbs any failure inside it.
            this.Cursor = Cursors.WaitCursor;
            savebtn.Enabled = false;
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Save As";
            saveDlg.Filter = "Log Files (*.txt)|*.TXT";
            if(m_RememberDir == false)
                saveDlg.InitialDirectory = MainForm.APPLICATIONDATAFOLDER;
            else {
                PrevDir = MainForm.m_PreviousDirectory;
                saveDlg.InitialDirectory = PrevDir;
            }
            try {
                if(saveDlg.ShowDialog() == DialogResult.OK) {
                    Application.DoEvents();
                    // Overwrites any existing file (append is false) and writes each list item as
                    // one line, in list order.
                    System.IO.StreamWriter file = new System.IO.StreamWriter(saveDlg.FileName, false);
                    for(i = 0; i < loglistBox.Items.Count; i++) {
                        file.WriteLine(loglistBox.Items[i]);
                    }
                    file.Close();
                    file.Dispose();
                    file = null;
                    if(m_RememberDir) {
                        try {
                            // Keeps the folder part of the chosen path, e.g. C:\Logs\a.txt gives
                            // C:\Logs; a name without a backslash makes LastIndexOf return -1 and
                            // Substring throw, which the empty catch swallows, so the stored
                            // directory stays unchanged.
                            MainForm.m_PreviousDirectory = saveDlg.FileName.Substring(0, saveDlg.FileName.LastIndexOf('\\'));
                        }
                        catch { }
                    }
                    MainForm.WriteToLogFile("Activity Log exported");
                }
           }
            catch{}
            saveDlg.Dispose();
            saveDlg = null;
            this.Cursor = Cursors.Default;
            savebtn.Enabled = true;
        }
        //--------------------------------------------------------------
        private void ViewLogDlg_Load(object sender, EventArgs e) {
            ViewLogLoadLanguage();
            // Delete and Print stay enabled regardless, since each checks its own precondition:
            // Delete needs the log file to exist and Print needs list items.
            if(loglistBox.Items.Count > 0) 
                savebtn.Enabled = true;
            else
                savebtn.Enabled = false;
         }
        //--------------------------------------------------------------
        private void ViewLogLoadLanguage() {
            // Captions come from the MainForm.LangCVT string table and replace the English texts
            // set in InitializeComponent; the title joins two entries with a space.
            this.Text = MainForm.LangCVT[432] + " " + MainForm.LangCVT[431];
            savebtn.Text = MainForm.LangCVT[8];
            printlogBtn.Text = MainForm.LangCVT[9];
            okbtn.Text = MainForm.LangCVT[106];
            deletebtn.Text = MainForm.LangCVT[368];
           }
        //--------------------------------------------------------------
        private void deletebtn_Click(object sender, EventArgs e) {
            try {
                string caption = "";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                // Only Log.dat under s_LogFilePath is deleted, after a Yes answer; if that file is
                // absent nothing happens even when the list has lines, and if File.Delete throws
                // the list is not cleared because Clear comes after it.
                if(File.Exists(MainForm.s_LogFilePath + "\\Log.dat")) {
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show("Are you sure that you want to delete the activity log?", caption,
buttons,
MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if(result == DialogResult.Yes) {
                        File.Delete(MainForm.s_LogFilePath + "\\Log.dat");
                        loglistBox.Items.Clear();
                    }
                }
            }
            catch{}
        }
        //------------------------------------------------------------
        private void printlogBtn_Click(object sender, EventArgs e) {
            if(loglistBox.Items.Count == 0) {
                System.Windows.Forms.MessageBox.Show("No activity log to print.");
                return;
            }
            try {
                PrintDialog prnDlg = new PrintDialog();
                prnDlg.Document = logprintDocument;
                if(prnDlg.ShowDialog() == DialogResult.OK) {
                    // The PrintPage handler reads from templog.txt rather than from the list box,
                    // so the lines are copied there first, replacing any earlier copy.
                    if(File.Exists(MainForm.APPLICATIONDATAFOLDER + "\\templog.txt"))
                        File.Delete(MainForm.APPLICATIONDATAFOLDER + "\\templog.txt");
                    System.IO.StreamWriter file = new System.IO.StreamWriter(MainForm.APPLICATIONDATAFOLDER + "\\templog.txt", false);
                    for(int i = 0; i < loglistBox.Items.Count; i++) {
                        file.WriteLine(loglistBox.Items[i]);
                    }
                    file.Close();
                    file.Dispose();
                    file = null;

                    // Reset so the first page of this job is numbered 1.
                    m_PrintPageCount = 0;
                    
                    // Print raises PrintPage once per page until a handler call sets HasMorePages
                    // to false.
                    logprintDocument.Print();
                    MainForm.WriteToLogFile(" printed - Activity Log");
                }
                prnDlg.Dispose();
                prnDlg = null;
            }
            catch { }
        }
        //------------------------------------------------------------
        private void logprintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            // Draws one page: a title line, a blank line, then log lines from m_LogReader until
            // the page's line budget is used, then a centred page number on a white patch.
            Graphics g = e.Graphics;
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            string nextoutput = null;
            Font printFont = new Font("Courier New", 9);
            StringFormat oStringFormat = new StringFormat();
            // The reader is opened on the first page of a job and reused on later pages, which is
            // why it lives in a field.
            if(m_LogReader == null) {
                if(File.Exists(MainForm.APPLICATIONDATAFOLDER + "\\templog.txt"))
                    m_LogReader = new StreamReader(MainForm.APPLICATIONDATAFOLDER + "\\templog.txt");
            }
            string outputstr = "";
            outputstr = "Activity Log";
            yPos  = topMargin + (count * printFont.GetHeight(g));
            // Integer arithmetic: a page 850 wide with left margin 100 puts the title at (850 -
            // 100) / 2 - 80 = 295.
            int centermargin = (e.PageBounds.Width - e.MarginBounds.Left)/2;
            centermargin -= 80;
            g.DrawString(outputstr, printFont, Brushes.Black, centermargin, yPos, oStringFormat);
            count++;
            yPos  = topMargin + (count * printFont.GetHeight(g));
            g.DrawString("", printFont, Brushes.Black, leftMargin, yPos, oStringFormat);
            count++;

            // Rows of the font height that fit the margin height; the title and blank line use the
            // first two, so with a 1000-high box and a 15-high font (66.7 rows) counts 2 to 66
            // carry 65 log lines.
            linesPerPage = e.MarginBounds.Height/printFont.GetHeight(g);
            while(count < linesPerPage) {
                    nextoutput = m_LogReader.ReadLine();
                    // A null line means the file is exhausted; nextoutput then stays null and
                    // marks this page as the last.
                    if(nextoutput == null) break;
                    yPos = topMargin + (count * printFont.GetHeight(g));
                    g.DrawString(nextoutput, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                    count++;
            }
            centermargin = (e.PageBounds.Width - e.MarginBounds.Left)/2;
            yPos += 20f;
            Font ppfont = new Font("Courier New", 7.75f);
            string pages = "- " + (m_PrintPageCount + 1) + " -";
            RectangleF area = new RectangleF(centermargin,
                                            yPos,
                                            e.Graphics.MeasureString(pages,ppfont).Width,
                                            e.Graphics.MeasureString(pages,ppfont).Height);
            e.Graphics.FillRectangle(new SolidBrush(Color.White), area);
            e.Graphics.DrawString(pages,ppfont,Brushes.Black, area);
            // A full page leaves the last line read in nextoutput, so if the log ends exactly at
            // the page limit one further page is printed with only the title and number.
            if(nextoutput != null) {
                e.HasMorePages = true;
                m_PrintPageCount++;
            }
            else {
                // Resetting the counter, closing the reader and deleting the temp file lets the
                // next print job start from page 1 with a fresh file.
                e.HasMorePages = false;
                m_PrintPageCount = 0;
                if(m_LogReader != null) {
                    m_LogReader.Close();
                    m_LogReader.Dispose();
                    m_LogReader = null;
                }
                if(File.Exists(MainForm.APPLICATIONDATAFOLDER + "\\templog.txt"))
                    File.Delete(MainForm.APPLICATIONDATAFOLDER + "\\templog.txt");
            }
        }
        //-----------------------------------------------------------
    }
}
