/*
 * Shows a fixed dialog asking the user to click a button on the main window, with an image between
 * two labels and an OK button. On Load the captions are translated first, then the row is laid out
 * from the labels' new widths, the form is sized to fit it and OK is centred.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace SynoNex {
	/// <summary>
	/// Summary description for ClickBLEButtonForm.
	/// </summary>
	public class ClickBLEButtonForm : Form {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private PictureBox blepictureBox;
		private Button okbtn;
		public Label clickblebtnlabel;
		public Label clickblebtn2label;
		
		public ClickBLEButtonForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void okbtn_Click(object sender, System.EventArgs e) {
			// On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
			// the caller.
			this.DialogResult = DialogResult.OK;
		}

		private void ClickBLEButtonForm_Load(object sender, EventArgs e) {
			ClickBLEButtonFormResetLanguage();	// reset language first since this will change control sizes

			// Each control starts 2 pixels past the right edge of the one before it: a label at x
			// 29 and 155 wide puts the image at 186, and its 38-pixel width puts the second label
			// at 226.
			MainForm.SetLocation(blepictureBox, new Point(clickblebtnlabel.Location.X + clickblebtnlabel.Size.Width + 2, blepictureBox.Location.Y));
			MainForm.SetLocation(clickblebtn2label, new Point(blepictureBox.Location.X + blepictureBox.Size.Width + 2, clickblebtn2label.Location.Y));
			MainForm.SetSize(this, new Size(clickblebtn2label.Location.X + clickblebtn2label.Size.Width + 20, this.Height));
			// Integer halves centre OK: if the form is 402 wide, 402/2 - 77/2 = 201 - 38 = 163.
			MainForm.SetLocation(okbtn, new Point(this.Width/2 - okbtn.Width/2, okbtn.Location.Y));
		}
		private void ClickBLEButtonFormResetLanguage() {
			// prevent TS errors
			try {
				// If any lookup throws, the empty catch swallows the exception, and every caption
				// after the failing one keeps its designer text.
				this.Text = MainForm.LangCVT[527];
				okbtn.Text = MainForm.LangCVT[106];
				clickblebtnlabel.Text = MainForm.LangCVT[529];	// "Please click button"
				clickblebtn2label.Text = MainForm.LangCVT[528] + ".";
			}
			catch { }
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
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ClickBLEButtonForm));
			this.blepictureBox = new System.Windows.Forms.PictureBox();
			this.okbtn = new System.Windows.Forms.Button();
			this.clickblebtnlabel = new System.Windows.Forms.Label();
			this.clickblebtn2label = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.blepictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// blepictureBox
			// 
			this.blepictureBox.Image = ((System.Drawing.Image)(resources.GetObject("blepictureBox.Image")));
			this.blepictureBox.Location = new System.Drawing.Point(190, 23);
			this.blepictureBox.Name = "blepictureBox";
			this.blepictureBox.Size = new System.Drawing.Size(38, 34);
			this.blepictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.blepictureBox.TabIndex = 1;
			this.blepictureBox.TabStop = false;
			// 
			// okbtn
			// 
			this.okbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.okbtn.Location = new System.Drawing.Point(181, 94);
			this.okbtn.Name = "okbtn";
			this.okbtn.Size = new System.Drawing.Size(77, 32);
			this.okbtn.TabIndex = 2;
			this.okbtn.Text = "OK";
			this.okbtn.UseVisualStyleBackColor = true;
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
			// 
			// clickblebtnlabel
			// 
			this.clickblebtnlabel.AutoSize = true;
			this.clickblebtnlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clickblebtnlabel.Location = new System.Drawing.Point(29, 30);
			this.clickblebtnlabel.Name = "clickblebtnlabel";
			this.clickblebtnlabel.Size = new System.Drawing.Size(155, 20);
			this.clickblebtnlabel.TabIndex = 3;
			this.clickblebtnlabel.Text = "Please click button ";
			// 
			// clickblebtn2label
			// 
			this.clickblebtn2label.AutoSize = true;
			this.clickblebtn2label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clickblebtn2label.Location = new System.Drawing.Point(253, 30);
			this.clickblebtn2label.Name = "clickblebtn2label";
			this.clickblebtn2label.Size = new System.Drawing.Size(156, 20);
			this.clickblebtn2label.TabIndex = 4;
			this.clickblebtn2label.Text = "on the main window";
			// 
			// ClickBLEButtonForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(511, 135);
			this.Controls.Add(this.clickblebtn2label);
			this.Controls.Add(this.clickblebtnlabel);
			this.Controls.Add(this.okbtn);
			this.Controls.Add(this.blepictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClickBLEButtonForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Click Bluetooth LE Button";
			this.Load += new System.EventHandler(this.ClickBLEButtonForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.blepictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
