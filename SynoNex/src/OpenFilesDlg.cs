/*
 * Builds the list of data files to overlap, writing each chosen .dat path into the shared
 * MainForm.m_OpendOverlappedFiles slot array and showing its short name in the list box. Captions
 * come from MainForm.LangCVT when the dialog is built. The browse button refuses once the list
 * reaches MainForm.Max_OverlappedFiles entries, opens a multi-select picker in the remembered or
 * application folder, skips paths already held by a slot, and fills the first slot whose full name
 * is empty. OK and Cancel only set DialogResult and close, and slots filled before Cancel stay
 * filled in MainForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using System.IO;

namespace SynoNex
{
    /// <summary>
    /// Summary description for OpenFilesDlg.
    /// </summary>
    public class OpenFilesDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ListBox fileslistBox;
        public Button openbtn;
        public Label filelistlabel;
        public Button okbtn;
        public Button cancelbtn;

        public OpenFilesDlg()
        {
            InitializeComponent();
            OpenFilesDlgReloadLanguage();
        }

        /// <summary>
        /// Builds captions by joining LangCVT entries with a space, so the window title is two
        /// entries, 7 and 389.
        /// </summary>
        private void OpenFilesDlgReloadLanguage()
        {
            this.Text = MainForm.LangCVT[7] + " " + MainForm.LangCVT[389]; // "Open Files";
            filelistlabel.Text = MainForm.LangCVT[6] + " "+ MainForm.LangCVT[147]; // "File List:";
            okbtn.Text = MainForm.LangCVT[106]; //"OK";
            cancelbtn.Text = MainForm.LangCVT[107]; //"Cancel";

        }

        private void openbtn_Click(object sender, System.EventArgs e)
        {

            int i, j;
            string s = "";
            string s1 = "";
            bool found = false;
            // For example, with Max_OverlappedFiles at 4 and four names listed, a message shows
            // and the picker never opens.
            if (fileslistBox.Items.Count >= MainForm.Max_OverlappedFiles)
            {
                MessageBox.Show(MainForm.LangCVT[392] + " " + MainForm.Max_OverlappedFiles.ToString());//"Opened files are more than"
                return;
            }
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Multiselect = true;
                openDlg.Title = "Open Data File";
                openDlg.Filter = "Data files (*.dat)|*.dat";

                // When remembering is off, or no directory has been stored yet, the picker starts
                // in MainForm.AppPath.
                if (!MainForm.m_RememberDirectory)
                {
                    openDlg.InitialDirectory = MainForm.AppPath;
                }
                else
                {
                    string sdir = MainForm.m_PreviousDirectory;
                    if (sdir != "")
                    {
                        openDlg.InitialDirectory = sdir;
                    }
                    else
                    {
                        openDlg.InitialDirectory = MainForm.AppPath;
                    }
                }

                if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // FileName holds the first selected path, so the remembered directory is taken
                    // from that file alone.
                    s = openDlg.FileName;  // use first filename in the list to tranverse files of the same date
                    string[] arr = openDlg.FileNames;
                    if (MainForm.m_RememberDirectory)
                    {
                        try
                        {
                            // Keeps the text before the last backslash, so D:\run\a.dat stores
                            // D:\run; a path with no backslash makes Substring throw, and the
                            // empty catch leaves the previous directory unchanged.
                            MainForm.m_PreviousDirectory = s.Substring(0, s.LastIndexOf('\\'));
                        }
                        catch
                        {
                        }

                    }
                    // A single duplicate pick is reported to the user and nothing is added, while
                    // duplicates in a multi-file pick are skipped silently below.
                    if (arr.Length == 1) // one file was selected
                    {
                        for (i = 0; i < MainForm.m_OpendOverlappedFiles.Length; i++)
                        {
                            if (MainForm.m_OpendOverlappedFiles[i].m_FileFullNames == s) // the same name already exists
                            {
                                MessageBox.Show(MainForm.LangCVT[390] + ". " + MainForm.LangCVT[391] + ".");
                                openDlg.Dispose();
                                openDlg = null;
                                return;
                            }
                        }
                    }


                    for (j = 0; j < arr.Length; j++)
                    {
                        found = false;
                        // A selected path counts as present if any slot already holds the same
                        // full name, compared as exact strings.
                        for (i = 0; i < MainForm.m_OpendOverlappedFiles.Length; i++)
                        {
                            if (MainForm.m_OpendOverlappedFiles[i].m_FileFullNames == arr[j])
                            {
                                found = true;
                                break;
                            }


                        }
                        if (!found)
                        {
                            // An empty full name marks a free slot; paths beyond the last free
                            // slot are dropped without a message.
                            for (i = 0; i < MainForm.m_OpendOverlappedFiles.Length; i++)
                            {
                                if (MainForm.m_OpendOverlappedFiles[i].m_FileFullNames == "") // has not been used yet
                                {
                                    MainForm.m_OpendOverlappedFiles[i].m_FileFullNames = arr[j];
                                    // The list shows only the part after the last backslash, so
                                    // D:\run\a.dat appears as a.dat.
                                    s1 = arr[j].Substring(arr[j].LastIndexOf("\\") + 1);
                                    MainForm.m_OpendOverlappedFiles[i].m_FileNames = s1;


                                    // Items are added in slot-fill order, which keeps the list box
                                    // count in step with the number of slots used.
                                    this.fileslistBox.Items.Add(s1);
                                    break;
                                }
                            }
                        }

                    }
                }
                openDlg.Dispose();
                openDlg = null;
            }
            catch
            {

            }
        }

        private void okbtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel does not clear slots filled during this dialog; the caller sees only the Cancel
        /// result.
        /// </summary>
        private void cancelbtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
           
            Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenFilesDlg));
            this.filelistlabel = new System.Windows.Forms.Label();
            this.fileslistBox = new System.Windows.Forms.ListBox();
            this.openbtn = new System.Windows.Forms.Button();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // filelistlabel
            // 
            this.filelistlabel.AutoSize = true;
            this.filelistlabel.Location = new System.Drawing.Point(21, 21);
            this.filelistlabel.Name = "filelistlabel";
            this.filelistlabel.Size = new System.Drawing.Size(45, 13);
            this.filelistlabel.TabIndex = 0;
            this.filelistlabel.Text = "File List:";
            // 
            // fileslistBox
            // 
            this.fileslistBox.FormattingEnabled = true;
            this.fileslistBox.Location = new System.Drawing.Point(24, 44);
            this.fileslistBox.Name = "fileslistBox";
            this.fileslistBox.Size = new System.Drawing.Size(227, 173);
            this.fileslistBox.TabIndex = 1;
            // 
            // openbtn
            // 
            this.openbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.openbtn.Location = new System.Drawing.Point(209, 16);
            this.openbtn.Name = "openbtn";
            this.openbtn.Size = new System.Drawing.Size(30, 22);
            this.openbtn.TabIndex = 2;
            this.openbtn.Text = "...";
            this.openbtn.UseVisualStyleBackColor = true;
            this.openbtn.Click += new System.EventHandler(this.openbtn_Click);
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(49, 236);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 3;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(153, 236);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 4;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // OpenFilesDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.openbtn);
            this.Controls.Add(this.fileslistBox);
            this.Controls.Add(this.filelistlabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenFilesDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Files";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

      
    }
}
