/*
 * A small Windows Forms control that stacks a scrollable white panel above a file-name label and a
 * dashed separator line, and whose selection handler hands the work to the main form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SynoNex
{
	public class OverlappedFileBoxCtl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label filenamelabel;
		private System.Windows.Forms.Label label1;
        public Panel channelBox;

        public OverlappedFileBoxCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        private void channelscheckedlistbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores sender and e, and re-matches Y axes and channels across every opened
            // overlapped file on the shared overlapped plot.
            MainForm.OverlappedGraph_MatchYAisAndChannels(MainForm.m_OpendOverlappedFiles, MainForm.s_OverlappedPlot);
        }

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

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.filenamelabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.channelBox = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // filenamelabel
            // 
            this.filenamelabel.AutoSize = true;
            this.filenamelabel.Location = new System.Drawing.Point(4, 63);
            this.filenamelabel.Name = "filenamelabel";
            this.filenamelabel.Size = new System.Drawing.Size(49, 13);
            this.filenamelabel.TabIndex = 2;
            this.filenamelabel.Text = "file name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(-1, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "-------------------------------------------";
            // 
            // channelBox
            // 
            this.channelBox.AutoScroll = true;
            this.channelBox.BackColor = System.Drawing.Color.White;
            this.channelBox.Location = new System.Drawing.Point(3, 3);
            this.channelBox.Name = "channelBox";
            this.channelBox.Size = new System.Drawing.Size(124, 60);
            this.channelBox.TabIndex = 58;
            // 
            // OverlappedFileBoxCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.channelBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.filenamelabel);
            this.Name = "OverlappedFileBoxCtl";
            this.Size = new System.Drawing.Size(130, 87);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
