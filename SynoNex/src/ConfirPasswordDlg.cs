/*
 * Shows a modal confirm-password prompt. Its masked entry box is public, so the caller can read
 * the typed text after ShowDialog returns OK. Each button sets DialogResult and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SynoNex
{
	/// <summary>
	/// Summary description for ConfirPasswordDlg.
	/// </summary>
	public class ConfirPasswordDlg : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label confirmlabel;
		public System.Windows.Forms.TextBox confirPasstextBox;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Button cancelBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ConfirPasswordDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.confirmlabel = new System.Windows.Forms.Label();
			this.confirPasstextBox = new System.Windows.Forms.TextBox();
			this.okbtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// confirmlabel
			// 
			this.confirmlabel.Location = new System.Drawing.Point(16, 24);
			this.confirmlabel.Name = "confirmlabel";
			this.confirmlabel.Size = new System.Drawing.Size(112, 23);
			this.confirmlabel.TabIndex = 0;
			this.confirmlabel.Text = "Confirm Password";
			// 
			// confirPasstextBox
			// 
			this.confirPasstextBox.Location = new System.Drawing.Point(136, 24);
			this.confirPasstextBox.MaxLength = 64;
			this.confirPasstextBox.Name = "confirPasstextBox";
			this.confirPasstextBox.PasswordChar = '*';
			this.confirPasstextBox.TabIndex = 1;
			this.confirPasstextBox.Text = "";
			// 
			// okbtn
			// 
			this.okbtn.Location = new System.Drawing.Point(40, 64);
			this.okbtn.Name = "okbtn";
			this.okbtn.TabIndex = 2;
			this.okbtn.Text = "OK";
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(152, 64);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// ConfirPasswordDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 102);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okbtn);
			this.Controls.Add(this.confirPasstextBox);
			this.Controls.Add(this.confirmlabel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirPasswordDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Confirm Password";
			this.ResumeLayout(false);

		}
		#endregion

		private void okbtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Returning Cancel lets the caller tell a dismissed prompt from a confirmed one, whatever
		/// the text box holds.
		/// </summary>
		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Nothing in this class calls this method, so the captions keep their designer text unless
		/// the owner calls it. Index 380 supplies both the window title and the label caption.
		/// </summary>
		public void ConfirmPasswordLanguageReload() {
			this.Text = MainForm.LangCVT[380];		// Confirm Password
			this.confirmlabel.Text = MainForm.LangCVT[380];
			this.okbtn.Text = MainForm.LangCVT[106];
			this.cancelBtn.Text = MainForm.LangCVT[107];
		}

	}
}
