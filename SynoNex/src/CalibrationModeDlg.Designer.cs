namespace SynoNex
{
    partial class CalibrationModeDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationModeDlg));
            this.checklabel = new System.Windows.Forms.Label();
            this.unchecklabel = new System.Windows.Forms.Label();
            this.calibratecheckBox = new System.Windows.Forms.CheckBox();
            this.okbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checklabel
            // 
            this.checklabel.AutoSize = true;
            this.checklabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checklabel.Location = new System.Drawing.Point(12, 40);
            this.checklabel.Name = "checklabel";
            this.checklabel.Size = new System.Drawing.Size(269, 13);
            this.checklabel.TabIndex = 0;
            this.checklabel.Text = "Check the box to enable the calibration mode.";
            // 
            // unchecklabel
            // 
            this.unchecklabel.AutoSize = true;
            this.unchecklabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unchecklabel.Location = new System.Drawing.Point(53, 71);
            this.unchecklabel.Name = "unchecklabel";
            this.unchecklabel.Size = new System.Drawing.Size(184, 13);
            this.unchecklabel.TabIndex = 1;
            this.unchecklabel.Text = "Otherwise, leave it unchecked.";
            // 
            // calibratecheckBox
            // 
            this.calibratecheckBox.AutoSize = true;
            this.calibratecheckBox.Location = new System.Drawing.Point(71, 119);
            this.calibratecheckBox.Name = "calibratecheckBox";
            this.calibratecheckBox.Size = new System.Drawing.Size(141, 17);
            this.calibratecheckBox.TabIndex = 2;
            this.calibratecheckBox.Text = "Calibration Mode Enable";
            this.calibratecheckBox.UseVisualStyleBackColor = true;
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(100, 161);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 3;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // CalibrationModeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 209);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.calibratecheckBox);
            this.Controls.Add(this.unchecklabel);
            this.Controls.Add(this.checklabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibrationModeDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calibration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public bool m_CalibrateEnabled;

        public System.Windows.Forms.Label checklabel;
        public System.Windows.Forms.Label unchecklabel;
        public System.Windows.Forms.CheckBox calibratecheckBox;
        public System.Windows.Forms.Button okbtn;
    }
}
