namespace SynoNex
{
    partial class BeaconListForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeaconListForm));
            this.beaconlistpanel = new System.Windows.Forms.Panel();
            this.plotbeaconbutton = new System.Windows.Forms.Button();
            this.connecteddevicelabel = new System.Windows.Forms.Label();
            this.connecteddevicepanel = new System.Windows.Forms.Panel();
            this.disconnectbtn = new System.Windows.Forms.Button();
            this.pressButtonlabel = new System.Windows.Forms.Label();
            this.connecteddevicepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // beaconlistpanel
            // 
            this.beaconlistpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.beaconlistpanel.AutoScroll = true;
            this.beaconlistpanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.beaconlistpanel.BackColor = System.Drawing.Color.White;
            this.beaconlistpanel.Location = new System.Drawing.Point(2, 70);
            this.beaconlistpanel.Name = "beaconlistpanel";
            this.beaconlistpanel.Size = new System.Drawing.Size(797, 483);
            this.beaconlistpanel.TabIndex = 1;
            this.beaconlistpanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.beaconlistpanel_Scroll);
            // 
            // plotbeaconbutton
            // 
            this.plotbeaconbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.plotbeaconbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plotbeaconbutton.Location = new System.Drawing.Point(633, 31);
            this.plotbeaconbutton.Name = "plotbeaconbutton";
            this.plotbeaconbutton.Size = new System.Drawing.Size(137, 30);
            this.plotbeaconbutton.TabIndex = 2;
            this.plotbeaconbutton.Text = "Plot Beacon";
            this.plotbeaconbutton.UseVisualStyleBackColor = true;
            this.plotbeaconbutton.Visible = false;
            this.plotbeaconbutton.Click += new System.EventHandler(this.plotbeaconbutton_Click);
            // 
            // connecteddevicelabel
            // 
            this.connecteddevicelabel.AutoSize = true;
            this.connecteddevicelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connecteddevicelabel.Location = new System.Drawing.Point(3, 11);
            this.connecteddevicelabel.Name = "connecteddevicelabel";
            this.connecteddevicelabel.Size = new System.Drawing.Size(139, 20);
            this.connecteddevicelabel.TabIndex = 3;
            this.connecteddevicelabel.Text = "device connected";
            // 
            // connecteddevicepanel
            // 
            this.connecteddevicepanel.BackColor = System.Drawing.SystemColors.Control;
            this.connecteddevicepanel.Controls.Add(this.disconnectbtn);
            this.connecteddevicepanel.Controls.Add(this.connecteddevicelabel);
            this.connecteddevicepanel.Location = new System.Drawing.Point(19, 28);
            this.connecteddevicepanel.Name = "connecteddevicepanel";
            this.connecteddevicepanel.Size = new System.Drawing.Size(382, 40);
            this.connecteddevicepanel.TabIndex = 4;
            // 
            // disconnectbtn
            // 
            this.disconnectbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disconnectbtn.Location = new System.Drawing.Point(226, 4);
            this.disconnectbtn.Name = "disconnectbtn";
            this.disconnectbtn.Size = new System.Drawing.Size(153, 32);
            this.disconnectbtn.TabIndex = 4;
            this.disconnectbtn.Text = "Disconnect";
            this.disconnectbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.disconnectbtn.UseVisualStyleBackColor = true;
            this.disconnectbtn.Click += new System.EventHandler(this.disconnectbtn_Click);
            // 
            // pressButtonlabel
            // 
            this.pressButtonlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pressButtonlabel.AutoSize = true;
            this.pressButtonlabel.Location = new System.Drawing.Point(263, 9);
            this.pressButtonlabel.Name = "pressButtonlabel";
            this.pressButtonlabel.Size = new System.Drawing.Size(231, 17);
            this.pressButtonlabel.TabIndex = 5;
            this.pressButtonlabel.Text = "Press Device Button for Advertising";
            // 
            // BeaconListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 553);
            this.Controls.Add(this.pressButtonlabel);
            this.Controls.Add(this.connecteddevicepanel);
            this.Controls.Add(this.plotbeaconbutton);
            this.Controls.Add(this.beaconlistpanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BeaconListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bluetooth LE Device List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BeaconListForm_FormClosed);
            this.Load += new System.EventHandler(this.BeaconListForm_Load);
            this.connecteddevicepanel.ResumeLayout(false);
            this.connecteddevicepanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel beaconlistpanel;
        private System.Windows.Forms.Button plotbeaconbutton;
        public System.Windows.Forms.Label connecteddevicelabel;
        public System.Windows.Forms.Panel connecteddevicepanel;
        public System.Windows.Forms.Button disconnectbtn;
        private System.Windows.Forms.Label pressButtonlabel;
    }
}
