/*
 * Sets layout, fonts, resource images and event handlers for several wizard pages of the main form
 * and their child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace AldeNex
{
    #region Designer

    //Form Designer
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each pressure-unit radio button shown here is wired to the same CheckedChanged handler.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            //
            // barometricChan1pagepsibtn
            //
            this.barometricChan1pagepsibtn.Location = new System.Drawing.Point(PRESSUREDISPLAY_UNITS_NUMBER, 34);
            this.barometricChan1pagepsibtn.Name = "barometricChan1pagepsibtn";
            this.barometricChan1pagepsibtn.Size = new System.Drawing.Size(56, 24);
            this.barometricChan1pagepsibtn.TabIndex = PRESSUREDISPLAY_UNITS_NUMBER;
            this.barometricChan1pagepsibtn.TabStop = true;
            this.barometricChan1pagepsibtn.Text = "PSI";
            this.barometricChan1pagepsibtn.UseVisualStyleBackColor = true;
            this.barometricChan1pagepsibtn.CheckedChanged += new System.EventHandler(this.barometricChan1pagepsibtn_CheckedChanged);
            // 
            // barometricChan1pagetagbox
            // 
            this.barometricChan1pagetagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barometricChan1pagetagbox.Location = new System.Drawing.Point(377, 143);
            this.barometricChan1pagetagbox.MaxLength = 9;
            this.barometricChan1pagetagbox.Name = "barometricChan1pagetagbox";
            this.barometricChan1pagetagbox.Size = new System.Drawing.Size(100, 26);
            this.barometricChan1pagetagbox.TabIndex = 27;
            //
            //barometricChan1PagetagLabel
            //
            this.barometricChan1pagetaglabel.AutoSize = true;
            this.barometricChan1pagetaglabel.BackColor = System.Drawing.Color.Transparent;
            this.barometricChan1pagetaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barometricChan1pagetaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barometricChan1pagetaglabel.Location = new System.Drawing.Point(264, 147);
            this.barometricChan1pagetaglabel.Name = "barometricChan1pagetaglabel";
            this.barometricChan1pagetaglabel.Size = new System.Drawing.Size(91, 20);
            this.barometricChan1pagetaglabel.TabIndex = 26;
            this.barometricChan1pagetaglabel.Text = "Chan Tag:";

            //
            //eventchan1WizardPage
            //
            this.eventchan1WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("eventchan1WizardPage.BackgroundImage")));
            this.eventchan1WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eventchan1WizardPage.Controls.Add(this.eventchan1Pagestatetagpanel);
            this.eventchan1WizardPage.Controls.Add(this.eventchan1PageTagtextBox);
            this.eventchan1WizardPage.Controls.Add(this.eventchan1PageTaglabel);
            this.eventchan1WizardPage.Controls.Add(this.eventchan1PageEnablecheckBox);
            this.eventchan1WizardPage.Controls.Add(this.eventchan1Pagelabel);
            this.eventchan1WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventchan1WizardPage.Header = false;
            this.eventchan1WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.eventchan1WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.eventchan1WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("eventchan1WizardPage.HeaderImage")));
            this.eventchan1WizardPage.HeaderImageVisible = false;
            this.eventchan1WizardPage.HeaderTitle = "";
            this.eventchan1WizardPage.Location = new System.Drawing.Point(0, 0);
            this.eventchan1WizardPage.Name = "eventchan1WizardPage";
            this.eventchan1WizardPage.PreviousPage = 17;
            this.eventchan1WizardPage.Size = new System.Drawing.Size(613, 460);
            this.eventchan1WizardPage.SubTitle = "";
            this.eventchan1WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.eventchan1WizardPage.TabIndex = 27;
            //
            //eventchan1Pagestatetagpanel
            //
            this.eventchan1Pagestatetagpanel.BackColor = System.Drawing.Color.Transparent;
            this.eventchan1Pagestatetagpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1PageengunittextBox);
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1Pageengunitlabel);
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1Pagestatelabel);
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1Pagedigitalchanlcdlabel);
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1PagedigitallotagcomboBox);
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1Pagedigitallotaglabel);
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1PagedigitalhitagcomboBox);
            this.eventchan1Pagestatetagpanel.Controls.Add(this.eventchan1Pagedigitalhitaglabel);
            this.eventchan1Pagestatetagpanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1Pagestatetagpanel.Location = new System.Drawing.Point(256, 184);
            this.eventchan1Pagestatetagpanel.Name = "eventchan1Pagestatetagpanel";
            this.eventchan1Pagestatetagpanel.Size = new System.Drawing.Size(279, 217);
            this.eventchan1Pagestatetagpanel.TabIndex = 28;
            //
            //eventchan1PageengunittextBox
            //
            this.eventchan1PageengunittextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1PageengunittextBox.Location = new System.Drawing.Point(135, 160);
            this.eventchan1PageengunittextBox.MaxLength = 5;
            this.eventchan1PageengunittextBox.Name = "eventchan1PageengunittextBox";
            this.eventchan1PageengunittextBox.Size = new System.Drawing.Size(108, 26);
            this.eventchan1PageengunittextBox.TabIndex = 28;
            //
            //eventchan1Pageengunitlabel
            //
            this.eventchan1Pageengunitlabel.AutoSize = true;
            this.eventchan1Pageengunitlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1Pageengunitlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1Pageengunitlabel.Location = new System.Drawing.Point(17, 163);
            this.eventchan1Pageengunitlabel.Name = "eventchan1Pageengunitlabel";
            this.eventchan1Pageengunitlabel.Size = new System.Drawing.Size(93, 20);
            this.eventchan1Pageengunitlabel.TabIndex = 23;
            this.eventchan1Pageengunitlabel.Text = "Eng Units:";
            //
            //eventchan1Pagestatelabel
            //
            this.eventchan1Pagestatelabel.AutoSize = true;
            this.eventchan1Pagestatelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1Pagestatelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1Pagestatelabel.Location = new System.Drawing.Point(60, 5);
            this.eventchan1Pagestatelabel.Name = "eventchan1Pagestatelabel";
            this.eventchan1Pagestatelabel.Size = new System.Drawing.Size(104, 20);
            this.eventchan1Pagestatelabel.TabIndex = 22;
            this.eventchan1Pagestatelabel.Text = "Event/State";
            //
            //eventchan1Pagedigitalchanlcdlabel
            //
            this.eventchan1Pagedigitalchanlcdlabel.AutoSize = true;
            this.eventchan1Pagedigitalchanlcdlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1Pagedigitalchanlcdlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1Pagedigitalchanlcdlabel.Location = new System.Drawing.Point(20, 43);
            this.eventchan1Pagedigitalchanlcdlabel.Name = "eventchan1Pagedigitalchanlcdlabel";
            this.eventchan1Pagedigitalchanlcdlabel.Size = new System.Drawing.Size(171, 20);
            this.eventchan1Pagedigitalchanlcdlabel.TabIndex = 21;
            this.eventchan1Pagedigitalchanlcdlabel.Text = "Device LCD Display:";
            //
            //eventchan1PagedigitallotagcomboBox
            //
            this.eventchan1PagedigitallotagcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventchan1PagedigitallotagcomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1PagedigitallotagcomboBox.FormattingEnabled = true;
            this.eventchan1PagedigitallotagcomboBox.Location = new System.Drawing.Point(135, 114);
            this.eventchan1PagedigitallotagcomboBox.Name = "eventchan1PagedigitallotagcomboBox";
            this.eventchan1PagedigitallotagcomboBox.Size = new System.Drawing.Size(108, 28);
            this.eventchan1PagedigitallotagcomboBox.TabIndex = 16;
            //
            //eventchan1Pagedigitallotaglabel
            //
            this.eventchan1Pagedigitallotaglabel.AutoSize = true;
            this.eventchan1Pagedigitallotaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1Pagedigitallotaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1Pagedigitallotaglabel.Location = new System.Drawing.Point(20, 123);
            this.eventchan1Pagedigitallotaglabel.Name = "eventchan1Pagedigitallotaglabel";
            this.eventchan1Pagedigitallotaglabel.Size = new System.Drawing.Size(67, 20);
            this.eventchan1Pagedigitallotaglabel.TabIndex = 15;
            this.eventchan1Pagedigitallotaglabel.Text = "In Low:";
            //
            //eventchan1PagedigitalhitagcomboBox
            //
            this.eventchan1PagedigitalhitagcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventchan1PagedigitalhitagcomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1PagedigitalhitagcomboBox.FormattingEnabled = true;
            this.eventchan1PagedigitalhitagcomboBox.Location = new System.Drawing.Point(137, 72);
            this.eventchan1PagedigitalhitagcomboBox.Name = "eventchan1PagedigitalhitagcomboBox";
            this.eventchan1PagedigitalhitagcomboBox.Size = new System.Drawing.Size(105, 28);
            this.eventchan1PagedigitalhitagcomboBox.TabIndex = 14;
            //
            //eventchan1Pagedigitalhitaglabel
            //
            this.eventchan1Pagedigitalhitaglabel.AutoSize = true;
            this.eventchan1Pagedigitalhitaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1Pagedigitalhitaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1Pagedigitalhitaglabel.Location = new System.Drawing.Point(20, 81);
            this.eventchan1Pagedigitalhitaglabel.Name = "eventchan1Pagedigitalhitaglabel";
            this.eventchan1Pagedigitalhitaglabel.Size = new System.Drawing.Size(72, 20);
            this.eventchan1Pagedigitalhitaglabel.TabIndex = 13;
            this.eventchan1Pagedigitalhitaglabel.Text = "In High:";
            //
            //eventchan1PageTagtextBox
            //
            this.eventchan1PageTagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1PageTagtextBox.Location = new System.Drawing.Point(377, 143);
            this.eventchan1PageTagtextBox.MaxLength = 9;
            this.eventchan1PageTagtextBox.Name = "eventchan1PageTagtextBox";
            this.eventchan1PageTagtextBox.Size = new System.Drawing.Size(100, 26);
            this.eventchan1PageTagtextBox.TabIndex = 27;
            //
            //eventchan1PageTaglabel
            //
            this.eventchan1PageTaglabel.AutoSize = true;
            this.eventchan1PageTaglabel.BackColor = System.Drawing.Color.Transparent;
            this.eventchan1PageTaglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1PageTaglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1PageTaglabel.Location = new System.Drawing.Point(264, 147);
            this.eventchan1PageTaglabel.Name = "eventchan1PageTaglabel";
            this.eventchan1PageTaglabel.Size = new System.Drawing.Size(91, 20);
            this.eventchan1PageTaglabel.TabIndex = 26;
            this.eventchan1PageTaglabel.Text = "Chan Tag:";
            //
            //eventchan1PageEnablecheckBox
            //
            this.eventchan1PageEnablecheckBox.AutoSize = true;
            this.eventchan1PageEnablecheckBox.BackColor = System.Drawing.Color.Transparent;
            this.eventchan1PageEnablecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1PageEnablecheckBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1PageEnablecheckBox.Location = new System.Drawing.Point(108, 207);
            this.eventchan1PageEnablecheckBox.Name = "eventchan1PageEnablecheckBox";
            this.eventchan1PageEnablecheckBox.Size = new System.Drawing.Size(84, 24);
            this.eventchan1PageEnablecheckBox.TabIndex = 25;
            this.eventchan1PageEnablecheckBox.Text = "Enable";
            this.eventchan1PageEnablecheckBox.UseVisualStyleBackColor = false;
            //
            //eventchan1Pagelabel
            //
            this.eventchan1Pagelabel.AutoSize = true;
            this.eventchan1Pagelabel.BackColor = System.Drawing.Color.Transparent;
            this.eventchan1Pagelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventchan1Pagelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.eventchan1Pagelabel.Location = new System.Drawing.Point(103, 139);
            this.eventchan1Pagelabel.Name = "eventchan1Pagelabel";
            this.eventchan1Pagelabel.Size = new System.Drawing.Size(87, 25);
            this.eventchan1Pagelabel.TabIndex = 24;
            this.eventchan1Pagelabel.Text = "Chan 1";
            // 
            // recordemodeWizardPage
            // 
            this.recordemodeWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("recordemodeWizardPage.BackgroundImage")));
            this.recordemodeWizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.recordemodeWizardPage.Controls.Add(this.resumerecordlabel);
            this.recordemodeWizardPage.Controls.Add(this.resumerecordbtn);
            this.recordemodeWizardPage.Controls.Add(this.recordemodeWizardPageLoggerInforPanel);
            this.recordemodeWizardPage.Controls.Add(this.recordmodepagestartlaterlabel);
            this.recordemodeWizardPage.Controls.Add(this.recordmodepagestartnowlabel);
            this.recordemodeWizardPage.Controls.Add(this.recordLaterBtn);
            this.recordemodeWizardPage.Controls.Add(this.recordNowBtn);
            this.recordemodeWizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordemodeWizardPage.Header = false;
            this.recordemodeWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.recordemodeWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.recordemodeWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("recordemodeWizardPage.HeaderImage")));
            this.recordemodeWizardPage.HeaderImageVisible = false;
            this.recordemodeWizardPage.HeaderTitle = "";
            this.recordemodeWizardPage.Location = new System.Drawing.Point(0, 0);
            this.recordemodeWizardPage.Name = "recordemodeWizardPage";
            this.recordemodeWizardPage.PreviousPage = 18;
            this.recordemodeWizardPage.Size = new System.Drawing.Size(613, 460);
            this.recordemodeWizardPage.SubTitle = "";
            this.recordemodeWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.recordemodeWizardPage.TabIndex = 12;
            //
            //resumerecordlabel
            //
            this.resumerecordlabel.AutoSize = true;
            this.resumerecordlabel.BackColor = System.Drawing.Color.Transparent;
            this.resumerecordlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resumerecordlabel.ForeColor = System.Drawing.Color.Transparent;
            this.resumerecordlabel.Location = new System.Drawing.Point(220, 260);
            this.resumerecordlabel.Name = "resumerecordlabel";
            this.resumerecordlabel.Size = new System.Drawing.Size(162, 20);
            this.resumerecordlabel.TabIndex = 39;
            this.resumerecordlabel.Text = "Resume Recording";
            //
            //resumerecordbtn
            //
            this.resumerecordbtn.BackColor = System.Drawing.Color.Transparent;
            this.resumerecordbtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resumerecordbtn.BackgroundImage")));
            this.resumerecordbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.resumerecordbtn.FlatAppearance.BorderSize = 0;
            this.resumerecordbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resumerecordbtn.Location = new System.Drawing.Point(244, 146);
            this.resumerecordbtn.Name = "resumerecordbtn";
            this.resumerecordbtn.Size = new System.Drawing.Size(100, 100);
            this.resumerecordbtn.TabIndex = 38;
            this.resumerecordbtn.UseVisualStyleBackColor = false;
            this.resumerecordbtn.Click += new System.EventHandler(this.resumerecordbtn_Click);
            this.resumerecordbtn.MouseEnter += new System.EventHandler(this.resumerecordbtn_MouseEnter);
            this.resumerecordbtn.MouseLeave += new System.EventHandler(this.resumerecordbtn_MouseLeave);
            //
            //recordemodeWizardPageLoggerInforPanel
            //
            this.recordemodeWizardPageLoggerInforPanel.BackColor = System.Drawing.Color.Transparent;
            this.recordemodeWizardPageLoggerInforPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPageUnitTagtextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPagechan2infortextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPagechan1infortextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPagerecordtimetextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPagesampleratetextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPageRecordingstatustextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPagememoryInfortextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPageBatteruInfortextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPageSerialNotextBox);
            this.recordemodeWizardPageLoggerInforPanel.Controls.Add(this.recordemodeWizardPageloggernametextBox);
            this.recordemodeWizardPageLoggerInforPanel.Location = new System.Drawing.Point(9, 7);
            this.recordemodeWizardPageLoggerInforPanel.Name = "recordemodeWizardPageLoggerInforPanel";
            this.recordemodeWizardPageLoggerInforPanel.Size = new System.Drawing.Size(595, 101);
            this.recordemodeWizardPageLoggerInforPanel.TabIndex = 37;
            this.recordemodeWizardPageLoggerInforPanel.Visible = false;
            //
            //recordemodeWizardPageUnitTagtextBox
            //
            this.recordemodeWizardPageUnitTagtextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPageUnitTagtextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPageUnitTagtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPageUnitTagtextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPageUnitTagtextBox.Location = new System.Drawing.Point(7, 7);
            this.recordemodeWizardPageUnitTagtextBox.Name = "recordemodeWizardPageUnitTagtextBox";
            this.recordemodeWizardPageUnitTagtextBox.ReadOnly = true;
            this.recordemodeWizardPageUnitTagtextBox.Size = new System.Drawing.Size(159, 21);
            this.recordemodeWizardPageUnitTagtextBox.TabIndex = 40;
            this.recordemodeWizardPageUnitTagtextBox.Text = "abcdefghijklmnopqrst";
            this.recordemodeWizardPageUnitTagtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPagechan2infortextBox
            //
            this.recordemodeWizardPagechan2infortextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPagechan2infortextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPagechan2infortextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPagechan2infortextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPagechan2infortextBox.Location = new System.Drawing.Point(297, 76);
            this.recordemodeWizardPagechan2infortextBox.Name = "recordemodeWizardPagechan2infortextBox";
            this.recordemodeWizardPagechan2infortextBox.ReadOnly = true;
            this.recordemodeWizardPagechan2infortextBox.Size = new System.Drawing.Size(290, 21);
            this.recordemodeWizardPagechan2infortextBox.TabIndex = 8;
            this.recordemodeWizardPagechan2infortextBox.Text = "CH2";
            this.recordemodeWizardPagechan2infortextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPagechan1infortextBox
            //
            this.recordemodeWizardPagechan1infortextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPagechan1infortextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPagechan1infortextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPagechan1infortextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPagechan1infortextBox.Location = new System.Drawing.Point(7, 76);
            this.recordemodeWizardPagechan1infortextBox.Name = "recordemodeWizardPagechan1infortextBox";
            this.recordemodeWizardPagechan1infortextBox.ReadOnly = true;
            this.recordemodeWizardPagechan1infortextBox.Size = new System.Drawing.Size(290, 21);
            this.recordemodeWizardPagechan1infortextBox.TabIndex = 7;
            this.recordemodeWizardPagechan1infortextBox.Text = "CH1";
            this.recordemodeWizardPagechan1infortextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPagerecordtimetextBox
            //
            this.recordemodeWizardPagerecordtimetextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPagerecordtimetextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPagerecordtimetextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPagerecordtimetextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPagerecordtimetextBox.Location = new System.Drawing.Point(238, 53);
            this.recordemodeWizardPagerecordtimetextBox.Name = "recordemodeWizardPagerecordtimetextBox";
            this.recordemodeWizardPagerecordtimetextBox.ReadOnly = true;
            this.recordemodeWizardPagerecordtimetextBox.Size = new System.Drawing.Size(349, 21);
            this.recordemodeWizardPagerecordtimetextBox.TabIndex = 6;
            this.recordemodeWizardPagerecordtimetextBox.Text = "Record Time:";
            this.recordemodeWizardPagerecordtimetextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPagesampleratetextBox
            //
            this.recordemodeWizardPagesampleratetextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPagesampleratetextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPagesampleratetextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPagesampleratetextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPagesampleratetextBox.Location = new System.Drawing.Point(7, 53);
            this.recordemodeWizardPagesampleratetextBox.Name = "recordemodeWizardPagesampleratetextBox";
            this.recordemodeWizardPagesampleratetextBox.ReadOnly = true;
            this.recordemodeWizardPagesampleratetextBox.Size = new System.Drawing.Size(232, 21);
            this.recordemodeWizardPagesampleratetextBox.TabIndex = 5;
            this.recordemodeWizardPagesampleratetextBox.Text = "Sample Rate:";
            this.recordemodeWizardPagesampleratetextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPageRecordingstatustextBox
            //
            this.recordemodeWizardPageRecordingstatustextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPageRecordingstatustextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPageRecordingstatustextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPageRecordingstatustextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPageRecordingstatustextBox.Location = new System.Drawing.Point(462, 7);
            this.recordemodeWizardPageRecordingstatustextBox.Name = "recordemodeWizardPageRecordingstatustextBox";
            this.recordemodeWizardPageRecordingstatustextBox.ReadOnly = true;
            this.recordemodeWizardPageRecordingstatustextBox.Size = new System.Drawing.Size(125, 21);
            this.recordemodeWizardPageRecordingstatustextBox.TabIndex = 4;
            this.recordemodeWizardPageRecordingstatustextBox.Text = "Not Recording";
            this.recordemodeWizardPageRecordingstatustextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPagememoryInfortextBox
            //
            this.recordemodeWizardPagememoryInfortextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPagememoryInfortextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPagememoryInfortextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPagememoryInfortextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPagememoryInfortextBox.Location = new System.Drawing.Point(112, 30);
            this.recordemodeWizardPagememoryInfortextBox.Name = "recordemodeWizardPagememoryInfortextBox";
            this.recordemodeWizardPagememoryInfortextBox.ReadOnly = true;
            this.recordemodeWizardPagememoryInfortextBox.Size = new System.Drawing.Size(264, 21);
            this.recordemodeWizardPagememoryInfortextBox.TabIndex = 3;
            this.recordemodeWizardPagememoryInfortextBox.Text = "Memory:128k Free:100%";
            this.recordemodeWizardPagememoryInfortextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPageBatteruInfortextBox
            //
            this.recordemodeWizardPageBatteruInfortextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPageBatteruInfortextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPageBatteruInfortextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPageBatteruInfortextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPageBatteruInfortextBox.Location = new System.Drawing.Point(376, 30);
            this.recordemodeWizardPageBatteruInfortextBox.Name = "recordemodeWizardPageBatteruInfortextBox";
            this.recordemodeWizardPageBatteruInfortextBox.ReadOnly = true;
            this.recordemodeWizardPageBatteruInfortextBox.Size = new System.Drawing.Size(211, 21);
            this.recordemodeWizardPageBatteruInfortextBox.TabIndex = 2;
            this.recordemodeWizardPageBatteruInfortextBox.Text = "Battery: Replace";
            this.recordemodeWizardPageBatteruInfortextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPageSerialNotextBox
            //
            this.recordemodeWizardPageSerialNotextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPageSerialNotextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPageSerialNotextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPageSerialNotextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPageSerialNotextBox.Location = new System.Drawing.Point(7, 30);
            this.recordemodeWizardPageSerialNotextBox.Name = "recordemodeWizardPageSerialNotextBox";
            this.recordemodeWizardPageSerialNotextBox.ReadOnly = true;
            this.recordemodeWizardPageSerialNotextBox.Size = new System.Drawing.Size(105, 21);
            this.recordemodeWizardPageSerialNotextBox.TabIndex = 1;
            this.recordemodeWizardPageSerialNotextBox.Text = "S/No:1111111";
            this.recordemodeWizardPageSerialNotextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //recordemodeWizardPageloggernametextBox
            //
            this.recordemodeWizardPageloggernametextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.recordemodeWizardPageloggernametextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordemodeWizardPageloggernametextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordemodeWizardPageloggernametextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.recordemodeWizardPageloggernametextBox.Location = new System.Drawing.Point(166, 7);
            this.recordemodeWizardPageloggernametextBox.Name = "recordemodeWizardPageloggernametextBox";
            this.recordemodeWizardPageloggernametextBox.ReadOnly = true;
            this.recordemodeWizardPageloggernametextBox.Size = new System.Drawing.Size(296, 21);
            this.recordemodeWizardPageloggernametextBox.TabIndex = 0;
            this.recordemodeWizardPageloggernametextBox.Text = "TEMPERATURE / HUMIDITY B LOGGER AAAAAAAAAABBBBBBBBB";
            //
            //recordmodepagestartlaterlabel
            //
            this.recordmodepagestartlaterlabel.AutoSize = true;
            this.recordmodepagestartlaterlabel.BackColor = System.Drawing.Color.Transparent;
            this.recordmodepagestartlaterlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordmodepagestartlaterlabel.ForeColor = System.Drawing.Color.Transparent;
            this.recordmodepagestartlaterlabel.Location = new System.Drawing.Point(408, 260);
            this.recordmodepagestartlaterlabel.Name = "recordmodepagestartlaterlabel";
            this.recordmodepagestartlaterlabel.Size = new System.Drawing.Size(114, 20);
            this.recordmodepagestartlaterlabel.TabIndex = 36;
            this.recordmodepagestartlaterlabel.Text = "Record Later";
            //
            //recordmodepagestartnowlabel
            //
            this.recordmodepagestartnowlabel.AutoSize = true;
            this.recordmodepagestartnowlabel.BackColor = System.Drawing.Color.Transparent;
            this.recordmodepagestartnowlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordmodepagestartnowlabel.ForeColor = System.Drawing.Color.Transparent;
            this.recordmodepagestartnowlabel.Location = new System.Drawing.Point(77, 260);
            this.recordmodepagestartnowlabel.Name = "recordmodepagestartnowlabel";
            this.recordmodepagestartnowlabel.Size = new System.Drawing.Size(106, 20);
            this.recordmodepagestartnowlabel.TabIndex = 34;
            this.recordmodepagestartnowlabel.Text = "Record Now";
            //
            //recordLaterBtn
            //
            this.recordLaterBtn.BackColor = System.Drawing.Color.Transparent;
            this.recordLaterBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("recordLaterBtn.BackgroundImage")));
            this.recordLaterBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.recordLaterBtn.FlatAppearance.BorderSize = 0;
            this.recordLaterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recordLaterBtn.Location = new System.Drawing.Point(409, 146);
            this.recordLaterBtn.Name = "recordLaterBtn";
            this.recordLaterBtn.Size = new System.Drawing.Size(100, 100);
            this.recordLaterBtn.TabIndex = 33;
            this.recordLaterBtn.UseVisualStyleBackColor = false;
            this.recordLaterBtn.Click += new System.EventHandler(this.recordLaterBtn_Click);
            this.recordLaterBtn.MouseEnter += new System.EventHandler(this.recordLaterBtn_MouseEnter);
            this.recordLaterBtn.MouseLeave += new System.EventHandler(this.recordLaterBtn_MouseLeave);
            //
            //recordNowBtn
            //
            this.recordNowBtn.BackColor = System.Drawing.Color.Transparent;
            this.recordNowBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("recordNowBtn.BackgroundImage")));
            this.recordNowBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.recordNowBtn.FlatAppearance.BorderSize = 0;
            this.recordNowBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recordNowBtn.Location = new System.Drawing.Point(79, 146);
            this.recordNowBtn.Name = "recordNowBtn";
            this.recordNowBtn.Size = new System.Drawing.Size(100, 100);
            this.recordNowBtn.TabIndex = 31;
            this.recordNowBtn.UseVisualStyleBackColor = false;
            this.recordNowBtn.Click += new System.EventHandler(this.recordNowBtn_Click);
            this.recordNowBtn.MouseEnter += new System.EventHandler(this.recordNowBtn_MouseEnter);
            this.recordNowBtn.MouseLeave += new System.EventHandler(this.recordNowBtn_MouseLeave);
            //
            //recordlaterWizardPage
            //
            this.recordlaterWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("recordlaterWizardPage.BackgroundImage")));
            this.recordlaterWizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.recordlaterWizardPage.Controls.Add(this.label1);
            this.recordlaterWizardPage.Controls.Add(this.sendcfgbtn);
            this.recordlaterWizardPage.Controls.Add(this.recordlaterpagestartrecordtimedateTimePicker);
            this.recordlaterWizardPage.Controls.Add(this.recordlaterpagesendcfglabel);
            this.recordlaterWizardPage.Controls.Add(this.recordlaterpagerecordatpictureBox);
            this.recordlaterWizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordlaterWizardPage.Header = false;
            this.recordlaterWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.recordlaterWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.recordlaterWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("recordlaterWizardPage.HeaderImage")));
            this.recordlaterWizardPage.HeaderImageVisible = false;
            this.recordlaterWizardPage.HeaderTitle = "";
            this.recordlaterWizardPage.Location = new System.Drawing.Point(0, 0);
            this.recordlaterWizardPage.Name = "recordlaterWizardPage";
            this.recordlaterWizardPage.PreviousPage = 19;
            this.recordlaterWizardPage.Size = new System.Drawing.Size(613, 460);
            this.recordlaterWizardPage.SubTitle = "";
            this.recordlaterWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.recordlaterWizardPage.TabIndex = 13;
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(143, 329);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 18);
            this.label1.TabIndex = 49;
            this.label1.Text = "Delay Start Time:";
            //
            //sendcfgbtn
            //
            this.sendcfgbtn.BackColor = System.Drawing.Color.Transparent;
            this.sendcfgbtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sendcfgbtn.BackgroundImage")));
            this.sendcfgbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sendcfgbtn.FlatAppearance.BorderSize = 0;
            this.sendcfgbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendcfgbtn.Location = new System.Drawing.Point(345, 199);
            this.sendcfgbtn.Name = "sendcfgbtn";
            this.sendcfgbtn.Size = new System.Drawing.Size(100, 100);
            this.sendcfgbtn.TabIndex = 48;
            this.sendcfgbtn.UseVisualStyleBackColor = false;
            this.sendcfgbtn.Click += new System.EventHandler(this.sendcfgbtn_Click);
            this.sendcfgbtn.MouseEnter += new System.EventHandler(this.sendcfgbtn_MouseEnter);
            this.sendcfgbtn.MouseLeave += new System.EventHandler(this.sendcfgbtn_MouseLeave);
            //
            //recordlaterpagestartrecordtimedateTimePicker
            //
            this.recordlaterpagestartrecordtimedateTimePicker.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordlaterpagestartrecordtimedateTimePicker.CustomFormat = "MMM dd, yyyy HH:mm:ss";
            this.recordlaterpagestartrecordtimedateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordlaterpagestartrecordtimedateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.recordlaterpagestartrecordtimedateTimePicker.Location = new System.Drawing.Point(145, 351);
            this.recordlaterpagestartrecordtimedateTimePicker.Name = "recordlaterpagestartrecordtimedateTimePicker";
            this.recordlaterpagestartrecordtimedateTimePicker.ShowUpDown = true;
            this.recordlaterpagestartrecordtimedateTimePicker.Size = new System.Drawing.Size(289, 35);
            this.recordlaterpagestartrecordtimedateTimePicker.TabIndex = 26;
            //
            //recordlaterpagesendcfglabel
            //
            this.recordlaterpagesendcfglabel.AutoSize = true;
            this.recordlaterpagesendcfglabel.BackColor = System.Drawing.Color.Transparent;
            this.recordlaterpagesendcfglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordlaterpagesendcfglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.recordlaterpagesendcfglabel.Location = new System.Drawing.Point(344, 297);
            this.recordlaterpagesendcfglabel.Name = "recordlaterpagesendcfglabel";
            this.recordlaterpagesendcfglabel.Size = new System.Drawing.Size(123, 18);
            this.recordlaterpagesendcfglabel.TabIndex = 25;
            this.recordlaterpagesendcfglabel.Text = "Send to Logger";
            //
            //recordlaterpagerecordatpictureBox
            //
            this.recordlaterpagerecordatpictureBox.BackColor = System.Drawing.Color.Transparent;
            this.recordlaterpagerecordatpictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("recordlaterpagerecordatpictureBox.BackgroundImage")));
            this.recordlaterpagerecordatpictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.recordlaterpagerecordatpictureBox.Location = new System.Drawing.Point(58, 51);
            this.recordlaterpagerecordatpictureBox.Name = "recordlaterpagerecordatpictureBox";
            this.recordlaterpagerecordatpictureBox.Size = new System.Drawing.Size(470, 260);
            this.recordlaterpagerecordatpictureBox.TabIndex = 28;
            this.recordlaterpagerecordatpictureBox.TabStop = false;
            // 
            // loggersetupfinishWizardPage
            // 
            this.loggersetupfinishWizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("loggersetupfinishWizardPage.BackgroundImage")));
            this.loggersetupfinishWizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.loggersetupfinishWizardPage.Controls.Add(this.exitbtn);
            this.loggersetupfinishWizardPage.Controls.Add(this.homebtn);
            this.loggersetupfinishWizardPage.Controls.Add(this.loggersetupfinishpageconfig3label);
            this.loggersetupfinishWizardPage.Controls.Add(this.loggersetupfinishpageconfiglabel);
            this.loggersetupfinishWizardPage.Controls.Add(this.loggersetupfinishpagecongrlabel);
            this.loggersetupfinishWizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loggersetupfinishWizardPage.Header = false;
            this.loggersetupfinishWizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.loggersetupfinishWizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.loggersetupfinishWizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("loggersetupfinishWizardPage.HeaderImage")));
            this.loggersetupfinishWizardPage.HeaderImageVisible = false;
            this.loggersetupfinishWizardPage.HeaderTitle = "";
            this.loggersetupfinishWizardPage.Location = new System.Drawing.Point(0, 0);
            this.loggersetupfinishWizardPage.Name = "loggersetupfinishWizardPage";
            this.loggersetupfinishWizardPage.PreviousPage = 20;
            this.loggersetupfinishWizardPage.Size = new System.Drawing.Size(613, 460);
            this.loggersetupfinishWizardPage.SubTitle = "";
            this.loggersetupfinishWizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.loggersetupfinishWizardPage.TabIndex = 24;
            //
            //exitbtn
            //
            this.exitbtn.BackColor = System.Drawing.Color.Transparent;
            this.exitbtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exitbtn.BackgroundImage")));
            this.exitbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exitbtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exitbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitbtn.ForeColor = System.Drawing.SystemColors.Control;
            this.exitbtn.Location = new System.Drawing.Point(384, 303);
            this.exitbtn.Name = "exitbtn";
            this.exitbtn.Size = new System.Drawing.Size(110, 42);
            this.exitbtn.TabIndex = 8;
            this.exitbtn.Text = "EXIT";
            this.exitbtn.UseVisualStyleBackColor = false;
            this.exitbtn.Click += new System.EventHandler(this.exitbtn_Click);
            //
            //homebtn
            //
            this.homebtn.BackColor = System.Drawing.Color.Transparent;
            this.homebtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("homebtn.BackgroundImage")));
            this.homebtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.homebtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.homebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.homebtn.ForeColor = System.Drawing.SystemColors.Control;
            this.homebtn.Location = new System.Drawing.Point(384, 233);
            this.homebtn.Name = "homebtn";
            this.homebtn.Size = new System.Drawing.Size(110, 42);
            this.homebtn.TabIndex = 7;
            this.homebtn.Text = "NEW";
            this.homebtn.UseVisualStyleBackColor = false;
            this.homebtn.Click += new System.EventHandler(this.homebtn_Click);
            //
            //loggersetupfinishpageconfig3label
            //
            this.loggersetupfinishpageconfig3label.AutoSize = true;
            this.loggersetupfinishpageconfig3label.BackColor = System.Drawing.Color.Transparent;
            this.loggersetupfinishpageconfig3label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggersetupfinishpageconfig3label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.loggersetupfinishpageconfig3label.Location = new System.Drawing.Point(67, 274);
            this.loggersetupfinishpageconfig3label.Name = "loggersetupfinishpageconfig3label";
            this.loggersetupfinishpageconfig3label.Size = new System.Drawing.Size(289, 18);
            this.loggersetupfinishpageconfig3label.TabIndex = 4;
            this.loggersetupfinishpageconfig3label.Text = "Would you like to setup another one?";
            //
            //loggersetupfinishpageconfiglabel
            //
            this.loggersetupfinishpageconfiglabel.AutoSize = true;
            this.loggersetupfinishpageconfiglabel.BackColor = System.Drawing.Color.Transparent;
            this.loggersetupfinishpageconfiglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggersetupfinishpageconfiglabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.loggersetupfinishpageconfiglabel.Location = new System.Drawing.Point(85, 242);
            this.loggersetupfinishpageconfiglabel.Name = "loggersetupfinishpageconfiglabel";
            this.loggersetupfinishpageconfiglabel.Size = new System.Drawing.Size(252, 18);
            this.loggersetupfinishpageconfiglabel.TabIndex = 3;
            this.loggersetupfinishpageconfiglabel.Text = "setup your BrariVan Data Logger.";
            //
            //loggersetupfinishpagecongrlabel
            //
            this.loggersetupfinishpagecongrlabel.AutoSize = true;
            this.loggersetupfinishpagecongrlabel.BackColor = System.Drawing.Color.Transparent;
            this.loggersetupfinishpagecongrlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loggersetupfinishpagecongrlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.loggersetupfinishpagecongrlabel.Location = new System.Drawing.Point(58, 211);
            this.loggersetupfinishpagecongrlabel.Name = "loggersetupfinishpagecongrlabel";
            this.loggersetupfinishpagecongrlabel.Size = new System.Drawing.Size(297, 18);
            this.loggersetupfinishpagecongrlabel.TabIndex = 2;
            this.loggersetupfinishpagecongrlabel.Text = "Congratulations you have successfully";
            // 
            // xmitterStandardPressureDisplaychan1WizardPage
            // 
            this.xmitterStandardPressureDisplaychan1WizardPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xmitterStandardPressureDisplaychan1WizardPage.BackgroundImage")));
            this.xmitterStandardPressureDisplaychan1WizardPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.xmitterStandardPressureDisplaychan1WizardPage.Controls.Add(this.xmitterStandardPageChan1Rangelabel);
            this.xmitterStandardPressureDisplaychan1WizardPage.Controls.Add(this.xmitterStandardPageChan1Unitpanel1);
            this.xmitterStandardPressureDisplaychan1WizardPage.Controls.Add(this.xmitterStandardPageChan1TagtextBox);
            this.xmitterStandardPressureDisplaychan1WizardPage.Controls.Add(this.xmitterStandardPageChan1Taglabel);
            this.xmitterStandardPressureDisplaychan1WizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmitterStandardPressureDisplaychan1WizardPage.Header = false;
            this.xmitterStandardPressureDisplaychan1WizardPage.HeaderBackgroundColor = System.Drawing.Color.White;
            this.xmitterStandardPressureDisplaychan1WizardPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.xmitterStandardPressureDisplaychan1WizardPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("xmitterStandardPressureDisplaychan1WizardPage.HeaderImage")));
            this.xmitterStandardPressureDisplaychan1WizardPage.HeaderImageVisible = false;
            this.xmitterStandardPressureDisplaychan1WizardPage.HeaderTitle = "";
            this.xmitterStandardPressureDisplaychan1WizardPage.Location = new System.Drawing.Point(0, 0);
            this.xmitterStandardPressureDisplaychan1WizardPage.Name = "xmitterStandardPressureDisplaychan1WizardPage";
            this.xmitterStandardPressureDisplaychan1WizardPage.PreviousPage = 21;
            this.xmitterStandardPressureDisplaychan1WizardPage.Size = new System.Drawing.Size(613, 460);
            this.xmitterStandardPressureDisplaychan1WizardPage.SubTitle = "";
            this.xmitterStandardPressureDisplaychan1WizardPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.xmitterStandardPressureDisplaychan1WizardPage.TabIndex = 3;
            //
            //xmitterStandardPageChan1Rangelabel
            //
            this.xmitterStandardPageChan1Rangelabel.AutoSize = true;
            this.xmitterStandardPageChan1Rangelabel.BackColor = System.Drawing.Color.Transparent;
            this.xmitterStandardPageChan1Rangelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1Rangelabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1Rangelabel.Location = new System.Drawing.Point(242, 46);
            this.xmitterStandardPageChan1Rangelabel.Name = "xmitterStandardPageChan1Rangelabel";
            this.xmitterStandardPageChan1Rangelabel.Size = new System.Drawing.Size(138, 20);
            this.xmitterStandardPageChan1Rangelabel.TabIndex = 12;
            this.xmitterStandardPageChan1Rangelabel.Text = "Pressure Range";
            //
            //xmitterStandardPageChan1Unitpanel1
            //
            this.xmitterStandardPageChan1Unitpanel1.BackColor = System.Drawing.Color.Transparent;
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1choosenUnitpanel);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1h2obtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1cmhgbtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1mmhgbtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1inhgbtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1torrbtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1atmbtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1millibarbtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1barbtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1mpabtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1kpabtn);
            this.xmitterStandardPageChan1Unitpanel1.Controls.Add(this.xmitterStandardPageChan1PSIbtn);
            this.xmitterStandardPageChan1Unitpanel1.Location = new System.Drawing.Point(136, 142);
            this.xmitterStandardPageChan1Unitpanel1.Name = "xmitterStandardPageChan1Unitpanel1";
            this.xmitterStandardPageChan1Unitpanel1.Size = new System.Drawing.Size(335, 216);
            this.xmitterStandardPageChan1Unitpanel1.TabIndex = PRESSUREDISPLAY_UNITS_NUMBER;
            //
            //xmitterStandardPageChan1choosenUnitpanel
            //
            this.xmitterStandardPageChan1choosenUnitpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(147)))), ((int)(((byte)(186)))));
            this.xmitterStandardPageChan1choosenUnitpanel.Controls.Add(this.xmitterStandardPageChan1choosenUnitlabel);
            this.xmitterStandardPageChan1choosenUnitpanel.Controls.Add(this.xmitterStandardPageChan1Unitlabel);
            this.xmitterStandardPageChan1choosenUnitpanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.xmitterStandardPageChan1choosenUnitpanel.Location = new System.Drawing.Point(7, 3);
            this.xmitterStandardPageChan1choosenUnitpanel.Name = "xmitterStandardPageChan1choosenUnitpanel";
            this.xmitterStandardPageChan1choosenUnitpanel.Size = new System.Drawing.Size(324, 34);
            this.xmitterStandardPageChan1choosenUnitpanel.TabIndex = 12;
            //
            //xmitterStandardPageChan1choosenUnitlabel
            //
            this.xmitterStandardPageChan1choosenUnitlabel.AutoSize = true;
            this.xmitterStandardPageChan1choosenUnitlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1choosenUnitlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1choosenUnitlabel.Location = new System.Drawing.Point(184, 8);
            this.xmitterStandardPageChan1choosenUnitlabel.Name = "xmitterStandardPageChan1choosenUnitlabel";
            this.xmitterStandardPageChan1choosenUnitlabel.Size = new System.Drawing.Size(114, 20);
            this.xmitterStandardPageChan1choosenUnitlabel.TabIndex = 22;
            this.xmitterStandardPageChan1choosenUnitlabel.Text = "chosen Units";
            //
            //xmitterStandardPageChan1Unitlabel
            //
            this.xmitterStandardPageChan1Unitlabel.AutoSize = true;
            this.xmitterStandardPageChan1Unitlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1Unitlabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1Unitlabel.Location = new System.Drawing.Point(3, 8);
            this.xmitterStandardPageChan1Unitlabel.Name = "xmitterStandardPageChan1Unitlabel";
            this.xmitterStandardPageChan1Unitlabel.Size = new System.Drawing.Size(123, 20);
            this.xmitterStandardPageChan1Unitlabel.TabIndex = 10;
            this.xmitterStandardPageChan1Unitlabel.Text = "Pressure Unit:";
            //
            //xmitterStandardPageChan1h2obtn
            //
            this.xmitterStandardPageChan1h2obtn.AutoSize = true;
            this.xmitterStandardPageChan1h2obtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1h2obtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1h2obtn.Location = new System.Drawing.Point(188, 43);
            this.xmitterStandardPageChan1h2obtn.Name = "xmitterStandardPageChan1h2obtn";
            this.xmitterStandardPageChan1h2obtn.Size = new System.Drawing.Size(102, 24);
            this.xmitterStandardPageChan1h2obtn.TabIndex = 21;
            this.xmitterStandardPageChan1h2obtn.TabStop = true;
            this.xmitterStandardPageChan1h2obtn.Text = "inch-H2O";
            this.xmitterStandardPageChan1h2obtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1h2obtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);
            //
            //xmitterStandardPageChan1cmhgbtn
            //
            this.xmitterStandardPageChan1cmhgbtn.AutoSize = true;
            this.xmitterStandardPageChan1cmhgbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1cmhgbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1cmhgbtn.Location = new System.Drawing.Point(90, 176);
            this.xmitterStandardPageChan1cmhgbtn.Name = "xmitterStandardPageChan1cmhgbtn";
            this.xmitterStandardPageChan1cmhgbtn.Size = new System.Drawing.Size(73, 24);
            this.xmitterStandardPageChan1cmhgbtn.TabIndex = 20;
            this.xmitterStandardPageChan1cmhgbtn.TabStop = true;
            this.xmitterStandardPageChan1cmhgbtn.Text = "cmHg";
            this.xmitterStandardPageChan1cmhgbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1cmhgbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);
            //
            //xmitterStandardPageChan1mmhgbtn
            //
            this.xmitterStandardPageChan1mmhgbtn.AutoSize = true;
            this.xmitterStandardPageChan1mmhgbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1mmhgbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1mmhgbtn.Location = new System.Drawing.Point(90, 143);
            this.xmitterStandardPageChan1mmhgbtn.Name = "xmitterStandardPageChan1mmhgbtn";
            this.xmitterStandardPageChan1mmhgbtn.Size = new System.Drawing.Size(78, 24);
            this.xmitterStandardPageChan1mmhgbtn.TabIndex = 19;
            this.xmitterStandardPageChan1mmhgbtn.TabStop = true;
            this.xmitterStandardPageChan1mmhgbtn.Text = "mmHg";
            this.xmitterStandardPageChan1mmhgbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1mmhgbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);
            //
            //xmitterStandardPageChan1inhgbtn
            //
            this.xmitterStandardPageChan1inhgbtn.AutoSize = true;
            this.xmitterStandardPageChan1inhgbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1inhgbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1inhgbtn.Location = new System.Drawing.Point(90, 110);
            this.xmitterStandardPageChan1inhgbtn.Name = "xmitterStandardPageChan1inhgbtn";
            this.xmitterStandardPageChan1inhgbtn.Size = new System.Drawing.Size(64, 24);
            this.xmitterStandardPageChan1inhgbtn.TabIndex = 18;
            this.xmitterStandardPageChan1inhgbtn.TabStop = true;
            this.xmitterStandardPageChan1inhgbtn.Text = "inHg";
            this.xmitterStandardPageChan1inhgbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1inhgbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);
            //
            //xmitterStandardPageChan1torrbtn
            //
            this.xmitterStandardPageChan1torrbtn.AutoSize = true;
            this.xmitterStandardPageChan1torrbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1torrbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1torrbtn.Location = new System.Drawing.Point(90, 76);
            this.xmitterStandardPageChan1torrbtn.Name = "xmitterStandardPageChan1torrbtn";
            this.xmitterStandardPageChan1torrbtn.Size = new System.Drawing.Size(59, 24);
            this.xmitterStandardPageChan1torrbtn.TabIndex = 17;
            this.xmitterStandardPageChan1torrbtn.TabStop = true;
            this.xmitterStandardPageChan1torrbtn.Text = "Torr";
            this.xmitterStandardPageChan1torrbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1torrbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);
            //
            //xmitterStandardPageChan1atmbtn
            //
            this.xmitterStandardPageChan1atmbtn.AutoSize = true;
            this.xmitterStandardPageChan1atmbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmitterStandardPageChan1atmbtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.xmitterStandardPageChan1atmbtn.Location = new System.Drawing.Point(10, 176);
            this.xmitterStandardPageChan1atmbtn.Name = "xmitterStandardPageChan1atmbtn";
            this.xmitterStandardPageChan1atmbtn.Size = new System.Drawing.Size(59, 24);
            this.xmitterStandardPageChan1atmbtn.TabIndex = 16;
            this.xmitterStandardPageChan1atmbtn.TabStop = true;
            this.xmitterStandardPageChan1atmbtn.Text = "Atm";
            this.xmitterStandardPageChan1atmbtn.UseVisualStyleBackColor = true;
            this.xmitterStandardPageChan1atmbtn.CheckedChanged += new System.EventHandler(this.xmitterStandardPageChan1PSIbtn_CheckedChanged);
            //
            //xmitterStandardPageChan1millibarbtn
            //
            this.xmitterStandardPageChan1millibarbtn.AutoSize = true;
        }
    }

    #endregion
}
