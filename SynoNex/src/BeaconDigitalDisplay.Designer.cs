namespace SynoNex
{
    partial class BeaconDigitalDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.digitaldisplaypanel = new System.Windows.Forms.Panel();
            this.channeldisplayDouble = new Iocomp.Instrumentation.Standard.DisplayDouble();
            this.engunitlabel = new System.Windows.Forms.Label();
            this.channelcheckBox = new System.Windows.Forms.CheckBox();
            this.digitaldisplaypanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // digitaldisplaypanel
            // 
            this.digitaldisplaypanel.AutoScroll = true;
            this.digitaldisplaypanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.digitaldisplaypanel.Controls.Add(this.channeldisplayDouble);
            this.digitaldisplaypanel.Controls.Add(this.engunitlabel);
            this.digitaldisplaypanel.Controls.Add(this.channelcheckBox);
            this.digitaldisplaypanel.Location = new System.Drawing.Point(3, 4);
            this.digitaldisplaypanel.Name = "digitaldisplaypanel";
            this.digitaldisplaypanel.Size = new System.Drawing.Size(167, 100);
            this.digitaldisplaypanel.TabIndex = 0;
            // 
            // channeldisplayDouble
            // 
            this.channeldisplayDouble.LoadingBegin();
            this.channeldisplayDouble.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channeldisplayDouble.Location = new System.Drawing.Point(1, 31);
            this.channeldisplayDouble.Name = "channeldisplayDouble";
            this.channeldisplayDouble.Size = new System.Drawing.Size(131, 37);
            this.channeldisplayDouble.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.channeldisplayDouble.UpdateFrameRate = 50D;
            this.channeldisplayDouble.ValueChanged += new Iocomp.Delegates.ValueDoubleEventHandler(this.channeldisplayDouble_ValueChanged);
            this.channeldisplayDouble.LoadingEnd();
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
            // channelcheckBox
            // 
            this.channelcheckBox.AutoSize = true;
            this.channelcheckBox.Location = new System.Drawing.Point(3, 3);
            this.channelcheckBox.Name = "channelcheckBox";
            this.channelcheckBox.Size = new System.Drawing.Size(98, 21);
            this.channelcheckBox.TabIndex = 0;
            this.channelcheckBox.Text = "checkBox1";
            this.channelcheckBox.UseVisualStyleBackColor = true;
            this.channelcheckBox.CheckedChanged += new System.EventHandler(this.channelcheckBox_CheckedChanged);
            // 
            // BeaconDigitalDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.digitaldisplaypanel);
            this.Name = "BeaconDigitalDisplay";
            this.Size = new System.Drawing.Size(173, 107);
            this.Load += new System.EventHandler(this.BeaconDigitalDisplay_Load);
            this.digitaldisplaypanel.ResumeLayout(false);
            this.digitaldisplaypanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel digitaldisplaypanel;
        public System.Windows.Forms.CheckBox channelcheckBox;
        public System.Windows.Forms.Label engunitlabel;
        public Iocomp.Instrumentation.Standard.DisplayDouble channeldisplayDouble;
    }
}
