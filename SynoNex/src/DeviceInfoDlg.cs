/*
 * A fixed-size dialog that shows device details as pairs of labels, with a caption on the left and
 * a value label to its right at the same Y position in InitializeComponent. The value labels start
 * with placeholder text such as "0", "No" or "GOOD", and they are public so the code that opens
 * the dialog can fill them in. The constructor builds the controls and then replaces most caption
 * texts with entries looked up by index in MainForm.LangCVT.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SynoNex
{
	/// <summary>
	/// Summary description for DeviceInfoDlg.
	/// </summary>
	public class DeviceInfoDlg : Form
	{
		public System.Windows.Forms.Label memorylabel;
		public System.Windows.Forms.Label memoinfolabel;
		public System.Windows.Forms.Label modellabel;
		public System.Windows.Forms.Label modelinfolabel;
		public System.Windows.Forms.Label fwlabel;
		public System.Windows.Forms.Label fwinfolabel;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Label serialNumlabel;
		public System.Windows.Forms.Label serialNumInfolabel;
		public System.Windows.Forms.Label recordstatuslabel;
		public System.Windows.Forms.Label recordstatusinfolabel;
		/// <summary>
		/// In this pair hwvaluelabel holds the value and hwinforlabel the caption, the reverse of
		/// the other pairs' naming; likewise radioversionnumberlabel is the value for radiolabel.
		/// </summary>
		public System.Windows.Forms.Label hwvaluelabel;
		public System.Windows.Forms.Label hwinforlabel;
		public System.Windows.Forms.Label recordinglabel;
		public System.Windows.Forms.Label recordinginforlabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.Label freeMemlabel;
		public System.Windows.Forms.Label freeMemVallabel;
		public System.Windows.Forms.Label batterylabel;
		public System.Windows.Forms.Label batteryvalLabel;
		public System.Windows.Forms.Label radioversionnumberlabel;
		public System.Windows.Forms.Label radiolabel;

		public DeviceInfoDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent because it writes to labels that method creates.
			// hwinforlabel and recordinglabel are not reassigned, so they keep their designer
			// text.
			DeviceInfoDlgResetLanguage();
		}

		private void okbtn_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
			this.Close();
		}
		private void DeviceInfoDlgResetLanguage()
		{
			okbtn.Text = MainForm.LangCVT[106];
			// The title joins two LangCVT entries with a space; the serial number caption below is
			// built the same way.
			this.Text = MainForm.LangCVT[140]+" "+MainForm.LangCVT[141];
			memorylabel.Text = MainForm.LangCVT[142] + ":";
			modellabel.Text = MainForm.LangCVT[143] + ":";
			fwlabel.Text = MainForm.LangCVT[144] + ":";
			serialNumlabel.Text = MainForm.LangCVT[145]+ " " + MainForm.LangCVT[146]+":";
			recordstatuslabel.Text = MainForm.LangCVT[16] + ":";
			freeMemlabel.Text = MainForm.LangCVT[175] + ":";
			batterylabel.Text = MainForm.LangCVT[170] + ":";
			radiolabel.Text = MainForm.LangCVT[544] + ":";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never creates a container here, so components stays null and
			// only base.Dispose does any work.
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
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceInfoDlg));
            this.memorylabel = new System.Windows.Forms.Label();
            this.memoinfolabel = new System.Windows.Forms.Label();
            this.modellabel = new System.Windows.Forms.Label();
            this.modelinfolabel = new System.Windows.Forms.Label();
            this.fwlabel = new System.Windows.Forms.Label();
            this.fwinfolabel = new System.Windows.Forms.Label();
            this.okbtn = new System.Windows.Forms.Button();
            this.serialNumlabel = new System.Windows.Forms.Label();
            this.serialNumInfolabel = new System.Windows.Forms.Label();
            this.recordstatuslabel = new System.Windows.Forms.Label();
            this.recordstatusinfolabel = new System.Windows.Forms.Label();
            this.hwvaluelabel = new System.Windows.Forms.Label();
            this.hwinforlabel = new System.Windows.Forms.Label();
            this.recordinglabel = new System.Windows.Forms.Label();
            this.recordinginforlabel = new System.Windows.Forms.Label();
            this.freeMemlabel = new System.Windows.Forms.Label();
            this.freeMemVallabel = new System.Windows.Forms.Label();
            this.batterylabel = new System.Windows.Forms.Label();
            this.batteryvalLabel = new System.Windows.Forms.Label();
            this.radioversionnumberlabel = new System.Windows.Forms.Label();
            this.radiolabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // memorylabel
            // 
            this.memorylabel.AutoSize = true;
            this.memorylabel.Location = new System.Drawing.Point(36, 28);
            this.memorylabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memorylabel.Name = "memorylabel";
            this.memorylabel.Size = new System.Drawing.Size(62, 17);
            this.memorylabel.TabIndex = 0;
            this.memorylabel.Text = "Memory:";
            // 
            // memoinfolabel
            // 
            this.memoinfolabel.AutoSize = true;
            this.memoinfolabel.Location = new System.Drawing.Point(148, 28);
            this.memoinfolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoinfolabel.Name = "memoinfolabel";
            this.memoinfolabel.Size = new System.Drawing.Size(16, 17);
            this.memoinfolabel.TabIndex = 1;
            this.memoinfolabel.Text = "0";
            // 
            // modellabel
            // 
            this.modellabel.AutoSize = true;
            this.modellabel.Location = new System.Drawing.Point(36, 57);
            this.modellabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.modellabel.Name = "modellabel";
            this.modellabel.Size = new System.Drawing.Size(50, 17);
            this.modellabel.TabIndex = 2;
            this.modellabel.Text = "Model:";
            // 
            // modelinfolabel
            // 
            this.modelinfolabel.AutoSize = true;
            this.modelinfolabel.Location = new System.Drawing.Point(148, 57);
            this.modelinfolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.modelinfolabel.Name = "modelinfolabel";
            this.modelinfolabel.Size = new System.Drawing.Size(16, 17);
            this.modelinfolabel.TabIndex = 3;
            this.modelinfolabel.Text = "0";
            // 
            // fwlabel
            // 
            this.fwlabel.AutoSize = true;
            this.fwlabel.Location = new System.Drawing.Point(36, 85);
            this.fwlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fwlabel.Name = "fwlabel";
            this.fwlabel.Size = new System.Drawing.Size(91, 17);
            this.fwlabel.TabIndex = 4;
            this.fwlabel.Text = "FW Revision:";
            // 
            // fwinfolabel
            // 
            this.fwinfolabel.AutoSize = true;
            this.fwinfolabel.Location = new System.Drawing.Point(148, 85);
            this.fwinfolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fwinfolabel.Name = "fwinfolabel";
            this.fwinfolabel.Size = new System.Drawing.Size(16, 17);
            this.fwinfolabel.TabIndex = 5;
            this.fwinfolabel.Text = "0";
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(201, 260);
            this.okbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(100, 28);
            this.okbtn.TabIndex = 8;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // serialNumlabel
            // 
            this.serialNumlabel.AutoSize = true;
            this.serialNumlabel.Location = new System.Drawing.Point(36, 142);
            this.serialNumlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.serialNumlabel.Name = "serialNumlabel";
            this.serialNumlabel.Size = new System.Drawing.Size(102, 17);
            this.serialNumlabel.TabIndex = 11;
            this.serialNumlabel.Text = "Serial Number:";
            // 
            // serialNumInfolabel
            // 
            this.serialNumInfolabel.AutoSize = true;
            this.serialNumInfolabel.Location = new System.Drawing.Point(148, 142);
            this.serialNumInfolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.serialNumInfolabel.Name = "serialNumInfolabel";
            this.serialNumInfolabel.Size = new System.Drawing.Size(16, 17);
            this.serialNumInfolabel.TabIndex = 12;
            this.serialNumInfolabel.Text = "0";
            // 
            // recordstatuslabel
            // 
            this.recordstatuslabel.AutoSize = true;
            this.recordstatuslabel.Location = new System.Drawing.Point(36, 170);
            this.recordstatuslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recordstatuslabel.Name = "recordstatuslabel";
            this.recordstatuslabel.Size = new System.Drawing.Size(102, 17);
            this.recordstatuslabel.TabIndex = 13;
            this.recordstatuslabel.Text = "Record Status:";
            // 
            // recordstatusinfolabel
            // 
            this.recordstatusinfolabel.AutoSize = true;
            this.recordstatusinfolabel.Location = new System.Drawing.Point(148, 170);
            this.recordstatusinfolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recordstatusinfolabel.Name = "recordstatusinfolabel";
            this.recordstatusinfolabel.Size = new System.Drawing.Size(16, 17);
            this.recordstatusinfolabel.TabIndex = 14;
            this.recordstatusinfolabel.Text = "0";
            // 
            // hwvaluelabel
            // 
            this.hwvaluelabel.AutoSize = true;
            this.hwvaluelabel.Location = new System.Drawing.Point(148, 113);
            this.hwvaluelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hwvaluelabel.Name = "hwvaluelabel";
            this.hwvaluelabel.Size = new System.Drawing.Size(16, 17);
            this.hwvaluelabel.TabIndex = 16;
            this.hwvaluelabel.Text = "0";
            // 
            // hwinforlabel
            // 
            this.hwinforlabel.AutoSize = true;
            this.hwinforlabel.Location = new System.Drawing.Point(36, 113);
            this.hwinforlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hwinforlabel.Name = "hwinforlabel";
            this.hwinforlabel.Size = new System.Drawing.Size(93, 17);
            this.hwinforlabel.TabIndex = 15;
            this.hwinforlabel.Text = "HW Revision:";
            // 
            // recordinglabel
            // 
            this.recordinglabel.AutoSize = true;
            this.recordinglabel.Location = new System.Drawing.Point(36, 226);
            this.recordinglabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recordinglabel.Name = "recordinglabel";
            this.recordinglabel.Size = new System.Drawing.Size(77, 17);
            this.recordinglabel.TabIndex = 17;
            this.recordinglabel.Text = "Recording:";
            // 
            // recordinginforlabel
            // 
            this.recordinginforlabel.AutoSize = true;
            this.recordinginforlabel.Location = new System.Drawing.Point(148, 226);
            this.recordinginforlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recordinginforlabel.Name = "recordinginforlabel";
            this.recordinginforlabel.Size = new System.Drawing.Size(26, 17);
            this.recordinginforlabel.TabIndex = 18;
            this.recordinginforlabel.Text = "No";
            // 
            // freeMemlabel
            // 
            this.freeMemlabel.AutoSize = true;
            this.freeMemlabel.Location = new System.Drawing.Point(287, 28);
            this.freeMemlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.freeMemlabel.Name = "freeMemlabel";
            this.freeMemlabel.Size = new System.Drawing.Size(41, 17);
            this.freeMemlabel.TabIndex = 19;
            this.freeMemlabel.Text = "Free:";
            // 
            // freeMemVallabel
            // 
            this.freeMemVallabel.AutoSize = true;
            this.freeMemVallabel.Location = new System.Drawing.Point(349, 28);
            this.freeMemVallabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.freeMemVallabel.Name = "freeMemVallabel";
            this.freeMemVallabel.Size = new System.Drawing.Size(16, 17);
            this.freeMemVallabel.TabIndex = 20;
            this.freeMemVallabel.Text = "0";
            // 
            // batterylabel
            // 
            this.batterylabel.AutoSize = true;
            this.batterylabel.Location = new System.Drawing.Point(36, 198);
            this.batterylabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.batterylabel.Name = "batterylabel";
            this.batterylabel.Size = new System.Drawing.Size(57, 17);
            this.batterylabel.TabIndex = 21;
            this.batterylabel.Text = "Battery:";
            // 
            // batteryvalLabel
            // 
            this.batteryvalLabel.AutoSize = true;
            this.batteryvalLabel.Location = new System.Drawing.Point(148, 198);
            this.batteryvalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.batteryvalLabel.Name = "batteryvalLabel";
            this.batteryvalLabel.Size = new System.Drawing.Size(51, 17);
            this.batteryvalLabel.TabIndex = 22;
            this.batteryvalLabel.Text = "GOOD";
            // 
            // radioversionnumberlabel
            // 
            this.radioversionnumberlabel.AutoSize = true;
            this.radioversionnumberlabel.Location = new System.Drawing.Point(399, 113);
            this.radioversionnumberlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.radioversionnumberlabel.Name = "radioversionnumberlabel";
            this.radioversionnumberlabel.Size = new System.Drawing.Size(16, 17);
            this.radioversionnumberlabel.TabIndex = 24;
            this.radioversionnumberlabel.Text = "0";
            // 
            // radiolabel
            // 
            this.radiolabel.AutoSize = true;
            this.radiolabel.Location = new System.Drawing.Point(287, 113);
            this.radiolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.radiolabel.Name = "radiolabel";
            this.radiolabel.Size = new System.Drawing.Size(107, 17);
            this.radiolabel.TabIndex = 23;
            this.radiolabel.Text = "Radio Revision:";
            // 
            // DeviceInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 294);
            this.Controls.Add(this.radioversionnumberlabel);
            this.Controls.Add(this.radiolabel);
            this.Controls.Add(this.batteryvalLabel);
            this.Controls.Add(this.batterylabel);
            this.Controls.Add(this.freeMemVallabel);
            this.Controls.Add(this.freeMemlabel);
            this.Controls.Add(this.recordinginforlabel);
            this.Controls.Add(this.recordinglabel);
            this.Controls.Add(this.hwvaluelabel);
            this.Controls.Add(this.hwinforlabel);
            this.Controls.Add(this.recordstatusinfolabel);
            this.Controls.Add(this.recordstatuslabel);
            this.Controls.Add(this.serialNumInfolabel);
            this.Controls.Add(this.serialNumlabel);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.fwinfolabel);
            this.Controls.Add(this.fwlabel);
            this.Controls.Add(this.modelinfolabel);
            this.Controls.Add(this.modellabel);
            this.Controls.Add(this.memoinfolabel);
            this.Controls.Add(this.memorylabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceInfoDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Information";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
