namespace SynoNex
{
    partial class BLEDeviceListForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BLEDeviceListForm));
            this.bledevicelistBox = new System.Windows.Forms.ListBox();
            this.selectedevicelabel = new System.Windows.Forms.Label();
            this.closebtn = new System.Windows.Forms.Button();
            this.connectedBLEDevicelabel = new System.Windows.Forms.Label();
            this.connectedBLEdevicepanel = new System.Windows.Forms.Panel();
            this.disconnect = new System.Windows.Forms.Button();
            this.connectedBLEdevicepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bledevicelistBox
            // 
            this.bledevicelistBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bledevicelistBox.FormattingEnabled = true;
            this.bledevicelistBox.ItemHeight = 15;
            this.bledevicelistBox.Location = new System.Drawing.Point(12, 78);
            this.bledevicelistBox.Name = "bledevicelistBox";
            this.bledevicelistBox.Size = new System.Drawing.Size(479, 229);
            this.bledevicelistBox.TabIndex = 0;
            this.bledevicelistBox.SelectedIndexChanged += new System.EventHandler(this.bledevicelistBox_SelectedIndexChanged);
            // 
            // selectedevicelabel
            // 
            this.selectedevicelabel.AccessibleRole = System.Windows.Forms.AccessibleRole.Equation;
            this.selectedevicelabel.AutoSize = true;
            this.selectedevicelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedevicelabel.Location = new System.Drawing.Point(135, 47);
            this.selectedevicelabel.Name = "selectedevicelabel";
            this.selectedevicelabel.Size = new System.Drawing.Size(191, 16);
            this.selectedevicelabel.TabIndex = 1;
            this.selectedevicelabel.Text = "Select a device to connect";
            // 
            // closebtn
            // 
            this.closebtn.Location = new System.Drawing.Point(211, 333);
            this.closebtn.Name = "closebtn";
            this.closebtn.Size = new System.Drawing.Size(75, 23);
            this.closebtn.TabIndex = 2;
            this.closebtn.Text = "Close";
            this.closebtn.UseVisualStyleBackColor = true;
            this.closebtn.Click += new System.EventHandler(this.closebtn_Click);
            // 
            // connectedBLEDevicelabel
            // 
            this.connectedBLEDevicelabel.AutoSize = true;
            this.connectedBLEDevicelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectedBLEDevicelabel.Location = new System.Drawing.Point(4, 4);
            this.connectedBLEDevicelabel.Name = "connectedBLEDevicelabel";
            this.connectedBLEDevicelabel.Size = new System.Drawing.Size(163, 16);
            this.connectedBLEDevicelabel.TabIndex = 3;
            this.connectedBLEDevicelabel.Text = "connected BLE device";
            // 
            // connectedBLEdevicepanel
            // 
            this.connectedBLEdevicepanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.connectedBLEdevicepanel.Controls.Add(this.disconnect);
            this.connectedBLEdevicepanel.Controls.Add(this.connectedBLEDevicelabel);
            this.connectedBLEdevicepanel.Location = new System.Drawing.Point(62, 12);
            this.connectedBLEdevicepanel.Name = "connectedBLEdevicepanel";
            this.connectedBLEdevicepanel.Size = new System.Drawing.Size(377, 29);
            this.connectedBLEdevicepanel.TabIndex = 4;
            this.connectedBLEdevicepanel.Visible = false;
            // 
            // disconnect
            // 
            this.disconnect.Location = new System.Drawing.Point(282, 1);
            this.disconnect.Name = "disconnect";
            this.disconnect.Size = new System.Drawing.Size(75, 23);
            this.disconnect.TabIndex = 5;
            this.disconnect.Text = "Disconnect";
            this.disconnect.UseVisualStyleBackColor = true;
            this.disconnect.Click += new System.EventHandler(this.disconnect_Click);
            // 
            // BLEDeviceListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 368);
            this.Controls.Add(this.connectedBLEdevicepanel);
            this.Controls.Add(this.closebtn);
            this.Controls.Add(this.selectedevicelabel);
            this.Controls.Add(this.bledevicelistBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BLEDeviceListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BLE Device List";
            this.Load += new System.EventHandler(this.BLEDeviceListForm_Load);
            this.connectedBLEdevicepanel.ResumeLayout(false);
            this.connectedBLEdevicepanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ListBox bledevicelistBox;
        public System.Windows.Forms.Label selectedevicelabel;
        public System.Windows.Forms.Button closebtn;
        public System.Windows.Forms.Panel connectedBLEdevicepanel;
        public System.Windows.Forms.Label connectedBLEDevicelabel;
        public System.Windows.Forms.Button disconnect;
    }
}
