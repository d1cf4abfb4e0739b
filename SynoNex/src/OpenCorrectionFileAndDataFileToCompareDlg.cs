/*
 * Lets the user pick one correction file (.bin) and one data file (.dat), each through a file
 * picker that opens in the application's startup folder. Each chosen full path goes into the
 * public m_CorrectionFileName or m_DataFileName field and is echoed into the matching text box. OK
 * and Cancel only set DialogResult and close, so a caller reads both fields after ShowDialog
 * returns. The fields change only through the browse buttons: text typed into the boxes is not
 * read back, and either field may still be empty on OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using System.IO;

namespace SynoNex
{
    /// <summary>
    /// Summary description for OpenCorrectionFileAndDataFileToCompareDlg.
    /// </summary>
    public class OpenCorrectionFileAndDataFileToCompareDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label correctionFileLable;
        public TextBox correctionFiletextBox;
        public Button openCorrectionFileBtn;
        public Button openDataFileBtn;
        public TextBox datafiletextBox;
        private Label datafilelabel;
        public Button okbtn;
        public Button cancelbtn;
        /// <summary>
        /// Full paths read by the caller after the dialog closes; empty means no file was picked.
        /// </summary>
        public string m_CorrectionFileName;
        public string m_DataFileName;

        public OpenCorrectionFileAndDataFileToCompareDlg()
        {
            InitializeComponent();
            // Start empty so a caller can tell that a browse button was never used or was
            // cancelled.
            m_CorrectionFileName = "";
            m_DataFileName = "";
        }

        /// <summary>
        /// Setting DialogResult before Close makes ShowDialog return Cancel to the caller.
        /// </summary>
        private void cancelbtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okbtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// If the picker is cancelled, the field and the text box keep whatever they held before.
        /// </summary>
        private void openCorrectionFileBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = "Open Correction File";
            openDlg.Filter = "Data files (*.bin)|*.bin";
            openDlg.InitialDirectory = Application.StartupPath;
            if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.m_CorrectionFileName = openDlg.FileName;
                correctionFiletextBox.Text = m_CorrectionFileName;
            }
            // The picker is created anew on each click and released here once its file name has
            // been copied.
            openDlg.Dispose();
            openDlg = null;
        }

        /// <summary>
        /// Mirrors the correction-file handler but filters on *.dat and writes to the data-file
        /// field and box.
        /// </summary>
        private void openDataFileBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = "Open Data File";
            openDlg.Filter = "Data files (*.dat)|*.dat";
            openDlg.InitialDirectory = Application.StartupPath;
            if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.m_DataFileName = openDlg.FileName;
                datafiletextBox.Text = m_DataFileName;
            }
            openDlg.Dispose();
            openDlg = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenCorrectionFileAndDataFileToCompareDlg));
            this.correctionFileLable = new System.Windows.Forms.Label();
            this.correctionFiletextBox = new System.Windows.Forms.TextBox();
            this.openCorrectionFileBtn = new System.Windows.Forms.Button();
            this.openDataFileBtn = new System.Windows.Forms.Button();
            this.datafiletextBox = new System.Windows.Forms.TextBox();
            this.datafilelabel = new System.Windows.Forms.Label();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // correctionFileLable
            // 
            this.correctionFileLable.AutoSize = true;
            this.correctionFileLable.Location = new System.Drawing.Point(12, 27);
            this.correctionFileLable.Name = "correctionFileLable";
            this.correctionFileLable.Size = new System.Drawing.Size(77, 13);
            this.correctionFileLable.TabIndex = 0;
            this.correctionFileLable.Text = "Correction File:";
            // 
            // correctionFiletextBox
            // 
            this.correctionFiletextBox.Location = new System.Drawing.Point(95, 24);
            this.correctionFiletextBox.Name = "correctionFiletextBox";
            this.correctionFiletextBox.Size = new System.Drawing.Size(232, 20);
            this.correctionFiletextBox.TabIndex = 1;
            // 
            // openCorrectionFileBtn
            // 
            this.openCorrectionFileBtn.Location = new System.Drawing.Point(329, 22);
            this.openCorrectionFileBtn.Name = "openCorrectionFileBtn";
            this.openCorrectionFileBtn.Size = new System.Drawing.Size(25, 23);
            this.openCorrectionFileBtn.TabIndex = 2;
            this.openCorrectionFileBtn.Text = "...";
            this.openCorrectionFileBtn.UseVisualStyleBackColor = true;
            this.openCorrectionFileBtn.Click += new System.EventHandler(this.openCorrectionFileBtn_Click);
            // 
            // openDataFileBtn
            // 
            this.openDataFileBtn.Location = new System.Drawing.Point(329, 59);
            this.openDataFileBtn.Name = "openDataFileBtn";
            this.openDataFileBtn.Size = new System.Drawing.Size(25, 23);
            this.openDataFileBtn.TabIndex = 5;
            this.openDataFileBtn.Text = "...";
            this.openDataFileBtn.UseVisualStyleBackColor = true;
            this.openDataFileBtn.Click += new System.EventHandler(this.openDataFileBtn_Click);
            // 
            // datafiletextBox
            // 
            this.datafiletextBox.Location = new System.Drawing.Point(95, 61);
            this.datafiletextBox.Name = "datafiletextBox";
            this.datafiletextBox.Size = new System.Drawing.Size(232, 20);
            this.datafiletextBox.TabIndex = 4;
            // 
            // datafilelabel
            // 
            this.datafilelabel.AutoSize = true;
            this.datafilelabel.Location = new System.Drawing.Point(12, 64);
            this.datafilelabel.Name = "datafilelabel";
            this.datafilelabel.Size = new System.Drawing.Size(52, 13);
            this.datafilelabel.TabIndex = 3;
            this.datafilelabel.Text = "Data File:";
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(81, 124);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(74, 23);
            this.okbtn.TabIndex = 6;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(191, 124);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(74, 23);
            this.cancelbtn.TabIndex = 7;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // OpenCorrectionFileAndDataFileToCompareDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 159);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.openDataFileBtn);
            this.Controls.Add(this.datafiletextBox);
            this.Controls.Add(this.datafilelabel);
            this.Controls.Add(this.openCorrectionFileBtn);
            this.Controls.Add(this.correctionFiletextBox);
            this.Controls.Add(this.correctionFileLable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OpenCorrectionFileAndDataFileToCompareDlg";
            this.Text = "OpenCorrectionFileAndDataFileToCompareDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

       
    }
}
