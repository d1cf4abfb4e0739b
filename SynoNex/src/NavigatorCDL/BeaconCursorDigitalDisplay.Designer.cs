namespace NavigatorCDL
{
    partial class BeaconCursorDigitalDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cursordigitaldisplaypanel = new System.Windows.Forms.Panel();
            this.engunitlabel = new System.Windows.Forms.Label();
            this.cursordisplayDouble = new Iocomp.Instrumentation.Standard.DisplayDouble();
            this.channelnamelabel = new System.Windows.Forms.Label();
            this.cursordigitaldisplaypanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cursordigitaldisplaypanel
            // 
            this.cursordigitaldisplaypanel.AutoScroll = true;
            this.cursordigitaldisplaypanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cursordigitaldisplaypanel.Controls.Add(this.channelnamelabel);
            this.cursordigitaldisplaypanel.Controls.Add(this.engunitlabel);
            this.cursordigitaldisplaypanel.Controls.Add(this.cursordisplayDouble);
            this.cursordigitaldisplaypanel.Location = new System.Drawing.Point(3, 3);
            this.cursordigitaldisplaypanel.Name = "cursordigitaldisplaypanel";
            this.cursordigitaldisplaypanel.Size = new System.Drawing.Size(167, 100);
            this.cursordigitaldisplaypanel.TabIndex = 1;
            // 
            // engunitlabel
            // 
            this.engunitlabel.AutoSize = true;
            this.engunitlabel.Location = new System.Drawing.Point(129, 41);
            this.engunitlabel.Name = "engunitlabel";
            this.engunitlabel.Size = new System.Drawing.Size(46, 17);
            this.engunitlabel.TabIndex = 1;
            this.engunitlabel.Text = "label1";
            // 
            // cursordisplayDouble
            // 
            this.cursordisplayDouble.LoadingBegin();
            this.cursordisplayDouble.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cursordisplayDouble.ForeColor = System.Drawing.Color.Yellow;
            this.cursordisplayDouble.Location = new System.Drawing.Point(10, 31);
            this.cursordisplayDouble.Margin = new System.Windows.Forms.Padding(4);
            this.cursordisplayDouble.Name = "cursordisplayDouble";
            this.cursordisplayDouble.Size = new System.Drawing.Size(120, 37);
            this.cursordisplayDouble.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.cursordisplayDouble.UpdateFrameRate = 50D;
            this.cursordisplayDouble.LoadingEnd();
            // 
            // channelnamelabel
            // 
            this.channelnamelabel.AutoSize = true;
            this.channelnamelabel.Location = new System.Drawing.Point(11, 3);
            this.channelnamelabel.Name = "channelnamelabel";
            this.channelnamelabel.Size = new System.Drawing.Size(46, 17);
            this.channelnamelabel.TabIndex = 3;
            this.channelnamelabel.Text = "label1";
            // 
            // BeaconCursorDigitalDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cursordigitaldisplaypanel);
            this.Name = "BeaconCursorDigitalDisplay";
            this.Size = new System.Drawing.Size(173, 107);
            this.Load += new System.EventHandler(this.BeaconCursorDigitalDisplay_Load);
            this.cursordigitaldisplaypanel.ResumeLayout(false);
            this.cursordigitaldisplaypanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel cursordigitaldisplaypanel;
        public System.Windows.Forms.Label engunitlabel;
        public Iocomp.Instrumentation.Standard.DisplayDouble cursordisplayDouble;
        public System.Windows.Forms.Label channelnamelabel;
    }
}
