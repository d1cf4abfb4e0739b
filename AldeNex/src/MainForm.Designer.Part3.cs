namespace AldeNex
{
    partial class MainForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            this.xmitterStandardPageChan1millibarbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1millibarbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1millibarbtn.Location = new System.Drawing.Point(90, 43);
            this.xmitterStandardPageChan1millibarbtn.Name = "xmitterStandardPageChan1millibarbtn";
            this.xmitterStandardPageChan1millibarbtn.Size = new System.Drawing.Size(85, 24);
            this.xmitterStandardPageChan1millibarbtn.TabIndex = 15;
            this.xmitterStandardPageChan1millibarbtn.TabStop = true;
            this.xmitterStandardPageChan1millibarbtn.Text = "milliBar";
            this.xmitterStandardPageChan1millibarbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1millibarbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);

            this.xmitterStandardPageChan1barbtn.AutoSize = true;
            this.xmitterStandardPageChan1barbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1barbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1barbtn.Location = new System.Drawing.Point(10, 143);
            this.xmitterStandardPageChan1barbtn.Name = "xmitterStandardPageChan1barbtn";
            this.xmitterStandardPageChan1barbtn.Size = new System.Drawing.Size(55, 24);
            this.xmitterStandardPageChan1barbtn.TabIndex = 14;
            this.xmitterStandardPageChan1barbtn.TabStop = true;
            this.xmitterStandardPageChan1barbtn.Text = "Bar";
            this.xmitterStandardPageChan1barbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1barbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);

            this.xmitterStandardPageChan1mpabtn.AutoSize = true;
            this.xmitterStandardPageChan1mpabtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1mpabtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1mpabtn.Location = new System.Drawing.Point(10, 110);
            this.xmitterStandardPageChan1mpabtn.Name = "xmitterStandardPageChan1mpabtn";
            this.xmitterStandardPageChan1mpabtn.Size = new System.Drawing.Size(64, 24);
            this.xmitterStandardPageChan1mpabtn.TabIndex = 13;
            this.xmitterStandardPageChan1mpabtn.TabStop = true;
            this.xmitterStandardPageChan1mpabtn.Text = "MPA";
            this.xmitterStandardPageChan1mpabtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1mpabtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);

            this.xmitterStandardPageChan1kpabtn.AutoSize = true;
            this.xmitterStandardPageChan1kpabtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1kpabtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1kpabtn.Location = new System.Drawing.Point(10, 76);
            this.xmitterStandardPageChan1kpabtn.Name = "xmitterStandardPageChan1kpabtn";
            this.xmitterStandardPageChan1kpabtn.Size = new System.Drawing.Size(59, 24);
            this.xmitterStandardPageChan1kpabtn.TabIndex = 12;
            this.xmitterStandardPageChan1kpabtn.TabStop = true;
            this.xmitterStandardPageChan1kpabtn.Text = "kPA";
            this.xmitterStandardPageChan1kpabtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1kpabtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);

            this.xmitterStandardPageChan1PSIbtn.AutoSize = true;
            this.xmitterStandardPageChan1PSIbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1PSIbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1PSIbtn.Location = new System.Drawing.Point(10, 43);
            this.xmitterStandardPageChan1PSIbtn.Name = "xmitterStandardPageChan1PSIbtn";
            this.xmitterStandardPageChan1PSIbtn.Size = new System.Drawing.Size(56, 24);
            this.xmitterStandardPageChan1PSIbtn.TabIndex = PRESSUREDISPLAY_UNITS_NUMBER;
            this.xmitterStandardPageChan1PSIbtn.TabStop = true;
            this.xmitterStandardPageChan1PSIbtn.Text = "PSI";
            this.xmitterStandardPageChan1PSIbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1PSIbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);

            this.xmitterStandardPageChan1TagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1TagtextBox.Location = new System.Drawing.Point(252, 98);
            this.xmitterStandardPageChan1TagtextBox.MaxLength = 9;
            this.xmitterStandardPageChan1TagtextBox.Name = "xmitterStandardPageChan1TagtextBox";
            this.xmitterStandardPageChan1TagtextBox.Size = new System.Drawing.Size(100, 26);
            this.xmitterStandardPageChan1TagtextBox.TabIndex = 9;

            this.xmitterStandardPageChan1Taglabel.AutoSize = true;
            this.xmitterStandardPageChan1Taglabel.BackColor = System.Drawing.Color.Transparent;
            this.xmitterStandardPageChan1Taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1Taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1Taglabel.Location = new System.Drawing.Point(134, 104);
            this.xmitterStandardPageChan1Taglabel.Name = "xmitterStandardPageChan1Taglabel";
            this.xmitterStandardPageChan1Taglabel.Size = new System.Drawing.Size(91, 20);
            this.xmitterStandardPageChan1Taglabel.TabIndex = 8;
            this.xmitterStandardPageChan1Taglabel.Text = "Chan Tag:";
            // 
            // xtTempPressureLoggerChan1WizardPage
            // 
            this.xtTempPressureLoggerChan1WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xtTempPressureLoggerChan1WizardPage.BackgroundImage")));
            this.xtTempPressureLoggerChan1WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.xtTempPressureLoggerChan1WizardPage.Controls.Add(this.xtTempPressurLoggerTemperatureChan1label);
            this.xtTempPressureLoggerChan1WizardPage.Controls.Add(this.xtTempPressurLoggerChan1TagtextBox);
            this.xtTempPressureLoggerChan1WizardPage.Controls.Add(this.xtTempPressurLoggerChan1Taglabel);
            this.xtTempPressureLoggerChan1WizardPage.Controls.Add(this.xtTempPressurLoggerEnableChan1checkBox);
            this.xtTempPressureLoggerChan1WizardPage.Controls.Add(this.xtTempPressurLoggerChan1label);
            this.xtTempPressureLoggerChan1WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtTempPressureLoggerChan1WizardPage.Header = false;
            this.xtTempPressureLoggerChan1WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.xtTempPressureLoggerChan1WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.xtTempPressureLoggerChan1WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("xtTempPressureLoggerChan1WizardPage.HeaderImage")));
            this.xtTempPressureLoggerChan1WizardPage.HeaderImageVisible = false;
            this.xtTempPressureLoggerChan1WizardPage.HeaderTitle = "";
            this.xtTempPressureLoggerChan1WizardPage.Location = new System.Drawing.Point(0, 0);
            this.xtTempPressureLoggerChan1WizardPage.Name = "xtTempPressureLoggerChan1WizardPage";
            this.xtTempPressureLoggerChan1WizardPage.PreviousPage = 22;
            this.xtTempPressureLoggerChan1WizardPage.Size = new System.Drawing.Size(613, 460);
            this.xtTempPressureLoggerChan1WizardPage.SubTitle = "";
            this.xtTempPressureLoggerChan1WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.xtTempPressureLoggerChan1WizardPage.TabIndex = 28;
            // 
            // xtTempPressurLoggerTemperatureChan1label
            // 
            this.xtTempPressurLoggerTemperatureChan1label.AutoSize = true;
            this.xtTempPressurLoggerTemperatureChan1label.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressurLoggerTemperatureChan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressurLoggerTemperatureChan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressurLoggerTemperatureChan1label.Location = new System.Drawing.Point(268, 210);
            this.xtTempPressurLoggerTemperatureChan1label.Name = "xtTempPressurLoggerTemperatureChan1label";
            this.xtTempPressurLoggerTemperatureChan1label.Size = new System.Drawing.Size(111, 20);
            this.xtTempPressurLoggerTemperatureChan1label.TabIndex = 34;
            this.xtTempPressurLoggerTemperatureChan1label.Text = "Temperature";
            // 
            // xtTempPressurLoggerChan1TagtextBox
            // 
            this.xtTempPressurLoggerChan1TagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressurLoggerChan1TagtextBox.Location = new System.Drawing.Point(377, 143);
            this.xtTempPressurLoggerChan1TagtextBox.MaxLength = 9;
            this.xtTempPressurLoggerChan1TagtextBox.Name = "xtTempPressurLoggerChan1TagtextBox";
            this.xtTempPressurLoggerChan1TagtextBox.Size = new System.Drawing.Size(100, 26);
            this.xtTempPressurLoggerChan1TagtextBox.TabIndex = 33;
            // 
            // xtTempPressurLoggerChan1Taglabel
            // 
            this.xtTempPressurLoggerChan1Taglabel.AutoSize = true;
            this.xtTempPressurLoggerChan1Taglabel.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressurLoggerChan1Taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressurLoggerChan1Taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressurLoggerChan1Taglabel.Location = new System.Drawing.Point(264, 147);
            this.xtTempPressurLoggerChan1Taglabel.Name = "xtTempPressurLoggerChan1Taglabel";
            this.xtTempPressurLoggerChan1Taglabel.Size = new System.Drawing.Size(91, 20);
            this.xtTempPressurLoggerChan1Taglabel.TabIndex = 32;
            this.xtTempPressurLoggerChan1Taglabel.Text = "Chan Tag:";
            // 
            // xtTempPressurLoggerEnableChan1checkBox
            // 
            this.xtTempPressurLoggerEnableChan1checkBox.AutoSize = true;
            this.xtTempPressurLoggerEnableChan1checkBox.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressurLoggerEnableChan1checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressurLoggerEnableChan1checkBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressurLoggerEnableChan1checkBox.Location = new System.Drawing.Point(108, 207);
            this.xtTempPressurLoggerEnableChan1checkBox.Name = "xtTempPressurLoggerEnableChan1checkBox";
            this.xtTempPressurLoggerEnableChan1checkBox.Size = new System.Drawing.Size(84, 24);
            this.xtTempPressurLoggerEnableChan1checkBox.TabIndex = 31;
            this.xtTempPressurLoggerEnableChan1checkBox.Text = "Enable";
            this.xtTempPressurLoggerEnableChan1checkBox.UseVisualStyleBackColor = false;
            this.xtTempPressurLoggerEnableChan1checkBox.CheckedChanged += new System.EventHandler(this.xtTempPressurLoggerEnableChan1checkBox_CheckedChanged);
            // 
            // xtTempPressurLoggerChan1label
            // 
            this.xtTempPressurLoggerChan1label.AutoSize = true;
            this.xtTempPressurLoggerChan1label.BackColor = System.Drawing.Color.Transparent;
            this.xtTempPressurLoggerChan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtTempPressurLoggerChan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtTempPressurLoggerChan1label.Location = new System.Drawing.Point(103, 139);
            this.xtTempPressurLoggerChan1label.Name = "xtTempPressurLoggerChan1label";
            this.xtTempPressurLoggerChan1label.Size = new System.Drawing.Size(87, 25);
            this.xtTempPressurLoggerChan1label.TabIndex = 30;
            this.xtTempPressurLoggerChan1label.Text = "Chan 1";
            // 
            // xtloggerChan2WizardPage
            // 
            this.xtloggerChan2WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xtloggerChan2WizardPage.BackgroundImage")));
            this.xtloggerChan2WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.xtloggerChan2WizardPage.Controls.Add(this.xtloggerChan2pagetagbox);
            this.xtloggerChan2WizardPage.Controls.Add(this.xtloggerChan2pagetaglabel);
            this.xtloggerChan2WizardPage.Controls.Add(this.xtloggerChan2pageenablebox);
            this.xtloggerChan2WizardPage.Controls.Add(this.xtloggerChan2pageTemperaturelabel);
            this.xtloggerChan2WizardPage.Controls.Add(this.xtloggerChan2pagelabel);
            this.xtloggerChan2WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtloggerChan2WizardPage.Header = false;
            this.xtloggerChan2WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.xtloggerChan2WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.xtloggerChan2WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("xtloggerChan2WizardPage.HeaderImage")));
            this.xtloggerChan2WizardPage.HeaderImageVisible = false;
            this.xtloggerChan2WizardPage.HeaderTitle = "";
            this.xtloggerChan2WizardPage.Location = new System.Drawing.Point(0, 0);
            this.xtloggerChan2WizardPage.Name = "xtloggerChan2WizardPage";
            this.xtloggerChan2WizardPage.PreviousPage = 14;
            this.xtloggerChan2WizardPage.Size = new System.Drawing.Size(613, 460);
            this.xtloggerChan2WizardPage.SubTitle = "";
            this.xtloggerChan2WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.xtloggerChan2WizardPage.TabIndex = 20;
            // 
            // xtloggerChan2pagetagbox
            // 
            this.xtloggerChan2pagetagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerChan2pagetagbox.Location = new System.Drawing.Point(377, 143);
            this.xtloggerChan2pagetagbox.MaxLength = 9;
            this.xtloggerChan2pagetagbox.Name = "xtloggerChan2pagetagbox";
            this.xtloggerChan2pagetagbox.Size = new System.Drawing.Size(100, 26);
            this.xtloggerChan2pagetagbox.TabIndex = 32;
            // 
            // xtloggerChan2pagetaglabel
            // 
            this.xtloggerChan2pagetaglabel.AutoSize = true;
            this.xtloggerChan2pagetaglabel.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerChan2pagetaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerChan2pagetaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerChan2pagetaglabel.Location = new System.Drawing.Point(264, 147);
            this.xtloggerChan2pagetaglabel.Name = "xtloggerChan2pagetaglabel";
            this.xtloggerChan2pagetaglabel.Size = new System.Drawing.Size(91, 20);
            this.xtloggerChan2pagetaglabel.TabIndex = 31;
            this.xtloggerChan2pagetaglabel.Text = "Chan Tag:";
            // 
            // xtloggerChan2pageenablebox
            // 
            this.xtloggerChan2pageenablebox.AutoSize = true;
            this.xtloggerChan2pageenablebox.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerChan2pageenablebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerChan2pageenablebox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerChan2pageenablebox.Location = new System.Drawing.Point(108, 207);
            this.xtloggerChan2pageenablebox.Name = "xtloggerChan2pageenablebox";
            this.xtloggerChan2pageenablebox.Size = new System.Drawing.Size(84, 24);
            this.xtloggerChan2pageenablebox.TabIndex = 30;
            this.xtloggerChan2pageenablebox.Text = "Enable";
            this.xtloggerChan2pageenablebox.UseVisualStyleBackColor = false;
            this.xtloggerChan2pageenablebox.CheckedChanged += new System.EventHandler(this.xtloggerChan2pageenablebox_CheckedChanged);
            // 
            // xtloggerChan2pageTemperaturelabel
            // 
            this.xtloggerChan2pageTemperaturelabel.AutoSize = true;
            this.xtloggerChan2pageTemperaturelabel.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerChan2pageTemperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerChan2pageTemperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerChan2pageTemperaturelabel.Location = new System.Drawing.Point(268, 210);
            this.xtloggerChan2pageTemperaturelabel.Name = "xtloggerChan2pageTemperaturelabel";
            this.xtloggerChan2pageTemperaturelabel.Size = new System.Drawing.Size(111, 20);
            this.xtloggerChan2pageTemperaturelabel.TabIndex = 28;
            this.xtloggerChan2pageTemperaturelabel.Text = "Temperature";
            // 
            // xtloggerChan2pagelabel
            // 
            this.xtloggerChan2pagelabel.AutoSize = true;
            this.xtloggerChan2pagelabel.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerChan2pagelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerChan2pagelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerChan2pagelabel.Location = new System.Drawing.Point(103, 139);
            this.xtloggerChan2pagelabel.Name = "xtloggerChan2pagelabel";
            this.xtloggerChan2pagelabel.Size = new System.Drawing.Size(87, 25);
            this.xtloggerChan2pagelabel.TabIndex = 29;
            this.xtloggerChan2pagelabel.Text = "Chan 2";
            // 
            // xtloggerChan1WizardPage
            // 
            this.xtloggerChan1WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xtloggerChan1WizardPage.BackgroundImage")));
            this.xtloggerChan1WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.xtloggerChan1WizardPage.Controls.Add(this.xtloggerchan1tagtextBox);
            this.xtloggerChan1WizardPage.Controls.Add(this.xtloggerchan1taglabel);
            this.xtloggerChan1WizardPage.Controls.Add(this.xtloggerchan1enablecheckBox);
            this.xtloggerChan1WizardPage.Controls.Add(this.xtloggerchan1label);
            this.xtloggerChan1WizardPage.Controls.Add(this.xtloggerchan1typelabel);
            this.xtloggerChan1WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtloggerChan1WizardPage.Header = false;
            this.xtloggerChan1WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.xtloggerChan1WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.xtloggerChan1WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("xtloggerChan1WizardPage.HeaderImage")));
            this.xtloggerChan1WizardPage.HeaderImageVisible = false;
            this.xtloggerChan1WizardPage.HeaderTitle = "";
            this.xtloggerChan1WizardPage.Location = new System.Drawing.Point(0, 0);
            this.xtloggerChan1WizardPage.Name = "xtloggerChan1WizardPage";
            this.xtloggerChan1WizardPage.PreviousPage = 13;
            this.xtloggerChan1WizardPage.Size = new System.Drawing.Size(613, 460);
            this.xtloggerChan1WizardPage.SubTitle = "";
            this.xtloggerChan1WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.xtloggerChan1WizardPage.TabIndex = 10;
            // 
            // xtloggerchan1tagtextBox
            // 
            this.xtloggerchan1tagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerchan1tagtextBox.Location = new System.Drawing.Point(377, 143);
            this.xtloggerchan1tagtextBox.MaxLength = 9;
            this.xtloggerchan1tagtextBox.Name = "xtloggerchan1tagtextBox";
            this.xtloggerchan1tagtextBox.Size = new System.Drawing.Size(100, 26);
            this.xtloggerchan1tagtextBox.TabIndex = 27;
            // 
            // xtloggerchan1taglabel
            // 
            this.xtloggerchan1taglabel.AutoSize = true;
            this.xtloggerchan1taglabel.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerchan1taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerchan1taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerchan1taglabel.Location = new System.Drawing.Point(264, 147);
            this.xtloggerchan1taglabel.Name = "xtloggerchan1taglabel";
            this.xtloggerchan1taglabel.Size = new System.Drawing.Size(91, 20);
            this.xtloggerchan1taglabel.TabIndex = 26;
            this.xtloggerchan1taglabel.Text = "Chan Tag:";
            // 
            // xtloggerchan1enablecheckBox
            // 
            this.xtloggerchan1enablecheckBox.AutoSize = true;
            this.xtloggerchan1enablecheckBox.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerchan1enablecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerchan1enablecheckBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerchan1enablecheckBox.Location = new System.Drawing.Point(108, 207);
            this.xtloggerchan1enablecheckBox.Name = "xtloggerchan1enablecheckBox";
            this.xtloggerchan1enablecheckBox.Size = new System.Drawing.Size(84, 24);
            this.xtloggerchan1enablecheckBox.TabIndex = 25;
            this.xtloggerchan1enablecheckBox.Text = "Enable";
            this.xtloggerchan1enablecheckBox.UseVisualStyleBackColor = false;
            this.xtloggerchan1enablecheckBox.CheckedChanged += new System.EventHandler(this.xtloggerchan1enablecheckBox_CheckedChanged);
            // 
            // xtloggerchan1label
            // 
            this.xtloggerchan1label.AutoSize = true;
            this.xtloggerchan1label.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerchan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerchan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerchan1label.Location = new System.Drawing.Point(103, 139);
            this.xtloggerchan1label.Name = "xtloggerchan1label";
            this.xtloggerchan1label.Size = new System.Drawing.Size(87, 25);
            this.xtloggerchan1label.TabIndex = 24;
            this.xtloggerchan1label.Text = "Chan 1";
            // 
            // xtloggerchan1typelabel
            // 
            this.xtloggerchan1typelabel.AutoSize = true;
            this.xtloggerchan1typelabel.BackColor = System.Drawing.Color.Transparent;
            this.xtloggerchan1typelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtloggerchan1typelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xtloggerchan1typelabel.Location = new System.Drawing.Point(268, 210);
            this.xtloggerchan1typelabel.Name = "xtloggerchan1typelabel";
            this.xtloggerchan1typelabel.Size = new System.Drawing.Size(111, 20);
            this.xtloggerchan1typelabel.TabIndex = 22;
            this.xtloggerchan1typelabel.Text = "Temperature";
            // 
            // ruggedloggerWizardPage
            // 
            this.ruggedloggerWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ruggedloggerWizardPage.BackgroundImage")));
            this.ruggedloggerWizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ruggedloggerWizardPage.Controls.Add(this.ruggedloggerpageChan1tagtextBox);
            this.ruggedloggerWizardPage.Controls.Add(this.ruggedloggerpageChan1taglabel);
            this.ruggedloggerWizardPage.Controls.Add(this.ruggedloggerpageChan1enablecheckBox);
            this.ruggedloggerWizardPage.Controls.Add(this.ruggedloggerpageChan1label);
            this.ruggedloggerWizardPage.Controls.Add(this.ruggedloggerpageChan1temperaturelabel);
            this.ruggedloggerWizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruggedloggerWizardPage.Header = false;
            this.ruggedloggerWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.ruggedloggerWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.ruggedloggerWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("ruggedloggerWizardPage.HeaderImage")));
            this.ruggedloggerWizardPage.HeaderImageVisible = false;
            this.ruggedloggerWizardPage.HeaderTitle = "";
            this.ruggedloggerWizardPage.Location = new System.Drawing.Point(0, 0);
            this.ruggedloggerWizardPage.Name = "ruggedloggerWizardPage";
            this.ruggedloggerWizardPage.PreviousPage = 12;
            this.ruggedloggerWizardPage.Size = new System.Drawing.Size(613, 460);
            this.ruggedloggerWizardPage.SubTitle = "";
            this.ruggedloggerWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.ruggedloggerWizardPage.TabIndex = 9;
            // 
            // ruggedloggerpageChan1tagtextBox
            // 
            this.ruggedloggerpageChan1tagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ruggedloggerpageChan1tagtextBox.Location = new System.Drawing.Point(377, 143);
            this.ruggedloggerpageChan1tagtextBox.MaxLength = 9;
            this.ruggedloggerpageChan1tagtextBox.Name = "ruggedloggerpageChan1tagtextBox";
            this.ruggedloggerpageChan1tagtextBox.Size = new System.Drawing.Size(100, 26);
            this.ruggedloggerpageChan1tagtextBox.TabIndex = 26;
            // 
            // ruggedloggerpageChan1taglabel
            // 
            this.ruggedloggerpageChan1taglabel.AutoSize = true;
            this.ruggedloggerpageChan1taglabel.BackColor = System.Drawing.Color.Transparent;
            this.ruggedloggerpageChan1taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ruggedloggerpageChan1taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ruggedloggerpageChan1taglabel.Location = new System.Drawing.Point(264, 147);
            this.ruggedloggerpageChan1taglabel.Name = "ruggedloggerpageChan1taglabel";
            this.ruggedloggerpageChan1taglabel.Size = new System.Drawing.Size(91, 20);
            this.ruggedloggerpageChan1taglabel.TabIndex = 25;
            this.ruggedloggerpageChan1taglabel.Text = "Chan Tag:";
            // 
            // ruggedloggerpageChan1enablecheckBox
            // 
            this.ruggedloggerpageChan1enablecheckBox.AutoSize = true;
            this.ruggedloggerpageChan1enablecheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ruggedloggerpageChan1enablecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ruggedloggerpageChan1enablecheckBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ruggedloggerpageChan1enablecheckBox.Location = new System.Drawing.Point(108, 207);
            this.ruggedloggerpageChan1enablecheckBox.Name = "ruggedloggerpageChan1enablecheckBox";
            this.ruggedloggerpageChan1enablecheckBox.Size = new System.Drawing.Size(84, 24);
            this.ruggedloggerpageChan1enablecheckBox.TabIndex = 24;
            this.ruggedloggerpageChan1enablecheckBox.Text = "Enable";
            this.ruggedloggerpageChan1enablecheckBox.UseVisualStyleBackColor = false;
            // 
            // ruggedloggerpageChan1label
            // 
            this.ruggedloggerpageChan1label.AutoSize = true;
            this.ruggedloggerpageChan1label.BackColor = System.Drawing.Color.Transparent;
            this.ruggedloggerpageChan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ruggedloggerpageChan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ruggedloggerpageChan1label.Location = new System.Drawing.Point(103, 139);
            this.ruggedloggerpageChan1label.Name = "ruggedloggerpageChan1label";
            this.ruggedloggerpageChan1label.Size = new System.Drawing.Size(87, 25);
            this.ruggedloggerpageChan1label.TabIndex = 23;
            this.ruggedloggerpageChan1label.Text = "Chan 1";
            // 
            // ruggedloggerpageChan1temperaturelabel
            // 
            this.ruggedloggerpageChan1temperaturelabel.AutoSize = true;
            this.ruggedloggerpageChan1temperaturelabel.BackColor = System.Drawing.Color.Transparent;
            this.ruggedloggerpageChan1temperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ruggedloggerpageChan1temperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ruggedloggerpageChan1temperaturelabel.Location = new System.Drawing.Point(268, 210);
            this.ruggedloggerpageChan1temperaturelabel.Name = "ruggedloggerpageChan1temperaturelabel";
            this.ruggedloggerpageChan1temperaturelabel.Size = new System.Drawing.Size(111, 20);
            this.ruggedloggerpageChan1temperaturelabel.TabIndex = 22;
            this.ruggedloggerpageChan1temperaturelabel.Text = "Temperature";
            // 
            // temponlyblindWizardPage
            // 
            this.temponlyblindWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("temponlyblindWizardPage.BackgroundImage")));
            this.temponlyblindWizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.temponlyblindWizardPage.Controls.Add(this.temponlyblindpagechan1temperaturelabel);
            this.temponlyblindWizardPage.Controls.Add(this.temponlyblindpagechan1label);
            this.temponlyblindWizardPage.Controls.Add(this.temponlyblindpagechan1enablebox);
            this.temponlyblindWizardPage.Controls.Add(this.temponlyblindpagechan1taglabel);
            this.temponlyblindWizardPage.Controls.Add(this.temponlyblindpagechan1tagbox);
            this.temponlyblindWizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.temponlyblindWizardPage.Header = false;
            this.temponlyblindWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.temponlyblindWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.temponlyblindWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("temponlyblindWizardPage.HeaderImage")));
            this.temponlyblindWizardPage.HeaderImageVisible = false;
            this.temponlyblindWizardPage.HeaderTitle = "";
            this.temponlyblindWizardPage.Location = new System.Drawing.Point(0, 0);
            this.temponlyblindWizardPage.Name = "temponlyblindWizardPage";
            this.temponlyblindWizardPage.PreviousPage = PRESSUREDISPLAY_UNITS_NUMBER;
            this.temponlyblindWizardPage.Size = new System.Drawing.Size(613, 460);
            this.temponlyblindWizardPage.SubTitle = "";
            this.temponlyblindWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.temponlyblindWizardPage.TabIndex = 8;
            // 
            // temponlyblindpagechan1temperaturelabel
            // 
            this.temponlyblindpagechan1temperaturelabel.AutoSize = true;
            this.temponlyblindpagechan1temperaturelabel.BackColor = System.Drawing.Color.Transparent;
            this.temponlyblindpagechan1temperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyblindpagechan1temperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyblindpagechan1temperaturelabel.Location = new System.Drawing.Point(268, 210);
            this.temponlyblindpagechan1temperaturelabel.Name = "temponlyblindpagechan1temperaturelabel";
            this.temponlyblindpagechan1temperaturelabel.Size = new System.Drawing.Size(111, 20);
            this.temponlyblindpagechan1temperaturelabel.TabIndex = 34;
            this.temponlyblindpagechan1temperaturelabel.Text = "Temperature";
            // 
            // temponlyblindpagechan1label
            // 
            this.temponlyblindpagechan1label.AutoSize = true;
            this.temponlyblindpagechan1label.BackColor = System.Drawing.Color.Transparent;
            this.temponlyblindpagechan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyblindpagechan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyblindpagechan1label.Location = new System.Drawing.Point(103, 139);
            this.temponlyblindpagechan1label.Name = "temponlyblindpagechan1label";
            this.temponlyblindpagechan1label.Size = new System.Drawing.Size(87, 25);
            this.temponlyblindpagechan1label.TabIndex = 25;
            this.temponlyblindpagechan1label.Text = "Chan 1";
            // 
            // temponlyblindpagechan1enablebox
            // 
            this.temponlyblindpagechan1enablebox.AutoSize = true;
            this.temponlyblindpagechan1enablebox.BackColor = System.Drawing.Color.Transparent;
            this.temponlyblindpagechan1enablebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyblindpagechan1enablebox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyblindpagechan1enablebox.Location = new System.Drawing.Point(108, 207);
            this.temponlyblindpagechan1enablebox.Name = "temponlyblindpagechan1enablebox";
            this.temponlyblindpagechan1enablebox.Size = new System.Drawing.Size(84, 24);
            this.temponlyblindpagechan1enablebox.TabIndex = 26;
            this.temponlyblindpagechan1enablebox.Text = "Enable";
            this.temponlyblindpagechan1enablebox.UseVisualStyleBackColor = false;
            // 
            // temponlyblindpagechan1taglabel
            // 
            this.temponlyblindpagechan1taglabel.AutoSize = true;
            this.temponlyblindpagechan1taglabel.BackColor = System.Drawing.Color.Transparent;
            this.temponlyblindpagechan1taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyblindpagechan1taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyblindpagechan1taglabel.Location = new System.Drawing.Point(264, 147);
            this.temponlyblindpagechan1taglabel.Name = "temponlyblindpagechan1taglabel";
            this.temponlyblindpagechan1taglabel.Size = new System.Drawing.Size(91, 20);
            this.temponlyblindpagechan1taglabel.TabIndex = 27;
            this.temponlyblindpagechan1taglabel.Text = "Chan Tag:";
            // 
            // temponlyblindpagechan1tagbox
            // 
            this.temponlyblindpagechan1tagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyblindpagechan1tagbox.Location = new System.Drawing.Point(377, 143);
            this.temponlyblindpagechan1tagbox.MaxLength = 9;
            this.temponlyblindpagechan1tagbox.Name = "temponlyblindpagechan1tagbox";
            this.temponlyblindpagechan1tagbox.Size = new System.Drawing.Size(100, 26);
            this.temponlyblindpagechan1tagbox.TabIndex = 28;
            // 
            // tempOnlyDisplayWizardPage
            // 
            this.tempOnlyDisplayWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tempOnlyDisplayWizardPage.BackgroundImage")));
            this.tempOnlyDisplayWizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tempOnlyDisplayWizardPage.Controls.Add(this.temponlyDisplaypagechan1Temperaturelabel);
            this.tempOnlyDisplayWizardPage.Controls.Add(this.temponlyDisplaypageChan1TemperatureUnitpanel);
            this.tempOnlyDisplayWizardPage.Controls.Add(this.temponlyDisplaypageChan1tagtextBox);
            this.tempOnlyDisplayWizardPage.Controls.Add(this.temponlyDisplaypagechan1taglabel);
            this.tempOnlyDisplayWizardPage.Controls.Add(this.temponlyDisplaypageChan1EnableBox);
            this.tempOnlyDisplayWizardPage.Controls.Add(this.temponlyDisplaypageChan1lable);
            this.tempOnlyDisplayWizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempOnlyDisplayWizardPage.Header = false;
            this.tempOnlyDisplayWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.tempOnlyDisplayWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tempOnlyDisplayWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("tempOnlyDisplayWizardPage.HeaderImage")));
            this.tempOnlyDisplayWizardPage.HeaderImageVisible = true;
            this.tempOnlyDisplayWizardPage.HeaderTitle = "";
            this.tempOnlyDisplayWizardPage.Location = new System.Drawing.Point(0, 0);
            this.tempOnlyDisplayWizardPage.Name = "tempOnlyDisplayWizardPage";
            this.tempOnlyDisplayWizardPage.PreviousPage = 10;
            this.tempOnlyDisplayWizardPage.Size = new System.Drawing.Size(613, 460);
            this.tempOnlyDisplayWizardPage.SubTitle = "";
            this.tempOnlyDisplayWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.tempOnlyDisplayWizardPage.TabIndex = 7;
            // 
            // temponlyDisplaypagechan1Temperaturelabel
            // 
            this.temponlyDisplaypagechan1Temperaturelabel.AutoSize = true;
            this.temponlyDisplaypagechan1Temperaturelabel.BackColor = System.Drawing.Color.Transparent;
            this.temponlyDisplaypagechan1Temperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyDisplaypagechan1Temperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyDisplaypagechan1Temperaturelabel.Location = new System.Drawing.Point(268, 210);
            this.temponlyDisplaypagechan1Temperaturelabel.Name = "temponlyDisplaypagechan1Temperaturelabel";
            this.temponlyDisplaypagechan1Temperaturelabel.Size = new System.Drawing.Size(111, 20);
            this.temponlyDisplaypagechan1Temperaturelabel.TabIndex = 30;
            this.temponlyDisplaypagechan1Temperaturelabel.Text = "Temperature";
            // 
            // temponlyDisplaypageChan1TemperatureUnitpanel
            // 
            this.temponlyDisplaypageChan1TemperatureUnitpanel.BackColor = System.Drawing.Color.Transparent;
            this.temponlyDisplaypageChan1TemperatureUnitpanel.Controls.Add(this.temponlyDisplaypageChan1DegCbtn);
            this.temponlyDisplaypageChan1TemperatureUnitpanel.Controls.Add(this.temponlyDisplaypageChan1DegFbtn);
            this.temponlyDisplaypageChan1TemperatureUnitpanel.Location = new System.Drawing.Point(390, 207);
            this.temponlyDisplaypageChan1TemperatureUnitpanel.Name = "temponlyDisplaypageChan1TemperatureUnitpanel";
            this.temponlyDisplaypageChan1TemperatureUnitpanel.Size = new System.Drawing.Size(55, 71);
            this.temponlyDisplaypageChan1TemperatureUnitpanel.TabIndex = 16;
            // 
            // temponlyDisplaypageChan1DegCbtn
            // 
            this.temponlyDisplaypageChan1DegCbtn.AutoSize = true;
            this.temponlyDisplaypageChan1DegCbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyDisplaypageChan1DegCbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyDisplaypageChan1DegCbtn.Location = new System.Drawing.Point(5, 39);
            this.temponlyDisplaypageChan1DegCbtn.Name = "temponlyDisplaypageChan1DegCbtn";
            this.temponlyDisplaypageChan1DegCbtn.Size = new System.Drawing.Size(45, 24);
            this.temponlyDisplaypageChan1DegCbtn.TabIndex = 12;
            this.temponlyDisplaypageChan1DegCbtn.TabStop = true;
            this.temponlyDisplaypageChan1DegCbtn.Text = "°C";
            this.temponlyDisplaypageChan1DegCbtn.UseVisualStyleBackColor = true;
            // 
            // temponlyDisplaypageChan1DegFbtn
            // 
            this.temponlyDisplaypageChan1DegFbtn.AutoSize = true;
            this.temponlyDisplaypageChan1DegFbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyDisplaypageChan1DegFbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyDisplaypageChan1DegFbtn.Location = new System.Drawing.Point(5, 4);
            this.temponlyDisplaypageChan1DegFbtn.Name = "temponlyDisplaypageChan1DegFbtn";
            this.temponlyDisplaypageChan1DegFbtn.Size = new System.Drawing.Size(44, 24);
            this.temponlyDisplaypageChan1DegFbtn.TabIndex = PRESSUREDISPLAY_UNITS_NUMBER;
            this.temponlyDisplaypageChan1DegFbtn.TabStop = true;
            this.temponlyDisplaypageChan1DegFbtn.Text = "°F";
            this.temponlyDisplaypageChan1DegFbtn.UseVisualStyleBackColor = true;
            // 
            // temponlyDisplaypageChan1tagtextBox
            // 
            this.temponlyDisplaypageChan1tagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyDisplaypageChan1tagtextBox.Location = new System.Drawing.Point(377, 143);
            this.temponlyDisplaypageChan1tagtextBox.MaxLength = 9;
            this.temponlyDisplaypageChan1tagtextBox.Name = "temponlyDisplaypageChan1tagtextBox";
            this.temponlyDisplaypageChan1tagtextBox.Size = new System.Drawing.Size(100, 26);
            this.temponlyDisplaypageChan1tagtextBox.TabIndex = 29;
            // 
            // temponlyDisplaypagechan1taglabel
            // 
            this.temponlyDisplaypagechan1taglabel.AutoSize = true;
            this.temponlyDisplaypagechan1taglabel.BackColor = System.Drawing.Color.Transparent;
            this.temponlyDisplaypagechan1taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyDisplaypagechan1taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyDisplaypagechan1taglabel.Location = new System.Drawing.Point(264, 147);
            this.temponlyDisplaypagechan1taglabel.Name = "temponlyDisplaypagechan1taglabel";
            this.temponlyDisplaypagechan1taglabel.Size = new System.Drawing.Size(91, 20);
            this.temponlyDisplaypagechan1taglabel.TabIndex = 27;
            this.temponlyDisplaypagechan1taglabel.Text = "Chan Tag:";
            // 
            // temponlyDisplaypageChan1EnableBox
            // 
            this.temponlyDisplaypageChan1EnableBox.AutoSize = true;
            this.temponlyDisplaypageChan1EnableBox.BackColor = System.Drawing.Color.Transparent;
            this.temponlyDisplaypageChan1EnableBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyDisplaypageChan1EnableBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyDisplaypageChan1EnableBox.Location = new System.Drawing.Point(108, 207);
            this.temponlyDisplaypageChan1EnableBox.Name = "temponlyDisplaypageChan1EnableBox";
            this.temponlyDisplaypageChan1EnableBox.Size = new System.Drawing.Size(84, 24);
            this.temponlyDisplaypageChan1EnableBox.TabIndex = 26;
            this.temponlyDisplaypageChan1EnableBox.Text = "Enable";
            this.temponlyDisplaypageChan1EnableBox.UseVisualStyleBackColor = false;
            // 
            // temponlyDisplaypageChan1lable
            // 
            this.temponlyDisplaypageChan1lable.AutoSize = true;
            this.temponlyDisplaypageChan1lable.BackColor = System.Drawing.Color.Transparent;
            this.temponlyDisplaypageChan1lable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temponlyDisplaypageChan1lable.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.temponlyDisplaypageChan1lable.Location = new System.Drawing.Point(103, 139);
            this.temponlyDisplaypageChan1lable.Name = "temponlyDisplaypageChan1lable";
            this.temponlyDisplaypageChan1lable.Size = new System.Drawing.Size(87, 25);
            this.temponlyDisplaypageChan1lable.TabIndex = 25;
            this.temponlyDisplaypageChan1lable.Text = "Chan 1";
            // 
            // tempHumidityBlindChan2WizardPage
            // 
            this.tempHumidityBlindChan2WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityBlindChan2WizardPage.BackgroundImage")));
            this.tempHumidityBlindChan2WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tempHumidityBlindChan2WizardPage.Controls.Add(this.tempHumidityBlindChan2Humiditylabel);
            this.tempHumidityBlindChan2WizardPage.Controls.Add(this.tempHumidityBlindChan2label);
            this.tempHumidityBlindChan2WizardPage.Controls.Add(this.tempHumidityBlindChan2enablebox);
            this.tempHumidityBlindChan2WizardPage.Controls.Add(this.tempHumidityBlindChan2taglabel);
            this.tempHumidityBlindChan2WizardPage.Controls.Add(this.tempHumidityBlindChan2tagbox);
            this.tempHumidityBlindChan2WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempHumidityBlindChan2WizardPage.Header = false;
            this.tempHumidityBlindChan2WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.tempHumidityBlindChan2WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tempHumidityBlindChan2WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityBlindChan2WizardPage.HeaderImage")));
            this.tempHumidityBlindChan2WizardPage.HeaderImageVisible = false;
            this.tempHumidityBlindChan2WizardPage.HeaderTitle = "";
            this.tempHumidityBlindChan2WizardPage.Location = new System.Drawing.Point(0, 0);
            this.tempHumidityBlindChan2WizardPage.Name = "tempHumidityBlindChan2WizardPage";
            this.tempHumidityBlindChan2WizardPage.PreviousPage = 9;
            this.tempHumidityBlindChan2WizardPage.Size = new System.Drawing.Size(613, 460);
            this.tempHumidityBlindChan2WizardPage.SubTitle = "";
            this.tempHumidityBlindChan2WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.tempHumidityBlindChan2WizardPage.TabIndex = 19;
            // 
            // tempHumidityBlindChan2Humiditylabel
            // 
            this.tempHumidityBlindChan2Humiditylabel.AutoSize = true;
            this.tempHumidityBlindChan2Humiditylabel.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan2Humiditylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan2Humiditylabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan2Humiditylabel.Location = new System.Drawing.Point(268, 210);
            this.tempHumidityBlindChan2Humiditylabel.Name = "tempHumidityBlindChan2Humiditylabel";
            this.tempHumidityBlindChan2Humiditylabel.Size = new System.Drawing.Size(124, 20);
            this.tempHumidityBlindChan2Humiditylabel.TabIndex = 39;
            this.tempHumidityBlindChan2Humiditylabel.Text = "Humidity %RH";
            // 
            // tempHumidityBlindChan2label
            // 
            this.tempHumidityBlindChan2label.AutoSize = true;
            this.tempHumidityBlindChan2label.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan2label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan2label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan2label.Location = new System.Drawing.Point(103, 139);
            this.tempHumidityBlindChan2label.Name = "tempHumidityBlindChan2label";
            this.tempHumidityBlindChan2label.Size = new System.Drawing.Size(87, 25);
            this.tempHumidityBlindChan2label.TabIndex = 35;
            this.tempHumidityBlindChan2label.Text = "Chan 2";
            // 
            // tempHumidityBlindChan2enablebox
            // 
            this.tempHumidityBlindChan2enablebox.AutoSize = true;
            this.tempHumidityBlindChan2enablebox.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan2enablebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan2enablebox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan2enablebox.Location = new System.Drawing.Point(108, 207);
            this.tempHumidityBlindChan2enablebox.Name = "tempHumidityBlindChan2enablebox";
            this.tempHumidityBlindChan2enablebox.Size = new System.Drawing.Size(84, 24);
            this.tempHumidityBlindChan2enablebox.TabIndex = 36;
            this.tempHumidityBlindChan2enablebox.Text = "Enable";
            this.tempHumidityBlindChan2enablebox.UseVisualStyleBackColor = false;
            this.tempHumidityBlindChan2enablebox.CheckedChanged += new System.EventHandler(this.tempHumidityBlindChan2enablebox_CheckedChanged);
            // 
            // tempHumidityBlindChan2taglabel
            // 
            this.tempHumidityBlindChan2taglabel.AutoSize = true;
            this.tempHumidityBlindChan2taglabel.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan2taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan2taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan2taglabel.Location = new System.Drawing.Point(264, 147);
            this.tempHumidityBlindChan2taglabel.Name = "tempHumidityBlindChan2taglabel";
            this.tempHumidityBlindChan2taglabel.Size = new System.Drawing.Size(91, 20);
            this.tempHumidityBlindChan2taglabel.TabIndex = 37;
            this.tempHumidityBlindChan2taglabel.Text = "Chan Tag:";
            // 
            // tempHumidityBlindChan2tagbox
            // 
            this.tempHumidityBlindChan2tagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan2tagbox.Location = new System.Drawing.Point(377, 143);
            this.tempHumidityBlindChan2tagbox.MaxLength = 9;
            this.tempHumidityBlindChan2tagbox.Name = "tempHumidityBlindChan2tagbox";
            this.tempHumidityBlindChan2tagbox.Size = new System.Drawing.Size(100, 26);
            this.tempHumidityBlindChan2tagbox.TabIndex = 38;
            // 
            // tempHumidityBlindChan1WizardPage
            // 
            this.tempHumidityBlindChan1WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityBlindChan1WizardPage.BackgroundImage")));
            this.tempHumidityBlindChan1WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tempHumidityBlindChan1WizardPage.Controls.Add(this.tempHumidityBlindChan1Temperaturelabel);
            this.tempHumidityBlindChan1WizardPage.Controls.Add(this.tempHumidityBlindChan1tagbox);
            this.tempHumidityBlindChan1WizardPage.Controls.Add(this.tempHumidityBlindChan1taglabel);
            this.tempHumidityBlindChan1WizardPage.Controls.Add(this.tempHumidityBlindChan1Enablebox);
            this.tempHumidityBlindChan1WizardPage.Controls.Add(this.tempHumidityBlindChan1label);
            this.tempHumidityBlindChan1WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempHumidityBlindChan1WizardPage.Header = false;
            this.tempHumidityBlindChan1WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.tempHumidityBlindChan1WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tempHumidityBlindChan1WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityBlindChan1WizardPage.HeaderImage")));
            this.tempHumidityBlindChan1WizardPage.HeaderImageVisible = false;
            this.tempHumidityBlindChan1WizardPage.HeaderTitle = "";
            this.tempHumidityBlindChan1WizardPage.Location = new System.Drawing.Point(0, 0);
            this.tempHumidityBlindChan1WizardPage.Name = "tempHumidityBlindChan1WizardPage";
            this.tempHumidityBlindChan1WizardPage.PreviousPage = 8;
            this.tempHumidityBlindChan1WizardPage.Size = new System.Drawing.Size(613, 460);
            this.tempHumidityBlindChan1WizardPage.SubTitle = "";
            this.tempHumidityBlindChan1WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.tempHumidityBlindChan1WizardPage.TabIndex = 18;
            // 
            // tempHumidityBlindChan1Temperaturelabel
            // 
            this.tempHumidityBlindChan1Temperaturelabel.AutoSize = true;
            this.tempHumidityBlindChan1Temperaturelabel.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan1Temperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan1Temperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan1Temperaturelabel.Location = new System.Drawing.Point(268, 210);
            this.tempHumidityBlindChan1Temperaturelabel.Name = "tempHumidityBlindChan1Temperaturelabel";
            this.tempHumidityBlindChan1Temperaturelabel.Size = new System.Drawing.Size(111, 20);
            this.tempHumidityBlindChan1Temperaturelabel.TabIndex = 29;
            this.tempHumidityBlindChan1Temperaturelabel.Text = "Temperature";
            // 
            // tempHumidityBlindChan1tagbox
            // 
            this.tempHumidityBlindChan1tagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan1tagbox.Location = new System.Drawing.Point(377, 143);
            this.tempHumidityBlindChan1tagbox.MaxLength = 9;
            this.tempHumidityBlindChan1tagbox.Name = "tempHumidityBlindChan1tagbox";
            this.tempHumidityBlindChan1tagbox.Size = new System.Drawing.Size(100, 26);
            this.tempHumidityBlindChan1tagbox.TabIndex = 28;
            // 
            // tempHumidityBlindChan1taglabel
            // 
            this.tempHumidityBlindChan1taglabel.AutoSize = true;
            this.tempHumidityBlindChan1taglabel.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan1taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan1taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan1taglabel.Location = new System.Drawing.Point(264, 147);
            this.tempHumidityBlindChan1taglabel.Name = "tempHumidityBlindChan1taglabel";
            this.tempHumidityBlindChan1taglabel.Size = new System.Drawing.Size(91, 20);
            this.tempHumidityBlindChan1taglabel.TabIndex = 27;
            this.tempHumidityBlindChan1taglabel.Text = "Chan Tag:";
            // 
            // tempHumidityBlindChan1Enablebox
            // 
            this.tempHumidityBlindChan1Enablebox.AutoSize = true;
            this.tempHumidityBlindChan1Enablebox.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan1Enablebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan1Enablebox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan1Enablebox.Location = new System.Drawing.Point(108, 207);
            this.tempHumidityBlindChan1Enablebox.Name = "tempHumidityBlindChan1Enablebox";
            this.tempHumidityBlindChan1Enablebox.Size = new System.Drawing.Size(84, 24);
            this.tempHumidityBlindChan1Enablebox.TabIndex = 26;
            this.tempHumidityBlindChan1Enablebox.Text = "Enable";
            this.tempHumidityBlindChan1Enablebox.UseVisualStyleBackColor = false;
            this.tempHumidityBlindChan1Enablebox.CheckedChanged += new System.EventHandler(this.tempHumidityBlindChan1Enablebox_CheckedChanged);
            // 
            // tempHumidityBlindChan1label
            // 
            this.tempHumidityBlindChan1label.AutoSize = true;
            this.tempHumidityBlindChan1label.BackColor = System.Drawing.Color.Transparent;
            this.tempHumidityBlindChan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempHumidityBlindChan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tempHumidityBlindChan1label.Location = new System.Drawing.Point(103, 139);
            this.tempHumidityBlindChan1label.Name = "tempHumidityBlindChan1label";
            this.tempHumidityBlindChan1label.Size = new System.Drawing.Size(87, 25);
            this.tempHumidityBlindChan1label.TabIndex = 25;
            this.tempHumidityBlindChan1label.Text = "Chan 1";
            // 
            // tempHumidityDisplayChan2WizardPage
            // 
            this.tempHumidityDisplayChan2WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityDisplayChan2WizardPage.BackgroundImage")));
            this.tempHumidityDisplayChan2WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tempHumidityDisplayChan2WizardPage.Controls.Add(this.tempHumidityDisplayChan2Humiditylabel);
            this.tempHumidityDisplayChan2WizardPage.Controls.Add(this.tempHumidityDisplayChan2pagelabel);
            this.tempHumidityDisplayChan2WizardPage.Controls.Add(this.tempHumidityDisplayChan2pageEnablebox);
            this.tempHumidityDisplayChan2WizardPage.Controls.Add(this.tempHumidityDisplayChan2pagetaglabel);
            this.tempHumidityDisplayChan2WizardPage.Controls.Add(this.tempHumidityDisplayChan2pagetagbox);
            this.tempHumidityDisplayChan2WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempHumidityDisplayChan2WizardPage.Header = false;
            this.tempHumidityDisplayChan2WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.tempHumidityDisplayChan2WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tempHumidityDisplayChan2WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityDisplayChan2WizardPage.HeaderImage")));
            this.tempHumidityDisplayChan2WizardPage.HeaderImageVisible = false;
            this.tempHumidityDisplayChan2WizardPage.HeaderTitle = "";
            this.tempHumidityDisplayChan2WizardPage.Location = new System.Drawing.Point(0, 0);
            this.tempHumidityDisplayChan2WizardPage.Name = "tempHumidityDisplayChan2WizardPage";
            this.tempHumidityDisplayChan2WizardPage.PreviousPage = 7;
            this.tempHumidityDisplayChan2WizardPage.Size = new System.Drawing.Size(613, 460);
            this.tempHumidityDisplayChan2WizardPage.SubTitle = "";
        }
    }
}
