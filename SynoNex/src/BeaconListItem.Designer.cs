using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;

namespace SynoNex
{
    partial class BeaconListItem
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeaconListItem));
            this.beaconpictureBox = new System.Windows.Forms.PictureBox();
            this.addresslabel = new System.Windows.Forms.Label();
            this.signalstrengthlabel = new System.Windows.Forms.Label();
            this.updatedlabel = new System.Windows.Forms.Label();
            this.addressvaluelabel = new System.Windows.Forms.Label();
            this.signalstrengthvaluelabel = new System.Windows.Forms.Label();
            this.updatedvaluelabel = new System.Windows.Forms.Label();
            this.bledeviceNamelabel = new System.Windows.Forms.Label();
            this.payloadvaluelabel = new System.Windows.Forms.Label();
            this.payloadlabel = new System.Windows.Forms.Label();
            this.bottomlinepanel = new System.Windows.Forms.Panel();
            this.ConnectBtn = new System.Windows.Forms.Button();
            this.plotBeaconcheckBox = new System.Windows.Forms.CheckBox();
            this.expandbtn = new System.Windows.Forms.Button();
            this.beacondatapanel = new System.Windows.Forms.Panel();
            this.beacondataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.beaconpictureBox)).BeginInit();
            this.beacondatapanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beacondataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // beaconpictureBox
            // 
            this.beaconpictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.beaconpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("beaconpictureBox.Image")));
            this.beaconpictureBox.Location = new System.Drawing.Point(3, 0);
            this.beaconpictureBox.Name = "beaconpictureBox";
            this.beaconpictureBox.Size = new System.Drawing.Size(60, 60);
            this.beaconpictureBox.TabIndex = 0;
            this.beaconpictureBox.TabStop = false;
            // 
            // addresslabel
            // 
            this.addresslabel.AutoSize = true;
            this.addresslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addresslabel.Location = new System.Drawing.Point(7, 63);
            this.addresslabel.Name = "addresslabel";
            this.addresslabel.Size = new System.Drawing.Size(76, 20);
            this.addresslabel.TabIndex = 1;
            this.addresslabel.Text = "Address:";
            // 
            // signalstrengthlabel
            // 
            this.signalstrengthlabel.AutoSize = true;
            this.signalstrengthlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.signalstrengthlabel.Location = new System.Drawing.Point(7, 86);
            this.signalstrengthlabel.Name = "signalstrengthlabel";
            this.signalstrengthlabel.Size = new System.Drawing.Size(128, 20);
            this.signalstrengthlabel.TabIndex = 2;
            this.signalstrengthlabel.Text = "Signal Strength:";
            // 
            // updatedlabel
            // 
            this.updatedlabel.AutoSize = true;
            this.updatedlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updatedlabel.Location = new System.Drawing.Point(7, 109);
            this.updatedlabel.Name = "updatedlabel";
            this.updatedlabel.Size = new System.Drawing.Size(76, 20);
            this.updatedlabel.TabIndex = 3;
            this.updatedlabel.Text = "Updated:";
            // 
            // addressvaluelabel
            // 
            this.addressvaluelabel.AutoSize = true;
            this.addressvaluelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressvaluelabel.Location = new System.Drawing.Point(217, 63);
            this.addressvaluelabel.Name = "addressvaluelabel";
            this.addressvaluelabel.Size = new System.Drawing.Size(115, 20);
            this.addressvaluelabel.TabIndex = 4;
            this.addressvaluelabel.Text = "Address value";
            // 
            // signalstrengthvaluelabel
            // 
            this.signalstrengthvaluelabel.AutoSize = true;
            this.signalstrengthvaluelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.signalstrengthvaluelabel.Location = new System.Drawing.Point(217, 86);
            this.signalstrengthvaluelabel.Name = "signalstrengthvaluelabel";
            this.signalstrengthvaluelabel.Size = new System.Drawing.Size(97, 20);
            this.signalstrengthvaluelabel.TabIndex = 5;
            this.signalstrengthvaluelabel.Text = "signal value";
            // 
            // updatedvaluelabel
            // 
            this.updatedvaluelabel.AutoSize = true;
            this.updatedvaluelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updatedvaluelabel.Location = new System.Drawing.Point(217, 109);
            this.updatedvaluelabel.Name = "updatedvaluelabel";
            this.updatedvaluelabel.Size = new System.Drawing.Size(112, 20);
            this.updatedvaluelabel.TabIndex = 6;
            this.updatedvaluelabel.Text = "updated value";
            // 
            // bledeviceNamelabel
            // 
            this.bledeviceNamelabel.AutoSize = true;
            this.bledeviceNamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bledeviceNamelabel.Location = new System.Drawing.Point(110, 17);
            this.bledeviceNamelabel.Name = "bledeviceNamelabel";
            this.bledeviceNamelabel.Size = new System.Drawing.Size(53, 20);
            this.bledeviceNamelabel.TabIndex = 7;
            this.bledeviceNamelabel.Text = "Name";
            // 
            // payloadvaluelabel
            // 
            this.payloadvaluelabel.AutoSize = true;
            this.payloadvaluelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.payloadvaluelabel.Location = new System.Drawing.Point(248, 137);
            this.payloadvaluelabel.Name = "payloadvaluelabel";
            this.payloadvaluelabel.Size = new System.Drawing.Size(110, 20);
            this.payloadvaluelabel.TabIndex = 9;
            this.payloadvaluelabel.Text = "payload value";
            this.payloadvaluelabel.Visible = false;
            // 
            // payloadlabel
            // 
            this.payloadlabel.AutoSize = true;
            this.payloadlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.payloadlabel.Location = new System.Drawing.Point(7, 137);
            this.payloadlabel.Name = "payloadlabel";
            this.payloadlabel.Size = new System.Drawing.Size(73, 20);
            this.payloadlabel.TabIndex = 8;
            this.payloadlabel.Text = "Payload:";
            this.payloadlabel.Visible = false;
            // 
            // bottomlinepanel
            // 
            this.bottomlinepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomlinepanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.bottomlinepanel.Location = new System.Drawing.Point(0, 418);
            this.bottomlinepanel.Name = "bottomlinepanel";
            this.bottomlinepanel.Size = new System.Drawing.Size(694, 4);
            this.bottomlinepanel.TabIndex = 10;
            // 
            // ConnectBtn
            // 
            this.ConnectBtn.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ConnectBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectBtn.Location = new System.Drawing.Point(540, 17);
            this.ConnectBtn.Name = "ConnectBtn";
            this.ConnectBtn.Size = new System.Drawing.Size(130, 32);
            this.ConnectBtn.TabIndex = 11;
            this.ConnectBtn.Text = "Connect";
            this.ConnectBtn.UseVisualStyleBackColor = false;
            this.ConnectBtn.Click += new System.EventHandler(this.ConnectBtn_Click);
            // 
            // plotBeaconcheckBox
            // 
            this.plotBeaconcheckBox.AutoSize = true;
            this.plotBeaconcheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plotBeaconcheckBox.Location = new System.Drawing.Point(443, 85);
            this.plotBeaconcheckBox.Name = "plotBeaconcheckBox";
            this.plotBeaconcheckBox.Size = new System.Drawing.Size(223, 24);
            this.plotBeaconcheckBox.TabIndex = 12;
            this.plotBeaconcheckBox.Text = "Display Beacon on Graph";
            this.plotBeaconcheckBox.UseVisualStyleBackColor = true;
            this.plotBeaconcheckBox.Visible = false;
            this.plotBeaconcheckBox.CheckedChanged += new System.EventHandler(this.plotBeaconcheckBox_CheckedChanged);
            // 
            // expandbtn
            // 
            this.expandbtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expandbtn.BackColor = System.Drawing.Color.White;
            this.expandbtn.FlatAppearance.BorderSize = 0;
            this.expandbtn.Image = ((System.Drawing.Image)(resources.GetObject("expandbtn.Image")));
            this.expandbtn.Location = new System.Drawing.Point(0, 128);
            this.expandbtn.Name = "expandbtn";
            this.expandbtn.Size = new System.Drawing.Size(691, 15);
            this.expandbtn.TabIndex = 13;
            this.expandbtn.UseVisualStyleBackColor = false;
            this.expandbtn.Visible = false;
            this.expandbtn.Click += new System.EventHandler(this.expandbtn_Click);
            // 
            // beacondatapanel
            // 
            this.beacondatapanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.beacondatapanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.beacondatapanel.Controls.Add(this.beacondataGridView);
            this.beacondatapanel.Location = new System.Drawing.Point(0, 143);
            this.beacondatapanel.Name = "beacondatapanel";
            this.beacondatapanel.Size = new System.Drawing.Size(694, 276);
            this.beacondatapanel.TabIndex = 14;
            // 
            // beacondataGridView
            // 
            this.beacondataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.beacondataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.beacondataGridView.Location = new System.Drawing.Point(6, -2);
            this.beacondataGridView.Name = "beacondataGridView";
            this.beacondataGridView.RowHeadersWidth = 51;
            this.beacondataGridView.RowTemplate.Height = 24;
            this.beacondataGridView.Size = new System.Drawing.Size(681, 271);
            this.beacondataGridView.TabIndex = 0;
            // 
            // BeaconListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.beacondatapanel);
            this.Controls.Add(this.expandbtn);
            this.Controls.Add(this.plotBeaconcheckBox);
            this.Controls.Add(this.ConnectBtn);
            this.Controls.Add(this.bottomlinepanel);
            this.Controls.Add(this.payloadvaluelabel);
            this.Controls.Add(this.payloadlabel);
            this.Controls.Add(this.bledeviceNamelabel);
            this.Controls.Add(this.updatedvaluelabel);
            this.Controls.Add(this.signalstrengthvaluelabel);
            this.Controls.Add(this.addressvaluelabel);
            this.Controls.Add(this.updatedlabel);
            this.Controls.Add(this.signalstrengthlabel);
            this.Controls.Add(this.addresslabel);
            this.Controls.Add(this.beaconpictureBox);
            this.Name = "BeaconListItem";
            this.Size = new System.Drawing.Size(694, 425);
            this.Load += new System.EventHandler(this.BeaconListItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.beaconpictureBox)).EndInit();
            this.beacondatapanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beacondataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox beaconpictureBox;
        public System.Windows.Forms.Label addresslabel;
        public System.Windows.Forms.Label signalstrengthlabel;
        public System.Windows.Forms.Label updatedlabel;
        public System.Windows.Forms.Label addressvaluelabel;
        public System.Windows.Forms.Label signalstrengthvaluelabel;
        public System.Windows.Forms.Label updatedvaluelabel;
        public System.Windows.Forms.Label bledeviceNamelabel;
        public System.Windows.Forms.Label payloadvaluelabel;
        public System.Windows.Forms.Label payloadlabel;
        public System.Windows.Forms.Panel bottomlinepanel;
        public System.Windows.Forms.Button ConnectBtn;
        public System.Windows.Forms.CheckBox plotBeaconcheckBox;
        private Button expandbtn;
        private Panel beacondatapanel;
        private DataGridView beacondataGridView;
    }
}
