/*
 * Sets layout, text, images and event handlers for the setup wizard pages.
 */
using System.Windows.Forms;

namespace AldeNex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every control must already exist, since this only assigns properties.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            #region Setup Pages Temp Display Chan2 Page
            tempHumidityDisplayChan2WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            tempHumidityDisplayChan2WizardPage.TabIndex = 17;

            tempHumidityDisplayChan2Humiditylabel.AutoSize = true;
            tempHumidityDisplayChan2Humiditylabel.BackColor = System.Drawing.Color.Transparent;
            tempHumidityDisplayChan2Humiditylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityDisplayChan2Humiditylabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityDisplayChan2Humiditylabel.Location = new System.Drawing.Point(268, 210);
            tempHumidityDisplayChan2Humiditylabel.Name = "tempHumidityDisplayChan2Humiditylabel";
            tempHumidityDisplayChan2Humiditylabel.Size = new System.Drawing.Size(124, 20);
            tempHumidityDisplayChan2Humiditylabel.TabIndex = 34;
            tempHumidityDisplayChan2Humiditylabel.Text = "Humidity %RH";

            tempHumidityDisplayChan2pagelabel.AutoSize = true;
            tempHumidityDisplayChan2pagelabel.BackColor = System.Drawing.Color.Transparent;
            tempHumidityDisplayChan2pagelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityDisplayChan2pagelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityDisplayChan2pagelabel.Location = new System.Drawing.Point(103, 139);
            tempHumidityDisplayChan2pagelabel.Name = "tempHumidityDisplayChan2pagelabel";
            tempHumidityDisplayChan2pagelabel.Size = new System.Drawing.Size(87, 25);
            tempHumidityDisplayChan2pagelabel.TabIndex = 30;
            tempHumidityDisplayChan2pagelabel.Text = "Chan 2";

            tempHumidityDisplayChan2pageEnablebox.AutoSize = true;
            tempHumidityDisplayChan2pageEnablebox.BackColor = System.Drawing.Color.Transparent;
            tempHumidityDisplayChan2pageEnablebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityDisplayChan2pageEnablebox.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityDisplayChan2pageEnablebox.Location = new System.Drawing.Point(108, 207);
            tempHumidityDisplayChan2pageEnablebox.Name = "tempHumidityDisplayChan2pageEnablebox";
            tempHumidityDisplayChan2pageEnablebox.Size = new System.Drawing.Size(84, 24);
            tempHumidityDisplayChan2pageEnablebox.TabIndex = 31;
            tempHumidityDisplayChan2pageEnablebox.Text = "Enable";
            tempHumidityDisplayChan2pageEnablebox.UseVisualStyleBackColor = false;
            tempHumidityDisplayChan2pageEnablebox.CheckedChanged += new System.EventHandler(tempHumidityDisplayChan2pageEnablebox_CheckedChanged);

            tempHumidityDisplayChan2pagetaglabel.AutoSize = true;
            tempHumidityDisplayChan2pagetaglabel.BackColor = System.Drawing.Color.Transparent;
            tempHumidityDisplayChan2pagetaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityDisplayChan2pagetaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityDisplayChan2pagetaglabel.Location = new System.Drawing.Point(264, 147);
            tempHumidityDisplayChan2pagetaglabel.Name = "tempHumidityDisplayChan2pagetaglabel";
            tempHumidityDisplayChan2pagetaglabel.Size = new System.Drawing.Size(91, 20);
            tempHumidityDisplayChan2pagetaglabel.TabIndex = 32;
            tempHumidityDisplayChan2pagetaglabel.Text = "Chan Tag:";

            tempHumidityDisplayChan2pagetagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityDisplayChan2pagetagbox.Location = new System.Drawing.Point(377, 143);
            tempHumidityDisplayChan2pagetagbox.MaxLength = 9;
            tempHumidityDisplayChan2pagetagbox.Name = "tempHumidityDisplayChan2pagetagbox";
            tempHumidityDisplayChan2pagetagbox.Size = new System.Drawing.Size(100, 26);
            tempHumidityDisplayChan2pagetagbox.TabIndex = 33;
            #endregion

            #region Setup Pages Temp Humidity Chan1 Page
            tempHumidityDisplayChan1WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityDisplayChan1WizardPage.BackgroundImage")));
            tempHumidityDisplayChan1WizardPage.BackgroundImageLayout = ImageLayout.Stretch;
            tempHumidityDisplayChan1WizardPage.Controls.Add(this.tempHumidityPageChan1Temperaturelabel);
            tempHumidityDisplayChan1WizardPage.Controls.Add(this.tempHumidityPageChan1unitPanel);
            tempHumidityDisplayChan1WizardPage.Controls.Add(this.tempHumidityPageChan1TagBox);
            tempHumidityDisplayChan1WizardPage.Controls.Add(this.tempHumidityPageChan1Taglabel);
            tempHumidityDisplayChan1WizardPage.Controls.Add(this.tempHumidityPageChan1EnableCheckbox);
            tempHumidityDisplayChan1WizardPage.Controls.Add(this.tempHumidityPageChan1label);
            tempHumidityDisplayChan1WizardPage.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            tempHumidityDisplayChan1WizardPage.Location = new System.Drawing.Point(0, 0);
            tempHumidityDisplayChan1WizardPage.Name = "tempHumidityDisplayChan1WizardPage";
            tempHumidityDisplayChan1WizardPage.PreviousPage = 6;
            tempHumidityDisplayChan1WizardPage.Size = new System.Drawing.Size(613, 460);
            tempHumidityDisplayChan1WizardPage.Header = false;
            tempHumidityDisplayChan1WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            tempHumidityDisplayChan1WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            tempHumidityDisplayChan1WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("tempHumidityDisplayChan1WizardPage.HeaderImage")));
            tempHumidityDisplayChan1WizardPage.HeaderImageVisible = false;
            tempHumidityDisplayChan1WizardPage.HeaderTitle = "";
            tempHumidityDisplayChan1WizardPage.SubTitle = "";
            tempHumidityDisplayChan1WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            tempHumidityDisplayChan1WizardPage.TabIndex = 6;

            tempHumidityPageChan1Temperaturelabel.AutoSize = true;
            tempHumidityPageChan1Temperaturelabel.BackColor = System.Drawing.Color.Transparent;
            tempHumidityPageChan1Temperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityPageChan1Temperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityPageChan1Temperaturelabel.Location = new System.Drawing.Point(268, 210);
            tempHumidityPageChan1Temperaturelabel.Name = "tempHumidityPageChan1Temperaturelabel";
            tempHumidityPageChan1Temperaturelabel.Size = new System.Drawing.Size(111, 20);
            tempHumidityPageChan1Temperaturelabel.TabIndex = 23;
            tempHumidityPageChan1Temperaturelabel.Text = "Temperature";

            tempHumidityPageChan1unitPanel.BackColor = System.Drawing.Color.Transparent;
            tempHumidityPageChan1unitPanel.Controls.Add(this.tempHumidityPageChan1degCbtn);
            tempHumidityPageChan1unitPanel.Controls.Add(this.tempHumidityPageChan1degFbtn);
            tempHumidityPageChan1unitPanel.Location = new System.Drawing.Point(390, 207);
            tempHumidityPageChan1unitPanel.Name = "tempHumidityPageChan1unitPanel";
            tempHumidityPageChan1unitPanel.Size = new System.Drawing.Size(55, 73);
            tempHumidityPageChan1unitPanel.TabIndex = 16;

            tempHumidityPageChan1degCbtn.AutoSize = true;
            tempHumidityPageChan1degCbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityPageChan1degCbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityPageChan1degCbtn.Location = new System.Drawing.Point(6, 38);
            tempHumidityPageChan1degCbtn.Name = "tempHumidityPageChan1degCbtn";
            tempHumidityPageChan1degCbtn.Size = new System.Drawing.Size(45, 24);
            tempHumidityPageChan1degCbtn.TabIndex = 12;
            tempHumidityPageChan1degCbtn.TabStop = true;
            tempHumidityPageChan1degCbtn.Text = "°C";
            tempHumidityPageChan1degCbtn.UseVisualStyleBackColor = true;

            tempHumidityPageChan1degFbtn.AutoSize = true;
            tempHumidityPageChan1degFbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityPageChan1degFbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityPageChan1degFbtn.Location = new System.Drawing.Point(5, 4);
            tempHumidityPageChan1degFbtn.Name = "tempHumidityPageChan1degFbtn";
            tempHumidityPageChan1degFbtn.Size = new System.Drawing.Size(44, 24);
            tempHumidityPageChan1degFbtn.TabIndex = PRESSUREDISPLAY_UNITS_NUMBER;
            tempHumidityPageChan1degFbtn.TabStop = true;
            tempHumidityPageChan1degFbtn.Text = "°F";
            tempHumidityPageChan1degFbtn.UseVisualStyleBackColor = true;

            tempHumidityPageChan1TagBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityPageChan1TagBox.Location = new System.Drawing.Point(377, 143);
            tempHumidityPageChan1TagBox.MaxLength = 9;
            tempHumidityPageChan1TagBox.Name = "tempHumidityPageChan1TagBox";
            tempHumidityPageChan1TagBox.Size = new System.Drawing.Size(100, 26);
            tempHumidityPageChan1TagBox.TabIndex = 22;

            tempHumidityPageChan1Taglabel.AutoSize = true;
            tempHumidityPageChan1Taglabel.BackColor = System.Drawing.Color.Transparent;
            tempHumidityPageChan1Taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityPageChan1Taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityPageChan1Taglabel.Location = new System.Drawing.Point(264, 147);
            tempHumidityPageChan1Taglabel.Name = "tempHumidityPageChan1Taglabel";
            tempHumidityPageChan1Taglabel.Size = new System.Drawing.Size(91, 20);
            tempHumidityPageChan1Taglabel.TabIndex = 21;
            tempHumidityPageChan1Taglabel.Text = "Chan Tag:";

            tempHumidityPageChan1EnableCheckbox.AutoSize = true;
            tempHumidityPageChan1EnableCheckbox.BackColor = System.Drawing.Color.Transparent;
            tempHumidityPageChan1EnableCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityPageChan1EnableCheckbox.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityPageChan1EnableCheckbox.Location = new System.Drawing.Point(108, 207);
            tempHumidityPageChan1EnableCheckbox.Name = "tempHumidityPageChan1EnableCheckbox";
            tempHumidityPageChan1EnableCheckbox.Size = new System.Drawing.Size(84, 24);
            tempHumidityPageChan1EnableCheckbox.TabIndex = 20;
            tempHumidityPageChan1EnableCheckbox.Text = "Enable";
            tempHumidityPageChan1EnableCheckbox.UseVisualStyleBackColor = false;
            tempHumidityPageChan1EnableCheckbox.CheckedChanged += new System.EventHandler(tempHumidityPageChan1EnableCheckbox_CheckedChanged);

            tempHumidityPageChan1label.AutoSize = true;
            tempHumidityPageChan1label.BackColor = System.Drawing.Color.Transparent;
            tempHumidityPageChan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHumidityPageChan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            tempHumidityPageChan1label.Location = new System.Drawing.Point(103, 139);
            tempHumidityPageChan1label.Name = "tempHumidityPageChan1label";
            tempHumidityPageChan1label.Size = new System.Drawing.Size(87, 25);
            tempHumidityPageChan1label.TabIndex = 19;
            tempHumidityPageChan1label.Text = "Chan 1";
            #endregion

            #region Setup Pages Doorknob Chan2 Page
            doorknobpressurechan2WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("doorknobpressurechan2WizardPage.BackgroundImage")));
            doorknobpressurechan2WizardPage.BackgroundImageLayout = ImageLayout.Stretch;
            doorknobpressurechan2WizardPage.Controls.Add(this.doorknobpressurechan2pagetagbox);
            doorknobpressurechan2WizardPage.Controls.Add(this.doorknobpressurechan2pagetemperaturelabel);
            doorknobpressurechan2WizardPage.Controls.Add(this.doorknobpressurechan2pagetaglabel);
            doorknobpressurechan2WizardPage.Controls.Add(this.doorknobpressurechan2pageenablebox);
            doorknobpressurechan2WizardPage.Controls.Add(this.doorknobpressurechan2pagelabel);
            doorknobpressurechan2WizardPage.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            doorknobpressurechan2WizardPage.Location = new System.Drawing.Point(0, 0);
            doorknobpressurechan2WizardPage.Name = "doorknobpressurechan2WizardPage";
            doorknobpressurechan2WizardPage.PreviousPage = 5;
            doorknobpressurechan2WizardPage.Size = new System.Drawing.Size(613, 460);
            doorknobpressurechan2WizardPage.Header = false;
            doorknobpressurechan2WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            doorknobpressurechan2WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            doorknobpressurechan2WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("doorknobpressurechan2WizardPage.HeaderImage")));
            doorknobpressurechan2WizardPage.HeaderImageVisible = false;
            doorknobpressurechan2WizardPage.HeaderTitle = "";
            doorknobpressurechan2WizardPage.SubTitle = "";
            doorknobpressurechan2WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            doorknobpressurechan2WizardPage.TabIndex = 16;

            doorknobpressurechan2pagetagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            doorknobpressurechan2pagetagbox.Location = new System.Drawing.Point(377, 143);
            doorknobpressurechan2pagetagbox.MaxLength = 9;
            doorknobpressurechan2pagetagbox.Name = "doorknobpressurechan2pagetagbox";
            doorknobpressurechan2pagetagbox.Size = new System.Drawing.Size(100, 26);
            doorknobpressurechan2pagetagbox.TabIndex = 31;

            doorknobpressurechan2pagetemperaturelabel.AutoSize = true;
            doorknobpressurechan2pagetemperaturelabel.BackColor = System.Drawing.Color.Transparent;
            doorknobpressurechan2pagetemperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobpressurechan2pagetemperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobpressurechan2pagetemperaturelabel.Location = new System.Drawing.Point(268, 210);
            doorknobpressurechan2pagetemperaturelabel.Name = "doorknobpressurechan2pagetemperaturelabel";
            doorknobpressurechan2pagetemperaturelabel.Size = new System.Drawing.Size(111, 20);
            doorknobpressurechan2pagetemperaturelabel.TabIndex = 27;
            doorknobpressurechan2pagetemperaturelabel.Text = "Temperature";

            doorknobpressurechan2pagetaglabel.AutoSize = true;
            doorknobpressurechan2pagetaglabel.BackColor = System.Drawing.Color.Transparent;
            doorknobpressurechan2pagetaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobpressurechan2pagetaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobpressurechan2pagetaglabel.Location = new System.Drawing.Point(264, 147);
            doorknobpressurechan2pagetaglabel.Name = "doorknobpressurechan2pagetaglabel";
            doorknobpressurechan2pagetaglabel.Size = new System.Drawing.Size(91, 20);
            doorknobpressurechan2pagetaglabel.TabIndex = 30;
            doorknobpressurechan2pagetaglabel.Text = "Chan Tag:";

            doorknobpressurechan2pageenablebox.AutoSize = true;
            doorknobpressurechan2pageenablebox.BackColor = System.Drawing.Color.Transparent;
            doorknobpressurechan2pageenablebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobpressurechan2pageenablebox.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobpressurechan2pageenablebox.Location = new System.Drawing.Point(108, 207);
            doorknobpressurechan2pageenablebox.Name = "doorknobpressurechan2pageenablebox";
            doorknobpressurechan2pageenablebox.Size = new System.Drawing.Size(84, 24);
            doorknobpressurechan2pageenablebox.TabIndex = 29;
            doorknobpressurechan2pageenablebox.Text = "Enable";
            doorknobpressurechan2pageenablebox.UseVisualStyleBackColor = false;
            doorknobpressurechan2pageenablebox.CheckedChanged += new System.EventHandler(doorknobpressurechan2pageenablebox_CheckedChanged);

            doorknobpressurechan2pagelabel.AutoSize = true;
            doorknobpressurechan2pagelabel.BackColor = System.Drawing.Color.Transparent;
            doorknobpressurechan2pagelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobpressurechan2pagelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobpressurechan2pagelabel.Location = new System.Drawing.Point(103, 139);
            doorknobpressurechan2pagelabel.Name = "doorknobpressurechan2pagelabel";
            doorknobpressurechan2pagelabel.Size = new System.Drawing.Size(87, 25);
            doorknobpressurechan2pagelabel.TabIndex = 28;
            doorknobpressurechan2pagelabel.Text = "Chan 2";
            #endregion

            #region Setup Pages Doorknob Chan1 Page
            doorknobpressurechan1WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("doorknobpressurechan1WizardPage.BackgroundImage")));
            doorknobpressurechan1WizardPage.BackgroundImageLayout = ImageLayout.Stretch;
            doorknobpressurechan1WizardPage.Controls.Add(this.doorknobchan1tagtextBox);
            doorknobpressurechan1WizardPage.Controls.Add(this.doorknobchan1taglabel);
            doorknobpressurechan1WizardPage.Controls.Add(this.doorknobchan1enablecheckBox);
            doorknobpressurechan1WizardPage.Controls.Add(this.doorknobchan1label);
            doorknobpressurechan1WizardPage.Controls.Add(this.doorknobchan1typelabel);
            doorknobpressurechan1WizardPage.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            doorknobpressurechan1WizardPage.Location = new System.Drawing.Point(0, 0);
            doorknobpressurechan1WizardPage.Name = "doorknobpressurechan1WizardPage";
            doorknobpressurechan1WizardPage.PreviousPage = 4;
            doorknobpressurechan1WizardPage.Size = new System.Drawing.Size(613, 460);
            doorknobpressurechan1WizardPage.Header = false;
            doorknobpressurechan1WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            doorknobpressurechan1WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            doorknobpressurechan1WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("doorknobpressurechan1WizardPage.HeaderImage")));
            doorknobpressurechan1WizardPage.HeaderImageVisible = false;
            doorknobpressurechan1WizardPage.HeaderTitle = "";
            doorknobpressurechan1WizardPage.SubTitle = "";
            doorknobpressurechan1WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            doorknobpressurechan1WizardPage.TabIndex = 5;

            doorknobchan1tagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            doorknobchan1tagtextBox.Location = new System.Drawing.Point(377, 143);
            doorknobchan1tagtextBox.MaxLength = 9;
            doorknobchan1tagtextBox.Name = "doorknobchan1tagtextBox";
            doorknobchan1tagtextBox.Size = new System.Drawing.Size(100, 26);
            doorknobchan1tagtextBox.TabIndex = 21;

            doorknobchan1taglabel.AutoSize = true;
            doorknobchan1taglabel.BackColor = System.Drawing.Color.Transparent;
            doorknobchan1taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobchan1taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobchan1taglabel.Location = new System.Drawing.Point(264, 147);
            doorknobchan1taglabel.Name = "doorknobchan1taglabel";
            doorknobchan1taglabel.Size = new System.Drawing.Size(91, 20);
            doorknobchan1taglabel.TabIndex = 20;
            doorknobchan1taglabel.Text = "Chan Tag:";

            doorknobchan1enablecheckBox.AutoSize = true;
            doorknobchan1enablecheckBox.BackColor = System.Drawing.Color.Transparent;
            doorknobchan1enablecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobchan1enablecheckBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobchan1enablecheckBox.Location = new System.Drawing.Point(108, 207);
            doorknobchan1enablecheckBox.Name = "doorknobchan1enablecheckBox";
            doorknobchan1enablecheckBox.Size = new System.Drawing.Size(84, 24);
            doorknobchan1enablecheckBox.TabIndex = 19;
            doorknobchan1enablecheckBox.Text = "Enable";
            doorknobchan1enablecheckBox.UseVisualStyleBackColor = false;
            doorknobchan1enablecheckBox.CheckedChanged += new System.EventHandler(doorknobchan1enablecheckBox_CheckedChanged);

            doorknobchan1label.AutoSize = true;
            doorknobchan1label.BackColor = System.Drawing.Color.Transparent;
            doorknobchan1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobchan1label.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobchan1label.Location = new System.Drawing.Point(103, 139);
            doorknobchan1label.Name = "doorknobchan1label";
            doorknobchan1label.Size = new System.Drawing.Size(87, 25);
            doorknobchan1label.TabIndex = 18;
            doorknobchan1label.Text = "Chan 1";

            doorknobchan1typelabel.AutoSize = true;
            doorknobchan1typelabel.BackColor = System.Drawing.Color.Transparent;
            doorknobchan1typelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            doorknobchan1typelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            doorknobchan1typelabel.Location = new System.Drawing.Point(268, 210);
            doorknobchan1typelabel.Name = "doorknobchan1typelabel";
            doorknobchan1typelabel.Size = new System.Drawing.Size(80, 20);
            doorknobchan1typelabel.TabIndex = 10;
            doorknobchan1typelabel.Text = "Pressure";
            #endregion

            #region Setup Pages Output Scale Page
            xmitterDisplayOutputScaleWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xmitterDisplayOutputScaleWizardPage.BackgroundImage")));
            xmitterDisplayOutputScaleWizardPage.BackgroundImageLayout = ImageLayout.Stretch;
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepagecurrentlabel);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepageoutputloscaleunitlabel);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepageoutputloscaletextBox);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepageoutputloscalelabel);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepageoutputfullscaleunitlabel);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepageoutputfullscaletextBox);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.uxmitterDisplayoutputscalepageoutputfullscalelabel);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepagedefaultbtn);
            xmitterDisplayOutputScaleWizardPage.Controls.Add(this.xmitterDisplayoutputscalepagesetlabel);
            xmitterDisplayOutputScaleWizardPage.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            xmitterDisplayOutputScaleWizardPage.Location = new System.Drawing.Point(0, 0);
            xmitterDisplayOutputScaleWizardPage.Name = "xmitterDisplayOutputScaleWizardPage";
            xmitterDisplayOutputScaleWizardPage.PreviousPage = 3;
            xmitterDisplayOutputScaleWizardPage.Size = new System.Drawing.Size(613, 460);
            xmitterDisplayOutputScaleWizardPage.Header = false;
            xmitterDisplayOutputScaleWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            xmitterDisplayOutputScaleWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            xmitterDisplayOutputScaleWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("xmitterDisplayOutputScaleWizardPage.HeaderImage")));
            xmitterDisplayOutputScaleWizardPage.HeaderImageVisible = false;
            xmitterDisplayOutputScaleWizardPage.HeaderTitle = "";
            xmitterDisplayOutputScaleWizardPage.SubTitle = "";
            xmitterDisplayOutputScaleWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            xmitterDisplayOutputScaleWizardPage.TabIndex = 15;

            xmitterDisplayoutputscalepagecurrentlabel.AutoSize = true;
            xmitterDisplayoutputscalepagecurrentlabel.BackColor = System.Drawing.Color.Transparent;
            xmitterDisplayoutputscalepagecurrentlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepagecurrentlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            xmitterDisplayoutputscalepagecurrentlabel.Location = new System.Drawing.Point(190, 203);
            xmitterDisplayoutputscalepagecurrentlabel.Name = "xmitterDisplayoutputscalepagecurrentlabel";
            xmitterDisplayoutputscalepagecurrentlabel.Size = new System.Drawing.Size(134, 20);
            xmitterDisplayoutputscalepagecurrentlabel.TabIndex = 21;
            xmitterDisplayoutputscalepagecurrentlabel.Text = "Current Output:";

            xmitterDisplayoutputscalepageoutputloscaleunitlabel.AutoSize = true;
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.BackColor = System.Drawing.Color.Transparent;
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.Location = new System.Drawing.Point(351, 271);
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.Name = "xmitterDisplayoutputscalepageoutputloscaleunitlabel";
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.Size = new System.Drawing.Size(39, 20);
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.TabIndex = 20;
            xmitterDisplayoutputscalepageoutputloscaleunitlabel.Text = "unit";

            xmitterDisplayoutputscalepageoutputloscaletextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepageoutputloscaletextBox.Location = new System.Drawing.Point(265, 268);
            xmitterDisplayoutputscalepageoutputloscaletextBox.Name = "xmitterDisplayoutputscalepageoutputloscaletextBox";
            xmitterDisplayoutputscalepageoutputloscaletextBox.Size = new System.Drawing.Size(74, 26);
            xmitterDisplayoutputscalepageoutputloscaletextBox.TabIndex = 18;
            xmitterDisplayoutputscalepageoutputloscaletextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(xmitterDisplayoutputscalepageoutputfullscaletextBox_KeyPress);

            xmitterDisplayoutputscalepageoutputloscalelabel.AutoSize = true;
            xmitterDisplayoutputscalepageoutputloscalelabel.BackColor = System.Drawing.Color.Transparent;
            xmitterDisplayoutputscalepageoutputloscalelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepageoutputloscalelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            xmitterDisplayoutputscalepageoutputloscalelabel.Location = new System.Drawing.Point(190, 271);
            xmitterDisplayoutputscalepageoutputloscalelabel.Name = "xmitterDisplayoutputscalepageoutputloscalelabel";
            xmitterDisplayoutputscalepageoutputloscalelabel.Size = new System.Drawing.Size(50, 20);
            xmitterDisplayoutputscalepageoutputloscalelabel.TabIndex = 19;
            xmitterDisplayoutputscalepageoutputloscalelabel.Text = "4mA:";

            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.AutoSize = true;
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.BackColor = System.Drawing.Color.Transparent;
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Location = new System.Drawing.Point(352, 235);
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Name = "xmitterDisplayoutputscalepageoutputfullscaleunitlabel";
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Size = new System.Drawing.Size(39, 20);
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.TabIndex = 17;
            xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Text = "unit";

            xmitterDisplayoutputscalepageoutputfullscaletextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepageoutputfullscaletextBox.Location = new System.Drawing.Point(265, 229);
            xmitterDisplayoutputscalepageoutputfullscaletextBox.Name = "xmitterDisplayoutputscalepageoutputfullscaletextBox";
            xmitterDisplayoutputscalepageoutputfullscaletextBox.Size = new System.Drawing.Size(74, 26);
            xmitterDisplayoutputscalepageoutputfullscaletextBox.TabIndex = 15;
            xmitterDisplayoutputscalepageoutputfullscaletextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(xmitterDisplayoutputscalepageoutputfullscaletextBox_KeyPress);

            uxmitterDisplayoutputscalepageoutputfullscalelabel.AutoSize = true;
            uxmitterDisplayoutputscalepageoutputfullscalelabel.BackColor = System.Drawing.Color.Transparent;
            uxmitterDisplayoutputscalepageoutputfullscalelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            uxmitterDisplayoutputscalepageoutputfullscalelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            uxmitterDisplayoutputscalepageoutputfullscalelabel.Location = new System.Drawing.Point(190, 232);
            uxmitterDisplayoutputscalepageoutputfullscalelabel.Name = "uxmitterDisplayoutputscalepageoutputfullscalelabel";
            uxmitterDisplayoutputscalepageoutputfullscalelabel.Size = new System.Drawing.Size(60, 20);
            uxmitterDisplayoutputscalepageoutputfullscalelabel.TabIndex = 16;
            uxmitterDisplayoutputscalepageoutputfullscalelabel.Text = "20mA:";

            xmitterDisplayoutputscalepagedefaultbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepagedefaultbtn.Location = new System.Drawing.Point(196, 151);
            xmitterDisplayoutputscalepagedefaultbtn.Name = "xmitterDisplayoutputscalepagedefaultbtn";
            xmitterDisplayoutputscalepagedefaultbtn.Size = new System.Drawing.Size(85, 30);
            xmitterDisplayoutputscalepagedefaultbtn.TabIndex = 14;
            xmitterDisplayoutputscalepagedefaultbtn.Text = "Default";
            xmitterDisplayoutputscalepagedefaultbtn.UseVisualStyleBackColor = true;
            xmitterDisplayoutputscalepagedefaultbtn.Click += new System.EventHandler(xmitterDisplayoutputscalepagedefaultbtn_Click);

            xmitterDisplayoutputscalepagesetlabel.AutoSize = true;
            xmitterDisplayoutputscalepagesetlabel.BackColor = System.Drawing.Color.Transparent;
            xmitterDisplayoutputscalepagesetlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            xmitterDisplayoutputscalepagesetlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            xmitterDisplayoutputscalepagesetlabel.Location = new System.Drawing.Point(181, 106);
            xmitterDisplayoutputscalepagesetlabel.Name = "xmitterDisplayoutputscalepagesetlabel";
            xmitterDisplayoutputscalepagesetlabel.Size = new System.Drawing.Size(190, 25);
            xmitterDisplayoutputscalepagesetlabel.TabIndex = 13;
            xmitterDisplayoutputscalepagesetlabel.Text = "Set Output Scale";
            #endregion

            #region Setup Pages Standard Pressure Display Chan2 Page
            standardPressureDisplaychan2WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("standardPressureDisplaychan2WizardPage.BackgroundImage")));
            standardPressureDisplaychan2WizardPage.BackgroundImageLayout = ImageLayout.Stretch;
            standardPressureDisplaychan2WizardPage.Controls.Add(this.standardPressureDisplaychan2pagedegpanel);
            standardPressureDisplaychan2WizardPage.Controls.Add(this.standardPressureDisplaypagechan2label);
            standardPressureDisplaychan2WizardPage.Controls.Add(this.standardPressureDisplaypagechan2Temperaturelabel);
            standardPressureDisplaychan2WizardPage.Controls.Add(this.standardPressureDisplaypagechan2Enablebox);
            standardPressureDisplaychan2WizardPage.Controls.Add(this.standardPressureDisplaypagechan2Taglabel);
            standardPressureDisplaychan2WizardPage.Controls.Add(this.standardPressureDisplaypagechan2Tagbix);
            standardPressureDisplaychan2WizardPage.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            standardPressureDisplaychan2WizardPage.Location = new System.Drawing.Point(0, 0);
            standardPressureDisplaychan2WizardPage.Name = "standardPressureDisplaychan2WizardPage";
            standardPressureDisplaychan2WizardPage.PreviousPage = 2;
            standardPressureDisplaychan2WizardPage.Size = new System.Drawing.Size(613, 460);
            standardPressureDisplaychan2WizardPage.Header = false;
            standardPressureDisplaychan2WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            standardPressureDisplaychan2WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            standardPressureDisplaychan2WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("standardPressureDisplaychan2WizardPage.HeaderImage")));
            standardPressureDisplaychan2WizardPage.HeaderImageVisible = false;
            standardPressureDisplaychan2WizardPage.HeaderTitle = "";
            standardPressureDisplaychan2WizardPage.SubTitle = "";
            standardPressureDisplaychan2WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            standardPressureDisplaychan2WizardPage.TabIndex = 14;

            standardPressureDisplaychan2pagedegpanel.BackColor = System.Drawing.Color.Transparent;
            standardPressureDisplaychan2pagedegpanel.Controls.Add(this.standardPressureDisplaypagechan2DegFbtn);
            standardPressureDisplaychan2pagedegpanel.Controls.Add(this.standardPressureDisplaypagechan2DegCBtn);
            standardPressureDisplaychan2pagedegpanel.Location = new System.Drawing.Point(390, 197);
            standardPressureDisplaychan2pagedegpanel.Name = "standardPressureDisplaychan2pagedegpanel";
            standardPressureDisplaychan2pagedegpanel.Size = new System.Drawing.Size(55, 63);
            standardPressureDisplaychan2pagedegpanel.TabIndex = 29;

            standardPressureDisplaypagechan2DegFbtn.AutoSize = true;
            standardPressureDisplaypagechan2DegFbtn.BackColor = System.Drawing.Color.Transparent;
            standardPressureDisplaypagechan2DegFbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            standardPressureDisplaypagechan2DegFbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            standardPressureDisplaypagechan2DegFbtn.Location = new System.Drawing.Point(3, 5);
            standardPressureDisplaypagechan2DegFbtn.Name = "standardPressureDisplaypagechan2DegFbtn";
            standardPressureDisplaypagechan2DegFbtn.Size = new System.Drawing.Size(44, 24);
            standardPressureDisplaypagechan2DegFbtn.TabIndex = PRESSUREDISPLAY_UNITS_NUMBER;
            standardPressureDisplaypagechan2DegFbtn.TabStop = true;
            standardPressureDisplaypagechan2DegFbtn.Text = "°F";
            standardPressureDisplaypagechan2DegFbtn.UseVisualStyleBackColor = false;

            standardPressureDisplaypagechan2DegCBtn.AutoSize = true;
            standardPressureDisplaypagechan2DegCBtn.BackColor = System.Drawing.Color.Transparent;
            standardPressureDisplaypagechan2DegCBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            standardPressureDisplaypagechan2DegCBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            standardPressureDisplaypagechan2DegCBtn.Location = new System.Drawing.Point(2, 38);
            standardPressureDisplaypagechan2DegCBtn.Name = "standardPressureDisplaypagechan2DegCBtn";
            standardPressureDisplaypagechan2DegCBtn.Size = new System.Drawing.Size(45, 24);
            standardPressureDisplaypagechan2DegCBtn.TabIndex = 12;
            standardPressureDisplaypagechan2DegCBtn.TabStop = true;
            standardPressureDisplaypagechan2DegCBtn.Text = "°C";
            standardPressureDisplaypagechan2DegCBtn.UseVisualStyleBackColor = false;

            standardPressureDisplaypagechan2label.AutoSize = true;
            standardPressureDisplaypagechan2label.BackColor = System.Drawing.Color.Transparent;
            standardPressureDisplaypagechan2label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            standardPressureDisplaypagechan2label.ForeColor = System.Drawing.Color.WhiteSmoke;
            standardPressureDisplaypagechan2label.Location = new System.Drawing.Point(103, 139);
            standardPressureDisplaypagechan2label.Name = "standardPressureDisplaypagechan2label";
            standardPressureDisplaypagechan2label.Size = new System.Drawing.Size(87, 25);
            standardPressureDisplaypagechan2label.TabIndex = 12;
            standardPressureDisplaypagechan2label.Text = "Chan 2";

            standardPressureDisplaypagechan2Temperaturelabel.AutoSize = true;
            standardPressureDisplaypagechan2Temperaturelabel.BackColor = System.Drawing.Color.Transparent;
            standardPressureDisplaypagechan2Temperaturelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            standardPressureDisplaypagechan2Temperaturelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            standardPressureDisplaypagechan2Temperaturelabel.Location = new System.Drawing.Point(268, 210);
            standardPressureDisplaypagechan2Temperaturelabel.Name = "standardPressureDisplaypagechan2Temperaturelabel";
            standardPressureDisplaypagechan2Temperaturelabel.Size = new System.Drawing.Size(116, 20);
            standardPressureDisplaypagechan2Temperaturelabel.TabIndex = 10;
            standardPressureDisplaypagechan2Temperaturelabel.Text = "Temperature:";

            standardPressureDisplaypagechan2Enablebox.AutoSize = true;
            standardPressureDisplaypagechan2Enablebox.BackColor = System.Drawing.Color.Transparent;
            standardPressureDisplaypagechan2Enablebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            standardPressureDisplaypagechan2Enablebox.ForeColor = System.Drawing.Color.WhiteSmoke;
            standardPressureDisplaypagechan2Enablebox.Location = new System.Drawing.Point(108, 207);
            standardPressureDisplaypagechan2Enablebox.Name = "standardPressureDisplaypagechan2Enablebox";
            standardPressureDisplaypagechan2Enablebox.Size = new System.Drawing.Size(84, 24);
            standardPressureDisplaypagechan2Enablebox.TabIndex = 13;
            standardPressureDisplaypagechan2Enablebox.Text = "Enable";
            standardPressureDisplaypagechan2Enablebox.UseVisualStyleBackColor = false;

            standardPressureDisplaypagechan2Taglabel.AutoSize = true;
            standardPressureDisplaypagechan2Taglabel.BackColor = System.Drawing.Color.Transparent;
            standardPressureDisplaypagechan2Taglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            standardPressureDisplaypagechan2Taglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            standardPressureDisplaypagechan2Taglabel.Location = new System.Drawing.Point(264, 147);
            standardPressureDisplaypagechan2Taglabel.Name = "standardPressureDisplaypagechan2Taglabel";
            standardPressureDisplaypagechan2Taglabel.Size = new System.Drawing.Size(91, 20);
            standardPressureDisplaypagechan2Taglabel.TabIndex = 14;
            standardPressureDisplaypagechan2Taglabel.Text = "Chan Tag:";

            standardPressureDisplaypagechan2Tagbix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            standardPressureDisplaypagechan2Tagbix.Location = new System.Drawing.Point(377, 143);
            standardPressureDisplaypagechan2Tagbix.MaxLength = 9;
            standardPressureDisplaypagechan2Tagbix.Name = "standardPressureDisplaypagechan2Tagbix";
            standardPressureDisplaypagechan2Tagbix.Size = new System.Drawing.Size(100, 26);
            standardPressureDisplaypagechan2Tagbix.TabIndex = 15;
            #endregion

            #region Setup Pages Recorder Rate Page
            recordrateWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("recordrateWizardPage.BackgroundImage")));
            recordrateWizardPage.BackgroundImageLayout = ImageLayout.Stretch;
            recordrateWizardPage.Controls.Add(this.recordratepageoverwritebtn);
            recordrateWizardPage.Controls.Add(this.recordratepagestopimmediatebtn);
            recordrateWizardPage.Controls.Add(this.recordratepagefulllabel);
            recordrateWizardPage.Controls.Add(this.recordratepageratebox);
            recordrateWizardPage.Controls.Add(this.recordratepageratelabel);
            recordrateWizardPage.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            recordrateWizardPage.Location = new System.Drawing.Point(0, 0);
            recordrateWizardPage.Name = "recordrateWizardPage";
            recordrateWizardPage.PreviousPage = 1;
            recordrateWizardPage.Size = new System.Drawing.Size(613, 460);
            recordrateWizardPage.Header = false;
            recordrateWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            recordrateWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            recordrateWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("recordrateWizardPage.HeaderImage")));
            recordrateWizardPage.HeaderImageVisible = false;
            recordrateWizardPage.HeaderTitle = "";
            recordrateWizardPage.SubTitle = "";
            recordrateWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            recordrateWizardPage.TabIndex = 23;

            recordratepageoverwritebtn.AutoSize = true;
            recordratepageoverwritebtn.BackColor = System.Drawing.Color.Transparent;
            recordratepageoverwritebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            recordratepageoverwritebtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            recordratepageoverwritebtn.Location = new System.Drawing.Point(143, 263);
            recordratepageoverwritebtn.Name = "recordratepageoverwritebtn";
            recordratepageoverwritebtn.Size = new System.Drawing.Size(372, 24);
            recordratepageoverwritebtn.TabIndex = 30;
            recordratepageoverwritebtn.TabStop = true;
            recordratepageoverwritebtn.Text = "Continue Recording. Overwrite the old data";
            recordratepageoverwritebtn.UseVisualStyleBackColor = false;

            recordratepagestopimmediatebtn.AutoSize = true;
            recordratepagestopimmediatebtn.BackColor = System.Drawing.Color.Transparent;
            recordratepagestopimmediatebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            recordratepagestopimmediatebtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            recordratepagestopimmediatebtn.Location = new System.Drawing.Point(143, 224);
            recordratepagestopimmediatebtn.Name = "recordratepagestopimmediatebtn";
            recordratepagestopimmediatebtn.Size = new System.Drawing.Size(152, 24);
            recordratepagestopimmediatebtn.TabIndex = 29;
            recordratepagestopimmediatebtn.TabStop = true;
            recordratepagestopimmediatebtn.Text = "Stop Recording";
            recordratepagestopimmediatebtn.UseVisualStyleBackColor = false;

            recordratepagefulllabel.AutoSize = true;
            recordratepagefulllabel.BackColor = System.Drawing.Color.Transparent;
            recordratepagefulllabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            recordratepagefulllabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            recordratepagefulllabel.Location = new System.Drawing.Point(139, 184);
            recordratepagefulllabel.Name = "recordratepagefulllabel";
            recordratepagefulllabel.Size = new System.Drawing.Size(162, 20);
            recordratepagefulllabel.TabIndex = 28;
            recordratepagefulllabel.Text = "When logger is full:";

            recordratepageratebox.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            recordratepageratebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            recordratepageratebox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            recordratepageratebox.FormattingEnabled = true;
            recordratepageratebox.Items.AddRange(new object[] {
            "2 Secs",
            "4 Secs",
            "10 Secs",
            "20 Secs",
            "30 Secs",
            "1 Min",
            "2 Mins",
            "5 Mins",
            "10 Mins",
            "15 Mins",
            "20 Mins",
            "30 Mins",
            "1 Hour",
            "2 Hours",
            "6 Hours",
            "12 Hours",
            "24 Hours"});
            recordratepageratebox.Location = new System.Drawing.Point(287, 126);
            recordratepageratebox.Name = "recordratepageratebox";
            recordratepageratebox.Size = new System.Drawing.Size(105, 28);
            recordratepageratebox.TabIndex = 27;

            recordratepageratelabel.AutoSize = true;
            recordratepageratelabel.BackColor = System.Drawing.Color.Transparent;
            recordratepageratelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            recordratepageratelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            recordratepageratelabel.Location = new System.Drawing.Point(155, 127);
            recordratepageratelabel.Name = "recordratepageratelabel";
            recordratepageratelabel.Size = new System.Drawing.Size(116, 20);
            recordratepageratelabel.TabIndex = 26;
            recordratepageratelabel.Text = "Record Rate:";
            #endregion

            #region Setup Pages Logger Setup General Page
            loggersetupGeneralWizardPage.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            loggersetupGeneralWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("loggersetupGeneralWizardPage.BackgroundImage")));
            loggersetupGeneralWizardPage.BackgroundImageLayout = ImageLayout.Stretch;
            loggersetupGeneralWizardPage.Controls.Add(loggernametextBox);
            loggersetupGeneralWizardPage.Controls.Add(this.loggersetupGeneralWizardPageloggerytypepicturebox);
            loggersetupGeneralWizardPage.Controls.Add(this.loggersetupGeneralWizardPageloggeryinforpanel);
            loggersetupGeneralWizardPage.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            loggersetupGeneralWizardPage.Location = new System.Drawing.Point(0, 0);
            loggersetupGeneralWizardPage.Name = "loggersetupGeneralWizardPage";
            loggersetupGeneralWizardPage.PreviousPage = 0;
            loggersetupGeneralWizardPage.Size = new System.Drawing.Size(613, 460);
            loggersetupGeneralWizardPage.Header = false;
            loggersetupGeneralWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            loggersetupGeneralWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            loggersetupGeneralWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("loggersetupGeneralWizardPage.HeaderImage")));
            loggersetupGeneralWizardPage.HeaderImageVisible = false;
            loggersetupGeneralWizardPage.HeaderTitle = "";
            loggersetupGeneralWizardPage.SubTitle = "";
            loggersetupGeneralWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            loggersetupGeneralWizardPage.TabIndex = 2;

            loggernametextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(85)))), ((int)(((byte)(127)))));
            loggernametextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            loggernametextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            loggernametextBox.ForeColor = System.Drawing.SystemColors.Window;
            loggernametextBox.Location = new System.Drawing.Point(102, 30);
            loggernametextBox.MaxLength = 19;
            loggernametextBox.Name = "loggernametextBox";
            loggernametextBox.ReadOnly = true;
            loggernametextBox.Size = new System.Drawing.Size(408, 15);
            loggernametextBox.TabIndex = 14;
            loggernametextBox.Text = "BrariVan™ Pressure Transmitter/Data Logger With Display";
            loggernametextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            loggersetupGeneralWizardPageloggerytypepicturebox.BackColor = System.Drawing.Color.Transparent;
            loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImageLayout = ImageLayout.Stretch;
            loggersetupGeneralWizardPageloggerytypepicturebox.Location = new System.Drawing.Point(45, 70);
            loggersetupGeneralWizardPageloggerytypepicturebox.Name = "loggersetupGeneralWizardPageloggerytypepicturebox";
            loggersetupGeneralWizardPageloggerytypepicturebox.Size = new System.Drawing.Size(250, 265);
            loggersetupGeneralWizardPageloggerytypepicturebox.TabIndex = 29;
            loggersetupGeneralWizardPageloggerytypepicturebox.TabStop = false;

            loggersetupGeneralWizardPageloggeryinforpanel.BackColor = System.Drawing.Color.Transparent;
            loggersetupGeneralWizardPageloggeryinforpanel.BackgroundImageLayout = ImageLayout.Stretch;
            loggersetupGeneralWizardPageloggeryinforpanel.Controls.Add(this.serialnumberlabel);
            loggersetupGeneralWizardPageloggeryinforpanel.Controls.Add(this.serialnumbervaluelabel);
            loggersetupGeneralWizardPageloggeryinforpanel.Controls.Add(this.unittaglabel);
            loggersetupGeneralWizardPageloggeryinforpanel.Controls.Add(this.unittagvaluetextBox);
            loggersetupGeneralWizardPageloggeryinforpanel.Location = new System.Drawing.Point(348, 70);
            loggersetupGeneralWizardPageloggeryinforpanel.Name = "loggersetupGeneralWizardPageloggeryinforpanel";
            loggersetupGeneralWizardPageloggeryinforpanel.Size = new System.Drawing.Size(219, 264);
            loggersetupGeneralWizardPageloggeryinforpanel.TabIndex = 31;

            serialnumberlabel.AutoSize = true;
            serialnumberlabel.BackColor = System.Drawing.Color.Transparent;
            serialnumberlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            serialnumberlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            serialnumberlabel.Location = new System.Drawing.Point(59, 68);
            serialnumberlabel.Name = "serialnumberlabel";
            serialnumberlabel.Size = new System.Drawing.Size(111, 16);
            serialnumberlabel.TabIndex = 2;
            serialnumberlabel.Text = "Serial Number:";

            serialnumbervaluelabel.AutoSize = true;
            serialnumbervaluelabel.BackColor = System.Drawing.Color.Transparent;
            serialnumbervaluelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            serialnumbervaluelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            serialnumbervaluelabel.Location = new System.Drawing.Point(77, 87);
            serialnumbervaluelabel.Name = "serialnumbervaluelabel";
            serialnumbervaluelabel.Size = new System.Drawing.Size(64, 16);
            serialnumbervaluelabel.TabIndex = 3;
            serialnumbervaluelabel.Text = "1111111";

            unittaglabel.AutoSize = true;
            unittaglabel.BackColor = System.Drawing.Color.Transparent;
            unittaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            unittaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            unittaglabel.Location = new System.Drawing.Point(74, 116);
            unittaglabel.Name = "unittaglabel";
            unittaglabel.Size = new System.Drawing.Size(71, 16);
            unittaglabel.TabIndex = 5;
            unittaglabel.Text = "Unit Tag:";

            unittagvaluetextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            unittagvaluetextBox.Location = new System.Drawing.Point(60, 137);
            unittagvaluetextBox.MaxLength = 19;
            #endregion
        }
    }
}
