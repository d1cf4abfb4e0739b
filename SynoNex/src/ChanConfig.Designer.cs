namespace SynoNex
{
    partial class ChanConfig
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chantaglabel = new System.Windows.Forms.Label();
            this.chantagtextBox = new System.Windows.Forms.TextBox();
            this.proctypelabel = new System.Windows.Forms.Label();
            this.unprocbtn = new System.Windows.Forms.RadioButton();
            this.averagebtn = new System.Windows.Forms.RadioButton();
            this.hipeakbtn = new System.Windows.Forms.RadioButton();
            this.lopeakbtn = new System.Windows.Forms.RadioButton();
            this.enabledcheckBox = new System.Windows.Forms.CheckBox();
            this.precesstypepanel = new System.Windows.Forms.Panel();
            this.chantype = new System.Windows.Forms.Label();
            this.internalpanel = new System.Windows.Forms.Panel();
            this.pressuredisplayunitspanel = new System.Windows.Forms.Panel();
            this.pressuredisplayinchh2obtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaymilibarbtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplayinhgbtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaycmhgbtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaykpabtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaypsibtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaymmhgbtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaytorbtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplayatmbtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaybarbtn = new System.Windows.Forms.RadioButton();
            this.pressuredisplaympabtn = new System.Windows.Forms.RadioButton();
            this.barometricinternaliconpanel = new System.Windows.Forms.Panel();
            this.baroKPABtn = new System.Windows.Forms.RadioButton();
            this.baroPSIBtn = new System.Windows.Forms.RadioButton();
            this.barointernalScaletextBox = new System.Windows.Forms.TextBox();
            this.barointernalScaleLable = new System.Windows.Forms.Label();
            this.barointernalIconBtn = new System.Windows.Forms.Button();
            this.baroOtherBtn = new System.Windows.Forms.RadioButton();
            this.barommHgBtn = new System.Windows.Forms.RadioButton();
            this.baroinHgBtn = new System.Windows.Forms.RadioButton();
            this.baroAtmBtn = new System.Windows.Forms.RadioButton();
            this.baromBarBtn = new System.Windows.Forms.RadioButton();
            this.baroBarBtn = new System.Windows.Forms.RadioButton();
            this.temperatureunitspanel = new System.Windows.Forms.Panel();
            this.tempunitdegFbtn = new System.Windows.Forms.RadioButton();
            this.tempunitdegCbtn = new System.Windows.Forms.RadioButton();
            this.hiresolution2label = new System.Windows.Forms.Label();
            this.hiresolution1label = new System.Windows.Forms.Label();
            this.hiresolutincheckBox = new System.Windows.Forms.CheckBox();
            this.internalbtn = new System.Windows.Forms.RadioButton();
            this.externalpanel = new System.Windows.Forms.Panel();
            this.externalscalepanel = new System.Windows.Forms.Panel();
            this.iconbtn = new System.Windows.Forms.Button();
            this.externInputTypecomboBox = new System.Windows.Forms.ComboBox();
            this.zeroscalelabel = new System.Windows.Forms.Label();
            this.engunitstextBox = new System.Windows.Forms.TextBox();
            this.fulscalelabel = new System.Windows.Forms.Label();
            this.engunitlabel = new System.Windows.Forms.Label();
            this.fullscalenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.decimalPTnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.zeroscalenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.decplacelabel = new System.Windows.Forms.Label();
            this.externalbtn = new System.Windows.Forms.RadioButton();
            this.temphumpanel = new System.Windows.Forms.Panel();
            this.temppressurepanel = new System.Windows.Forms.Panel();
            this.chanCalibratebtn = new System.Windows.Forms.RadioButton();
            this.chantypelabel = new System.Windows.Forms.Label();
            this.digitalpanel = new System.Windows.Forms.Panel();
            this.digitalExtpanel = new System.Windows.Forms.Panel();
            this.digitalbiascheckBox = new System.Windows.Forms.CheckBox();
            this.digitalinvertcheckBox = new System.Windows.Forms.CheckBox();
            this.digitaledgepanel = new System.Windows.Forms.Panel();
            this.edgenegbtn = new System.Windows.Forms.RadioButton();
            this.edgeposbtn = new System.Windows.Forms.RadioButton();
            this.digitaledgelabel = new System.Windows.Forms.Label();
            this.digitalengunitstextBox = new System.Windows.Forms.TextBox();
            this.digitalengunitlabel = new System.Windows.Forms.Label();
            this.digitalTypeBox = new System.Windows.Forms.GroupBox();
            this.numericalStateBtn = new System.Windows.Forms.RadioButton();
            this.digitalSepgroupBox = new System.Windows.Forms.GroupBox();
            this.ratebtn = new System.Windows.Forms.RadioButton();
            this.totalbtn = new System.Windows.Forms.RadioButton();
            this.eventBtn = new System.Windows.Forms.RadioButton();
            this.statebtn = new System.Windows.Forms.RadioButton();
            this.digitalExtBtn = new System.Windows.Forms.RadioButton();
            this.stateeventtagpanel = new System.Windows.Forms.Panel();
            this.digitalchanlcdlabel = new System.Windows.Forms.Label();
            this.digitallotagcomboBox = new System.Windows.Forms.ComboBox();
            this.digitallotaglabel = new System.Windows.Forms.Label();
            this.digitalhitagcomboBox = new System.Windows.Forms.ComboBox();
            this.digitalhitaglabel = new System.Windows.Forms.Label();
            this.totalratescalepanel = new System.Windows.Forms.Panel();
            this.digitaloffsetbox = new System.Windows.Forms.TextBox();
            this.digitaldecptnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.digitaldecimalptlabel = new System.Windows.Forms.Label();
            this.digitaloffsetlabel = new System.Windows.Forms.Label();
            this.digitalscalefactornumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.digitalscalefactorlabel = new System.Windows.Forms.Label();
            this.digitalexternallabel = new System.Windows.Forms.Label();
            this.digitalExtTotalRatepanel = new System.Windows.Forms.Panel();
            this.digitalScaletextBox = new System.Windows.Forms.TextBox();
            this.digitalScaleLabel = new System.Windows.Forms.Label();
            this.digitalRealTimeBtn = new System.Windows.Forms.RadioButton();
            this.digitalLastBtn = new System.Windows.Forms.RadioButton();
            this.digitaliconbtn = new System.Windows.Forms.Button();
            this.digitalNoteBox = new System.Windows.Forms.TextBox();
            this.digitaloffsetnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.digitalIntpanel = new System.Windows.Forms.Panel();
            this.digitalHiResolution2label = new System.Windows.Forms.Label();
            this.digitalHiResolution1label = new System.Windows.Forms.Label();
            this.digitalHiResolutioncheckBox = new System.Windows.Forms.CheckBox();
            this.digitalmodepanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.digitalHiBtn = new System.Windows.Forms.RadioButton();
            this.digitalAverageBtn = new System.Windows.Forms.RadioButton();
            this.digitalLoBtn = new System.Windows.Forms.RadioButton();
            this.digitalmodelabel = new System.Windows.Forms.Label();
            this.digitalInstantbtn = new System.Windows.Forms.RadioButton();
            this.digitalChantypeLabel = new System.Windows.Forms.Label();
            this.digitalIntBtn = new System.Windows.Forms.RadioButton();
            this.precesstypepanel.SuspendLayout();
            this.internalpanel.SuspendLayout();
            this.pressuredisplayunitspanel.SuspendLayout();
            this.barometricinternaliconpanel.SuspendLayout();
            this.temperatureunitspanel.SuspendLayout();
            this.externalpanel.SuspendLayout();
            this.externalscalepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fullscalenumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPTnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeroscalenumericUpDown)).BeginInit();
            this.temphumpanel.SuspendLayout();
            this.temppressurepanel.SuspendLayout();
            this.digitalpanel.SuspendLayout();
            this.digitalExtpanel.SuspendLayout();
            this.digitaledgepanel.SuspendLayout();
            this.digitalTypeBox.SuspendLayout();
            this.stateeventtagpanel.SuspendLayout();
            this.totalratescalepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitaldecptnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalscalefactornumericUpDown)).BeginInit();
            this.digitalExtTotalRatepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitaloffsetnumericUpDown)).BeginInit();
            this.digitalIntpanel.SuspendLayout();
            this.digitalmodepanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chantaglabel
            // 
            this.chantaglabel.AutoSize = true;
            this.chantaglabel.Location = new System.Drawing.Point(311, 27);
            this.chantaglabel.Name = "chantaglabel";
            this.chantaglabel.Size = new System.Drawing.Size(71, 13);
            this.chantaglabel.TabIndex = 0;
            this.chantaglabel.Text = "Channel Tag:";
            // 
            // chantagtextBox
            // 
            this.chantagtextBox.Location = new System.Drawing.Point(416, 20);
            this.chantagtextBox.MaxLength = 9;
            this.chantagtextBox.Name = "chantagtextBox";
            this.chantagtextBox.Size = new System.Drawing.Size(66, 20);
            this.chantagtextBox.TabIndex = 1;
            this.chantagtextBox.TextChanged += new System.EventHandler(this.chantagtextBox_TextChanged);
            // 
            // proctypelabel
            // 
            this.proctypelabel.AutoSize = true;
            this.proctypelabel.Location = new System.Drawing.Point(300, 30);
            this.proctypelabel.Name = "proctypelabel";
            this.proctypelabel.Size = new System.Drawing.Size(75, 13);
            this.proctypelabel.TabIndex = 2;
            this.proctypelabel.Text = "Sample Mode:";
            // 
            // unprocbtn
            // 
            this.unprocbtn.AutoSize = true;
            this.unprocbtn.Location = new System.Drawing.Point(331, 57);
            this.unprocbtn.Name = "unprocbtn";
            this.unprocbtn.Size = new System.Drawing.Size(92, 17);
            this.unprocbtn.TabIndex = 3;
            this.unprocbtn.TabStop = true;
            this.unprocbtn.Text = "Instantaneous";
            this.unprocbtn.UseVisualStyleBackColor = true;
            this.unprocbtn.CheckedChanged += new System.EventHandler(this.unprocbtn_CheckedChanged);
            // 
            // averagebtn
            // 
            this.averagebtn.AutoSize = true;
            this.averagebtn.Location = new System.Drawing.Point(10, 3);
            this.averagebtn.Name = "averagebtn";
            this.averagebtn.Size = new System.Drawing.Size(65, 17);
            this.averagebtn.TabIndex = 4;
            this.averagebtn.TabStop = true;
            this.averagebtn.Text = "Average";
            this.averagebtn.UseVisualStyleBackColor = true;
            this.averagebtn.CheckedChanged += new System.EventHandler(this.averagebtn_CheckedChanged);
            // 
            // hipeakbtn
            // 
            this.hipeakbtn.AutoSize = true;
            this.hipeakbtn.Location = new System.Drawing.Point(10, 26);
            this.hipeakbtn.Name = "hipeakbtn";
            this.hipeakbtn.Size = new System.Drawing.Size(63, 17);
            this.hipeakbtn.TabIndex = 5;
            this.hipeakbtn.TabStop = true;
            this.hipeakbtn.Text = "Hi Peak";
            this.hipeakbtn.UseVisualStyleBackColor = true;
            this.hipeakbtn.CheckedChanged += new System.EventHandler(this.averagebtn_CheckedChanged);
            // 
            // lopeakbtn
            // 
            this.lopeakbtn.AutoSize = true;
            this.lopeakbtn.Location = new System.Drawing.Point(10, 49);
            this.lopeakbtn.Name = "lopeakbtn";
            this.lopeakbtn.Size = new System.Drawing.Size(65, 17);
            this.lopeakbtn.TabIndex = 6;
            this.lopeakbtn.TabStop = true;
            this.lopeakbtn.Text = "Lo Peak";
            this.lopeakbtn.UseVisualStyleBackColor = true;
            this.lopeakbtn.CheckedChanged += new System.EventHandler(this.averagebtn_CheckedChanged);
            // 
            // enabledcheckBox
            // 
            this.enabledcheckBox.AutoSize = true;
            this.enabledcheckBox.Location = new System.Drawing.Point(21, 14);
            this.enabledcheckBox.Name = "enabledcheckBox";
            this.enabledcheckBox.Size = new System.Drawing.Size(65, 17);
            this.enabledcheckBox.TabIndex = 7;
            this.enabledcheckBox.Text = "Enabled";
            this.enabledcheckBox.UseVisualStyleBackColor = true;
            this.enabledcheckBox.CheckedChanged += new System.EventHandler(this.enabledcheckBox_CheckedChanged);
            // 
            // precesstypepanel
            // 
            this.precesstypepanel.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.precesstypepanel.Controls.Add(this.hipeakbtn);
            this.precesstypepanel.Controls.Add(this.averagebtn);
            this.precesstypepanel.Controls.Add(this.lopeakbtn);
            this.precesstypepanel.Location = new System.Drawing.Point(321, 78);
            this.precesstypepanel.Name = "precesstypepanel";
            this.precesstypepanel.Size = new System.Drawing.Size(109, 82);
            this.precesstypepanel.TabIndex = 10;
            // 
            // chantype
            // 
            this.chantype.AutoSize = true;
            this.chantype.Location = new System.Drawing.Point(8, 33);
            this.chantype.Name = "chantype";
            this.chantype.Size = new System.Drawing.Size(76, 13);
            this.chantype.TabIndex = 12;
            this.chantype.Text = "Channel Type:";
            this.chantype.TextChanged += new System.EventHandler(this.chantype_TextChanged);
            // 
            // internalpanel
            // 
            this.internalpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.internalpanel.Controls.Add(this.pressuredisplayunitspanel);
            this.internalpanel.Controls.Add(this.barometricinternaliconpanel);
            this.internalpanel.Controls.Add(this.temperatureunitspanel);
            this.internalpanel.Controls.Add(this.hiresolution2label);
            this.internalpanel.Controls.Add(this.hiresolution1label);
            this.internalpanel.Controls.Add(this.hiresolutincheckBox);
            this.internalpanel.Controls.Add(this.internalbtn);
            this.internalpanel.Controls.Add(this.chantype);
            this.internalpanel.Location = new System.Drawing.Point(0, 3);
            this.internalpanel.Name = "internalpanel";
            this.internalpanel.Size = new System.Drawing.Size(141, 214);
            this.internalpanel.TabIndex = 13;
            // 
            // pressuredisplayunitspanel
            // 
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplayinchh2obtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaymilibarbtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplayinhgbtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaycmhgbtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaykpabtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaypsibtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaymmhgbtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaytorbtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplayatmbtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaybarbtn);
            this.pressuredisplayunitspanel.Controls.Add(this.pressuredisplaympabtn);
            this.pressuredisplayunitspanel.Location = new System.Drawing.Point(0, 52);
            this.pressuredisplayunitspanel.Name = "pressuredisplayunitspanel";
            this.pressuredisplayunitspanel.Size = new System.Drawing.Size(138, 159);
            this.pressuredisplayunitspanel.TabIndex = 17;
            // 
            // pressuredisplayinchh2obtn
            // 
            this.pressuredisplayinchh2obtn.AutoSize = true;
            this.pressuredisplayinchh2obtn.Location = new System.Drawing.Point(68, 42);
            this.pressuredisplayinchh2obtn.Name = "pressuredisplayinchh2obtn";
            this.pressuredisplayinchh2obtn.Size = new System.Drawing.Size(70, 17);
            this.pressuredisplayinchh2obtn.TabIndex = 33;
            this.pressuredisplayinchh2obtn.TabStop = true;
            this.pressuredisplayinchh2obtn.Text = "inch-H2O";
            this.pressuredisplayinchh2obtn.UseVisualStyleBackColor = true;
            this.pressuredisplayinchh2obtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaymilibarbtn
            // 
            this.pressuredisplaymilibarbtn.AutoSize = true;
            this.pressuredisplaymilibarbtn.Location = new System.Drawing.Point(68, 25);
            this.pressuredisplaymilibarbtn.Name = "pressuredisplaymilibarbtn";
            this.pressuredisplaymilibarbtn.Size = new System.Drawing.Size(57, 17);
            this.pressuredisplaymilibarbtn.TabIndex = 32;
            this.pressuredisplaymilibarbtn.TabStop = true;
            this.pressuredisplaymilibarbtn.Text = "milliBar";
            this.pressuredisplaymilibarbtn.UseVisualStyleBackColor = true;
            this.pressuredisplaymilibarbtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplayinhgbtn
            // 
            this.pressuredisplayinhgbtn.AutoSize = true;
            this.pressuredisplayinhgbtn.Location = new System.Drawing.Point(68, 8);
            this.pressuredisplayinhgbtn.Name = "pressuredisplayinhgbtn";
            this.pressuredisplayinhgbtn.Size = new System.Drawing.Size(47, 17);
            this.pressuredisplayinhgbtn.TabIndex = 31;
            this.pressuredisplayinhgbtn.TabStop = true;
            this.pressuredisplayinhgbtn.Text = "inHg";
            this.pressuredisplayinhgbtn.UseVisualStyleBackColor = true;
            this.pressuredisplayinhgbtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaycmhgbtn
            // 
            this.pressuredisplaycmhgbtn.AutoSize = true;
            this.pressuredisplaycmhgbtn.Location = new System.Drawing.Point(10, 131);
            this.pressuredisplaycmhgbtn.Name = "pressuredisplaycmhgbtn";
            this.pressuredisplaycmhgbtn.Size = new System.Drawing.Size(53, 17);
            this.pressuredisplaycmhgbtn.TabIndex = 30;
            this.pressuredisplaycmhgbtn.TabStop = true;
            this.pressuredisplaycmhgbtn.Text = "cmHg";
            this.pressuredisplaycmhgbtn.UseVisualStyleBackColor = true;
            this.pressuredisplaycmhgbtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaykpabtn
            // 
            this.pressuredisplaykpabtn.AutoSize = true;
            this.pressuredisplaykpabtn.Location = new System.Drawing.Point(10, 25);
            this.pressuredisplaykpabtn.Name = "pressuredisplaykpabtn";
            this.pressuredisplaykpabtn.Size = new System.Drawing.Size(45, 17);
            this.pressuredisplaykpabtn.TabIndex = 29;
            this.pressuredisplaykpabtn.TabStop = true;
            this.pressuredisplaykpabtn.Text = "kPA";
            this.pressuredisplaykpabtn.UseVisualStyleBackColor = true;
            this.pressuredisplaykpabtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaypsibtn
            // 
            this.pressuredisplaypsibtn.AutoSize = true;
            this.pressuredisplaypsibtn.Location = new System.Drawing.Point(10, 8);
            this.pressuredisplaypsibtn.Name = "pressuredisplaypsibtn";
            this.pressuredisplaypsibtn.Size = new System.Drawing.Size(42, 17);
            this.pressuredisplaypsibtn.TabIndex = 28;
            this.pressuredisplaypsibtn.TabStop = true;
            this.pressuredisplaypsibtn.Text = "PSI";
            this.pressuredisplaypsibtn.UseVisualStyleBackColor = true;
            this.pressuredisplaypsibtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaymmhgbtn
            // 
            this.pressuredisplaymmhgbtn.AutoSize = true;
            this.pressuredisplaymmhgbtn.Location = new System.Drawing.Point(10, 114);
            this.pressuredisplaymmhgbtn.Name = "pressuredisplaymmhgbtn";
            this.pressuredisplaymmhgbtn.Size = new System.Drawing.Size(55, 17);
            this.pressuredisplaymmhgbtn.TabIndex = 20;
            this.pressuredisplaymmhgbtn.TabStop = true;
            this.pressuredisplaymmhgbtn.Text = "mmHg";
            this.pressuredisplaymmhgbtn.UseVisualStyleBackColor = true;
            this.pressuredisplaymmhgbtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaytorbtn
            // 
            this.pressuredisplaytorbtn.AutoSize = true;
            this.pressuredisplaytorbtn.Location = new System.Drawing.Point(10, 96);
            this.pressuredisplaytorbtn.Name = "pressuredisplaytorbtn";
            this.pressuredisplaytorbtn.Size = new System.Drawing.Size(56, 17);
            this.pressuredisplaytorbtn.TabIndex = 19;
            this.pressuredisplaytorbtn.TabStop = true;
            this.pressuredisplaytorbtn.Text = "TORR";
            this.pressuredisplaytorbtn.UseVisualStyleBackColor = true;
            this.pressuredisplaytorbtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplayatmbtn
            // 
            this.pressuredisplayatmbtn.AutoSize = true;
            this.pressuredisplayatmbtn.Location = new System.Drawing.Point(10, 78);
            this.pressuredisplayatmbtn.Name = "pressuredisplayatmbtn";
            this.pressuredisplayatmbtn.Size = new System.Drawing.Size(43, 17);
            this.pressuredisplayatmbtn.TabIndex = 18;
            this.pressuredisplayatmbtn.TabStop = true;
            this.pressuredisplayatmbtn.Text = "Atm";
            this.pressuredisplayatmbtn.UseVisualStyleBackColor = true;
            this.pressuredisplayatmbtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaybarbtn
            // 
            this.pressuredisplaybarbtn.AutoSize = true;
            this.pressuredisplaybarbtn.Location = new System.Drawing.Point(10, 60);
            this.pressuredisplaybarbtn.Name = "pressuredisplaybarbtn";
            this.pressuredisplaybarbtn.Size = new System.Drawing.Size(41, 17);
            this.pressuredisplaybarbtn.TabIndex = 17;
            this.pressuredisplaybarbtn.TabStop = true;
            this.pressuredisplaybarbtn.Text = "Bar";
            this.pressuredisplaybarbtn.UseVisualStyleBackColor = true;
            this.pressuredisplaybarbtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // pressuredisplaympabtn
            // 
            this.pressuredisplaympabtn.AutoSize = true;
            this.pressuredisplaympabtn.Location = new System.Drawing.Point(10, 42);
            this.pressuredisplaympabtn.Name = "pressuredisplaympabtn";
            this.pressuredisplaympabtn.Size = new System.Drawing.Size(48, 17);
            this.pressuredisplaympabtn.TabIndex = 16;
            this.pressuredisplaympabtn.TabStop = true;
            this.pressuredisplaympabtn.Text = "MPA";
            this.pressuredisplaympabtn.UseVisualStyleBackColor = true;
            this.pressuredisplaympabtn.CheckedChanged += new System.EventHandler(this.pressuredisplaypsibtn_CheckedChanged);
            // 
            // barometricinternaliconpanel
            // 
            this.barometricinternaliconpanel.Controls.Add(this.baroKPABtn);
            this.barometricinternaliconpanel.Controls.Add(this.baroPSIBtn);
            this.barometricinternaliconpanel.Controls.Add(this.barointernalScaletextBox);
            this.barometricinternaliconpanel.Controls.Add(this.barointernalScaleLable);
            this.barometricinternaliconpanel.Controls.Add(this.barointernalIconBtn);
            this.barometricinternaliconpanel.Controls.Add(this.baroOtherBtn);
            this.barometricinternaliconpanel.Controls.Add(this.barommHgBtn);
            this.barometricinternaliconpanel.Controls.Add(this.baroinHgBtn);
            this.barometricinternaliconpanel.Controls.Add(this.baroAtmBtn);
            this.barometricinternaliconpanel.Controls.Add(this.baromBarBtn);
            this.barometricinternaliconpanel.Controls.Add(this.baroBarBtn);
            this.barometricinternaliconpanel.Location = new System.Drawing.Point(0, 52);
            this.barometricinternaliconpanel.Name = "barometricinternaliconpanel";
            this.barometricinternaliconpanel.Size = new System.Drawing.Size(138, 159);
            this.barometricinternaliconpanel.TabIndex = 16;
            // 
            // baroKPABtn
            // 
            this.baroKPABtn.AutoSize = true;
            this.baroKPABtn.Location = new System.Drawing.Point(10, 25);
            this.baroKPABtn.Name = "baroKPABtn";
            this.baroKPABtn.Size = new System.Drawing.Size(45, 17);
            this.baroKPABtn.TabIndex = 29;
            this.baroKPABtn.TabStop = true;
            this.baroKPABtn.Text = "kPA";
            this.baroKPABtn.UseVisualStyleBackColor = true;
            this.baroKPABtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // baroPSIBtn
            // 
            this.baroPSIBtn.AutoSize = true;
            this.baroPSIBtn.Location = new System.Drawing.Point(10, 8);
            this.baroPSIBtn.Name = "baroPSIBtn";
            this.baroPSIBtn.Size = new System.Drawing.Size(42, 17);
            this.baroPSIBtn.TabIndex = 28;
            this.baroPSIBtn.TabStop = true;
            this.baroPSIBtn.Text = "PSI";
            this.baroPSIBtn.UseVisualStyleBackColor = true;
            this.baroPSIBtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // barointernalScaletextBox
            // 
            this.barointernalScaletextBox.Location = new System.Drawing.Point(73, 92);
            this.barointernalScaletextBox.MaxLength = 8;
            this.barointernalScaletextBox.Name = "barointernalScaletextBox";
            this.barointernalScaletextBox.Size = new System.Drawing.Size(56, 20);
            this.barointernalScaletextBox.TabIndex = 27;
            this.barointernalScaletextBox.Visible = false;
            this.barointernalScaletextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.barointernalScaletextBox_KeyPress);
            // 
            // barointernalScaleLable
            // 
            this.barointernalScaleLable.AutoSize = true;
            this.barointernalScaleLable.Location = new System.Drawing.Point(81, 75);
            this.barointernalScaleLable.Name = "barointernalScaleLable";
            this.barointernalScaleLable.Size = new System.Drawing.Size(37, 13);
            this.barointernalScaleLable.TabIndex = 26;
            this.barointernalScaleLable.Text = "Scale:";
            this.barointernalScaleLable.Visible = false;
            // 
            // barointernalIconBtn
            // 
            this.barointernalIconBtn.Location = new System.Drawing.Point(61, 131);
            this.barointernalIconBtn.Name = "barointernalIconBtn";
            this.barointernalIconBtn.Size = new System.Drawing.Size(75, 23);
            this.barointernalIconBtn.TabIndex = 25;
            this.barointernalIconBtn.Text = "Icons";
            this.barointernalIconBtn.UseVisualStyleBackColor = true;
            this.barointernalIconBtn.Visible = false;
            this.barointernalIconBtn.Click += new System.EventHandler(this.iconbtn_Click);
            // 
            // baroOtherBtn
            // 
            this.baroOtherBtn.AutoSize = true;
            this.baroOtherBtn.Location = new System.Drawing.Point(84, 113);
            this.baroOtherBtn.Name = "baroOtherBtn";
            this.baroOtherBtn.Size = new System.Drawing.Size(51, 17);
            this.baroOtherBtn.TabIndex = 21;
            this.baroOtherBtn.TabStop = true;
            this.baroOtherBtn.Text = "Other";
            this.baroOtherBtn.UseVisualStyleBackColor = true;
            this.baroOtherBtn.Visible = false;
            this.baroOtherBtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // barommHgBtn
            // 
            this.barommHgBtn.AutoSize = true;
            this.barommHgBtn.Location = new System.Drawing.Point(10, 114);
            this.barommHgBtn.Name = "barommHgBtn";
            this.barommHgBtn.Size = new System.Drawing.Size(55, 17);
            this.barommHgBtn.TabIndex = 20;
            this.barommHgBtn.TabStop = true;
            this.barommHgBtn.Text = "mmHg";
            this.barommHgBtn.UseVisualStyleBackColor = true;
            this.barommHgBtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // baroinHgBtn
            // 
            this.baroinHgBtn.AutoSize = true;
            this.baroinHgBtn.Location = new System.Drawing.Point(10, 96);
            this.baroinHgBtn.Name = "baroinHgBtn";
            this.baroinHgBtn.Size = new System.Drawing.Size(47, 17);
            this.baroinHgBtn.TabIndex = 19;
            this.baroinHgBtn.TabStop = true;
            this.baroinHgBtn.Text = "inHg";
            this.baroinHgBtn.UseVisualStyleBackColor = true;
            this.baroinHgBtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // baroAtmBtn
            // 
            this.baroAtmBtn.AutoSize = true;
            this.baroAtmBtn.Location = new System.Drawing.Point(10, 78);
            this.baroAtmBtn.Name = "baroAtmBtn";
            this.baroAtmBtn.Size = new System.Drawing.Size(43, 17);
            this.baroAtmBtn.TabIndex = 18;
            this.baroAtmBtn.TabStop = true;
            this.baroAtmBtn.Text = "Atm";
            this.baroAtmBtn.UseVisualStyleBackColor = true;
            this.baroAtmBtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // baromBarBtn
            // 
            this.baromBarBtn.AutoSize = true;
            this.baromBarBtn.Location = new System.Drawing.Point(10, 60);
            this.baromBarBtn.Name = "baromBarBtn";
            this.baromBarBtn.Size = new System.Drawing.Size(49, 17);
            this.baromBarBtn.TabIndex = 17;
            this.baromBarBtn.TabStop = true;
            this.baromBarBtn.Text = "mBar";
            this.baromBarBtn.UseVisualStyleBackColor = true;
            this.baromBarBtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // baroBarBtn
            // 
            this.baroBarBtn.AutoSize = true;
            this.baroBarBtn.Location = new System.Drawing.Point(10, 42);
            this.baroBarBtn.Name = "baroBarBtn";
            this.baroBarBtn.Size = new System.Drawing.Size(41, 17);
            this.baroBarBtn.TabIndex = 16;
            this.baroBarBtn.TabStop = true;
            this.baroBarBtn.Text = "Bar";
            this.baroBarBtn.UseVisualStyleBackColor = true;
            this.baroBarBtn.CheckedChanged += new System.EventHandler(this.baroOtherBtn_CheckedChanged);
            // 
            // temperatureunitspanel
            // 
            this.temperatureunitspanel.Controls.Add(this.tempunitdegFbtn);
            this.temperatureunitspanel.Controls.Add(this.tempunitdegCbtn);
            this.temperatureunitspanel.Location = new System.Drawing.Point(41, 46);
            this.temperatureunitspanel.Name = "temperatureunitspanel";
            this.temperatureunitspanel.Size = new System.Drawing.Size(54, 42);
            this.temperatureunitspanel.TabIndex = 18;
            // 
            // tempunitdegFbtn
            // 
            this.tempunitdegFbtn.AutoSize = true;
            this.tempunitdegFbtn.Location = new System.Drawing.Point(8, 3);
            this.tempunitdegFbtn.Name = "tempunitdegFbtn";
            this.tempunitdegFbtn.Size = new System.Drawing.Size(35, 17);
            this.tempunitdegFbtn.TabIndex = 18;
            this.tempunitdegFbtn.TabStop = true;
            this.tempunitdegFbtn.Tag = "";
            this.tempunitdegFbtn.Text = "°F";
            this.tempunitdegFbtn.UseVisualStyleBackColor = true;
            this.tempunitdegFbtn.CheckedChanged += new System.EventHandler(this.tempunitdegCbtn_CheckedChanged);
            // 
            // tempunitdegCbtn
            // 
            this.tempunitdegCbtn.AutoSize = true;
            this.tempunitdegCbtn.Location = new System.Drawing.Point(8, 21);
            this.tempunitdegCbtn.Name = "tempunitdegCbtn";
            this.tempunitdegCbtn.Size = new System.Drawing.Size(36, 17);
            this.tempunitdegCbtn.TabIndex = 17;
            this.tempunitdegCbtn.TabStop = true;
            this.tempunitdegCbtn.Tag = "";
            this.tempunitdegCbtn.Text = "°C";
            this.tempunitdegCbtn.UseVisualStyleBackColor = true;
            this.tempunitdegCbtn.CheckedChanged += new System.EventHandler(this.tempunitdegCbtn_CheckedChanged);
            // 
            // hiresolution2label
            // 
            this.hiresolution2label.AutoSize = true;
            this.hiresolution2label.Location = new System.Drawing.Point(14, 136);
            this.hiresolution2label.Name = "hiresolution2label";
            this.hiresolution2label.Size = new System.Drawing.Size(105, 13);
            this.hiresolution2label.TabIndex = 22;
            this.hiresolution2label.Text = "battery consumption.";
            this.hiresolution2label.Visible = false;
            // 
            // hiresolution1label
            // 
            this.hiresolution1label.AutoSize = true;
            this.hiresolution1label.Location = new System.Drawing.Point(14, 118);
            this.hiresolution1label.Name = "hiresolution1label";
            this.hiresolution1label.Size = new System.Drawing.Size(90, 13);
            this.hiresolution1label.TabIndex = 21;
            this.hiresolution1label.Text = "This will increase ";
            this.hiresolution1label.Visible = false;
            // 
            // hiresolutincheckBox
            // 
            this.hiresolutincheckBox.AutoSize = true;
            this.hiresolutincheckBox.Location = new System.Drawing.Point(6, 91);
            this.hiresolutincheckBox.Name = "hiresolutincheckBox";
            this.hiresolutincheckBox.Size = new System.Drawing.Size(89, 17);
            this.hiresolutincheckBox.TabIndex = 20;
            this.hiresolutincheckBox.Text = "Hi Resolution";
            this.hiresolutincheckBox.UseVisualStyleBackColor = true;
            this.hiresolutincheckBox.Visible = false;
            this.hiresolutincheckBox.CheckedChanged += new System.EventHandler(this.hiresolutincheckBox_CheckedChanged);
            // 
            // internalbtn
            // 
            this.internalbtn.AutoSize = true;
            this.internalbtn.Location = new System.Drawing.Point(3, 6);
            this.internalbtn.Name = "internalbtn";
            this.internalbtn.Size = new System.Drawing.Size(60, 17);
            this.internalbtn.TabIndex = 14;
            this.internalbtn.Text = "Internal";
            this.internalbtn.UseVisualStyleBackColor = true;
            this.internalbtn.CheckedChanged += new System.EventHandler(this.internalbtn_CheckedChanged);
            // 
            // externalpanel
            // 
            this.externalpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.externalpanel.Controls.Add(this.externalscalepanel);
            this.externalpanel.Controls.Add(this.externalbtn);
            this.externalpanel.Location = new System.Drawing.Point(144, 3);
            this.externalpanel.Name = "externalpanel";
            this.externalpanel.Size = new System.Drawing.Size(145, 214);
            this.externalpanel.TabIndex = 14;
            // 
            // externalscalepanel
            // 
            this.externalscalepanel.Controls.Add(this.iconbtn);
            this.externalscalepanel.Controls.Add(this.externInputTypecomboBox);
            this.externalscalepanel.Controls.Add(this.zeroscalelabel);
            this.externalscalepanel.Controls.Add(this.engunitstextBox);
            this.externalscalepanel.Controls.Add(this.fulscalelabel);
            this.externalscalepanel.Controls.Add(this.engunitlabel);
            this.externalscalepanel.Controls.Add(this.fullscalenumericUpDown);
            this.externalscalepanel.Controls.Add(this.decimalPTnumericUpDown);
            this.externalscalepanel.Controls.Add(this.zeroscalenumericUpDown);
            this.externalscalepanel.Controls.Add(this.decplacelabel);
            this.externalscalepanel.Location = new System.Drawing.Point(1, 25);
            this.externalscalepanel.Name = "externalscalepanel";
            this.externalscalepanel.Size = new System.Drawing.Size(139, 175);
            this.externalscalepanel.TabIndex = 15;
            // 
            // iconbtn
            // 
            this.iconbtn.Location = new System.Drawing.Point(36, 143);
            this.iconbtn.Name = "iconbtn";
            this.iconbtn.Size = new System.Drawing.Size(75, 23);
            this.iconbtn.TabIndex = 24;
            this.iconbtn.Text = "Icons";
            this.iconbtn.UseVisualStyleBackColor = true;
            this.iconbtn.Click += new System.EventHandler(this.iconbtn_Click);
            // 
            // externInputTypecomboBox
            // 
            this.externInputTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.externInputTypecomboBox.FormattingEnabled = true;
            this.externInputTypecomboBox.Items.AddRange(new object[] {
            "500mV",
            "1 V",
            "5 V",
            "10 V",
            "0 - 20mA",
            "4 - 20mA",
            "10 - 50mA"});
            this.externInputTypecomboBox.Location = new System.Drawing.Point(11, 3);
            this.externInputTypecomboBox.Name = "externInputTypecomboBox";
            this.externInputTypecomboBox.Size = new System.Drawing.Size(125, 21);
            this.externInputTypecomboBox.TabIndex = 15;
            this.externInputTypecomboBox.SelectedIndexChanged += new System.EventHandler(this.externInputTypecomboBox_SelectedIndexChanged);
            // 
            // zeroscalelabel
            // 
            this.zeroscalelabel.AutoSize = true;
            this.zeroscalelabel.Location = new System.Drawing.Point(3, 63);
            this.zeroscalelabel.Name = "zeroscalelabel";
            this.zeroscalelabel.Size = new System.Drawing.Size(62, 13);
            this.zeroscalelabel.TabIndex = 18;
            this.zeroscalelabel.Text = "Zero Scale:";
            // 
            // engunitstextBox
            // 
            this.engunitstextBox.Location = new System.Drawing.Point(80, 106);
            this.engunitstextBox.MaxLength = 5;
            this.engunitstextBox.Name = "engunitstextBox";
            this.engunitstextBox.Size = new System.Drawing.Size(56, 20);
            this.engunitstextBox.TabIndex = 23;
            this.engunitstextBox.TextChanged += new System.EventHandler(this.engunitstextBox_TextChanged);
            // 
            // fulscalelabel
            // 
            this.fulscalelabel.AutoSize = true;
            this.fulscalelabel.Location = new System.Drawing.Point(3, 41);
            this.fulscalelabel.Name = "fulscalelabel";
            this.fulscalelabel.Size = new System.Drawing.Size(56, 13);
            this.fulscalelabel.TabIndex = 16;
            this.fulscalelabel.Text = "Full Scale:";
            // 
            // engunitlabel
            // 
            this.engunitlabel.AutoSize = true;
            this.engunitlabel.Location = new System.Drawing.Point(3, 107);
            this.engunitlabel.Name = "engunitlabel";
            this.engunitlabel.Size = new System.Drawing.Size(59, 13);
            this.engunitlabel.TabIndex = 22;
            this.engunitlabel.Text = "Eng. Units:";
            // 
            // fullscalenumericUpDown
            // 
            this.fullscalenumericUpDown.Location = new System.Drawing.Point(79, 36);
            this.fullscalenumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.fullscalenumericUpDown.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.fullscalenumericUpDown.Name = "fullscalenumericUpDown";
            this.fullscalenumericUpDown.Size = new System.Drawing.Size(57, 20);
            this.fullscalenumericUpDown.TabIndex = 17;
            this.fullscalenumericUpDown.ValueChanged += new System.EventHandler(this.fullscalenumericUpDown_ValueChanged);
            this.fullscalenumericUpDown.Enter += new System.EventHandler(this.fullscalenumericUpDown_Enter);
            // 
            // decimalPTnumericUpDown
            // 
            this.decimalPTnumericUpDown.Location = new System.Drawing.Point(80, 80);
            this.decimalPTnumericUpDown.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.decimalPTnumericUpDown.Name = "decimalPTnumericUpDown";
            this.decimalPTnumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.decimalPTnumericUpDown.TabIndex = 21;
            this.decimalPTnumericUpDown.ValueChanged += new System.EventHandler(this.decimalPTnumericUpDown_ValueChanged);
            this.decimalPTnumericUpDown.Enter += new System.EventHandler(this.decimalPTnumericUpDown_Enter);
            // 
            // zeroscalenumericUpDown
            // 
            this.zeroscalenumericUpDown.Location = new System.Drawing.Point(79, 59);
            this.zeroscalenumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.zeroscalenumericUpDown.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.zeroscalenumericUpDown.Name = "zeroscalenumericUpDown";
            this.zeroscalenumericUpDown.Size = new System.Drawing.Size(57, 20);
            this.zeroscalenumericUpDown.TabIndex = 19;
            this.zeroscalenumericUpDown.ValueChanged += new System.EventHandler(this.zeroscalenumericUpDown_ValueChanged);
            // 
            // decplacelabel
            // 
            this.decplacelabel.AutoSize = true;
            this.decplacelabel.Location = new System.Drawing.Point(3, 85);
            this.decplacelabel.Name = "decplacelabel";
            this.decplacelabel.Size = new System.Drawing.Size(60, 13);
            this.decplacelabel.TabIndex = 20;
            this.decplacelabel.Text = "Dec. Point:";
            // 
            // externalbtn
            // 
            this.externalbtn.AutoSize = true;
            this.externalbtn.Location = new System.Drawing.Point(3, 6);
            this.externalbtn.Name = "externalbtn";
            this.externalbtn.Size = new System.Drawing.Size(63, 17);
            this.externalbtn.TabIndex = 14;
            this.externalbtn.TabStop = true;
            this.externalbtn.Text = "External";
            this.externalbtn.UseVisualStyleBackColor = true;
            this.externalbtn.CheckedChanged += new System.EventHandler(this.externalbtn_CheckedChanged);
            // 
            // temphumpanel
            // 
            this.temphumpanel.Controls.Add(this.externalpanel);
            this.temphumpanel.Controls.Add(this.internalpanel);
            this.temphumpanel.Location = new System.Drawing.Point(3, 21);
            this.temphumpanel.Name = "temphumpanel";
            this.temphumpanel.Size = new System.Drawing.Size(292, 221);
            this.temphumpanel.TabIndex = 15;
            // 
            // temppressurepanel
            // 
            this.temppressurepanel.Controls.Add(this.chanCalibratebtn);
            this.temppressurepanel.Controls.Add(this.precesstypepanel);
            this.temppressurepanel.Controls.Add(this.chantypelabel);
            this.temppressurepanel.Controls.Add(this.proctypelabel);
            this.temppressurepanel.Controls.Add(this.unprocbtn);
            this.temppressurepanel.Controls.Add(this.temphumpanel);
            this.temppressurepanel.Location = new System.Drawing.Point(0, 46);
            this.temppressurepanel.Name = "temppressurepanel";
            this.temppressurepanel.Size = new System.Drawing.Size(678, 245);
            this.temppressurepanel.TabIndex = 17;
            // 
            // chanCalibratebtn
            // 
            this.chanCalibratebtn.AutoSize = true;
            this.chanCalibratebtn.Location = new System.Drawing.Point(330, 168);
            this.chanCalibratebtn.Name = "chanCalibratebtn";
            this.chanCalibratebtn.Size = new System.Drawing.Size(66, 17);
            this.chanCalibratebtn.TabIndex = 16;
            this.chanCalibratebtn.TabStop = true;
            this.chanCalibratebtn.Text = "Calibrate";
            this.chanCalibratebtn.UseVisualStyleBackColor = true;
            this.chanCalibratebtn.Visible = false;
            this.chanCalibratebtn.CheckedChanged += new System.EventHandler(this.chanCalibratebtn_CheckedChanged);
            // 
            // chantypelabel
            // 
            this.chantypelabel.AutoSize = true;
            this.chantypelabel.Location = new System.Drawing.Point(48, 5);
            this.chantypelabel.Name = "chantypelabel";
            this.chantypelabel.Size = new System.Drawing.Size(76, 13);
            this.chantypelabel.TabIndex = 8;
            this.chantypelabel.Text = "Channel Type:";
            // 
            // digitalpanel
            // 
            this.digitalpanel.Controls.Add(this.digitalExtpanel);
            this.digitalpanel.Controls.Add(this.digitaliconbtn);
            this.digitalpanel.Controls.Add(this.digitalNoteBox);
            this.digitalpanel.Controls.Add(this.digitaloffsetnumericUpDown);
            this.digitalpanel.Controls.Add(this.digitalIntpanel);
            this.digitalpanel.Location = new System.Drawing.Point(0, 46);
            this.digitalpanel.Name = "digitalpanel";
            this.digitalpanel.Size = new System.Drawing.Size(678, 266);
            this.digitalpanel.TabIndex = 18;
            // 
            // digitalExtpanel
            // 
            this.digitalExtpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.digitalExtpanel.Controls.Add(this.digitalbiascheckBox);
            this.digitalExtpanel.Controls.Add(this.digitalinvertcheckBox);
            this.digitalExtpanel.Controls.Add(this.digitaledgepanel);
            this.digitalExtpanel.Controls.Add(this.digitalengunitstextBox);
            this.digitalExtpanel.Controls.Add(this.digitalengunitlabel);
            this.digitalExtpanel.Controls.Add(this.digitalTypeBox);
            this.digitalExtpanel.Controls.Add(this.digitalExtBtn);
            this.digitalExtpanel.Controls.Add(this.stateeventtagpanel);
            this.digitalExtpanel.Controls.Add(this.totalratescalepanel);
            this.digitalExtpanel.Controls.Add(this.digitalexternallabel);
            this.digitalExtpanel.Controls.Add(this.digitalExtTotalRatepanel);
            this.digitalExtpanel.Location = new System.Drawing.Point(6, 4);
            this.digitalExtpanel.Name = "digitalExtpanel";
            this.digitalExtpanel.Size = new System.Drawing.Size(189, 259);
            this.digitalExtpanel.TabIndex = 15;
            // 
            // digitalbiascheckBox
            // 
            this.digitalbiascheckBox.AutoSize = true;
            this.digitalbiascheckBox.Location = new System.Drawing.Point(101, 240);
            this.digitalbiascheckBox.Name = "digitalbiascheckBox";
            this.digitalbiascheckBox.Size = new System.Drawing.Size(85, 17);
            this.digitalbiascheckBox.TabIndex = 23;
            this.digitalbiascheckBox.Text = "Bias Voltage";
            this.digitalbiascheckBox.UseVisualStyleBackColor = true;
            this.digitalbiascheckBox.CheckedChanged += new System.EventHandler(this.digitalbiascheckBox_CheckedChanged);
            // 
            // digitalinvertcheckBox
            // 
            this.digitalinvertcheckBox.AutoSize = true;
            this.digitalinvertcheckBox.Location = new System.Drawing.Point(1, 240);
            this.digitalinvertcheckBox.Name = "digitalinvertcheckBox";
            this.digitalinvertcheckBox.Size = new System.Drawing.Size(80, 17);
            this.digitalinvertcheckBox.TabIndex = 18;
            this.digitalinvertcheckBox.Text = "Invert Input";
            this.digitalinvertcheckBox.UseVisualStyleBackColor = true;
            // 
            // digitaledgepanel
            // 
            this.digitaledgepanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitaledgepanel.Controls.Add(this.edgenegbtn);
            this.digitaledgepanel.Controls.Add(this.edgeposbtn);
            this.digitaledgepanel.Controls.Add(this.digitaledgelabel);
            this.digitaledgepanel.Location = new System.Drawing.Point(3, 181);
            this.digitaledgepanel.Name = "digitaledgepanel";
            this.digitaledgepanel.Size = new System.Drawing.Size(150, 40);
            this.digitaledgepanel.TabIndex = 18;
            // 
            // edgenegbtn
            // 
            this.edgenegbtn.AutoSize = true;
            this.edgenegbtn.Location = new System.Drawing.Point(84, 21);
            this.edgenegbtn.Name = "edgenegbtn";
            this.edgenegbtn.Size = new System.Drawing.Size(45, 17);
            this.edgenegbtn.TabIndex = 21;
            this.edgenegbtn.TabStop = true;
            this.edgenegbtn.Text = "Neg";
            this.edgenegbtn.UseVisualStyleBackColor = true;
            // 
            // edgeposbtn
            // 
            this.edgeposbtn.AutoSize = true;
            this.edgeposbtn.Location = new System.Drawing.Point(7, 21);
            this.edgeposbtn.Name = "edgeposbtn";
            this.edgeposbtn.Size = new System.Drawing.Size(43, 17);
            this.edgeposbtn.TabIndex = 20;
            this.edgeposbtn.TabStop = true;
            this.edgeposbtn.Text = "Pos";
            this.edgeposbtn.UseVisualStyleBackColor = true;
            // 
            // digitaledgelabel
            // 
            this.digitaledgelabel.AutoSize = true;
            this.digitaledgelabel.Location = new System.Drawing.Point(22, 5);
            this.digitaledgelabel.Name = "digitaledgelabel";
            this.digitaledgelabel.Size = new System.Drawing.Size(70, 13);
            this.digitaledgelabel.TabIndex = 14;
            this.digitaledgelabel.Text = "Edge Detect:";
            // 
            // digitalengunitstextBox
            // 
            this.digitalengunitstextBox.Location = new System.Drawing.Point(76, 160);
            this.digitalengunitstextBox.MaxLength = 5;
            this.digitalengunitstextBox.Name = "digitalengunitstextBox";
            this.digitalengunitstextBox.Size = new System.Drawing.Size(75, 20);
            this.digitalengunitstextBox.TabIndex = 18;
            // 
            // digitalengunitlabel
            // 
            this.digitalengunitlabel.AutoSize = true;
            this.digitalengunitlabel.Location = new System.Drawing.Point(3, 162);
            this.digitalengunitlabel.Name = "digitalengunitlabel";
            this.digitalengunitlabel.Size = new System.Drawing.Size(59, 13);
            this.digitalengunitlabel.TabIndex = 22;
            this.digitalengunitlabel.Text = "Eng. Units:";
            // 
            // digitalTypeBox
            // 
            this.digitalTypeBox.Controls.Add(this.numericalStateBtn);
            this.digitalTypeBox.Controls.Add(this.digitalSepgroupBox);
            this.digitalTypeBox.Controls.Add(this.ratebtn);
            this.digitalTypeBox.Controls.Add(this.totalbtn);
            this.digitalTypeBox.Controls.Add(this.eventBtn);
            this.digitalTypeBox.Controls.Add(this.statebtn);
            this.digitalTypeBox.Location = new System.Drawing.Point(3, 20);
            this.digitalTypeBox.Name = "digitalTypeBox";
            this.digitalTypeBox.Size = new System.Drawing.Size(139, 71);
            this.digitalTypeBox.TabIndex = 18;
            this.digitalTypeBox.TabStop = false;
            // 
            // numericalStateBtn
            // 
            this.numericalStateBtn.AutoSize = true;
            this.numericalStateBtn.Location = new System.Drawing.Point(6, 52);
            this.numericalStateBtn.Name = "numericalStateBtn";
            this.numericalStateBtn.Size = new System.Drawing.Size(50, 17);
            this.numericalStateBtn.TabIndex = 22;
            this.numericalStateBtn.TabStop = true;
            this.numericalStateBtn.Text = "State";
            this.numericalStateBtn.UseVisualStyleBackColor = true;
            this.numericalStateBtn.Visible = false;
            this.numericalStateBtn.CheckedChanged += new System.EventHandler(this.numericalStateBtn_CheckedChanged);
            // 
            // digitalSepgroupBox
            // 
            this.digitalSepgroupBox.Location = new System.Drawing.Point(0, 30);
            this.digitalSepgroupBox.Name = "digitalSepgroupBox";
            this.digitalSepgroupBox.Size = new System.Drawing.Size(139, 1);
            this.digitalSepgroupBox.TabIndex = 20;
            this.digitalSepgroupBox.TabStop = false;
            // 
            // ratebtn
            // 
            this.ratebtn.AutoSize = true;
            this.ratebtn.Location = new System.Drawing.Point(72, 34);
            this.ratebtn.Name = "ratebtn";
            this.ratebtn.Size = new System.Drawing.Size(48, 17);
            this.ratebtn.TabIndex = 21;
            this.ratebtn.TabStop = true;
            this.ratebtn.Text = "Rate";
            this.ratebtn.UseVisualStyleBackColor = true;
            this.ratebtn.CheckedChanged += new System.EventHandler(this.ratebtn_CheckedChanged);
            // 
            // totalbtn
            // 
            this.totalbtn.AutoSize = true;
            this.totalbtn.Location = new System.Drawing.Point(6, 34);
            this.totalbtn.Name = "totalbtn";
            this.totalbtn.Size = new System.Drawing.Size(49, 17);
            this.totalbtn.TabIndex = 20;
            this.totalbtn.TabStop = true;
            this.totalbtn.Text = "Total";
            this.totalbtn.UseVisualStyleBackColor = true;
            this.totalbtn.CheckedChanged += new System.EventHandler(this.totalbtn_CheckedChanged);
            // 
            // eventBtn
            // 
            this.eventBtn.AutoSize = true;
            this.eventBtn.Location = new System.Drawing.Point(72, 11);
            this.eventBtn.Name = "eventBtn";
            this.eventBtn.Size = new System.Drawing.Size(53, 17);
            this.eventBtn.TabIndex = 19;
            this.eventBtn.TabStop = true;
            this.eventBtn.Text = "Event";
            this.eventBtn.UseVisualStyleBackColor = true;
            this.eventBtn.CheckedChanged += new System.EventHandler(this.eventBtn_CheckedChanged);
            // 
            // statebtn
            // 
            this.statebtn.AutoSize = true;
            this.statebtn.Location = new System.Drawing.Point(6, 11);
            this.statebtn.Name = "statebtn";
            this.statebtn.Size = new System.Drawing.Size(50, 17);
            this.statebtn.TabIndex = 18;
            this.statebtn.TabStop = true;
            this.statebtn.Text = "State";
            this.statebtn.UseVisualStyleBackColor = true;
            this.statebtn.CheckedChanged += new System.EventHandler(this.statebtn_CheckedChanged);
            // 
            // digitalExtBtn
            // 
            this.digitalExtBtn.AutoSize = true;
            this.digitalExtBtn.Location = new System.Drawing.Point(3, 4);
            this.digitalExtBtn.Name = "digitalExtBtn";
            this.digitalExtBtn.Size = new System.Drawing.Size(63, 17);
            this.digitalExtBtn.TabIndex = 14;
            this.digitalExtBtn.TabStop = true;
            this.digitalExtBtn.Text = "External";
            this.digitalExtBtn.UseVisualStyleBackColor = true;
            this.digitalExtBtn.CheckedChanged += new System.EventHandler(this.digitalExtBtn_CheckedChanged);
            // 
            // stateeventtagpanel
            // 
            this.stateeventtagpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stateeventtagpanel.Controls.Add(this.digitalchanlcdlabel);
            this.stateeventtagpanel.Controls.Add(this.digitallotagcomboBox);
            this.stateeventtagpanel.Controls.Add(this.digitallotaglabel);
            this.stateeventtagpanel.Controls.Add(this.digitalhitagcomboBox);
            this.stateeventtagpanel.Controls.Add(this.digitalhitaglabel);
            this.stateeventtagpanel.Location = new System.Drawing.Point(3, 92);
            this.stateeventtagpanel.Name = "stateeventtagpanel";
            this.stateeventtagpanel.Size = new System.Drawing.Size(150, 66);
            this.stateeventtagpanel.TabIndex = 18;
            // 
            // digitalchanlcdlabel
            // 
            this.digitalchanlcdlabel.AutoSize = true;
            this.digitalchanlcdlabel.Location = new System.Drawing.Point(2, 2);
            this.digitalchanlcdlabel.Name = "digitalchanlcdlabel";
            this.digitalchanlcdlabel.Size = new System.Drawing.Size(105, 13);
            this.digitalchanlcdlabel.TabIndex = 21;
            this.digitalchanlcdlabel.Text = "Device LCD Display:";
            // 
            // digitallotagcomboBox
            // 
            this.digitallotagcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.digitallotagcomboBox.FormattingEnabled = true;
            this.digitallotagcomboBox.Location = new System.Drawing.Point(70, 42);
            this.digitallotagcomboBox.Name = "digitallotagcomboBox";
            this.digitallotagcomboBox.Size = new System.Drawing.Size(65, 21);
            this.digitallotagcomboBox.TabIndex = 16;
            // 
            // digitallotaglabel
            // 
            this.digitallotaglabel.AutoSize = true;
            this.digitallotaglabel.Location = new System.Drawing.Point(3, 47);
            this.digitallotaglabel.Name = "digitallotaglabel";
            this.digitallotaglabel.Size = new System.Drawing.Size(42, 13);
            this.digitallotaglabel.TabIndex = 15;
            this.digitallotaglabel.Text = "In Low:";
            // 
            // digitalhitagcomboBox
            // 
            this.digitalhitagcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.digitalhitagcomboBox.FormattingEnabled = true;
            this.digitalhitagcomboBox.Location = new System.Drawing.Point(70, 17);
            this.digitalhitagcomboBox.Name = "digitalhitagcomboBox";
            this.digitalhitagcomboBox.Size = new System.Drawing.Size(63, 21);
            this.digitalhitagcomboBox.TabIndex = 14;
            // 
            // digitalhitaglabel
            // 
            this.digitalhitaglabel.AutoSize = true;
            this.digitalhitaglabel.Location = new System.Drawing.Point(3, 22);
            this.digitalhitaglabel.Name = "digitalhitaglabel";
            this.digitalhitaglabel.Size = new System.Drawing.Size(44, 13);
            this.digitalhitaglabel.TabIndex = 13;
            this.digitalhitaglabel.Text = "In High:";
            // 
            // totalratescalepanel
            // 
            this.totalratescalepanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalratescalepanel.Controls.Add(this.digitaloffsetbox);
            this.totalratescalepanel.Controls.Add(this.digitaldecptnumericUpDown);
            this.totalratescalepanel.Controls.Add(this.digitaldecimalptlabel);
            this.totalratescalepanel.Controls.Add(this.digitaloffsetlabel);
            this.totalratescalepanel.Controls.Add(this.digitalscalefactornumericUpDown);
            this.totalratescalepanel.Controls.Add(this.digitalscalefactorlabel);
            this.totalratescalepanel.Location = new System.Drawing.Point(3, 94);
            this.totalratescalepanel.Name = "totalratescalepanel";
            this.totalratescalepanel.Size = new System.Drawing.Size(150, 66);
            this.totalratescalepanel.TabIndex = 18;
            this.totalratescalepanel.Visible = false;
            // 
            // digitaloffsetbox
            // 
            this.digitaloffsetbox.Location = new System.Drawing.Point(77, 22);
            this.digitaloffsetbox.MaxLength = 5;
            this.digitaloffsetbox.Name = "digitaloffsetbox";
            this.digitaloffsetbox.Size = new System.Drawing.Size(74, 20);
            this.digitaloffsetbox.TabIndex = 23;
            this.digitaloffsetbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.digitaloffsetbox_KeyPress);
            this.digitaloffsetbox.Leave += new System.EventHandler(this.digitaloffsetbox_Leave);
            // 
            // digitaldecptnumericUpDown
            // 
            this.digitaldecptnumericUpDown.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.digitaldecptnumericUpDown.Location = new System.Drawing.Point(78, 43);
            this.digitaldecptnumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.digitaldecptnumericUpDown.Name = "digitaldecptnumericUpDown";
            this.digitaldecptnumericUpDown.Size = new System.Drawing.Size(69, 20);
            this.digitaldecptnumericUpDown.TabIndex = 22;
            // 
            // digitaldecimalptlabel
            // 
            this.digitaldecimalptlabel.AutoSize = true;
            this.digitaldecimalptlabel.Location = new System.Drawing.Point(2, 45);
            this.digitaldecimalptlabel.Name = "digitaldecimalptlabel";
            this.digitaldecimalptlabel.Size = new System.Drawing.Size(60, 13);
            this.digitaldecimalptlabel.TabIndex = 21;
            this.digitaldecimalptlabel.Text = "Dec. Point:";
            // 
            // digitaloffsetlabel
            // 
            this.digitaloffsetlabel.AutoSize = true;
            this.digitaloffsetlabel.Location = new System.Drawing.Point(2, 26);
            this.digitaloffsetlabel.Name = "digitaloffsetlabel";
            this.digitaloffsetlabel.Size = new System.Drawing.Size(38, 13);
            this.digitaloffsetlabel.TabIndex = 19;
            this.digitaloffsetlabel.Text = "Offset:";
            // 
            // digitalscalefactornumericUpDown
            // 
            this.digitalscalefactornumericUpDown.Location = new System.Drawing.Point(78, 0);
            this.digitalscalefactornumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.digitalscalefactornumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.digitalscalefactornumericUpDown.Name = "digitalscalefactornumericUpDown";
            this.digitalscalefactornumericUpDown.Size = new System.Drawing.Size(69, 20);
            this.digitalscalefactornumericUpDown.TabIndex = 18;
            this.digitalscalefactornumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // digitalscalefactorlabel
            // 
            this.digitalscalefactorlabel.AutoSize = true;
            this.digitalscalefactorlabel.Location = new System.Drawing.Point(2, 5);
            this.digitalscalefactorlabel.Name = "digitalscalefactorlabel";
            this.digitalscalefactorlabel.Size = new System.Drawing.Size(70, 13);
            this.digitalscalefactorlabel.TabIndex = 12;
            this.digitalscalefactorlabel.Text = "Scale Factor:";
            // 
            // digitalexternallabel
            // 
            this.digitalexternallabel.AutoSize = true;
            this.digitalexternallabel.Location = new System.Drawing.Point(3, 6);
            this.digitalexternallabel.Name = "digitalexternallabel";
            this.digitalexternallabel.Size = new System.Drawing.Size(76, 13);
            this.digitalexternallabel.TabIndex = 24;
            this.digitalexternallabel.Text = "External Event";
            // 
            // digitalExtTotalRatepanel
            // 
            this.digitalExtTotalRatepanel.Controls.Add(this.digitalScaletextBox);
            this.digitalExtTotalRatepanel.Controls.Add(this.digitalScaleLabel);
            this.digitalExtTotalRatepanel.Controls.Add(this.digitalRealTimeBtn);
            this.digitalExtTotalRatepanel.Controls.Add(this.digitalLastBtn);
            this.digitalExtTotalRatepanel.Location = new System.Drawing.Point(3, 92);
            this.digitalExtTotalRatepanel.Name = "digitalExtTotalRatepanel";
            this.digitalExtTotalRatepanel.Size = new System.Drawing.Size(150, 69);
            this.digitalExtTotalRatepanel.TabIndex = 21;
            // 
            // digitalScaletextBox
            // 
            this.digitalScaletextBox.Location = new System.Drawing.Point(73, 34);
            this.digitalScaletextBox.MaxLength = 5;
            this.digitalScaletextBox.Name = "digitalScaletextBox";
            this.digitalScaletextBox.Size = new System.Drawing.Size(75, 20);
            this.digitalScaletextBox.TabIndex = 23;
            this.digitalScaletextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.digitaloffsetbox_KeyPress);
            // 
            // digitalScaleLabel
            // 
            this.digitalScaleLabel.AutoSize = true;
            this.digitalScaleLabel.Location = new System.Drawing.Point(4, 37);
            this.digitalScaleLabel.Name = "digitalScaleLabel";
            this.digitalScaleLabel.Size = new System.Drawing.Size(37, 13);
            this.digitalScaleLabel.TabIndex = 24;
            this.digitalScaleLabel.Text = "Scale:";
            // 
            // digitalRealTimeBtn
            // 
            this.digitalRealTimeBtn.AutoSize = true;
            this.digitalRealTimeBtn.Location = new System.Drawing.Point(54, 7);
            this.digitalRealTimeBtn.Name = "digitalRealTimeBtn";
            this.digitalRealTimeBtn.Size = new System.Drawing.Size(73, 17);
            this.digitalRealTimeBtn.TabIndex = 20;
            this.digitalRealTimeBtn.TabStop = true;
            this.digitalRealTimeBtn.Text = "Real Time";
            this.digitalRealTimeBtn.UseVisualStyleBackColor = true;
            // 
            // digitalLastBtn
            // 
            this.digitalLastBtn.AutoSize = true;
            this.digitalLastBtn.Location = new System.Drawing.Point(3, 7);
            this.digitalLastBtn.Name = "digitalLastBtn";
            this.digitalLastBtn.Size = new System.Drawing.Size(45, 17);
            this.digitalLastBtn.TabIndex = 19;
            this.digitalLastBtn.TabStop = true;
            this.digitalLastBtn.Text = "Last";
            this.digitalLastBtn.UseVisualStyleBackColor = true;
            // 
            // digitaliconbtn
            // 
            this.digitaliconbtn.Location = new System.Drawing.Point(350, 212);
            this.digitaliconbtn.Name = "digitaliconbtn";
            this.digitaliconbtn.Size = new System.Drawing.Size(77, 23);
            this.digitaliconbtn.TabIndex = 18;
            this.digitaliconbtn.Text = "Icons";
            this.digitaliconbtn.UseVisualStyleBackColor = true;
            this.digitaliconbtn.Click += new System.EventHandler(this.digitaliconbtn_Click);
            // 
            // digitalNoteBox
            // 
            this.digitalNoteBox.BackColor = System.Drawing.Color.White;
            this.digitalNoteBox.Location = new System.Drawing.Point(330, 14);
            this.digitalNoteBox.Multiline = true;
            this.digitalNoteBox.Name = "digitalNoteBox";
            this.digitalNoteBox.ReadOnly = true;
            this.digitalNoteBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.digitalNoteBox.Size = new System.Drawing.Size(138, 111);
            this.digitalNoteBox.TabIndex = 17;
            // 
            // digitaloffsetnumericUpDown
            // 
            this.digitaloffsetnumericUpDown.Location = new System.Drawing.Point(361, 166);
            this.digitaloffsetnumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.digitaloffsetnumericUpDown.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.digitaloffsetnumericUpDown.Name = "digitaloffsetnumericUpDown";
            this.digitaloffsetnumericUpDown.Size = new System.Drawing.Size(69, 20);
            this.digitaloffsetnumericUpDown.TabIndex = 20;
            this.digitaloffsetnumericUpDown.Visible = false;
            this.digitaloffsetnumericUpDown.ValueChanged += new System.EventHandler(this.digitaloffsetnumericUpDown_ValueChanged);
            // 
            // digitalIntpanel
            // 
            this.digitalIntpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.digitalIntpanel.Controls.Add(this.digitalHiResolution2label);
            this.digitalIntpanel.Controls.Add(this.digitalHiResolution1label);
            this.digitalIntpanel.Controls.Add(this.digitalHiResolutioncheckBox);
            this.digitalIntpanel.Controls.Add(this.digitalmodepanel);
            this.digitalIntpanel.Controls.Add(this.digitalChantypeLabel);
            this.digitalIntpanel.Controls.Add(this.digitalIntBtn);
            this.digitalIntpanel.Location = new System.Drawing.Point(198, 4);
            this.digitalIntpanel.Name = "digitalIntpanel";
            this.digitalIntpanel.Size = new System.Drawing.Size(129, 259);
            this.digitalIntpanel.TabIndex = 16;
            // 
            // digitalHiResolution2label
            // 
            this.digitalHiResolution2label.AutoSize = true;
            this.digitalHiResolution2label.Location = new System.Drawing.Point(13, 241);
            this.digitalHiResolution2label.Name = "digitalHiResolution2label";
            this.digitalHiResolution2label.Size = new System.Drawing.Size(105, 13);
            this.digitalHiResolution2label.TabIndex = 25;
            this.digitalHiResolution2label.Text = "battery consumption.";
            this.digitalHiResolution2label.Visible = false;
            // 
            // digitalHiResolution1label
            // 
            this.digitalHiResolution1label.AutoSize = true;
            this.digitalHiResolution1label.Location = new System.Drawing.Point(13, 223);
            this.digitalHiResolution1label.Name = "digitalHiResolution1label";
            this.digitalHiResolution1label.Size = new System.Drawing.Size(90, 13);
            this.digitalHiResolution1label.TabIndex = 24;
            this.digitalHiResolution1label.Text = "This will increase ";
            this.digitalHiResolution1label.Visible = false;
            // 
            // digitalHiResolutioncheckBox
            // 
            this.digitalHiResolutioncheckBox.AutoSize = true;
            this.digitalHiResolutioncheckBox.Location = new System.Drawing.Point(3, 200);
            this.digitalHiResolutioncheckBox.Name = "digitalHiResolutioncheckBox";
            this.digitalHiResolutioncheckBox.Size = new System.Drawing.Size(89, 17);
            this.digitalHiResolutioncheckBox.TabIndex = 23;
            this.digitalHiResolutioncheckBox.Text = "Hi Resolution";
            this.digitalHiResolutioncheckBox.UseVisualStyleBackColor = true;
            this.digitalHiResolutioncheckBox.Visible = false;
            this.digitalHiResolutioncheckBox.CheckedChanged += new System.EventHandler(this.digitalHiResolutioncheckBox_CheckedChanged);
            // 
            // digitalmodepanel
            // 
            this.digitalmodepanel.Controls.Add(this.panel1);
            this.digitalmodepanel.Controls.Add(this.digitalmodelabel);
            this.digitalmodepanel.Controls.Add(this.digitalInstantbtn);
            this.digitalmodepanel.Location = new System.Drawing.Point(3, 56);
            this.digitalmodepanel.Name = "digitalmodepanel";
            this.digitalmodepanel.Size = new System.Drawing.Size(123, 140);
            this.digitalmodepanel.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.panel1.Controls.Add(this.digitalHiBtn);
            this.panel1.Controls.Add(this.digitalAverageBtn);
            this.panel1.Controls.Add(this.digitalLoBtn);
            this.panel1.Location = new System.Drawing.Point(6, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(109, 82);
            this.panel1.TabIndex = 13;
            // 
            // digitalHiBtn
            // 
            this.digitalHiBtn.AutoSize = true;
            this.digitalHiBtn.Location = new System.Drawing.Point(10, 26);
            this.digitalHiBtn.Name = "digitalHiBtn";
            this.digitalHiBtn.Size = new System.Drawing.Size(63, 17);
            this.digitalHiBtn.TabIndex = 5;
            this.digitalHiBtn.TabStop = true;
            this.digitalHiBtn.Text = "Hi Peak";
            this.digitalHiBtn.UseVisualStyleBackColor = true;
            this.digitalHiBtn.CheckedChanged += new System.EventHandler(this.digitalAverageBtn_CheckedChanged);
            // 
            // digitalAverageBtn
            // 
            this.digitalAverageBtn.AutoSize = true;
            this.digitalAverageBtn.Location = new System.Drawing.Point(10, 3);
            this.digitalAverageBtn.Name = "digitalAverageBtn";
            this.digitalAverageBtn.Size = new System.Drawing.Size(65, 17);
            this.digitalAverageBtn.TabIndex = 4;
            this.digitalAverageBtn.TabStop = true;
            this.digitalAverageBtn.Text = "Average";
            this.digitalAverageBtn.UseVisualStyleBackColor = true;
            this.digitalAverageBtn.CheckedChanged += new System.EventHandler(this.digitalAverageBtn_CheckedChanged);
            // 
            // digitalLoBtn
            // 
            this.digitalLoBtn.AutoSize = true;
            this.digitalLoBtn.Location = new System.Drawing.Point(10, 49);
            this.digitalLoBtn.Name = "digitalLoBtn";
            this.digitalLoBtn.Size = new System.Drawing.Size(65, 17);
            this.digitalLoBtn.TabIndex = 6;
            this.digitalLoBtn.TabStop = true;
            this.digitalLoBtn.Text = "Lo Peak";
            this.digitalLoBtn.UseVisualStyleBackColor = true;
            this.digitalLoBtn.CheckedChanged += new System.EventHandler(this.digitalAverageBtn_CheckedChanged);
            // 
            // digitalmodelabel
            // 
            this.digitalmodelabel.AutoSize = true;
            this.digitalmodelabel.Location = new System.Drawing.Point(13, 7);
            this.digitalmodelabel.Name = "digitalmodelabel";
            this.digitalmodelabel.Size = new System.Drawing.Size(75, 13);
            this.digitalmodelabel.TabIndex = 11;
            this.digitalmodelabel.Text = "Sample Mode:";
            // 
            // digitalInstantbtn
            // 
            this.digitalInstantbtn.AutoSize = true;
            this.digitalInstantbtn.Location = new System.Drawing.Point(16, 30);
            this.digitalInstantbtn.Name = "digitalInstantbtn";
            this.digitalInstantbtn.Size = new System.Drawing.Size(92, 17);
            this.digitalInstantbtn.TabIndex = 12;
            this.digitalInstantbtn.TabStop = true;
            this.digitalInstantbtn.Text = "Instantaneous";
            this.digitalInstantbtn.UseVisualStyleBackColor = true;
            this.digitalInstantbtn.CheckedChanged += new System.EventHandler(this.digitalInstantbtn_CheckedChanged);
            // 
            // digitalChantypeLabel
            // 
            this.digitalChantypeLabel.AutoSize = true;
            this.digitalChantypeLabel.Location = new System.Drawing.Point(16, 33);
            this.digitalChantypeLabel.Name = "digitalChantypeLabel";
            this.digitalChantypeLabel.Size = new System.Drawing.Size(76, 13);
            this.digitalChantypeLabel.TabIndex = 15;
            this.digitalChantypeLabel.Text = "Channel Type:";
            this.digitalChantypeLabel.TextChanged += new System.EventHandler(this.digitalChantypeLabel_TextChanged);
            // 
            // digitalIntBtn
            // 
            this.digitalIntBtn.AutoSize = true;
            this.digitalIntBtn.Location = new System.Drawing.Point(9, 4);
            this.digitalIntBtn.Name = "digitalIntBtn";
            this.digitalIntBtn.Size = new System.Drawing.Size(60, 17);
            this.digitalIntBtn.TabIndex = 14;
            this.digitalIntBtn.TabStop = true;
            this.digitalIntBtn.Text = "Internal";
            this.digitalIntBtn.UseVisualStyleBackColor = true;
            this.digitalIntBtn.CheckedChanged += new System.EventHandler(this.digitalIntBtn_CheckedChanged);
            // 
            // ChanConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.digitalpanel);
            this.Controls.Add(this.temppressurepanel);
            this.Controls.Add(this.enabledcheckBox);
            this.Controls.Add(this.chantagtextBox);
            this.Controls.Add(this.chantaglabel);
            this.Name = "ChanConfig";
            this.Size = new System.Drawing.Size(678, 342);
            this.precesstypepanel.ResumeLayout(false);
            this.precesstypepanel.PerformLayout();
            this.internalpanel.ResumeLayout(false);
            this.internalpanel.PerformLayout();
            this.pressuredisplayunitspanel.ResumeLayout(false);
            this.pressuredisplayunitspanel.PerformLayout();
            this.barometricinternaliconpanel.ResumeLayout(false);
            this.barometricinternaliconpanel.PerformLayout();
            this.temperatureunitspanel.ResumeLayout(false);
            this.temperatureunitspanel.PerformLayout();
            this.externalpanel.ResumeLayout(false);
            this.externalpanel.PerformLayout();
            this.externalscalepanel.ResumeLayout(false);
            this.externalscalepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fullscalenumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPTnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeroscalenumericUpDown)).EndInit();
            this.temphumpanel.ResumeLayout(false);
            this.temppressurepanel.ResumeLayout(false);
            this.temppressurepanel.PerformLayout();
            this.digitalpanel.ResumeLayout(false);
            this.digitalpanel.PerformLayout();
            this.digitalExtpanel.ResumeLayout(false);
            this.digitalExtpanel.PerformLayout();
            this.digitaledgepanel.ResumeLayout(false);
            this.digitaledgepanel.PerformLayout();
            this.digitalTypeBox.ResumeLayout(false);
            this.digitalTypeBox.PerformLayout();
            this.stateeventtagpanel.ResumeLayout(false);
            this.stateeventtagpanel.PerformLayout();
            this.totalratescalepanel.ResumeLayout(false);
            this.totalratescalepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitaldecptnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalscalefactornumericUpDown)).EndInit();
            this.digitalExtTotalRatepanel.ResumeLayout(false);
            this.digitalExtTotalRatepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitaloffsetnumericUpDown)).EndInit();
            this.digitalIntpanel.ResumeLayout(false);
            this.digitalIntpanel.PerformLayout();
            this.digitalmodepanel.ResumeLayout(false);
            this.digitalmodepanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
