/*
 * Lays out a small fixed panel of label pairs for a channel name and its max, min and average
 * values. The value labels and the channel label are public and start with placeholder text for
 * the owner to fill. Only the three captions are set here, translated in the constructor.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SynoNex
{
	/// <summary>
	/// Summary description for CursorPeriodSummaryCtl.
	/// </summary>
	public class CursorPeriodSummaryCtl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public Panel summarypanel;
		public Label avgvallabel;
		public Label avglabel;
		public Label minvallabel;
		public Label minlabel;
		public Label maxvallabel;
		public Label maxlabel;
		public Label chanlabel;
		
		public CursorPeriodSummaryCtl() {
			// This call is required by the Windows.Forms UserControl Designer.
			InitializeComponent();

			// This call has to come after InitializeComponent, because the labels it writes to are
			// created there and are null before it.
			CursorPeriodSummaryResetLanguage();
		}
		private void CursorPeriodSummaryResetLanguage() {
				maxlabel.Text = MainForm.LangCVT[59];			// Max
				minlabel.Text = MainForm.LangCVT[60];			// Min
				avglabel.Text = MainForm.LangCVT[348];			// Avg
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.summarypanel = new System.Windows.Forms.Panel();
			this.avgvallabel = new System.Windows.Forms.Label();
			this.avglabel = new System.Windows.Forms.Label();
			this.minvallabel = new System.Windows.Forms.Label();
			this.minlabel = new System.Windows.Forms.Label();
			this.maxvallabel = new System.Windows.Forms.Label();
			this.maxlabel = new System.Windows.Forms.Label();
			this.chanlabel = new System.Windows.Forms.Label();
			this.summarypanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// summarypanel
			// 
			this.summarypanel.Controls.Add(this.avgvallabel);
			this.summarypanel.Controls.Add(this.avglabel);
			this.summarypanel.Controls.Add(this.minvallabel);
			this.summarypanel.Controls.Add(this.minlabel);
			this.summarypanel.Controls.Add(this.maxvallabel);
			this.summarypanel.Controls.Add(this.maxlabel);
			this.summarypanel.Controls.Add(this.chanlabel);
			this.summarypanel.Location = new System.Drawing.Point(0, 0);
			this.summarypanel.Name = "summarypanel";
			this.summarypanel.Size = new System.Drawing.Size(87, 74);
			this.summarypanel.TabIndex = 0;
			// 
			// avgvallabel
			// 
			this.avgvallabel.AutoSize = true;
			this.avgvallabel.Location = new System.Drawing.Point(36, 56);
			this.avgvallabel.Name = "avgvallabel";
			this.avgvallabel.Size = new System.Drawing.Size(41, 13);
			this.avgvallabel.TabIndex = 6;
			this.avgvallabel.Text = "AvgVal";
			// 
			// avglabel
			// 
			this.avglabel.AutoSize = true;
			this.avglabel.Location = new System.Drawing.Point(4, 56);
			this.avglabel.Name = "avglabel";
			this.avglabel.Size = new System.Drawing.Size(26, 13);
			this.avglabel.TabIndex = 5;
			this.avglabel.Text = "Avg";
			// 
			// minvallabel
			// 
			this.minvallabel.AutoSize = true;
			this.minvallabel.Location = new System.Drawing.Point(36, 40);
			this.minvallabel.Name = "minvallabel";
			this.minvallabel.Size = new System.Drawing.Size(39, 13);
			this.minvallabel.TabIndex = 4;
			this.minvallabel.Text = "MinVal";
			// 
			// minlabel
			// 
			this.minlabel.AutoSize = true;
			this.minlabel.Location = new System.Drawing.Point(4, 40);
			this.minlabel.Name = "minlabel";
			this.minlabel.Size = new System.Drawing.Size(24, 13);
			this.minlabel.TabIndex = 3;
			this.minlabel.Text = "Min";
			// 
			// maxvallabel
			// 
			this.maxvallabel.AutoSize = true;
			this.maxvallabel.Location = new System.Drawing.Point(36, 22);
			this.maxvallabel.Name = "maxvallabel";
			this.maxvallabel.Size = new System.Drawing.Size(42, 13);
			this.maxvallabel.TabIndex = 2;
			this.maxvallabel.Text = "MaxVal";
			// 
			// maxlabel
			// 
			this.maxlabel.AutoSize = true;
			this.maxlabel.Location = new System.Drawing.Point(4, 22);
			this.maxlabel.Name = "maxlabel";
			this.maxlabel.Size = new System.Drawing.Size(27, 13);
			this.maxlabel.TabIndex = 1;
			this.maxlabel.Text = "Max";
			// 
			// chanlabel
			// 
			this.chanlabel.AutoSize = true;
			this.chanlabel.Location = new System.Drawing.Point(1, 4);
			this.chanlabel.Name = "chanlabel";
			this.chanlabel.Size = new System.Drawing.Size(31, 13);
			this.chanlabel.TabIndex = 0;
			this.chanlabel.Text = "chan";
			// 
			// CursorPeriodSummaryCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.summarypanel);
			this.Name = "CursorPeriodSummaryCtl";
			this.Size = new System.Drawing.Size(87, 74);
			this.summarypanel.ResumeLayout(false);
			this.summarypanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
