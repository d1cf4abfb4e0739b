namespace AldeNex {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class MainForm : Form {
        private void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.unittagvaluetextBox.Name = "unittagvaluetextBox";
            this.unittagvaluetextBox.Size = new System.Drawing.Size(107, 22);
            this.unittagvaluetextBox.TabIndex = 12;
            this.unittagvaluetextBox.Text = "1234567890123456789";
            this.choiceswizardPage.AutoSize = true;
            this.choiceswizardPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.choiceswizardPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.choiceswizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("choiceswizardPage.BackgroundImage")));
            this.choiceswizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.choiceswizardPage.Controls.Add(this.loggerinforpanel);
            this.choiceswizardPage.Controls.Add(this.configbtnpanel);
            this.choiceswizardPage.Controls.Add(this.advancedBrarivanBtnpanel);
            this.choiceswizardPage.Controls.Add(this.setuploggerlabel);
            this.choiceswizardPage.Controls.Add(this.advancedbrarivanlabel);
            this.choiceswizardPage.Controls.Add(this.startrecordingpanel);
            this.choiceswizardPage.Controls.Add(this.stoprecordinglabel);
            this.choiceswizardPage.Controls.Add(this.startrecordinglabel);
            this.choiceswizardPage.Controls.Add(this.stoprecordingbtnpanel);
            this.choiceswizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.choiceswizardPage.Header = false;
            this.choiceswizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.choiceswizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.choiceswizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("choiceswizardPage.HeaderImage")));
            this.choiceswizardPage.HeaderImageVisible = true;
            this.choiceswizardPage.HeaderTitle = "";
            this.choiceswizardPage.Location = new System.Drawing.Point(0, 0);
            this.choiceswizardPage.Name = "choiceswizardPage";
            this.choiceswizardPage.PreviousPage = 0;
            this.choiceswizardPage.Size = new System.Drawing.Size(613, 460);
            this.choiceswizardPage.SubTitle = "";
            this.choiceswizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.choiceswizardPage.TabIndex = 1;
            // 
            // loggerinforpanel
            // 
            this.loggerinforpanel.AutoSize = true;
            this.loggerinforpanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.loggerinforpanel.BackColor = System.Drawing.Color.Transparent;
            this.loggerinforpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.loggerinforpanel.Controls.Add(this.loggerunittagtextBox);
            this.loggerinforpanel.Controls.Add(this.loggerrecordingtextBox);
            this.loggerinforpanel.Controls.Add(this.loggerMemorytextBox);
            this.loggerinforpanel.Controls.Add(this.loggerbatterytextBox);
            this.loggerinforpanel.Controls.Add(this.loggerinfor2textBox);
            this.loggerinforpanel.Controls.Add(this.loggerinfor1textBox);
            this.loggerinforpanel.Location = new System.Drawing.Point(6, 10);
            this.loggerinforpanel.Name = "loggerinforpanel";
            this.loggerinforpanel.Size = new System.Drawing.Size(590, 57);
            this.loggerinforpanel.TabIndex = 23;
            // 
            // loggerunittagtextBox
            // 
            this.loggerunittagtextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.loggerunittagtextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loggerunittagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggerunittagtextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.loggerunittagtextBox.Location = new System.Drawing.Point(7, 7);
            this.loggerunittagtextBox.Name = "loggerunittagtextBox";
            this.loggerunittagtextBox.ReadOnly = true;
            this.loggerunittagtextBox.Size = new System.Drawing.Size(159, 21);
            this.loggerunittagtextBox.TabIndex = 5;
            this.loggerunittagtextBox.Text = "abcdefghijklmnopqrst";
            this.loggerunittagtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // loggerrecordingtextBox
            // 
            this.loggerrecordingtextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.loggerrecordingtextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loggerrecordingtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggerrecordingtextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.loggerrecordingtextBox.Location = new System.Drawing.Point(462, 7);
            this.loggerrecordingtextBox.Name = "loggerrecordingtextBox";
            this.loggerrecordingtextBox.ReadOnly = true;
            this.loggerrecordingtextBox.Size = new System.Drawing.Size(125, 21);
            this.loggerrecordingtextBox.TabIndex = 4;
            this.loggerrecordingtextBox.Text = "Not Recording";
            this.loggerrecordingtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // loggerMemorytextBox
            // 
            this.loggerMemorytextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.loggerMemorytextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loggerMemorytextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggerMemorytextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.loggerMemorytextBox.Location = new System.Drawing.Point(112, 33);
            this.loggerMemorytextBox.Name = "loggerMemorytextBox";
            this.loggerMemorytextBox.ReadOnly = true;
            this.loggerMemorytextBox.Size = new System.Drawing.Size(264, 21);
            this.loggerMemorytextBox.TabIndex = 3;
            this.loggerMemorytextBox.Text = "Memory:128k Free:100%";
            this.loggerMemorytextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // loggerbatterytextBox
            // 
            this.loggerbatterytextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.loggerbatterytextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loggerbatterytextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggerbatterytextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.loggerbatterytextBox.Location = new System.Drawing.Point(376, 33);
            this.loggerbatterytextBox.Name = "loggerbatterytextBox";
            this.loggerbatterytextBox.ReadOnly = true;
            this.loggerbatterytextBox.Size = new System.Drawing.Size(211, 21);
            this.loggerbatterytextBox.TabIndex = 2;
            this.loggerbatterytextBox.Text = "Battery: Replace";
            this.loggerbatterytextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // loggerinfor2textBox
            // 
            this.loggerinfor2textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.loggerinfor2textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loggerinfor2textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggerinfor2textBox.ForeColor = System.Drawing.SystemColors.Window;
            this.loggerinfor2textBox.Location = new System.Drawing.Point(7, 33);
            this.loggerinfor2textBox.Name = "loggerinfor2textBox";
            this.loggerinfor2textBox.ReadOnly = true;
            this.loggerinfor2textBox.Size = new System.Drawing.Size(105, 21);
            this.loggerinfor2textBox.TabIndex = 1;
            this.loggerinfor2textBox.Text = "S/No:1111111";
            this.loggerinfor2textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // loggerinfor1textBox
            // 
            this.loggerinfor1textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.loggerinfor1textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loggerinfor1textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggerinfor1textBox.ForeColor = System.Drawing.SystemColors.Window;
            this.loggerinfor1textBox.Location = new System.Drawing.Point(166, 7);
            this.loggerinfor1textBox.Name = "loggerinfor1textBox";
            this.loggerinfor1textBox.ReadOnly = true;
            this.loggerinfor1textBox.Size = new System.Drawing.Size(296, 21);
            this.loggerinfor1textBox.TabIndex = 0;
            this.loggerinfor1textBox.Text = "TEMPERATURE / HUMIDITY B LOGGER AAAAAAAAAABBBBBBBBB";
            // 
            // configbtnpanel
            // 
            this.configbtnpanel.BackColor = System.Drawing.Color.Transparent;
            this.configbtnpanel.Controls.Add(this.configbtn);
            this.configbtnpanel.Location = new System.Drawing.Point(99, 99);
            this.configbtnpanel.Name = "configbtnpanel";
            this.configbtnpanel.Size = new System.Drawing.Size(100, 100);
            this.configbtnpanel.TabIndex = 15;
            this.configbtnpanel.MouseLeave += new System.EventHandler(this.startrecordingpanel_MouseLeave);
            this.configbtnpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.startrecordingpanel_MouseMove);
            // 
            // advancedBrarivanBtnpanel
            // 
            this.advancedBrarivanBtnpanel.BackColor = System.Drawing.Color.Transparent;
            this.advancedBrarivanBtnpanel.Controls.Add(this.advancedBrarivanBtn);
            this.advancedBrarivanBtnpanel.Location = new System.Drawing.Point(404, 99);
            this.advancedBrarivanBtnpanel.Name = "advancedBrarivanBtnpanel";
            this.advancedBrarivanBtnpanel.Size = new System.Drawing.Size(100, 100);
            this.advancedBrarivanBtnpanel.TabIndex = 20;
            // 
            // startrecordingpanel
            // 
            this.startrecordingpanel.BackColor = System.Drawing.Color.Transparent;
            this.startrecordingpanel.Controls.Add(this.startrecordingBtn);
            this.startrecordingpanel.Location = new System.Drawing.Point(99, 274);
            this.startrecordingpanel.Name = "startrecordingpanel";
            this.startrecordingpanel.Size = new System.Drawing.Size(100, 100);
            this.startrecordingpanel.TabIndex = 14;
            this.startrecordingpanel.MouseLeave += new System.EventHandler(this.startrecordingpanel_MouseLeave);
            this.startrecordingpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.startrecordingpanel_MouseMove);
            // 
            // stoprecordingbtnpanel
            // 
            this.stoprecordingbtnpanel.Controls.Add(this.stoprecordingbtn);
            this.stoprecordingbtnpanel.Location = new System.Drawing.Point(404, 274);
            this.stoprecordingbtnpanel.Name = "stoprecordingbtnpanel";
            this.stoprecordingbtnpanel.Size = new System.Drawing.Size(100, 100);
            this.stoprecordingbtnpanel.TabIndex = 16;
            this.stoprecordingbtnpanel.MouseLeave += new System.EventHandler(this.startrecordingpanel_MouseLeave);
            this.stoprecordingbtnpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.startrecordingpanel_MouseMove);
            // 
            // xtTempPressureLoggerChan2WizardPage
            // 
            this.xtTempPressureLoggerChan2WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xtTempPressureLoggerChan2WizardPage.BackgroundImage")));
            this.xtTempPressureLoggerChan2WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.xtTempPressureLoggerChan2WizardPage.Controls.Add(this.xtTempPressurePressureChan2Label);
            this.xtTempPressureLoggerChan2WizardPage.Controls.Add(this.xtTempPressureTagChan2textBox);
            this.xtTempPressureLoggerChan2WizardPage.Controls.Add(this.xtTempPressureTagChan2Label);
            this.xtTempPressureLoggerChan2WizardPage.Controls.Add(this.xtTempPressureEnableChan2checkBox);
            this.xtTempPressureLoggerChan2WizardPage.Controls.Add(this.xtTempPressureChan2Label);
            this.xtTempPressureLoggerChan2WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtTempPressureLoggerChan2WizardPage.Header = false;
            this.xtTempPressureLoggerChan2WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.xtTempPressureLoggerChan2WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.xtTempPressureLoggerChan2WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("xtTempPressureLoggerChan2WizardPage.HeaderImage")));
            this.xtTempPressureLoggerChan2WizardPage.HeaderImageVisible = false;
            this.xtTempPressureLoggerChan2WizardPage.HeaderTitle = "";
            this.xtTempPressureLoggerChan2WizardPage.Location = new System.Drawing.Point(0, 0);
            this.xtTempPressureLoggerChan2WizardPage.Name = "xtTempPressureLoggerChan2WizardPage";
            this.xtTempPressureLoggerChan2WizardPage.PreviousPage = 23;
            this.xtTempPressureLoggerChan2WizardPage.Size = new System.Drawing.Size(613, 460);
            this.xtTempPressureLoggerChan2WizardPage.SubTitle = "";
            this.xtTempPressureLoggerChan2WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.xtTempPressureLoggerChan2WizardPage.TabIndex = 29;
            // 
            // xtTempPressurePressureChan2Label
            // 
            this.xtTempPressurePressureChan2Label.AutoSize = true;
            this.xtTempPressurePressureChan2Label.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressurePressureChan2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressurePressureChan2Label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressurePressureChan2Label.Location = new System.Drawing.Point(268, 210);
            this.xtTempPressurePressureChan2Label.Name = "xtTempPressurePressureChan2Label";
            this.xtTempPressurePressureChan2Label.Size = new System.Drawing.Size(80, 20);
            this.xtTempPressurePressureChan2Label.TabIndex = 39;
            this.xtTempPressurePressureChan2Label.Text = "Pressure";
            // 
            // xtTempPressureTagChan2textBox
            // 
            this.xtTempPressureTagChan2textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressureTagChan2textBox.Location = new System.Drawing.Point(377, 143);
            this.xtTempPressureTagChan2textBox.MaxLength = 9;
            this.xtTempPressureTagChan2textBox.Name = "xtTempPressureTagChan2textBox";
            this.xtTempPressureTagChan2textBox.Size = new System.Drawing.Size(100, 26);
            this.xtTempPressureTagChan2textBox.TabIndex = 38;
            // 
            // xtTempPressureTagChan2Label
            // 
            this.xtTempPressureTagChan2Label.AutoSize = true;
            this.xtTempPressureTagChan2Label.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressureTagChan2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressureTagChan2Label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressureTagChan2Label.Location = new System.Drawing.Point(264, 147);
            this.xtTempPressureTagChan2Label.Name = "xtTempPressureTagChan2Label";
            this.xtTempPressureTagChan2Label.Size = new System.Drawing.Size(91, 20);
            this.xtTempPressureTagChan2Label.TabIndex = 37;
            this.xtTempPressureTagChan2Label.Text = "Chan Tag:";
            // 
            // xtTempPressureEnableChan2checkBox
            // 
            this.xtTempPressureEnableChan2checkBox.AutoSize = true;
            this.xtTempPressureEnableChan2checkBox.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressureEnableChan2checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressureEnableChan2checkBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressureEnableChan2checkBox.Location = new System.Drawing.Point(108, 207);
            this.xtTempPressureEnableChan2checkBox.Name = "xtTempPressureEnableChan2checkBox";
            this.xtTempPressureEnableChan2checkBox.Size = new System.Drawing.Size(84, 24);
            this.xtTempPressureEnableChan2checkBox.TabIndex = 36;
            this.xtTempPressureEnableChan2checkBox.Text = "Enable";
            this.xtTempPressureEnableChan2checkBox.UseVisualStyleBackColor = false;
            this.xtTempPressureEnableChan2checkBox.CheckedChanged += new System.EventHandler(this.xtTempPressureEnableChan2checkBox_CheckedChanged);
            // 
            // xtTempPressureChan2Label
            // 
            this.xtTempPressureChan2Label.AutoSize = true;
            this.xtTempPressureChan2Label.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressureChan2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressureChan2Label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressureChan2Label.Location = new System.Drawing.Point(103, 139);
            this.xtTempPressureChan2Label.Name = "xtTempPressureChan2Label";
            this.xtTempPressureChan2Label.Size = new System.Drawing.Size(87, 25);
            this.xtTempPressureChan2Label.TabIndex = 35;
            this.xtTempPressureChan2Label.Text = "Chan 2";
            // 
            // checkDevicetimer
            // 
            this.checkDevicetimer.Interval = 1000;
            this.checkDevicetimer.Tick += new System.EventHandler(this.checkDevicetimer_Tick);
            // 
            // recordlaterTimePickertimer
            // 
            this.recordlaterTimePickertimer.Interval = 1000;
            this.recordlaterTimePickertimer.Tick += new System.EventHandler(this.recordlaterTimePickertimer_Tick);
            // 
            // autoUpdatetimer
            // 
            this.autoUpdatetimer.Interval = 150;
            this.autoUpdatetimer.Tick += new System.EventHandler(this.autoUpdatetimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.ClientSize = new System.Drawing.Size(613, 521);
            this.Controls.Add(this.applicationwzard);
            this.Controls.Add(this.appmenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.appmenuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BrariVan Setup Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.appmenuStrip.ResumeLayout(false);
            this.appmenuStrip.PerformLayout();
            this.applicationwzard.ResumeLayout(false);
            this.applicationwzard.PerformLayout();
            this.barometricChan2WizardPage.ResumeLayout(false);
            this.barometricChan2WizardPage.PerformLayout();
            this.barometricChan2pagedegpanel.ResumeLayout(false);
            this.barometricChan2pagedegpanel.PerformLayout();
            this.barometricChan1WizardPage.ResumeLayout(false);
            this.barometricChan1WizardPage.PerformLayout();
            this.barometricChan1pageunitpanel.ResumeLayout(false);
            this.barometricChan1pageunitpanel.PerformLayout();
            this.barometricChan1pagedisplayunitpanel.ResumeLayout(false);
            this.barometricChan1pagedisplayunitpanel.PerformLayout();
            this.eventchan1WizardPage.ResumeLayout(false);
            this.eventchan1WizardPage.PerformLayout();
            this.eventchan1Pagestatetagpanel.ResumeLayout(false);
            this.eventchan1Pagestatetagpanel.PerformLayout();
            this.recordemodeWizardPage.ResumeLayout(false);
            this.recordemodeWizardPage.PerformLayout();
            this.recordemodeWizardPageLoggerInforPanel.ResumeLayout(false);
            this.recordemodeWizardPageLoggerInforPanel.PerformLayout();
            this.recordlaterWizardPage.ResumeLayout(false);
            this.recordlaterWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordlaterpagerecordatpictureBox)).EndInit();
            this.loggersetupfinishWizardPage.ResumeLayout(false);
            this.loggersetupfinishWizardPage.PerformLayout();
            this.xmitterStandardPressureDisplaychan1WizardPage.ResumeLayout(false);
            this.xmitterStandardPressureDisplaychan1WizardPage.PerformLayout();
            this.xmitterStandardPageChan1Unitpanel1.ResumeLayout(false);
            this.xmitterStandardPageChan1Unitpanel1.PerformLayout();
            this.xmitterStandardPageChan1choosenUnitpanel.ResumeLayout(false);
            this.xmitterStandardPageChan1choosenUnitpanel.PerformLayout();
            this.xtTempPressureLoggerChan1WizardPage.ResumeLayout(false);
            this.xtTempPressureLoggerChan1WizardPage.PerformLayout();
            this.xtloggerChan2WizardPage.ResumeLayout(false);
            this.xtloggerChan2WizardPage.PerformLayout();
            this.xtloggerChan1WizardPage.ResumeLayout(false);
            this.xtloggerChan1WizardPage.PerformLayout();
            this.ruggedloggerWizardPage.ResumeLayout(false);
            this.ruggedloggerWizardPage.PerformLayout();
            this.temponlyblindWizardPage.ResumeLayout(false);
            this.temponlyblindWizardPage.PerformLayout();
            this.tempOnlyDisplayWizardPage.ResumeLayout(false);
            this.tempOnlyDisplayWizardPage.PerformLayout();
            this.temponlyDisplaypageChan1TemperatureUnitpanel.ResumeLayout(false);
            this.temponlyDisplaypageChan1TemperatureUnitpanel.PerformLayout();
            this.tempHumidityBlindChan2WizardPage.ResumeLayout(false);
            this.tempHumidityBlindChan2WizardPage.PerformLayout();
            this.tempHumidityBlindChan1WizardPage.ResumeLayout(false);
            this.tempHumidityBlindChan1WizardPage.PerformLayout();
            this.tempHumidityDisplayChan2WizardPage.ResumeLayout(false);
            this.tempHumidityDisplayChan2WizardPage.PerformLayout();
            this.tempHumidityDisplayChan1WizardPage.ResumeLayout(false);
            this.tempHumidityDisplayChan1WizardPage.PerformLayout();
            this.tempHumidityPageChan1unitPanel.ResumeLayout(false);
            this.tempHumidityPageChan1unitPanel.PerformLayout();
            this.doorknobpressurechan2WizardPage.ResumeLayout(false);
            this.doorknobpressurechan2WizardPage.PerformLayout();
            this.doorknobpressurechan1WizardPage.ResumeLayout(false);
            this.doorknobpressurechan1WizardPage.PerformLayout();
            this.xmitterDisplayOutputScaleWizardPage.ResumeLayout(false);
            this.xmitterDisplayOutputScaleWizardPage.PerformLayout();
            this.standardPressureDisplaychan2WizardPage.ResumeLayout(false);
            this.standardPressureDisplaychan2WizardPage.PerformLayout();
            this.standardPressureDisplaychan2pagedegpanel.ResumeLayout(false);
            this.standardPressureDisplaychan2pagedegpanel.PerformLayout();
            this.recordrateWizardPage.ResumeLayout(false);
            this.recordrateWizardPage.PerformLayout();
            this.loggersetupGeneralWizardPage.ResumeLayout(false);
            this.loggersetupGeneralWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loggersetupGeneralWizardPageloggerytypepicturebox)).EndInit();
            this.loggersetupGeneralWizardPageloggeryinforpanel.ResumeLayout(false);
            this.loggersetupGeneralWizardPageloggeryinforpanel.PerformLayout();
            this.choiceswizardPage.ResumeLayout(false);
            this.choiceswizardPage.PerformLayout();
            this.loggerinforpanel.ResumeLayout(false);
            this.loggerinforpanel.PerformLayout();
            this.configbtnpanel.ResumeLayout(false);
            this.advancedBrarivanBtnpanel.ResumeLayout(false);
            this.startrecordingpanel.ResumeLayout(false);
            this.stoprecordingbtnpanel.ResumeLayout(false);
            this.xtTempPressureLoggerChan2WizardPage.ResumeLayout(false);
            this.xtTempPressureLoggerChan2WizardPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
