namespace SynoNex
{
  partial class ConfigControl
  {
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigControl));
      this.tempHumidipanel = new System.Windows.Forms.Panel();
      this.configtabControl = new System.Windows.Forms.TabControl();
      this.generaltabPage = new System.Windows.Forms.TabPage();
      this.viewcfgBtn = new System.Windows.Forms.Button();
      this.cyclicbtn = new System.Windows.Forms.CheckBox();
      this.triggerinfopanel = new System.Windows.Forms.Panel();
      this.trigger2groupBox = new System.Windows.Forms.GroupBox();
      this.trig2sourcepanel = new System.Windows.Forms.Panel();
      this.trig2sourcelistBox = new System.Windows.Forms.ListBox();
      this.trig2sourcelabel = new System.Windows.Forms.Label();
      this.trigger2ratelabel = new System.Windows.Forms.Label();
      this.trigger2sampleratelabel = new System.Windows.Forms.Label();
      this.trigger2samplelabel = new System.Windows.Forms.Label();
      this.trigger2numbersamplelabel = new System.Windows.Forms.Label();
      this.trigger2endtimelabel = new System.Windows.Forms.Label();
      this.trigger2endlabel = new System.Windows.Forms.Label();
      this.trigger2starttimelabel = new System.Windows.Forms.Label();
      this.trigger2startlabel = new System.Windows.Forms.Label();
      this.trigger2yesnolabel = new System.Windows.Forms.Label();
      this.trigger2enabledlabel = new System.Windows.Forms.Label();
      this.trigger1groupBox = new System.Windows.Forms.GroupBox();
      this.trig1sourcepanel = new System.Windows.Forms.Panel();
      this.trig1sourcelistBox = new System.Windows.Forms.ListBox();
      this.trig1sourcelabel = new System.Windows.Forms.Label();
      this.trigger1ratelabel = new System.Windows.Forms.Label();
      this.trigger1sampleratelabel = new System.Windows.Forms.Label();
      this.trigger1sampleslabel = new System.Windows.Forms.Label();
      this.trigger1numofsampleslabel = new System.Windows.Forms.Label();
      this.trigger1endtimelabel = new System.Windows.Forms.Label();
      this.trigger1endlabel = new System.Windows.Forms.Label();
      this.trigger1starttimelabel = new System.Windows.Forms.Label();
      this.trigger1startlabel = new System.Windows.Forms.Label();
      this.trigger1yesnolabel = new System.Windows.Forms.Label();
      this.trigger1enabledlabel = new System.Windows.Forms.Label();
      this.sampletimetextBox = new System.Windows.Forms.Label();
      this.timelabel = new System.Windows.Forms.Label();
      this.seriallabel = new System.Windows.Forms.Label();
      this.sampletimelabel = new System.Windows.Forms.Label();
      this.inputgroupBox = new System.Windows.Forms.GroupBox();
      this.batteryvaluelabel = new System.Windows.Forms.Label();
      this.batterylevelpanel = new System.Windows.Forms.Panel();
      this.batteryInforBtn = new System.Windows.Forms.Button();
      this.batterylabel = new System.Windows.Forms.Label();
      this.batterystatuslabel = new System.Windows.Forms.Label();
      this.ch2panel = new System.Windows.Forms.Panel();
      this.ch2typelabel = new System.Windows.Forms.Label();
      this.ch2inputlabel = new System.Windows.Forms.Label();
      this.chan2enablecheckBox = new System.Windows.Forms.CheckBox();
      this.ch1panel = new System.Windows.Forms.Panel();
      this.ch1inputlabel = new System.Windows.Forms.Label();
      this.ch1typelabel = new System.Windows.Forms.Label();
      this.chan1enablecheckBox = new System.Windows.Forms.CheckBox();
      this.inputsetupbtn = new System.Windows.Forms.Button();
      this.freememstatuslabel = new System.Windows.Forms.Label();
      this.freememlabel = new System.Windows.Forms.Label();
      this.serNolabel = new System.Windows.Forms.Label();
      this.sampleratepanel = new System.Windows.Forms.Panel();
      this.samplerateMilliSecpanel = new System.Windows.Forms.Panel();
      this.samplerateMilliSeccomboBox = new System.Windows.Forms.ComboBox();
      this.onedaytextBox = new System.Windows.Forms.TextBox();
      this.onedaycheckBox = new System.Windows.Forms.CheckBox();
      this.sampleratepicker = new System.Windows.Forms.DateTimePicker();
      this.sampleratelabel = new System.Windows.Forms.Label();
      this.unittaglabel = new System.Windows.Forms.Label();
      this.startrecordinggroupBox = new System.Windows.Forms.GroupBox();
      this.synchtimecheckBox = new System.Windows.Forms.CheckBox();
      this.btnpressbtn = new System.Windows.Forms.RadioButton();
      this.setupstartTimeBtn = new System.Windows.Forms.Button();
      this.advancedsetupbtn = new System.Windows.Forms.Button();
      this.advancedbtn = new System.Windows.Forms.RadioButton();
      this.startTimepicker = new System.Windows.Forms.DateTimePicker();
      this.starttimebtn = new System.Windows.Forms.RadioButton();
      this.onsendbtn = new System.Windows.Forms.RadioButton();
      this.timepanel = new System.Windows.Forms.Panel();
      this.unittimetextBox = new System.Windows.Forms.TextBox();
      this.timeSetupBtn = new System.Windows.Forms.Button();
      this.usePCtimecheckBox = new System.Windows.Forms.CheckBox();
      this.basetimelabel = new System.Windows.Forms.Label();
      this.unittagtextBox = new System.Windows.Forms.TextBox();
      this.loggerlabel = new System.Windows.Forms.Label();
      this.inputtabPage = new System.Windows.Forms.TabPage();
      this.ratepanel = new System.Windows.Forms.Panel();
      this.sensorpanel = new System.Windows.Forms.Panel();
      this.sensorcomboBox = new System.Windows.Forms.ComboBox();
      this.senserlabel = new System.Windows.Forms.Label();
      this.sencorseclabel = new System.Windows.Forms.Label();
      this.chantabControl = new System.Windows.Forms.TabControl();
      this.outputtabPage = new System.Windows.Forms.TabPage();
      this.outputhilopanel = new System.Windows.Forms.Panel();
      this.outputrereadbtn = new System.Windows.Forms.Button();
      this.outputloscaleunitlabel = new System.Windows.Forms.Label();
      this.outputloscaletextBox = new System.Windows.Forms.TextBox();
      this.outputloscalelabel = new System.Windows.Forms.Label();
      this.outputfullscaleunitlabel = new System.Windows.Forms.Label();
      this.outputfullscaletextBox = new System.Windows.Forms.TextBox();
      this.outputfullscalelabel = new System.Windows.Forms.Label();
      this.outputlabel = new System.Windows.Forms.Label();
      this.outputdefaultcheckBox = new System.Windows.Forms.CheckBox();
      this.triggertabPage = new System.Windows.Forms.TabPage();
      this.timertabControl = new System.Windows.Forms.TabControl();
      this.alarmtabPage = new System.Windows.Forms.TabPage();
      this.alarmtabControl = new System.Windows.Forms.TabControl();
      this.displaytabPage = new System.Windows.Forms.TabPage();
      this.ledpanel = new System.Windows.Forms.Panel();
      this.ledalarmcheckBox = new System.Windows.Forms.CheckBox();
      this.ledrecordingcheckBox = new System.Windows.Forms.CheckBox();
      this.ledarmedcheckBox = new System.Windows.Forms.CheckBox();
      this.ledoffcheckBox = new System.Windows.Forms.CheckBox();
      this.ledseclabel = new System.Windows.Forms.Label();
      this.ledratecomboBox = new System.Windows.Forms.ComboBox();
      this.ledratelabel = new System.Windows.Forms.Label();
      this.ledfunclabel = new System.Windows.Forms.Label();
      this.lcdpanel = new System.Windows.Forms.Panel();
      this.displayaveragecheckBox = new System.Windows.Forms.CheckBox();
      this.dateformatpanel = new System.Windows.Forms.Panel();
      this.dateformatddmmbtn = new System.Windows.Forms.RadioButton();
      this.dateformatlabel = new System.Windows.Forms.Label();
      this.dateformatmmddbtn = new System.Windows.Forms.RadioButton();
      this.decimalPlaceslabel = new System.Windows.Forms.Label();
      this.decimalplacescomboBox = new System.Windows.Forms.ComboBox();
      this.lcdtimeoutcomboBox = new System.Windows.Forms.ComboBox();
      this.displaytimeformatpanel = new System.Windows.Forms.Panel();
      this.displaytime24hrbtn = new System.Windows.Forms.RadioButton();
      this.displaytimeformatlabel = new System.Windows.Forms.Label();
      this.displaytime12hrbtn = new System.Windows.Forms.RadioButton();
      this.lcdlistBox = new System.Windows.Forms.ListBox();
      this.displaylistBox = new System.Windows.Forms.ListBox();
      this.lcdtimeoutlabel = new System.Windows.Forms.Label();
      this.btnspanel = new System.Windows.Forms.Panel();
      this.moveupbtn = new System.Windows.Forms.Button();
      this.deletebtn = new System.Windows.Forms.Button();
      this.addbtn = new System.Windows.Forms.Button();
      this.clearallbtn = new System.Windows.Forms.Button();
      this.addallbtn = new System.Windows.Forms.Button();
      this.lcddisplaylabel = new System.Windows.Forms.Label();
      this.displaylistlabel = new System.Windows.Forms.Label();
      this.lcdfunclabel = new System.Windows.Forms.Label();
      this.buttontabPage = new System.Windows.Forms.TabPage();
      this.btnfuncspanel = new System.Windows.Forms.Panel();
      this.btnfuncscheckedListBox = new System.Windows.Forms.CheckedListBox();
      this.btnfuncslabel = new System.Windows.Forms.Label();
      this.menutabPage = new System.Windows.Forms.TabPage();
      this.menufunctionspanel = new System.Windows.Forms.Panel();
      this.adminmenumovedownbtn = new System.Windows.Forms.Button();
      this.normalmenumovedownbtn = new System.Windows.Forms.Button();
      this.lockadmincheckBox = new System.Windows.Forms.CheckBox();
      this.adminmenumoveupbtn = new System.Windows.Forms.Button();
      this.normalmenumoveupbtn = new System.Windows.Forms.Button();
      this.adminmenulistBox = new System.Windows.Forms.ListBox();
      this.nomalmenulistBox = new System.Windows.Forms.ListBox();
      this.panel4 = new System.Windows.Forms.Panel();
      this.addToNormalBtn = new System.Windows.Forms.Button();
      this.addToAdminBtn = new System.Windows.Forms.Button();
      this.addAllToNormalbtn = new System.Windows.Forms.Button();
      this.addAllToAdminbtn = new System.Windows.Forms.Button();
      this.adminmenulabel = new System.Windows.Forms.Label();
      this.normalmenulabel = new System.Windows.Forms.Label();
      this.menufunslabel = new System.Windows.Forms.Label();
      this.bletabPage = new System.Windows.Forms.TabPage();
      this.txpowergroupBox = new System.Windows.Forms.GroupBox();
      this.txPowerscomboBox = new System.Windows.Forms.ComboBox();
      this.macAddresslabel = new System.Windows.Forms.Label();
      this.maclabel = new System.Windows.Forms.Label();
      this.advertisingSettinggroupBox = new System.Windows.Forms.GroupBox();
      this.advertisingPeriodpanel = new System.Windows.Forms.Panel();
      this.advertisingcomboBox = new System.Windows.Forms.ComboBox();
      this.advertisinglabel = new System.Windows.Forms.Label();
      this.wakeupcomboBox = new System.Windows.Forms.ComboBox();
      this.wakeuplabel = new System.Windows.Forms.Label();
      this.enableAdvertisingcheckBox = new System.Windows.Forms.CheckBox();
      this.secondtimer = new System.Windows.Forms.Timer(this.components);
      this.sendbtn = new System.Windows.Forms.Button();
      this.savebtn = new System.Windows.Forms.Button();
      this.loadFromPCBtn = new System.Windows.Forms.Button();
      this.connectbtn = new System.Windows.Forms.Button();
      this.readbtn = new System.Windows.Forms.Button();
      this.batteryloadlabel = new System.Windows.Forms.Label();
      this.pwrbar1pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar2pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar3pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar4pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar5pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar6pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar7pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar8pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar9pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar10pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar11pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar12pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar13pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar14pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar15pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar16pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar17pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar18pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar19pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar20pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar21pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar22pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar23pictureBox = new System.Windows.Forms.PictureBox();
      this.pwrbar24pictureBox = new System.Windows.Forms.PictureBox();
      this.batteryreplacetimer = new System.Windows.Forms.Timer(this.components);
      this.connectpanel = new System.Windows.Forms.Panel();
      this.stoprecordbtn = new System.Windows.Forms.Button();
      this.batteryloadpanel = new System.Windows.Forms.Panel();
      this.humidityresolutionchecktimer = new System.Windows.Forms.Timer(this.components);
      this.devicebtngroupBox = new System.Windows.Forms.GroupBox();
      this.defaultCfgBtn = new System.Windows.Forms.Button();
      this.resumerecordbtn = new System.Windows.Forms.Button();
      this.pcbtngroupBox = new System.Windows.Forms.GroupBox();
      this.savebinarycfgbtn = new System.Windows.Forms.Button();
      this.extremeLoggerCreateCalTablebtn = new System.Windows.Forms.Button();
      this.extremeLoggerReadeCalTablebtn = new System.Windows.Forms.Button();
      this.compareTempCorrectionBtn = new System.Windows.Forms.Button();
      this.sendbinarycfgbtn = new System.Windows.Forms.Button();
      this.turnOnBLEBtn = new System.Windows.Forms.Button();
      this.tempHumidipanel.SuspendLayout();
      this.configtabControl.SuspendLayout();
      this.generaltabPage.SuspendLayout();
      this.triggerinfopanel.SuspendLayout();
      this.trigger2groupBox.SuspendLayout();
      this.trig2sourcepanel.SuspendLayout();
      this.trigger1groupBox.SuspendLayout();
      this.trig1sourcepanel.SuspendLayout();
      this.inputgroupBox.SuspendLayout();
      this.batterylevelpanel.SuspendLayout();
      this.ch2panel.SuspendLayout();
      this.ch1panel.SuspendLayout();
      this.sampleratepanel.SuspendLayout();
      this.samplerateMilliSecpanel.SuspendLayout();
      this.startrecordinggroupBox.SuspendLayout();
      this.timepanel.SuspendLayout();
      this.inputtabPage.SuspendLayout();
      this.ratepanel.SuspendLayout();
      this.sensorpanel.SuspendLayout();
      this.outputtabPage.SuspendLayout();
      this.outputhilopanel.SuspendLayout();
      this.triggertabPage.SuspendLayout();
      this.alarmtabPage.SuspendLayout();
      this.displaytabPage.SuspendLayout();
      this.ledpanel.SuspendLayout();
      this.lcdpanel.SuspendLayout();
      this.dateformatpanel.SuspendLayout();
      this.displaytimeformatpanel.SuspendLayout();
      this.btnspanel.SuspendLayout();
      this.buttontabPage.SuspendLayout();
      this.btnfuncspanel.SuspendLayout();
      this.menutabPage.SuspendLayout();
      this.menufunctionspanel.SuspendLayout();
      this.panel4.SuspendLayout();
      this.bletabPage.SuspendLayout();
      this.txpowergroupBox.SuspendLayout();
      this.advertisingSettinggroupBox.SuspendLayout();
      this.advertisingPeriodpanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar1pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar2pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar3pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar4pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar5pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar6pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar7pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar8pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar9pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar10pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar11pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar12pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar13pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar14pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar15pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar16pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar17pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar18pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar19pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar20pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar21pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar22pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar23pictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar24pictureBox)).BeginInit();
      this.connectpanel.SuspendLayout();
      this.batteryloadpanel.SuspendLayout();
      this.devicebtngroupBox.SuspendLayout();
      this.pcbtngroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // tempHumidipanel
      // 
      this.tempHumidipanel.Controls.Add(this.configtabControl);
      this.tempHumidipanel.Location = new System.Drawing.Point(19, 2);
      this.tempHumidipanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.tempHumidipanel.Name = "tempHumidipanel";
      this.tempHumidipanel.Size = new System.Drawing.Size(937, 474);
      this.tempHumidipanel.TabIndex = 5;
      this.tempHumidipanel.Visible = false;
      // 
      // configtabControl
      // 
      this.configtabControl.Controls.Add(this.generaltabPage);
      this.configtabControl.Controls.Add(this.inputtabPage);
      this.configtabControl.Controls.Add(this.outputtabPage);
      this.configtabControl.Controls.Add(this.triggertabPage);
      this.configtabControl.Controls.Add(this.alarmtabPage);
      this.configtabControl.Controls.Add(this.displaytabPage);
      this.configtabControl.Controls.Add(this.buttontabPage);
      this.configtabControl.Controls.Add(this.menutabPage);
      this.configtabControl.Controls.Add(this.bletabPage);
      this.configtabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.configtabControl.Location = new System.Drawing.Point(4, 18);
      this.configtabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.configtabControl.Name = "configtabControl";
      this.configtabControl.SelectedIndex = 0;
      this.configtabControl.Size = new System.Drawing.Size(925, 453);
      this.configtabControl.TabIndex = 0;
      // 
      // generaltabPage
      // 
      this.generaltabPage.Controls.Add(this.viewcfgBtn);
      this.generaltabPage.Controls.Add(this.cyclicbtn);
      this.generaltabPage.Controls.Add(this.triggerinfopanel);
      this.generaltabPage.Controls.Add(this.sampletimetextBox);
      this.generaltabPage.Controls.Add(this.timelabel);
      this.generaltabPage.Controls.Add(this.seriallabel);
      this.generaltabPage.Controls.Add(this.sampletimelabel);
      this.generaltabPage.Controls.Add(this.inputgroupBox);
      this.generaltabPage.Controls.Add(this.serNolabel);
      this.generaltabPage.Controls.Add(this.sampleratepanel);
      this.generaltabPage.Controls.Add(this.unittaglabel);
      this.generaltabPage.Controls.Add(this.startrecordinggroupBox);
      this.generaltabPage.Controls.Add(this.timepanel);
      this.generaltabPage.Controls.Add(this.unittagtextBox);
      this.generaltabPage.Controls.Add(this.loggerlabel);
      this.generaltabPage.Location = new System.Drawing.Point(4, 26);
      this.generaltabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.generaltabPage.Name = "generaltabPage";
      this.generaltabPage.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.generaltabPage.Size = new System.Drawing.Size(917, 423);
      this.generaltabPage.TabIndex = 0;
      this.generaltabPage.Text = "General";
      this.generaltabPage.UseVisualStyleBackColor = true;
      // 
      // viewcfgBtn
      // 
      this.viewcfgBtn.Location = new System.Drawing.Point(801, 97);
      this.viewcfgBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.viewcfgBtn.Name = "viewcfgBtn";
      this.viewcfgBtn.Size = new System.Drawing.Size(109, 28);
      this.viewcfgBtn.TabIndex = 7;
      this.viewcfgBtn.Tag = "6";
      this.viewcfgBtn.Text = "View Setup";
      this.viewcfgBtn.UseVisualStyleBackColor = true;
      this.viewcfgBtn.Click += new System.EventHandler(this.viewcfgBtn_Click);
      // 
      // cyclicbtn
      // 
      this.cyclicbtn.AutoSize = true;
      this.cyclicbtn.Location = new System.Drawing.Point(344, 103);
      this.cyclicbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.cyclicbtn.Name = "cyclicbtn";
      this.cyclicbtn.Size = new System.Drawing.Size(153, 21);
      this.cyclicbtn.TabIndex = 18;
      this.cyclicbtn.Text = "Cyclic Mode Enable";
      this.cyclicbtn.UseVisualStyleBackColor = true;
      this.cyclicbtn.CheckedChanged += new System.EventHandler(this.cyclicbtn_CheckedChanged);
      // 
      // triggerinfopanel
      // 
      this.triggerinfopanel.BackColor = System.Drawing.Color.BurlyWood;
      this.triggerinfopanel.Controls.Add(this.trigger2groupBox);
      this.triggerinfopanel.Controls.Add(this.trigger1groupBox);
      this.triggerinfopanel.Location = new System.Drawing.Point(8, 292);
      this.triggerinfopanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.triggerinfopanel.Name = "triggerinfopanel";
      this.triggerinfopanel.Size = new System.Drawing.Size(907, 129);
      this.triggerinfopanel.TabIndex = 17;
      // 
      // trigger2groupBox
      // 
      this.trigger2groupBox.Controls.Add(this.trig2sourcepanel);
      this.trigger2groupBox.Controls.Add(this.trigger2ratelabel);
      this.trigger2groupBox.Controls.Add(this.trigger2sampleratelabel);
      this.trigger2groupBox.Controls.Add(this.trigger2samplelabel);
      this.trigger2groupBox.Controls.Add(this.trigger2numbersamplelabel);
      this.trigger2groupBox.Controls.Add(this.trigger2endtimelabel);
      this.trigger2groupBox.Controls.Add(this.trigger2endlabel);
      this.trigger2groupBox.Controls.Add(this.trigger2starttimelabel);
      this.trigger2groupBox.Controls.Add(this.trigger2startlabel);
      this.trigger2groupBox.Controls.Add(this.trigger2yesnolabel);
      this.trigger2groupBox.Controls.Add(this.trigger2enabledlabel);
      this.trigger2groupBox.Location = new System.Drawing.Point(400, 5);
      this.trigger2groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trigger2groupBox.Name = "trigger2groupBox";
      this.trigger2groupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trigger2groupBox.Size = new System.Drawing.Size(396, 118);
      this.trigger2groupBox.TabIndex = 1;
      this.trigger2groupBox.TabStop = false;
      this.trigger2groupBox.Text = "Trigger 2";
      // 
      // trig2sourcepanel
      // 
      this.trig2sourcepanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.trig2sourcepanel.Controls.Add(this.trig2sourcelistBox);
      this.trig2sourcepanel.Controls.Add(this.trig2sourcelabel);
      this.trig2sourcepanel.Location = new System.Drawing.Point(3, 38);
      this.trig2sourcepanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trig2sourcepanel.Name = "trig2sourcepanel";
      this.trig2sourcepanel.Size = new System.Drawing.Size(142, 78);
      this.trig2sourcepanel.TabIndex = 16;
      // 
      // trig2sourcelistBox
      // 
      this.trig2sourcelistBox.FormattingEnabled = true;
      this.trig2sourcelistBox.ItemHeight = 17;
      this.trig2sourcelistBox.Location = new System.Drawing.Point(4, 22);
      this.trig2sourcelistBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trig2sourcelistBox.Name = "trig2sourcelistBox";
      this.trig2sourcelistBox.Size = new System.Drawing.Size(128, 21);
      this.trig2sourcelistBox.TabIndex = 17;
      // 
      // trig2sourcelabel
      // 
      this.trig2sourcelabel.AutoSize = true;
      this.trig2sourcelabel.Location = new System.Drawing.Point(1, 2);
      this.trig2sourcelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trig2sourcelabel.Name = "trig2sourcelabel";
      this.trig2sourcelabel.Size = new System.Drawing.Size(107, 17);
      this.trig2sourcelabel.TabIndex = 10;
      this.trig2sourcelabel.Text = "Trigger Source:";
      // 
      // trigger2ratelabel
      // 
      this.trigger2ratelabel.AutoSize = true;
      this.trigger2ratelabel.Location = new System.Drawing.Point(245, 20);
      this.trigger2ratelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2ratelabel.Name = "trigger2ratelabel";
      this.trigger2ratelabel.Size = new System.Drawing.Size(16, 17);
      this.trigger2ratelabel.TabIndex = 9;
      this.trigger2ratelabel.Text = "1";
      // 
      // trigger2sampleratelabel
      // 
      this.trigger2sampleratelabel.AutoSize = true;
      this.trigger2sampleratelabel.Location = new System.Drawing.Point(147, 20);
      this.trigger2sampleratelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2sampleratelabel.Name = "trigger2sampleratelabel";
      this.trigger2sampleratelabel.Size = new System.Drawing.Size(93, 17);
      this.trigger2sampleratelabel.TabIndex = 8;
      this.trigger2sampleratelabel.Text = "Sample Rate:";
      // 
      // trigger2samplelabel
      // 
      this.trigger2samplelabel.AutoSize = true;
      this.trigger2samplelabel.Location = new System.Drawing.Point(309, 90);
      this.trigger2samplelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2samplelabel.Name = "trigger2samplelabel";
      this.trigger2samplelabel.Size = new System.Drawing.Size(16, 17);
      this.trigger2samplelabel.TabIndex = 7;
      this.trigger2samplelabel.Text = "1";
      // 
      // trigger2numbersamplelabel
      // 
      this.trigger2numbersamplelabel.AutoSize = true;
      this.trigger2numbersamplelabel.Location = new System.Drawing.Point(153, 90);
      this.trigger2numbersamplelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2numbersamplelabel.Name = "trigger2numbersamplelabel";
      this.trigger2numbersamplelabel.Size = new System.Drawing.Size(139, 17);
      this.trigger2numbersamplelabel.TabIndex = 6;
      this.trigger2numbersamplelabel.Text = "Number Of Samples:";
      // 
      // trigger2endtimelabel
      // 
      this.trigger2endtimelabel.AutoSize = true;
      this.trigger2endtimelabel.Location = new System.Drawing.Point(227, 66);
      this.trigger2endtimelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2endtimelabel.Name = "trigger2endtimelabel";
      this.trigger2endtimelabel.Size = new System.Drawing.Size(140, 17);
      this.trigger2endtimelabel.TabIndex = 5;
      this.trigger2endtimelabel.Text = "01/01/1970 01:01:00";
      // 
      // trigger2endlabel
      // 
      this.trigger2endlabel.AutoSize = true;
      this.trigger2endlabel.Location = new System.Drawing.Point(153, 66);
      this.trigger2endlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2endlabel.Name = "trigger2endlabel";
      this.trigger2endlabel.Size = new System.Drawing.Size(37, 17);
      this.trigger2endlabel.TabIndex = 4;
      this.trigger2endlabel.Text = "End:";
      // 
      // trigger2starttimelabel
      // 
      this.trigger2starttimelabel.AutoSize = true;
      this.trigger2starttimelabel.Location = new System.Drawing.Point(227, 43);
      this.trigger2starttimelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2starttimelabel.Name = "trigger2starttimelabel";
      this.trigger2starttimelabel.Size = new System.Drawing.Size(140, 17);
      this.trigger2starttimelabel.TabIndex = 3;
      this.trigger2starttimelabel.Text = "01/01/1970 01:01:00";
      // 
      // trigger2startlabel
      // 
      this.trigger2startlabel.AutoSize = true;
      this.trigger2startlabel.Location = new System.Drawing.Point(153, 44);
      this.trigger2startlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2startlabel.Name = "trigger2startlabel";
      this.trigger2startlabel.Size = new System.Drawing.Size(42, 17);
      this.trigger2startlabel.TabIndex = 2;
      this.trigger2startlabel.Text = "Start:";
      // 
      // trigger2yesnolabel
      // 
      this.trigger2yesnolabel.AutoSize = true;
      this.trigger2yesnolabel.Location = new System.Drawing.Point(81, 20);
      this.trigger2yesnolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2yesnolabel.Name = "trigger2yesnolabel";
      this.trigger2yesnolabel.Size = new System.Drawing.Size(32, 17);
      this.trigger2yesnolabel.TabIndex = 1;
      this.trigger2yesnolabel.Text = "Yes";
      this.trigger2yesnolabel.TextChanged += new System.EventHandler(this.trigger1yesnolabel_TextChanged);
      // 
      // trigger2enabledlabel
      // 
      this.trigger2enabledlabel.AutoSize = true;
      this.trigger2enabledlabel.Location = new System.Drawing.Point(8, 20);
      this.trigger2enabledlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger2enabledlabel.Name = "trigger2enabledlabel";
      this.trigger2enabledlabel.Size = new System.Drawing.Size(64, 17);
      this.trigger2enabledlabel.TabIndex = 0;
      this.trigger2enabledlabel.Text = "Enabled:";
      // 
      // trigger1groupBox
      // 
      this.trigger1groupBox.Controls.Add(this.trig1sourcepanel);
      this.trigger1groupBox.Controls.Add(this.trigger1ratelabel);
      this.trigger1groupBox.Controls.Add(this.trigger1sampleratelabel);
      this.trigger1groupBox.Controls.Add(this.trigger1sampleslabel);
      this.trigger1groupBox.Controls.Add(this.trigger1numofsampleslabel);
      this.trigger1groupBox.Controls.Add(this.trigger1endtimelabel);
      this.trigger1groupBox.Controls.Add(this.trigger1endlabel);
      this.trigger1groupBox.Controls.Add(this.trigger1starttimelabel);
      this.trigger1groupBox.Controls.Add(this.trigger1startlabel);
      this.trigger1groupBox.Controls.Add(this.trigger1yesnolabel);
      this.trigger1groupBox.Controls.Add(this.trigger1enabledlabel);
      this.trigger1groupBox.Location = new System.Drawing.Point(1, 4);
      this.trigger1groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trigger1groupBox.Name = "trigger1groupBox";
      this.trigger1groupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trigger1groupBox.Size = new System.Drawing.Size(396, 118);
      this.trigger1groupBox.TabIndex = 0;
      this.trigger1groupBox.TabStop = false;
      this.trigger1groupBox.Text = "Trigger 1";
      // 
      // trig1sourcepanel
      // 
      this.trig1sourcepanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.trig1sourcepanel.Controls.Add(this.trig1sourcelistBox);
      this.trig1sourcepanel.Controls.Add(this.trig1sourcelabel);
      this.trig1sourcepanel.Location = new System.Drawing.Point(3, 38);
      this.trig1sourcepanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trig1sourcepanel.Name = "trig1sourcepanel";
      this.trig1sourcepanel.Size = new System.Drawing.Size(142, 78);
      this.trig1sourcepanel.TabIndex = 15;
      // 
      // trig1sourcelistBox
      // 
      this.trig1sourcelistBox.FormattingEnabled = true;
      this.trig1sourcelistBox.ItemHeight = 17;
      this.trig1sourcelistBox.Location = new System.Drawing.Point(4, 22);
      this.trig1sourcelistBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.trig1sourcelistBox.Name = "trig1sourcelistBox";
      this.trig1sourcelistBox.Size = new System.Drawing.Size(128, 21);
      this.trig1sourcelistBox.TabIndex = 16;
      // 
      // trig1sourcelabel
      // 
      this.trig1sourcelabel.AutoSize = true;
      this.trig1sourcelabel.Location = new System.Drawing.Point(1, 2);
      this.trig1sourcelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trig1sourcelabel.Name = "trig1sourcelabel";
      this.trig1sourcelabel.Size = new System.Drawing.Size(107, 17);
      this.trig1sourcelabel.TabIndex = 10;
      this.trig1sourcelabel.Text = "Trigger Source:";
      // 
      // trigger1ratelabel
      // 
      this.trigger1ratelabel.AutoSize = true;
      this.trigger1ratelabel.Location = new System.Drawing.Point(245, 20);
      this.trigger1ratelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1ratelabel.Name = "trigger1ratelabel";
      this.trigger1ratelabel.Size = new System.Drawing.Size(16, 17);
      this.trigger1ratelabel.TabIndex = 9;
      this.trigger1ratelabel.Text = "1";
      // 
      // trigger1sampleratelabel
      // 
      this.trigger1sampleratelabel.AutoSize = true;
      this.trigger1sampleratelabel.Location = new System.Drawing.Point(147, 20);
      this.trigger1sampleratelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1sampleratelabel.Name = "trigger1sampleratelabel";
      this.trigger1sampleratelabel.Size = new System.Drawing.Size(93, 17);
      this.trigger1sampleratelabel.TabIndex = 8;
      this.trigger1sampleratelabel.Text = "Sample Rate:";
      // 
      // trigger1sampleslabel
      // 
      this.trigger1sampleslabel.AutoSize = true;
      this.trigger1sampleslabel.Location = new System.Drawing.Point(309, 91);
      this.trigger1sampleslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1sampleslabel.Name = "trigger1sampleslabel";
      this.trigger1sampleslabel.Size = new System.Drawing.Size(16, 17);
      this.trigger1sampleslabel.TabIndex = 7;
      this.trigger1sampleslabel.Text = "1";
      // 
      // trigger1numofsampleslabel
      // 
      this.trigger1numofsampleslabel.AutoSize = true;
      this.trigger1numofsampleslabel.Location = new System.Drawing.Point(153, 91);
      this.trigger1numofsampleslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1numofsampleslabel.Name = "trigger1numofsampleslabel";
      this.trigger1numofsampleslabel.Size = new System.Drawing.Size(139, 17);
      this.trigger1numofsampleslabel.TabIndex = 6;
      this.trigger1numofsampleslabel.Text = "Number Of Samples:";
      // 
      // trigger1endtimelabel
      // 
      this.trigger1endtimelabel.AutoSize = true;
      this.trigger1endtimelabel.Location = new System.Drawing.Point(227, 68);
      this.trigger1endtimelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1endtimelabel.Name = "trigger1endtimelabel";
      this.trigger1endtimelabel.Size = new System.Drawing.Size(140, 17);
      this.trigger1endtimelabel.TabIndex = 5;
      this.trigger1endtimelabel.Text = "01/01/1970 01:01:00";
      // 
      // trigger1endlabel
      // 
      this.trigger1endlabel.AutoSize = true;
      this.trigger1endlabel.Location = new System.Drawing.Point(153, 68);
      this.trigger1endlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1endlabel.Name = "trigger1endlabel";
      this.trigger1endlabel.Size = new System.Drawing.Size(37, 17);
      this.trigger1endlabel.TabIndex = 4;
      this.trigger1endlabel.Text = "End:";
      // 
      // trigger1starttimelabel
      // 
      this.trigger1starttimelabel.AutoSize = true;
      this.trigger1starttimelabel.Location = new System.Drawing.Point(227, 44);
      this.trigger1starttimelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1starttimelabel.Name = "trigger1starttimelabel";
      this.trigger1starttimelabel.Size = new System.Drawing.Size(140, 17);
      this.trigger1starttimelabel.TabIndex = 3;
      this.trigger1starttimelabel.Text = "01/01/1970 01:01:00";
      // 
      // trigger1startlabel
      // 
      this.trigger1startlabel.AutoSize = true;
      this.trigger1startlabel.Location = new System.Drawing.Point(153, 44);
      this.trigger1startlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1startlabel.Name = "trigger1startlabel";
      this.trigger1startlabel.Size = new System.Drawing.Size(42, 17);
      this.trigger1startlabel.TabIndex = 2;
      this.trigger1startlabel.Text = "Start:";
      // 
      // trigger1yesnolabel
      // 
      this.trigger1yesnolabel.AutoSize = true;
      this.trigger1yesnolabel.Location = new System.Drawing.Point(81, 20);
      this.trigger1yesnolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1yesnolabel.Name = "trigger1yesnolabel";
      this.trigger1yesnolabel.Size = new System.Drawing.Size(32, 17);
      this.trigger1yesnolabel.TabIndex = 1;
      this.trigger1yesnolabel.Text = "Yes";
      this.trigger1yesnolabel.TextChanged += new System.EventHandler(this.trigger1yesnolabel_TextChanged);
      // 
      // trigger1enabledlabel
      // 
      this.trigger1enabledlabel.AutoSize = true;
      this.trigger1enabledlabel.Location = new System.Drawing.Point(8, 20);
      this.trigger1enabledlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.trigger1enabledlabel.Name = "trigger1enabledlabel";
      this.trigger1enabledlabel.Size = new System.Drawing.Size(64, 17);
      this.trigger1enabledlabel.TabIndex = 0;
      this.trigger1enabledlabel.Text = "Enabled:";
      // 
      // sampletimetextBox
      // 
      this.sampletimetextBox.AutoSize = true;
      this.sampletimetextBox.Location = new System.Drawing.Point(615, 103);
      this.sampletimetextBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.sampletimetextBox.Name = "sampletimetextBox";
      this.sampletimetextBox.Size = new System.Drawing.Size(40, 17);
      this.sampletimetextBox.TabIndex = 15;
      this.sampletimetextBox.Text = "0:0:0";
      // 
      // timelabel
      // 
      this.timelabel.AutoSize = true;
      this.timelabel.Location = new System.Drawing.Point(111, 79);
      this.timelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.timelabel.Name = "timelabel";
      this.timelabel.Size = new System.Drawing.Size(76, 17);
      this.timelabel.TabIndex = 13;
      this.timelabel.Text = "HH:MM:SS";
      // 
      // seriallabel
      // 
      this.seriallabel.AutoSize = true;
      this.seriallabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.seriallabel.Location = new System.Drawing.Point(393, 15);
      this.seriallabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.seriallabel.Name = "seriallabel";
      this.seriallabel.Size = new System.Drawing.Size(80, 17);
      this.seriallabel.TabIndex = 1;
      this.seriallabel.Text = "Serial No:";
      // 
      // sampletimelabel
      // 
      this.sampletimelabel.AutoSize = true;
      this.sampletimelabel.Location = new System.Drawing.Point(513, 103);
      this.sampletimelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.sampletimelabel.Name = "sampletimelabel";
      this.sampletimelabel.Size = new System.Drawing.Size(94, 17);
      this.sampletimelabel.TabIndex = 7;
      this.sampletimelabel.Text = "Sample Time:";
      this.sampletimelabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // inputgroupBox
      // 
      this.inputgroupBox.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.inputgroupBox.Controls.Add(this.batteryvaluelabel);
      this.inputgroupBox.Controls.Add(this.batterylevelpanel);
      this.inputgroupBox.Controls.Add(this.ch2panel);
      this.inputgroupBox.Controls.Add(this.ch1panel);
      this.inputgroupBox.Controls.Add(this.inputsetupbtn);
      this.inputgroupBox.Controls.Add(this.freememstatuslabel);
      this.inputgroupBox.Controls.Add(this.freememlabel);
      this.inputgroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.inputgroupBox.Location = new System.Drawing.Point(451, 134);
      this.inputgroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.inputgroupBox.Name = "inputgroupBox";
      this.inputgroupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.inputgroupBox.Size = new System.Drawing.Size(456, 155);
      this.inputgroupBox.TabIndex = 10;
      this.inputgroupBox.TabStop = false;
      this.inputgroupBox.Text = "Input:";
      // 
      // batteryvaluelabel
      // 
      this.batteryvaluelabel.AutoSize = true;
      this.batteryvaluelabel.Location = new System.Drawing.Point(8, 20);
      this.batteryvaluelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.batteryvaluelabel.Name = "batteryvaluelabel";
      this.batteryvaluelabel.Size = new System.Drawing.Size(70, 17);
      this.batteryvaluelabel.TabIndex = 17;
      this.batteryvaluelabel.Text = "Battery: ";
      // 
      // batterylevelpanel
      // 
      this.batterylevelpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.batterylevelpanel.Controls.Add(this.batteryInforBtn);
      this.batterylevelpanel.Controls.Add(this.batterylabel);
      this.batterylevelpanel.Controls.Add(this.batterystatuslabel);
      this.batterylevelpanel.Location = new System.Drawing.Point(1, 129);
      this.batterylevelpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.batterylevelpanel.Name = "batterylevelpanel";
      this.batterylevelpanel.Size = new System.Drawing.Size(167, 22);
      this.batterylevelpanel.TabIndex = 16;
      // 
      // batteryInforBtn
      // 
      this.batteryInforBtn.BackColor = System.Drawing.Color.Transparent;
      this.batteryInforBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.batteryInforBtn.Location = new System.Drawing.Point(129, -4);
      this.batteryInforBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.batteryInforBtn.Name = "batteryInforBtn";
      this.batteryInforBtn.Size = new System.Drawing.Size(36, 25);
      this.batteryInforBtn.TabIndex = 6;
      this.batteryInforBtn.Text = "?";
      this.batteryInforBtn.UseVisualStyleBackColor = false;
      this.batteryInforBtn.Visible = false;
      this.batteryInforBtn.Click += new System.EventHandler(this.batteryInforBtn_Click);
      // 
      // batterylabel
      // 
      this.batterylabel.AutoSize = true;
      this.batterylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.batterylabel.Location = new System.Drawing.Point(-3, 2);
      this.batterylabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.batterylabel.Name = "batterylabel";
      this.batterylabel.Size = new System.Drawing.Size(76, 17);
      this.batterylabel.TabIndex = 3;
      this.batterylabel.Text = "BATTERY:";
      // 
      // batterystatuslabel
      // 
      this.batterystatuslabel.AutoSize = true;
      this.batterystatuslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.batterystatuslabel.Location = new System.Drawing.Point(80, 2);
      this.batterystatuslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.batterystatuslabel.Name = "batterystatuslabel";
      this.batterystatuslabel.Size = new System.Drawing.Size(28, 17);
      this.batterystatuslabel.TabIndex = 4;
      this.batterystatuslabel.Text = "OK";
      // 
      // ch2panel
      // 
      this.ch2panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.ch2panel.Controls.Add(this.ch2typelabel);
      this.ch2panel.Controls.Add(this.ch2inputlabel);
      this.ch2panel.Controls.Add(this.chan2enablecheckBox);
      this.ch2panel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ch2panel.Location = new System.Drawing.Point(1, 86);
      this.ch2panel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ch2panel.Name = "ch2panel";
      this.ch2panel.Size = new System.Drawing.Size(449, 41);
      this.ch2panel.TabIndex = 13;
      // 
      // ch2typelabel
      // 
      this.ch2typelabel.AutoSize = true;
      this.ch2typelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ch2typelabel.Location = new System.Drawing.Point(47, 20);
      this.ch2typelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.ch2typelabel.Name = "ch2typelabel";
      this.ch2typelabel.Size = new System.Drawing.Size(62, 17);
      this.ch2typelabel.TabIndex = 11;
      this.ch2typelabel.Text = "CH2type";
      // 
      // ch2inputlabel
      // 
      this.ch2inputlabel.AutoSize = true;
      this.ch2inputlabel.Location = new System.Drawing.Point(3, 1);
      this.ch2inputlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.ch2inputlabel.Name = "ch2inputlabel";
      this.ch2inputlabel.Size = new System.Drawing.Size(35, 17);
      this.ch2inputlabel.TabIndex = 2;
      this.ch2inputlabel.Text = "CH2";
      this.ch2inputlabel.Visible = false;
      this.ch2inputlabel.TextChanged += new System.EventHandler(this.ch2inputlabel_TextChanged);
      // 
      // chan2enablecheckBox
      // 
      this.chan2enablecheckBox.AutoSize = true;
      this.chan2enablecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chan2enablecheckBox.Location = new System.Drawing.Point(283, 0);
      this.chan2enablecheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.chan2enablecheckBox.Name = "chan2enablecheckBox";
      this.chan2enablecheckBox.Size = new System.Drawing.Size(74, 21);
      this.chan2enablecheckBox.TabIndex = 9;
      this.chan2enablecheckBox.Text = "Enable";
      this.chan2enablecheckBox.UseVisualStyleBackColor = true;
      this.chan2enablecheckBox.CheckedChanged += new System.EventHandler(this.chan2enablecheckBox_CheckedChanged);
      // 
      // ch1panel
      // 
      this.ch1panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.ch1panel.Controls.Add(this.ch1inputlabel);
      this.ch1panel.Controls.Add(this.ch1typelabel);
      this.ch1panel.Controls.Add(this.chan1enablecheckBox);
      this.ch1panel.Location = new System.Drawing.Point(1, 38);
      this.ch1panel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ch1panel.Name = "ch1panel";
      this.ch1panel.Size = new System.Drawing.Size(449, 43);
      this.ch1panel.TabIndex = 12;
      // 
      // ch1inputlabel
      // 
      this.ch1inputlabel.AutoSize = true;
      this.ch1inputlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ch1inputlabel.Location = new System.Drawing.Point(4, 1);
      this.ch1inputlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.ch1inputlabel.Name = "ch1inputlabel";
      this.ch1inputlabel.Size = new System.Drawing.Size(35, 17);
      this.ch1inputlabel.TabIndex = 1;
      this.ch1inputlabel.Text = "CH1";
      this.ch1inputlabel.Visible = false;
      this.ch1inputlabel.TextChanged += new System.EventHandler(this.ch1inputlabel_TextChanged);
      // 
      // ch1typelabel
      // 
      this.ch1typelabel.AutoSize = true;
      this.ch1typelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ch1typelabel.Location = new System.Drawing.Point(47, 21);
      this.ch1typelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.ch1typelabel.Name = "ch1typelabel";
      this.ch1typelabel.Size = new System.Drawing.Size(62, 17);
      this.ch1typelabel.TabIndex = 10;
      this.ch1typelabel.Text = "CH1type";
      // 
      // chan1enablecheckBox
      // 
      this.chan1enablecheckBox.AutoSize = true;
      this.chan1enablecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chan1enablecheckBox.Location = new System.Drawing.Point(283, 10);
      this.chan1enablecheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.chan1enablecheckBox.Name = "chan1enablecheckBox";
      this.chan1enablecheckBox.Size = new System.Drawing.Size(74, 21);
      this.chan1enablecheckBox.TabIndex = 8;
      this.chan1enablecheckBox.Text = "Enable";
      this.chan1enablecheckBox.UseVisualStyleBackColor = true;
      this.chan1enablecheckBox.CheckedChanged += new System.EventHandler(this.chan1enablecheckBox_CheckedChanged);
      // 
      // inputsetupbtn
      // 
      this.inputsetupbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.inputsetupbtn.Location = new System.Drawing.Point(343, 11);
      this.inputsetupbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.inputsetupbtn.Name = "inputsetupbtn";
      this.inputsetupbtn.Size = new System.Drawing.Size(109, 28);
      this.inputsetupbtn.TabIndex = 7;
      this.inputsetupbtn.Text = "Input Setup";
      this.inputsetupbtn.UseVisualStyleBackColor = true;
      this.inputsetupbtn.Click += new System.EventHandler(this.inputsetupbtn_Click);
      // 
      // freememstatuslabel
      // 
      this.freememstatuslabel.AutoSize = true;
      this.freememstatuslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.freememstatuslabel.Location = new System.Drawing.Point(339, 133);
      this.freememstatuslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.freememstatuslabel.Name = "freememstatuslabel";
      this.freememstatuslabel.Size = new System.Drawing.Size(44, 17);
      this.freememstatuslabel.TabIndex = 6;
      this.freememstatuslabel.Text = "100%";
      // 
      // freememlabel
      // 
      this.freememlabel.AutoSize = true;
      this.freememlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.freememlabel.Location = new System.Drawing.Point(240, 133);
      this.freememlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.freememlabel.Name = "freememlabel";
      this.freememlabel.Size = new System.Drawing.Size(95, 17);
      this.freememlabel.TabIndex = 5;
      this.freememlabel.Text = "Free Memory:";
      // 
      // serNolabel
      // 
      this.serNolabel.AutoSize = true;
      this.serNolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.serNolabel.Location = new System.Drawing.Point(488, 15);
      this.serNolabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.serNolabel.Name = "serNolabel";
      this.serNolabel.Size = new System.Drawing.Size(89, 17);
      this.serNolabel.TabIndex = 2;
      this.serNolabel.Text = "121212121";
      // 
      // sampleratepanel
      // 
      this.sampleratepanel.BackColor = System.Drawing.Color.LightCyan;
      this.sampleratepanel.Controls.Add(this.samplerateMilliSecpanel);
      this.sampleratepanel.Controls.Add(this.onedaytextBox);
      this.sampleratepanel.Controls.Add(this.onedaycheckBox);
      this.sampleratepanel.Controls.Add(this.sampleratepicker);
      this.sampleratepanel.Controls.Add(this.sampleratelabel);
      this.sampleratepanel.Location = new System.Drawing.Point(1, 98);
      this.sampleratepanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.sampleratepanel.Name = "sampleratepanel";
      this.sampleratepanel.Size = new System.Drawing.Size(339, 30);
      this.sampleratepanel.TabIndex = 6;
      this.sampleratepanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sampleratepanel_MouseMove);
      // 
      // samplerateMilliSecpanel
      // 
      this.samplerateMilliSecpanel.Controls.Add(this.samplerateMilliSeccomboBox);
      this.samplerateMilliSecpanel.Location = new System.Drawing.Point(191, 0);
      this.samplerateMilliSecpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.samplerateMilliSecpanel.Name = "samplerateMilliSecpanel";
      this.samplerateMilliSecpanel.Size = new System.Drawing.Size(59, 30);
      this.samplerateMilliSecpanel.TabIndex = 19;
      this.samplerateMilliSecpanel.VisibleChanged += new System.EventHandler(this.samplerateMilliSecpanel_VisibleChanged);
      // 
      // samplerateMilliSeccomboBox
      // 
      this.samplerateMilliSeccomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.samplerateMilliSeccomboBox.FormattingEnabled = true;
      this.samplerateMilliSeccomboBox.Items.AddRange(new object[] {
            "500",
            "200",
            "100",
            "0"});
      this.samplerateMilliSeccomboBox.Location = new System.Drawing.Point(0, 2);
      this.samplerateMilliSeccomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.samplerateMilliSeccomboBox.Name = "samplerateMilliSeccomboBox";
      this.samplerateMilliSeccomboBox.Size = new System.Drawing.Size(55, 25);
      this.samplerateMilliSeccomboBox.TabIndex = 18;
      this.samplerateMilliSeccomboBox.SelectedIndexChanged += new System.EventHandler(this.samplerateMilliSeccomboBox_SelectedIndexChanged);
      // 
      // onedaytextBox
      // 
      this.onedaytextBox.BackColor = System.Drawing.SystemColors.HighlightText;
      this.onedaytextBox.Location = new System.Drawing.Point(107, 2);
      this.onedaytextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.onedaytextBox.Name = "onedaytextBox";
      this.onedaytextBox.ReadOnly = true;
      this.onedaytextBox.Size = new System.Drawing.Size(64, 23);
      this.onedaytextBox.TabIndex = 17;
      this.onedaytextBox.Text = "24:00:00";
      this.onedaytextBox.Visible = false;
      // 
      // onedaycheckBox
      // 
      this.onedaycheckBox.AutoSize = true;
      this.onedaycheckBox.Location = new System.Drawing.Point(264, 6);
      this.onedaycheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.onedaycheckBox.Name = "onedaycheckBox";
      this.onedaycheckBox.Size = new System.Drawing.Size(70, 21);
      this.onedaycheckBox.TabIndex = 7;
      this.onedaycheckBox.Text = "24 hrs";
      this.onedaycheckBox.UseVisualStyleBackColor = true;
      this.onedaycheckBox.CheckedChanged += new System.EventHandler(this.onedaycheckBox_CheckedChanged);
      // 
      // sampleratepicker
      // 
      this.sampleratepicker.CustomFormat = "HH:mm:ss";
      this.sampleratepicker.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
      this.sampleratepicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.sampleratepicker.Location = new System.Drawing.Point(107, 2);
      this.sampleratepicker.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.sampleratepicker.Name = "sampleratepicker";
      this.sampleratepicker.ShowUpDown = true;
      this.sampleratepicker.Size = new System.Drawing.Size(85, 23);
      this.sampleratepicker.TabIndex = 6;
      this.sampleratepicker.ValueChanged += new System.EventHandler(this.sampleratepicker_ValueChanged);
      // 
      // sampleratelabel
      // 
      this.sampleratelabel.AutoSize = true;
      this.sampleratelabel.Location = new System.Drawing.Point(1, 5);
      this.sampleratelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.sampleratelabel.Name = "sampleratelabel";
      this.sampleratelabel.Size = new System.Drawing.Size(93, 17);
      this.sampleratelabel.TabIndex = 5;
      this.sampleratelabel.Text = "Sample Rate:";
      // 
      // unittaglabel
      // 
      this.unittaglabel.AutoSize = true;
      this.unittaglabel.Location = new System.Drawing.Point(47, 46);
      this.unittaglabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.unittaglabel.Name = "unittaglabel";
      this.unittaglabel.Size = new System.Drawing.Size(66, 17);
      this.unittaglabel.TabIndex = 4;
      this.unittaglabel.Text = "Unit Tag:";
      // 
      // startrecordinggroupBox
      // 
      this.startrecordinggroupBox.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.startrecordinggroupBox.Controls.Add(this.synchtimecheckBox);
      this.startrecordinggroupBox.Controls.Add(this.btnpressbtn);
      this.startrecordinggroupBox.Controls.Add(this.setupstartTimeBtn);
      this.startrecordinggroupBox.Controls.Add(this.advancedsetupbtn);
      this.startrecordinggroupBox.Controls.Add(this.advancedbtn);
      this.startrecordinggroupBox.Controls.Add(this.startTimepicker);
      this.startrecordinggroupBox.Controls.Add(this.starttimebtn);
      this.startrecordinggroupBox.Controls.Add(this.onsendbtn);
      this.startrecordinggroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.startrecordinggroupBox.Location = new System.Drawing.Point(5, 134);
      this.startrecordinggroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.startrecordinggroupBox.Name = "startrecordinggroupBox";
      this.startrecordinggroupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.startrecordinggroupBox.Size = new System.Drawing.Size(440, 155);
      this.startrecordinggroupBox.TabIndex = 9;
      this.startrecordinggroupBox.TabStop = false;
      this.startrecordinggroupBox.Text = "Start Recording";
      // 
      // synchtimecheckBox
      // 
      this.synchtimecheckBox.AutoSize = true;
      this.synchtimecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.synchtimecheckBox.Location = new System.Drawing.Point(159, 21);
      this.synchtimecheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.synchtimecheckBox.Name = "synchtimecheckBox";
      this.synchtimecheckBox.Size = new System.Drawing.Size(104, 21);
      this.synchtimecheckBox.TabIndex = 19;
      this.synchtimecheckBox.Text = "Synch Time";
      this.synchtimecheckBox.UseVisualStyleBackColor = true;
      // 
      // btnpressbtn
      // 
      this.btnpressbtn.AutoSize = true;
      this.btnpressbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnpressbtn.Location = new System.Drawing.Point(8, 49);
      this.btnpressbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.btnpressbtn.Name = "btnpressbtn";
      this.btnpressbtn.Size = new System.Drawing.Size(110, 21);
      this.btnpressbtn.TabIndex = 9;
      this.btnpressbtn.TabStop = true;
      this.btnpressbtn.Text = "Button Press";
      this.btnpressbtn.UseVisualStyleBackColor = true;
      this.btnpressbtn.CheckedChanged += new System.EventHandler(this.btnpressbtn_CheckedChanged);
      // 
      // setupstartTimeBtn
      // 
      this.setupstartTimeBtn.Enabled = false;
      this.setupstartTimeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.setupstartTimeBtn.Location = new System.Drawing.Point(320, 74);
      this.setupstartTimeBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.setupstartTimeBtn.Name = "setupstartTimeBtn";
      this.setupstartTimeBtn.Size = new System.Drawing.Size(112, 28);
      this.setupstartTimeBtn.TabIndex = 6;
      this.setupstartTimeBtn.Text = "Set Start Time";
      this.setupstartTimeBtn.UseVisualStyleBackColor = true;
      this.setupstartTimeBtn.Click += new System.EventHandler(this.setupstartTimeBtn_Click);
      // 
      // advancedsetupbtn
      // 
      this.advancedsetupbtn.Enabled = false;
      this.advancedsetupbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.advancedsetupbtn.Location = new System.Drawing.Point(169, 106);
      this.advancedsetupbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.advancedsetupbtn.Name = "advancedsetupbtn";
      this.advancedsetupbtn.Size = new System.Drawing.Size(99, 28);
      this.advancedsetupbtn.TabIndex = 5;
      this.advancedsetupbtn.Text = "Setup";
      this.advancedsetupbtn.UseVisualStyleBackColor = true;
      this.advancedsetupbtn.Click += new System.EventHandler(this.advancedsetupbtn_Click);
      // 
      // advancedbtn
      // 
      this.advancedbtn.AutoSize = true;
      this.advancedbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.advancedbtn.Location = new System.Drawing.Point(8, 108);
      this.advancedbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.advancedbtn.Name = "advancedbtn";
      this.advancedbtn.Size = new System.Drawing.Size(132, 21);
      this.advancedbtn.TabIndex = 4;
      this.advancedbtn.TabStop = true;
      this.advancedbtn.Text = "Advanced  - - - -";
      this.advancedbtn.UseVisualStyleBackColor = true;
      this.advancedbtn.CheckedChanged += new System.EventHandler(this.advancedbtn_CheckedChanged);
      // 
      // startTimepicker
      // 
      this.startTimepicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
      this.startTimepicker.Enabled = false;
      this.startTimepicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.startTimepicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.startTimepicker.Location = new System.Drawing.Point(136, 74);
      this.startTimepicker.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.startTimepicker.Name = "startTimepicker";
      this.startTimepicker.ShowUpDown = true;
      this.startTimepicker.Size = new System.Drawing.Size(175, 23);
      this.startTimepicker.TabIndex = 2;
      this.startTimepicker.ValueChanged += new System.EventHandler(this.startTimepicker_ValueChanged);
      // 
      // starttimebtn
      // 
      this.starttimebtn.AutoSize = true;
      this.starttimebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.starttimebtn.Location = new System.Drawing.Point(8, 78);
      this.starttimebtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.starttimebtn.Name = "starttimebtn";
      this.starttimebtn.Size = new System.Drawing.Size(98, 21);
      this.starttimebtn.TabIndex = 1;
      this.starttimebtn.TabStop = true;
      this.starttimebtn.Text = "Start Time:";
      this.starttimebtn.UseVisualStyleBackColor = true;
      this.starttimebtn.CheckedChanged += new System.EventHandler(this.starttimebtn_CheckedChanged);
      // 
      // onsendbtn
      // 
      this.onsendbtn.AutoSize = true;
      this.onsendbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.onsendbtn.Location = new System.Drawing.Point(8, 21);
      this.onsendbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.onsendbtn.Name = "onsendbtn";
      this.onsendbtn.Size = new System.Drawing.Size(126, 21);
      this.onsendbtn.TabIndex = 0;
      this.onsendbtn.TabStop = true;
      this.onsendbtn.Text = "On Send (Now)";
      this.onsendbtn.UseVisualStyleBackColor = true;
      this.onsendbtn.CheckedChanged += new System.EventHandler(this.onsendbtn_CheckedChanged);
      // 
      // timepanel
      // 
      this.timepanel.BackColor = System.Drawing.Color.LightSteelBlue;
      this.timepanel.Controls.Add(this.unittimetextBox);
      this.timepanel.Controls.Add(this.timeSetupBtn);
      this.timepanel.Controls.Add(this.usePCtimecheckBox);
      this.timepanel.Controls.Add(this.basetimelabel);
      this.timepanel.Location = new System.Drawing.Point(604, 7);
      this.timepanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.timepanel.Name = "timepanel";
      this.timepanel.Size = new System.Drawing.Size(303, 71);
      this.timepanel.TabIndex = 3;
      // 
      // unittimetextBox
      // 
      this.unittimetextBox.BackColor = System.Drawing.SystemColors.Window;
      this.unittimetextBox.Location = new System.Drawing.Point(71, 4);
      this.unittimetextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.unittimetextBox.Name = "unittimetextBox";
      this.unittimetextBox.ReadOnly = true;
      this.unittimetextBox.Size = new System.Drawing.Size(196, 23);
      this.unittimetextBox.TabIndex = 4;
      // 
      // timeSetupBtn
      // 
      this.timeSetupBtn.Location = new System.Drawing.Point(189, 33);
      this.timeSetupBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.timeSetupBtn.Name = "timeSetupBtn";
      this.timeSetupBtn.Size = new System.Drawing.Size(109, 28);
      this.timeSetupBtn.TabIndex = 3;
      this.timeSetupBtn.Text = "Set Time";
      this.timeSetupBtn.UseVisualStyleBackColor = true;
      this.timeSetupBtn.Click += new System.EventHandler(this.timeSetupBtn_Click);
      // 
      // usePCtimecheckBox
      // 
      this.usePCtimecheckBox.AutoSize = true;
      this.usePCtimecheckBox.Location = new System.Drawing.Point(7, 38);
      this.usePCtimecheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.usePCtimecheckBox.Name = "usePCtimecheckBox";
      this.usePCtimecheckBox.Size = new System.Drawing.Size(162, 21);
      this.usePCtimecheckBox.TabIndex = 2;
      this.usePCtimecheckBox.Text = "Use PC System Time";
      this.usePCtimecheckBox.UseVisualStyleBackColor = true;
      this.usePCtimecheckBox.CheckedChanged += new System.EventHandler(this.usePCtimecheckBox_CheckedChanged);
      // 
      // basetimelabel
      // 
      this.basetimelabel.AutoSize = true;
      this.basetimelabel.Location = new System.Drawing.Point(3, 7);
      this.basetimelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.basetimelabel.Name = "basetimelabel";
      this.basetimelabel.Size = new System.Drawing.Size(43, 17);
      this.basetimelabel.TabIndex = 0;
      this.basetimelabel.Text = "Time:";
      // 
      // unittagtextBox
      // 
      this.unittagtextBox.Location = new System.Drawing.Point(123, 41);
      this.unittagtextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.unittagtextBox.MaxLength = 19;
      this.unittagtextBox.Name = "unittagtextBox";
      this.unittagtextBox.Size = new System.Drawing.Size(283, 23);
      this.unittagtextBox.TabIndex = 5;
      // 
      // loggerlabel
      // 
      this.loggerlabel.AutoSize = true;
      this.loggerlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.loggerlabel.Location = new System.Drawing.Point(4, 15);
      this.loggerlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.loggerlabel.Name = "loggerlabel";
      this.loggerlabel.Size = new System.Drawing.Size(204, 17);
      this.loggerlabel.TabIndex = 0;
      this.loggerlabel.Text = "TEMPEHUMIDITY LOGGER";
      // 
      // inputtabPage
      // 
      this.inputtabPage.Controls.Add(this.ratepanel);
      this.inputtabPage.Controls.Add(this.chantabControl);
      this.inputtabPage.Location = new System.Drawing.Point(4, 26);
      this.inputtabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.inputtabPage.Name = "inputtabPage";
      this.inputtabPage.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.inputtabPage.Size = new System.Drawing.Size(917, 423);
      this.inputtabPage.TabIndex = 1;
      this.inputtabPage.Text = "Input";
      this.inputtabPage.UseVisualStyleBackColor = true;
      // 
      // ratepanel
      // 
      this.ratepanel.BackColor = System.Drawing.Color.DarkSeaGreen;
      this.ratepanel.Controls.Add(this.sensorpanel);
      this.ratepanel.Location = new System.Drawing.Point(667, 21);
      this.ratepanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ratepanel.Name = "ratepanel";
      this.ratepanel.Size = new System.Drawing.Size(244, 91);
      this.ratepanel.TabIndex = 1;
      this.ratepanel.Visible = false;
      // 
      // sensorpanel
      // 
      this.sensorpanel.Controls.Add(this.sensorcomboBox);
      this.sensorpanel.Controls.Add(this.senserlabel);
      this.sensorpanel.Controls.Add(this.sencorseclabel);
      this.sensorpanel.Location = new System.Drawing.Point(31, 16);
      this.sensorpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.sensorpanel.Name = "sensorpanel";
      this.sensorpanel.Size = new System.Drawing.Size(195, 58);
      this.sensorpanel.TabIndex = 19;
      // 
      // sensorcomboBox
      // 
      this.sensorcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.sensorcomboBox.FormattingEnabled = true;
      this.sensorcomboBox.Location = new System.Drawing.Point(32, 28);
      this.sensorcomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.sensorcomboBox.Name = "sensorcomboBox";
      this.sensorcomboBox.Size = new System.Drawing.Size(83, 25);
      this.sensorcomboBox.TabIndex = 18;
      // 
      // senserlabel
      // 
      this.senserlabel.AutoSize = true;
      this.senserlabel.Enabled = false;
      this.senserlabel.Location = new System.Drawing.Point(28, 5);
      this.senserlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.senserlabel.Name = "senserlabel";
      this.senserlabel.Size = new System.Drawing.Size(138, 17);
      this.senserlabel.TabIndex = 16;
      this.senserlabel.Text = "Sensor Scan Period:";
      // 
      // sencorseclabel
      // 
      this.sencorseclabel.AutoSize = true;
      this.sencorseclabel.Enabled = false;
      this.sencorseclabel.Location = new System.Drawing.Point(117, 31);
      this.sencorseclabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.sencorseclabel.Name = "sencorseclabel";
      this.sencorseclabel.Size = new System.Drawing.Size(36, 17);
      this.sencorseclabel.TabIndex = 17;
      this.sencorseclabel.Text = "Sec.";
      // 
      // chantabControl
      // 
      this.chantabControl.Location = new System.Drawing.Point(0, 0);
      this.chantabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.chantabControl.Name = "chantabControl";
      this.chantabControl.SelectedIndex = 0;
      this.chantabControl.Size = new System.Drawing.Size(911, 421);
      this.chantabControl.TabIndex = 0;
      // 
      // outputtabPage
      // 
      this.outputtabPage.Controls.Add(this.outputhilopanel);
      this.outputtabPage.Location = new System.Drawing.Point(4, 26);
      this.outputtabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.outputtabPage.Name = "outputtabPage";
      this.outputtabPage.Size = new System.Drawing.Size(917, 423);
      this.outputtabPage.TabIndex = 7;
      this.outputtabPage.Text = "Output";
      this.outputtabPage.UseVisualStyleBackColor = true;
      // 
      // outputhilopanel
      // 
      this.outputhilopanel.Controls.Add(this.outputrereadbtn);
      this.outputhilopanel.Controls.Add(this.outputloscaleunitlabel);
      this.outputhilopanel.Controls.Add(this.outputloscaletextBox);
      this.outputhilopanel.Controls.Add(this.outputloscalelabel);
      this.outputhilopanel.Controls.Add(this.outputfullscaleunitlabel);
      this.outputhilopanel.Controls.Add(this.outputfullscaletextBox);
      this.outputhilopanel.Controls.Add(this.outputfullscalelabel);
      this.outputhilopanel.Controls.Add(this.outputlabel);
      this.outputhilopanel.Controls.Add(this.outputdefaultcheckBox);
      this.outputhilopanel.Location = new System.Drawing.Point(51, 33);
      this.outputhilopanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.outputhilopanel.Name = "outputhilopanel";
      this.outputhilopanel.Size = new System.Drawing.Size(341, 176);
      this.outputhilopanel.TabIndex = 1;
      // 
      // outputrereadbtn
      // 
      this.outputrereadbtn.Location = new System.Drawing.Point(25, 139);
      this.outputrereadbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.outputrereadbtn.Name = "outputrereadbtn";
      this.outputrereadbtn.Size = new System.Drawing.Size(183, 33);
      this.outputrereadbtn.TabIndex = 7;
      this.outputrereadbtn.Text = "Read From Device";
      this.outputrereadbtn.UseVisualStyleBackColor = true;
      this.outputrereadbtn.Click += new System.EventHandler(this.outputrereadbtn_Click);
      // 
      // outputloscaleunitlabel
      // 
      this.outputloscaleunitlabel.AutoSize = true;
      this.outputloscaleunitlabel.Location = new System.Drawing.Point(232, 107);
      this.outputloscaleunitlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.outputloscaleunitlabel.Name = "outputloscaleunitlabel";
      this.outputloscaleunitlabel.Size = new System.Drawing.Size(31, 17);
      this.outputloscaleunitlabel.TabIndex = 6;
      this.outputloscaleunitlabel.Text = "unit";
      this.outputloscaleunitlabel.TextChanged += new System.EventHandler(this.outputloscaleunitlabel_TextChanged);
      // 
      // outputloscaletextBox
      // 
      this.outputloscaletextBox.Location = new System.Drawing.Point(148, 103);
      this.outputloscaletextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.outputloscaletextBox.Name = "outputloscaletextBox";
      this.outputloscaletextBox.Size = new System.Drawing.Size(76, 23);
      this.outputloscaletextBox.TabIndex = 4;
      this.outputloscaletextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.outputfullscaletextBox_KeyPress);
      this.outputloscaletextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.outputloscaletextBox_KeyUp);
      this.outputloscaletextBox.Leave += new System.EventHandler(this.outputloscaletextBox_Leave);
      // 
      // outputloscalelabel
      // 
      this.outputloscalelabel.AutoSize = true;
      this.outputloscalelabel.Location = new System.Drawing.Point(21, 112);
      this.outputloscalelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.outputloscalelabel.Name = "outputloscalelabel";
      this.outputloscalelabel.Size = new System.Drawing.Size(119, 17);
      this.outputloscalelabel.TabIndex = 5;
      this.outputloscalelabel.Text = "Zero Scale(4mA):";
      // 
      // outputfullscaleunitlabel
      // 
      this.outputfullscaleunitlabel.AutoSize = true;
      this.outputfullscaleunitlabel.Location = new System.Drawing.Point(232, 76);
      this.outputfullscaleunitlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.outputfullscaleunitlabel.Name = "outputfullscaleunitlabel";
      this.outputfullscaleunitlabel.Size = new System.Drawing.Size(31, 17);
      this.outputfullscaleunitlabel.TabIndex = 3;
      this.outputfullscaleunitlabel.Text = "unit";
      this.outputfullscaleunitlabel.TextChanged += new System.EventHandler(this.outputfullscaleunitlabel_TextChanged);
      // 
      // outputfullscaletextBox
      // 
      this.outputfullscaletextBox.Location = new System.Drawing.Point(148, 73);
      this.outputfullscaletextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.outputfullscaletextBox.Name = "outputfullscaletextBox";
      this.outputfullscaletextBox.Size = new System.Drawing.Size(76, 23);
      this.outputfullscaletextBox.TabIndex = 2;
      this.outputfullscaletextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.outputfullscaletextBox_KeyPress);
      this.outputfullscaletextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.outputfullscaletextBox_KeyUp);
      this.outputfullscaletextBox.Leave += new System.EventHandler(this.outputfullscaletextBox_Leave);
      // 
      // outputfullscalelabel
      // 
      this.outputfullscalelabel.AutoSize = true;
      this.outputfullscalelabel.Location = new System.Drawing.Point(21, 81);
      this.outputfullscalelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.outputfullscalelabel.Name = "outputfullscalelabel";
      this.outputfullscalelabel.Size = new System.Drawing.Size(119, 17);
      this.outputfullscalelabel.TabIndex = 2;
      this.outputfullscalelabel.Text = "Full Scale(20mA):";
      // 
      // outputlabel
      // 
      this.outputlabel.AutoSize = true;
      this.outputlabel.Location = new System.Drawing.Point(21, 52);
      this.outputlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.outputlabel.Name = "outputlabel";
      this.outputlabel.Size = new System.Drawing.Size(106, 17);
      this.outputlabel.TabIndex = 1;
      this.outputlabel.Text = "Current Output:";
      // 
      // outputdefaultcheckBox
      // 
      this.outputdefaultcheckBox.AutoSize = true;
      this.outputdefaultcheckBox.Location = new System.Drawing.Point(25, 16);
      this.outputdefaultcheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.outputdefaultcheckBox.Name = "outputdefaultcheckBox";
      this.outputdefaultcheckBox.Size = new System.Drawing.Size(75, 21);
      this.outputdefaultcheckBox.TabIndex = 0;
      this.outputdefaultcheckBox.Text = "Default";
      this.outputdefaultcheckBox.UseVisualStyleBackColor = true;
      this.outputdefaultcheckBox.CheckedChanged += new System.EventHandler(this.outputdefaultcheckBox_CheckedChanged);
      // 
      // triggertabPage
      // 
      this.triggertabPage.Controls.Add(this.timertabControl);
      this.triggertabPage.Location = new System.Drawing.Point(4, 26);
      this.triggertabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.triggertabPage.Name = "triggertabPage";
      this.triggertabPage.Size = new System.Drawing.Size(917, 423);
      this.triggertabPage.TabIndex = 2;
      this.triggertabPage.Text = "Trigger";
      this.triggertabPage.UseVisualStyleBackColor = true;
      // 
      // timertabControl
      // 
      this.timertabControl.Location = new System.Drawing.Point(0, 0);
      this.timertabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.timertabControl.Name = "timertabControl";
      this.timertabControl.SelectedIndex = 0;
      this.timertabControl.Size = new System.Drawing.Size(915, 421);
      this.timertabControl.TabIndex = 0;
      // 
      // alarmtabPage
      // 
      this.alarmtabPage.Controls.Add(this.alarmtabControl);
      this.alarmtabPage.Location = new System.Drawing.Point(4, 26);
      this.alarmtabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.alarmtabPage.Name = "alarmtabPage";
      this.alarmtabPage.Size = new System.Drawing.Size(917, 423);
      this.alarmtabPage.TabIndex = 3;
      this.alarmtabPage.Text = "Alarm";
      this.alarmtabPage.UseVisualStyleBackColor = true;
      // 
      // alarmtabControl
      // 
      this.alarmtabControl.Location = new System.Drawing.Point(0, 0);
      this.alarmtabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.alarmtabControl.Name = "alarmtabControl";
      this.alarmtabControl.SelectedIndex = 0;
      this.alarmtabControl.Size = new System.Drawing.Size(915, 421);
      this.alarmtabControl.TabIndex = 0;
      // 
      // displaytabPage
      // 
      this.displaytabPage.Controls.Add(this.ledpanel);
      this.displaytabPage.Controls.Add(this.lcdpanel);
      this.displaytabPage.Location = new System.Drawing.Point(4, 26);
      this.displaytabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.displaytabPage.Name = "displaytabPage";
      this.displaytabPage.Size = new System.Drawing.Size(917, 423);
      this.displaytabPage.TabIndex = 4;
      this.displaytabPage.Text = "Display";
      this.displaytabPage.UseVisualStyleBackColor = true;
      // 
      // ledpanel
      // 
      this.ledpanel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.ledpanel.Controls.Add(this.ledalarmcheckBox);
      this.ledpanel.Controls.Add(this.ledrecordingcheckBox);
      this.ledpanel.Controls.Add(this.ledarmedcheckBox);
      this.ledpanel.Controls.Add(this.ledoffcheckBox);
      this.ledpanel.Controls.Add(this.ledseclabel);
      this.ledpanel.Controls.Add(this.ledratecomboBox);
      this.ledpanel.Controls.Add(this.ledratelabel);
      this.ledpanel.Controls.Add(this.ledfunclabel);
      this.ledpanel.Location = new System.Drawing.Point(593, 36);
      this.ledpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ledpanel.Name = "ledpanel";
      this.ledpanel.Size = new System.Drawing.Size(297, 191);
      this.ledpanel.TabIndex = 1;
      // 
      // ledalarmcheckBox
      // 
      this.ledalarmcheckBox.AutoSize = true;
      this.ledalarmcheckBox.Location = new System.Drawing.Point(57, 76);
      this.ledalarmcheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ledalarmcheckBox.Name = "ledalarmcheckBox";
      this.ledalarmcheckBox.Size = new System.Drawing.Size(119, 21);
      this.ledalarmcheckBox.TabIndex = 13;
      this.ledalarmcheckBox.Text = "Blink on alarm";
      this.ledalarmcheckBox.UseVisualStyleBackColor = true;
      this.ledalarmcheckBox.CheckedChanged += new System.EventHandler(this.ledalarmcheckBox_CheckedChanged);
      // 
      // ledrecordingcheckBox
      // 
      this.ledrecordingcheckBox.AutoSize = true;
      this.ledrecordingcheckBox.Location = new System.Drawing.Point(57, 105);
      this.ledrecordingcheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ledrecordingcheckBox.Name = "ledrecordingcheckBox";
      this.ledrecordingcheckBox.Size = new System.Drawing.Size(161, 21);
      this.ledrecordingcheckBox.TabIndex = 12;
      this.ledrecordingcheckBox.Text = "Blink when recording";
      this.ledrecordingcheckBox.UseVisualStyleBackColor = true;
      this.ledrecordingcheckBox.CheckedChanged += new System.EventHandler(this.ledrecordingcheckBox_CheckedChanged);
      // 
      // ledarmedcheckBox
      // 
      this.ledarmedcheckBox.AutoSize = true;
      this.ledarmedcheckBox.Location = new System.Drawing.Point(57, 133);
      this.ledarmedcheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ledarmedcheckBox.Name = "ledarmedcheckBox";
      this.ledarmedcheckBox.Size = new System.Drawing.Size(141, 21);
      this.ledarmedcheckBox.TabIndex = 11;
      this.ledarmedcheckBox.Text = "Blink when armed";
      this.ledarmedcheckBox.UseVisualStyleBackColor = true;
      this.ledarmedcheckBox.CheckedChanged += new System.EventHandler(this.ledarmedcheckBox_CheckedChanged);
      // 
      // ledoffcheckBox
      // 
      this.ledoffcheckBox.AutoSize = true;
      this.ledoffcheckBox.Location = new System.Drawing.Point(57, 48);
      this.ledoffcheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ledoffcheckBox.Name = "ledoffcheckBox";
      this.ledoffcheckBox.Size = new System.Drawing.Size(49, 21);
      this.ledoffcheckBox.TabIndex = 10;
      this.ledoffcheckBox.Text = "Off";
      this.ledoffcheckBox.UseVisualStyleBackColor = true;
      this.ledoffcheckBox.CheckedChanged += new System.EventHandler(this.ledoffcheckBox_CheckedChanged);
      // 
      // ledseclabel
      // 
      this.ledseclabel.AutoSize = true;
      this.ledseclabel.Location = new System.Drawing.Point(208, 161);
      this.ledseclabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.ledseclabel.Name = "ledseclabel";
      this.ledseclabel.Size = new System.Drawing.Size(39, 17);
      this.ledseclabel.TabIndex = 9;
      this.ledseclabel.Text = "Secs";
      // 
      // ledratecomboBox
      // 
      this.ledratecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ledratecomboBox.FormattingEnabled = true;
      this.ledratecomboBox.Items.AddRange(new object[] {
            "4",
            "10",
            "20"});
      this.ledratecomboBox.Location = new System.Drawing.Point(139, 158);
      this.ledratecomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.ledratecomboBox.Name = "ledratecomboBox";
      this.ledratecomboBox.Size = new System.Drawing.Size(67, 25);
      this.ledratecomboBox.TabIndex = 8;
      this.ledratecomboBox.SelectedIndexChanged += new System.EventHandler(this.ledratecomboBox_SelectedIndexChanged);
      // 
      // ledratelabel
      // 
      this.ledratelabel.AutoSize = true;
      this.ledratelabel.Location = new System.Drawing.Point(4, 161);
      this.ledratelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.ledratelabel.Name = "ledratelabel";
      this.ledratelabel.Size = new System.Drawing.Size(107, 17);
      this.ledratelabel.TabIndex = 7;
      this.ledratelabel.Text = "LED Blink Rate:";
      // 
      // ledfunclabel
      // 
      this.ledfunclabel.AutoSize = true;
      this.ledfunclabel.Location = new System.Drawing.Point(95, 17);
      this.ledfunclabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.ledfunclabel.Name = "ledfunclabel";
      this.ledfunclabel.Size = new System.Drawing.Size(93, 17);
      this.ledfunclabel.TabIndex = 1;
      this.ledfunclabel.Text = "LED Function";
      // 
      // lcdpanel
      // 
      this.lcdpanel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.lcdpanel.Controls.Add(this.displayaveragecheckBox);
      this.lcdpanel.Controls.Add(this.dateformatpanel);
      this.lcdpanel.Controls.Add(this.decimalPlaceslabel);
      this.lcdpanel.Controls.Add(this.decimalplacescomboBox);
      this.lcdpanel.Controls.Add(this.lcdtimeoutcomboBox);
      this.lcdpanel.Controls.Add(this.displaytimeformatpanel);
      this.lcdpanel.Controls.Add(this.lcdlistBox);
      this.lcdpanel.Controls.Add(this.displaylistBox);
      this.lcdpanel.Controls.Add(this.lcdtimeoutlabel);
      this.lcdpanel.Controls.Add(this.btnspanel);
      this.lcdpanel.Controls.Add(this.lcddisplaylabel);
      this.lcdpanel.Controls.Add(this.displaylistlabel);
      this.lcdpanel.Controls.Add(this.lcdfunclabel);
      this.lcdpanel.Location = new System.Drawing.Point(25, 36);
      this.lcdpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.lcdpanel.Name = "lcdpanel";
      this.lcdpanel.Size = new System.Drawing.Size(543, 382);
      this.lcdpanel.TabIndex = 0;
      // 
      // displayaveragecheckBox
      // 
      this.displayaveragecheckBox.AutoSize = true;
      this.displayaveragecheckBox.Location = new System.Drawing.Point(325, 350);
      this.displayaveragecheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.displayaveragecheckBox.Name = "displayaveragecheckBox";
      this.displayaveragecheckBox.Size = new System.Drawing.Size(133, 21);
      this.displayaveragecheckBox.TabIndex = 19;
      this.displayaveragecheckBox.Text = "Display Average";
      this.displayaveragecheckBox.UseVisualStyleBackColor = true;
      // 
      // dateformatpanel
      // 
      this.dateformatpanel.Controls.Add(this.dateformatddmmbtn);
      this.dateformatpanel.Controls.Add(this.dateformatlabel);
      this.dateformatpanel.Controls.Add(this.dateformatmmddbtn);
      this.dateformatpanel.Location = new System.Drawing.Point(320, 313);
      this.dateformatpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dateformatpanel.Name = "dateformatpanel";
      this.dateformatpanel.Size = new System.Drawing.Size(219, 30);
      this.dateformatpanel.TabIndex = 18;
      this.dateformatpanel.Visible = false;
      // 
      // dateformatddmmbtn
      // 
      this.dateformatddmmbtn.AutoSize = true;
      this.dateformatddmmbtn.Location = new System.Drawing.Point(139, 2);
      this.dateformatddmmbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dateformatddmmbtn.Name = "dateformatddmmbtn";
      this.dateformatddmmbtn.Size = new System.Drawing.Size(71, 21);
      this.dateformatddmmbtn.TabIndex = 16;
      this.dateformatddmmbtn.TabStop = true;
      this.dateformatddmmbtn.Tag = "";
      this.dateformatddmmbtn.Text = "dd.mm";
      this.dateformatddmmbtn.UseVisualStyleBackColor = true;
      // 
      // dateformatlabel
      // 
      this.dateformatlabel.AutoSize = true;
      this.dateformatlabel.Location = new System.Drawing.Point(1, 5);
      this.dateformatlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.dateformatlabel.Name = "dateformatlabel";
      this.dateformatlabel.Size = new System.Drawing.Size(42, 17);
      this.dateformatlabel.TabIndex = 2;
      this.dateformatlabel.Text = "Date:";
      // 
      // dateformatmmddbtn
      // 
      this.dateformatmmddbtn.AutoSize = true;
      this.dateformatmmddbtn.Location = new System.Drawing.Point(53, 2);
      this.dateformatmmddbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dateformatmmddbtn.Name = "dateformatmmddbtn";
      this.dateformatmmddbtn.Size = new System.Drawing.Size(71, 21);
      this.dateformatmmddbtn.TabIndex = 15;
      this.dateformatmmddbtn.TabStop = true;
      this.dateformatmmddbtn.Tag = "";
      this.dateformatmmddbtn.Text = "mm.dd";
      this.dateformatmmddbtn.UseVisualStyleBackColor = true;
      // 
      // decimalPlaceslabel
      // 
      this.decimalPlaceslabel.AutoSize = true;
      this.decimalPlaceslabel.Location = new System.Drawing.Point(4, 284);
      this.decimalPlaceslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.decimalPlaceslabel.Name = "decimalPlaceslabel";
      this.decimalPlaceslabel.Size = new System.Drawing.Size(108, 17);
      this.decimalPlaceslabel.TabIndex = 15;
      this.decimalPlaceslabel.Text = "Decimal Places:";
      // 
      // decimalplacescomboBox
      // 
      this.decimalplacescomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.decimalplacescomboBox.FormattingEnabled = true;
      this.decimalplacescomboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "Auto"});
      this.decimalplacescomboBox.Location = new System.Drawing.Point(123, 281);
      this.decimalplacescomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.decimalplacescomboBox.Name = "decimalplacescomboBox";
      this.decimalplacescomboBox.Size = new System.Drawing.Size(68, 25);
      this.decimalplacescomboBox.TabIndex = 16;
      // 
      // lcdtimeoutcomboBox
      // 
      this.lcdtimeoutcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lcdtimeoutcomboBox.FormattingEnabled = true;
      this.lcdtimeoutcomboBox.Items.AddRange(new object[] {
            "30 Sec",
            "60 Sec",
            "90 Sec",
            "120 Sec",
            "300 Sec",
            "Never"});
      this.lcdtimeoutcomboBox.Location = new System.Drawing.Point(121, 313);
      this.lcdtimeoutcomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.lcdtimeoutcomboBox.Name = "lcdtimeoutcomboBox";
      this.lcdtimeoutcomboBox.Size = new System.Drawing.Size(89, 25);
      this.lcdtimeoutcomboBox.TabIndex = 17;
      this.lcdtimeoutcomboBox.SelectedIndexChanged += new System.EventHandler(this.lcdtimeoutcomboBox_SelectedIndexChanged);
      // 
      // displaytimeformatpanel
      // 
      this.displaytimeformatpanel.Controls.Add(this.displaytime24hrbtn);
      this.displaytimeformatpanel.Controls.Add(this.displaytimeformatlabel);
      this.displaytimeformatpanel.Controls.Add(this.displaytime12hrbtn);
      this.displaytimeformatpanel.Location = new System.Drawing.Point(320, 279);
      this.displaytimeformatpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.displaytimeformatpanel.Name = "displaytimeformatpanel";
      this.displaytimeformatpanel.Size = new System.Drawing.Size(216, 30);
      this.displaytimeformatpanel.TabIndex = 16;
      // 
      // displaytime24hrbtn
      // 
      this.displaytime24hrbtn.AutoSize = true;
      this.displaytime24hrbtn.Location = new System.Drawing.Point(139, 2);
      this.displaytime24hrbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.displaytime24hrbtn.Name = "displaytime24hrbtn";
      this.displaytime24hrbtn.Size = new System.Drawing.Size(58, 21);
      this.displaytime24hrbtn.TabIndex = 16;
      this.displaytime24hrbtn.TabStop = true;
      this.displaytime24hrbtn.Tag = "";
      this.displaytime24hrbtn.Text = "24hr";
      this.displaytime24hrbtn.UseVisualStyleBackColor = true;
      // 
      // displaytimeformatlabel
      // 
      this.displaytimeformatlabel.AutoSize = true;
      this.displaytimeformatlabel.Location = new System.Drawing.Point(1, 5);
      this.displaytimeformatlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.displaytimeformatlabel.Name = "displaytimeformatlabel";
      this.displaytimeformatlabel.Size = new System.Drawing.Size(43, 17);
      this.displaytimeformatlabel.TabIndex = 2;
      this.displaytimeformatlabel.Text = "Time:";
      // 
      // displaytime12hrbtn
      // 
      this.displaytime12hrbtn.AutoSize = true;
      this.displaytime12hrbtn.Location = new System.Drawing.Point(53, 2);
      this.displaytime12hrbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.displaytime12hrbtn.Name = "displaytime12hrbtn";
      this.displaytime12hrbtn.Size = new System.Drawing.Size(58, 21);
      this.displaytime12hrbtn.TabIndex = 15;
      this.displaytime12hrbtn.TabStop = true;
      this.displaytime12hrbtn.Tag = "";
      this.displaytime12hrbtn.Text = "12hr";
      this.displaytime12hrbtn.UseVisualStyleBackColor = true;
      // 
      // lcdlistBox
      // 
      this.lcdlistBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.lcdlistBox.FormattingEnabled = true;
      this.lcdlistBox.Location = new System.Drawing.Point(320, 62);
      this.lcdlistBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.lcdlistBox.Name = "lcdlistBox";
      this.lcdlistBox.Size = new System.Drawing.Size(221, 212);
      this.lcdlistBox.TabIndex = 12;
      this.lcdlistBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lcdlistBox_DrawItem);
      // 
      // displaylistBox
      // 
      this.displaylistBox.FormattingEnabled = true;
      this.displaylistBox.ItemHeight = 17;
      this.displaylistBox.Items.AddRange(new object[] {
            "Temp. degs. C",
            "Relative Humidity",
            "Temp. degs. F",
            "Time Of Day (24 hr)",
            "Time Of Day (12 hr)",
            "Time Of Latest Sample",
            "Memory Used %"});
      this.displaylistBox.Location = new System.Drawing.Point(8, 62);
      this.displaylistBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.displaylistBox.Name = "displaylistBox";
      this.displaylistBox.Size = new System.Drawing.Size(221, 191);
      this.displaylistBox.TabIndex = 11;
      // 
      // lcdtimeoutlabel
      // 
      this.lcdtimeoutlabel.AutoSize = true;
      this.lcdtimeoutlabel.Location = new System.Drawing.Point(4, 316);
      this.lcdtimeoutlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lcdtimeoutlabel.Name = "lcdtimeoutlabel";
      this.lcdtimeoutlabel.Size = new System.Drawing.Size(101, 17);
      this.lcdtimeoutlabel.TabIndex = 8;
      this.lcdtimeoutlabel.Text = "LCD Time Out:";
      // 
      // btnspanel
      // 
      this.btnspanel.BackColor = System.Drawing.Color.SteelBlue;
      this.btnspanel.Controls.Add(this.moveupbtn);
      this.btnspanel.Controls.Add(this.deletebtn);
      this.btnspanel.Controls.Add(this.addbtn);
      this.btnspanel.Controls.Add(this.clearallbtn);
      this.btnspanel.Controls.Add(this.addallbtn);
      this.btnspanel.Location = new System.Drawing.Point(239, 62);
      this.btnspanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.btnspanel.Name = "btnspanel";
      this.btnspanel.Size = new System.Drawing.Size(73, 213);
      this.btnspanel.TabIndex = 5;
      // 
      // moveupbtn
      // 
      this.moveupbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.moveupbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.moveupbtn.Location = new System.Drawing.Point(11, 181);
      this.moveupbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.moveupbtn.Name = "moveupbtn";
      this.moveupbtn.Size = new System.Drawing.Size(48, 28);
      this.moveupbtn.TabIndex = 4;
      this.moveupbtn.Text = "^";
      this.moveupbtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.moveupbtn.UseVisualStyleBackColor = false;
      this.moveupbtn.Visible = false;
      this.moveupbtn.Click += new System.EventHandler(this.moveupbtn_Click);
      // 
      // deletebtn
      // 
      this.deletebtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.deletebtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.deletebtn.Location = new System.Drawing.Point(11, 144);
      this.deletebtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.deletebtn.Name = "deletebtn";
      this.deletebtn.Size = new System.Drawing.Size(48, 28);
      this.deletebtn.TabIndex = 3;
      this.deletebtn.Text = "<";
      this.deletebtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.deletebtn.UseVisualStyleBackColor = false;
      this.deletebtn.Click += new System.EventHandler(this.deletebtn_Click);
      // 
      // addbtn
      // 
      this.addbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.addbtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.addbtn.Location = new System.Drawing.Point(11, 108);
      this.addbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.addbtn.Name = "addbtn";
      this.addbtn.Size = new System.Drawing.Size(48, 28);
      this.addbtn.TabIndex = 2;
      this.addbtn.Text = ">";
      this.addbtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.addbtn.UseVisualStyleBackColor = false;
      this.addbtn.Click += new System.EventHandler(this.addbtn_Click);
      // 
      // clearallbtn
      // 
      this.clearallbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.clearallbtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.clearallbtn.Location = new System.Drawing.Point(11, 73);
      this.clearallbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.clearallbtn.Name = "clearallbtn";
      this.clearallbtn.Size = new System.Drawing.Size(48, 28);
      this.clearallbtn.TabIndex = 1;
      this.clearallbtn.Text = "<<";
      this.clearallbtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.clearallbtn.UseVisualStyleBackColor = false;
      this.clearallbtn.Click += new System.EventHandler(this.clearallbtn_Click);
      // 
      // addallbtn
      // 
      this.addallbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.addallbtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.addallbtn.Location = new System.Drawing.Point(11, 37);
      this.addallbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.addallbtn.Name = "addallbtn";
      this.addallbtn.Size = new System.Drawing.Size(48, 28);
      this.addallbtn.TabIndex = 0;
      this.addallbtn.Text = ">>";
      this.addallbtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.addallbtn.UseVisualStyleBackColor = false;
      this.addallbtn.Click += new System.EventHandler(this.addallbtn_Click);
      // 
      // lcddisplaylabel
      // 
      this.lcddisplaylabel.AutoSize = true;
      this.lcddisplaylabel.Location = new System.Drawing.Point(340, 42);
      this.lcddisplaylabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lcddisplaylabel.Name = "lcddisplaylabel";
      this.lcddisplaylabel.Size = new System.Drawing.Size(85, 17);
      this.lcddisplaylabel.TabIndex = 2;
      this.lcddisplaylabel.Text = "LCD Display";
      // 
      // displaylistlabel
      // 
      this.displaylistlabel.AutoSize = true;
      this.displaylistlabel.Location = new System.Drawing.Point(56, 42);
      this.displaylistlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.displaylistlabel.Name = "displaylistlabel";
      this.displaylistlabel.Size = new System.Drawing.Size(80, 17);
      this.displaylistlabel.TabIndex = 1;
      this.displaylistlabel.Text = "Display List";
      // 
      // lcdfunclabel
      // 
      this.lcdfunclabel.AutoSize = true;
      this.lcdfunclabel.Location = new System.Drawing.Point(152, 10);
      this.lcdfunclabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lcdfunclabel.Name = "lcdfunclabel";
      this.lcdfunclabel.Size = new System.Drawing.Size(143, 17);
      this.lcdfunclabel.TabIndex = 0;
      this.lcdfunclabel.Text = "LCD Display Function";
      // 
      // buttontabPage
      // 
      this.buttontabPage.Controls.Add(this.btnfuncspanel);
      this.buttontabPage.Location = new System.Drawing.Point(4, 26);
      this.buttontabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.buttontabPage.Name = "buttontabPage";
      this.buttontabPage.Size = new System.Drawing.Size(917, 423);
      this.buttontabPage.TabIndex = 5;
      this.buttontabPage.Text = "Button";
      this.buttontabPage.UseVisualStyleBackColor = true;
      // 
      // btnfuncspanel
      // 
      this.btnfuncspanel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnfuncspanel.Controls.Add(this.btnfuncscheckedListBox);
      this.btnfuncspanel.Controls.Add(this.btnfuncslabel);
      this.btnfuncspanel.Location = new System.Drawing.Point(251, 26);
      this.btnfuncspanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.btnfuncspanel.Name = "btnfuncspanel";
      this.btnfuncspanel.Size = new System.Drawing.Size(273, 350);
      this.btnfuncspanel.TabIndex = 2;
      // 
      // btnfuncscheckedListBox
      // 
      this.btnfuncscheckedListBox.CheckOnClick = true;
      this.btnfuncscheckedListBox.FormattingEnabled = true;
      this.btnfuncscheckedListBox.HorizontalScrollbar = true;
      this.btnfuncscheckedListBox.Location = new System.Drawing.Point(4, 54);
      this.btnfuncscheckedListBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.btnfuncscheckedListBox.Name = "btnfuncscheckedListBox";
      this.btnfuncscheckedListBox.Size = new System.Drawing.Size(264, 184);
      this.btnfuncscheckedListBox.TabIndex = 2;
      // 
      // btnfuncslabel
      // 
      this.btnfuncslabel.AutoSize = true;
      this.btnfuncslabel.Location = new System.Drawing.Point(76, 17);
      this.btnfuncslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.btnfuncslabel.Name = "btnfuncslabel";
      this.btnfuncslabel.Size = new System.Drawing.Size(107, 17);
      this.btnfuncslabel.TabIndex = 1;
      this.btnfuncslabel.Text = "Button Function";
      // 
      // menutabPage
      // 
      this.menutabPage.Controls.Add(this.menufunctionspanel);
      this.menutabPage.Location = new System.Drawing.Point(4, 26);
      this.menutabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.menutabPage.Name = "menutabPage";
      this.menutabPage.Size = new System.Drawing.Size(917, 423);
      this.menutabPage.TabIndex = 6;
      this.menutabPage.Text = "Menu";
      this.menutabPage.UseVisualStyleBackColor = true;
      // 
      // menufunctionspanel
      // 
      this.menufunctionspanel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.menufunctionspanel.Controls.Add(this.adminmenumovedownbtn);
      this.menufunctionspanel.Controls.Add(this.normalmenumovedownbtn);
      this.menufunctionspanel.Controls.Add(this.lockadmincheckBox);
      this.menufunctionspanel.Controls.Add(this.adminmenumoveupbtn);
      this.menufunctionspanel.Controls.Add(this.normalmenumoveupbtn);
      this.menufunctionspanel.Controls.Add(this.adminmenulistBox);
      this.menufunctionspanel.Controls.Add(this.nomalmenulistBox);
      this.menufunctionspanel.Controls.Add(this.panel4);
      this.menufunctionspanel.Controls.Add(this.adminmenulabel);
      this.menufunctionspanel.Controls.Add(this.normalmenulabel);
      this.menufunctionspanel.Controls.Add(this.menufunslabel);
      this.menufunctionspanel.Location = new System.Drawing.Point(81, 25);
      this.menufunctionspanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.menufunctionspanel.Name = "menufunctionspanel";
      this.menufunctionspanel.Size = new System.Drawing.Size(543, 350);
      this.menufunctionspanel.TabIndex = 1;
      // 
      // adminmenumovedownbtn
      // 
      this.adminmenumovedownbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.adminmenumovedownbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.adminmenumovedownbtn.Location = new System.Drawing.Point(312, 169);
      this.adminmenumovedownbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.adminmenumovedownbtn.Name = "adminmenumovedownbtn";
      this.adminmenumovedownbtn.Size = new System.Drawing.Size(27, 28);
      this.adminmenumovedownbtn.TabIndex = 18;
      this.adminmenumovedownbtn.Text = "˅";
      this.adminmenumovedownbtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.adminmenumovedownbtn.UseVisualStyleBackColor = false;
      this.adminmenumovedownbtn.Click += new System.EventHandler(this.adminmenumovedownbtn_Click);
      // 
      // normalmenumovedownbtn
      // 
      this.normalmenumovedownbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.normalmenumovedownbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.normalmenumovedownbtn.Location = new System.Drawing.Point(209, 169);
      this.normalmenumovedownbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.normalmenumovedownbtn.Name = "normalmenumovedownbtn";
      this.normalmenumovedownbtn.Size = new System.Drawing.Size(27, 28);
      this.normalmenumovedownbtn.TabIndex = 17;
      this.normalmenumovedownbtn.Text = "˅";
      this.normalmenumovedownbtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.normalmenumovedownbtn.UseVisualStyleBackColor = false;
      this.normalmenumovedownbtn.Click += new System.EventHandler(this.normalmenumovedownbtn_Click);
      // 
      // lockadmincheckBox
      // 
      this.lockadmincheckBox.AutoSize = true;
      this.lockadmincheckBox.Location = new System.Drawing.Point(8, 282);
      this.lockadmincheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.lockadmincheckBox.Name = "lockadmincheckBox";
      this.lockadmincheckBox.Size = new System.Drawing.Size(142, 21);
      this.lockadmincheckBox.TabIndex = 14;
      this.lockadmincheckBox.Text = "Lock Admin Menu";
      this.lockadmincheckBox.UseVisualStyleBackColor = true;
      this.lockadmincheckBox.CheckedChanged += new System.EventHandler(this.lockadmincheckBox_CheckedChanged);
      // 
      // adminmenumoveupbtn
      // 
      this.adminmenumoveupbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.adminmenumoveupbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.adminmenumoveupbtn.Location = new System.Drawing.Point(312, 134);
      this.adminmenumoveupbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.adminmenumoveupbtn.Name = "adminmenumoveupbtn";
      this.adminmenumoveupbtn.Size = new System.Drawing.Size(27, 28);
      this.adminmenumoveupbtn.TabIndex = 13;
      this.adminmenumoveupbtn.Text = "˄";
      this.adminmenumoveupbtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.adminmenumoveupbtn.UseVisualStyleBackColor = false;
      this.adminmenumoveupbtn.Click += new System.EventHandler(this.adminmenumoveupbtn_Click);
      // 
      // normalmenumoveupbtn
      // 
      this.normalmenumoveupbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.normalmenumoveupbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.normalmenumoveupbtn.Location = new System.Drawing.Point(209, 134);
      this.normalmenumoveupbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.normalmenumoveupbtn.Name = "normalmenumoveupbtn";
      this.normalmenumoveupbtn.Size = new System.Drawing.Size(27, 28);
      this.normalmenumoveupbtn.TabIndex = 4;
      this.normalmenumoveupbtn.Text = "˄";
      this.normalmenumoveupbtn.UseVisualStyleBackColor = false;
      this.normalmenumoveupbtn.Click += new System.EventHandler(this.normalmenumoveupbtn_Click);
      // 
      // adminmenulistBox
      // 
      this.adminmenulistBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.adminmenulistBox.FormattingEnabled = true;
      this.adminmenulistBox.Location = new System.Drawing.Point(340, 62);
      this.adminmenulistBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.adminmenulistBox.Name = "adminmenulistBox";
      this.adminmenulistBox.Size = new System.Drawing.Size(197, 212);
      this.adminmenulistBox.TabIndex = 12;
      this.adminmenulistBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.adminmenulistBox_DrawItem);
      // 
      // nomalmenulistBox
      // 
      this.nomalmenulistBox.FormattingEnabled = true;
      this.nomalmenulistBox.ItemHeight = 17;
      this.nomalmenulistBox.Location = new System.Drawing.Point(8, 62);
      this.nomalmenulistBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.nomalmenulistBox.Name = "nomalmenulistBox";
      this.nomalmenulistBox.Size = new System.Drawing.Size(197, 191);
      this.nomalmenulistBox.TabIndex = 11;
      // 
      // panel4
      // 
      this.panel4.BackColor = System.Drawing.Color.SteelBlue;
      this.panel4.Controls.Add(this.addToNormalBtn);
      this.panel4.Controls.Add(this.addToAdminBtn);
      this.panel4.Controls.Add(this.addAllToNormalbtn);
      this.panel4.Controls.Add(this.addAllToAdminbtn);
      this.panel4.Location = new System.Drawing.Point(239, 62);
      this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(73, 213);
      this.panel4.TabIndex = 5;
      // 
      // addToNormalBtn
      // 
      this.addToNormalBtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.addToNormalBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.addToNormalBtn.Location = new System.Drawing.Point(11, 144);
      this.addToNormalBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.addToNormalBtn.Name = "addToNormalBtn";
      this.addToNormalBtn.Size = new System.Drawing.Size(48, 28);
      this.addToNormalBtn.TabIndex = 3;
      this.addToNormalBtn.Text = "<";
      this.addToNormalBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.addToNormalBtn.UseVisualStyleBackColor = false;
      this.addToNormalBtn.Click += new System.EventHandler(this.addToNormalBtn_Click);
      // 
      // addToAdminBtn
      // 
      this.addToAdminBtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.addToAdminBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.addToAdminBtn.Location = new System.Drawing.Point(11, 108);
      this.addToAdminBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.addToAdminBtn.Name = "addToAdminBtn";
      this.addToAdminBtn.Size = new System.Drawing.Size(48, 28);
      this.addToAdminBtn.TabIndex = 2;
      this.addToAdminBtn.Text = ">";
      this.addToAdminBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.addToAdminBtn.UseVisualStyleBackColor = false;
      this.addToAdminBtn.Click += new System.EventHandler(this.addToAdminBtn_Click);
      // 
      // addAllToNormalbtn
      // 
      this.addAllToNormalbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.addAllToNormalbtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.addAllToNormalbtn.Location = new System.Drawing.Point(11, 73);
      this.addAllToNormalbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.addAllToNormalbtn.Name = "addAllToNormalbtn";
      this.addAllToNormalbtn.Size = new System.Drawing.Size(48, 28);
      this.addAllToNormalbtn.TabIndex = 1;
      this.addAllToNormalbtn.Text = "<<";
      this.addAllToNormalbtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.addAllToNormalbtn.UseVisualStyleBackColor = false;
      this.addAllToNormalbtn.Click += new System.EventHandler(this.addAllToNormalbtn_Click);
      // 
      // addAllToAdminbtn
      // 
      this.addAllToAdminbtn.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.addAllToAdminbtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.addAllToAdminbtn.Location = new System.Drawing.Point(11, 37);
      this.addAllToAdminbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.addAllToAdminbtn.Name = "addAllToAdminbtn";
      this.addAllToAdminbtn.Size = new System.Drawing.Size(48, 28);
      this.addAllToAdminbtn.TabIndex = 0;
      this.addAllToAdminbtn.Text = ">>";
      this.addAllToAdminbtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.addAllToAdminbtn.UseVisualStyleBackColor = false;
      this.addAllToAdminbtn.Click += new System.EventHandler(this.addAllToAdminbtn_Click);
      // 
      // adminmenulabel
      // 
      this.adminmenulabel.AutoSize = true;
      this.adminmenulabel.Location = new System.Drawing.Point(340, 42);
      this.adminmenulabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.adminmenulabel.Name = "adminmenulabel";
      this.adminmenulabel.Size = new System.Drawing.Size(86, 17);
      this.adminmenulabel.TabIndex = 2;
      this.adminmenulabel.Text = "Admin Menu";
      // 
      // normalmenulabel
      // 
      this.normalmenulabel.AutoSize = true;
      this.normalmenulabel.Location = new System.Drawing.Point(56, 42);
      this.normalmenulabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.normalmenulabel.Name = "normalmenulabel";
      this.normalmenulabel.Size = new System.Drawing.Size(92, 17);
      this.normalmenulabel.TabIndex = 1;
      this.normalmenulabel.Text = "Normal Menu";
      // 
      // menufunslabel
      // 
      this.menufunslabel.AutoSize = true;
      this.menufunslabel.Location = new System.Drawing.Point(152, 10);
      this.menufunslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.menufunslabel.Name = "menufunslabel";
      this.menufunslabel.Size = new System.Drawing.Size(101, 17);
      this.menufunslabel.TabIndex = 0;
      this.menufunslabel.Text = "Menu Function";
      // 
      // bletabPage
      // 
      this.bletabPage.Controls.Add(this.txpowergroupBox);
      this.bletabPage.Controls.Add(this.macAddresslabel);
      this.bletabPage.Controls.Add(this.maclabel);
      this.bletabPage.Controls.Add(this.advertisingSettinggroupBox);
      this.bletabPage.Location = new System.Drawing.Point(4, 26);
      this.bletabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.bletabPage.Name = "bletabPage";
      this.bletabPage.Size = new System.Drawing.Size(917, 423);
      this.bletabPage.TabIndex = 8;
      this.bletabPage.Text = "Bluetooth LE";
      this.bletabPage.UseVisualStyleBackColor = true;
      // 
      // txpowergroupBox
      // 
      this.txpowergroupBox.Controls.Add(this.txPowerscomboBox);
      this.txpowergroupBox.Location = new System.Drawing.Point(507, 68);
      this.txpowergroupBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.txpowergroupBox.Name = "txpowergroupBox";
      this.txpowergroupBox.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.txpowergroupBox.Size = new System.Drawing.Size(344, 153);
      this.txpowergroupBox.TabIndex = 7;
      this.txpowergroupBox.TabStop = false;
      this.txpowergroupBox.Text = "TX Power";
      // 
      // txPowerscomboBox
      // 
      this.txPowerscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.txPowerscomboBox.FormattingEnabled = true;
      this.txPowerscomboBox.Items.AddRange(new object[] {
            "+4 dBm",
            "+0 dBm",
            "-4 dBm",
            "-8 dBm"});
      this.txPowerscomboBox.Location = new System.Drawing.Point(49, 60);
      this.txPowerscomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.txPowerscomboBox.Name = "txPowerscomboBox";
      this.txPowerscomboBox.Size = new System.Drawing.Size(227, 25);
      this.txPowerscomboBox.TabIndex = 7;
      // 
      // macAddresslabel
      // 
      this.macAddresslabel.AutoSize = true;
      this.macAddresslabel.Location = new System.Drawing.Point(179, 30);
      this.macAddresslabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.macAddresslabel.Name = "macAddresslabel";
      this.macAddresslabel.Size = new System.Drawing.Size(124, 17);
      this.macAddresslabel.TabIndex = 8;
      this.macAddresslabel.Text = "00:00:00:00:00:00";
      // 
      // maclabel
      // 
      this.maclabel.AutoSize = true;
      this.maclabel.Location = new System.Drawing.Point(73, 30);
      this.maclabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.maclabel.Name = "maclabel";
      this.maclabel.Size = new System.Drawing.Size(97, 17);
      this.maclabel.TabIndex = 7;
      this.maclabel.Text = "MAC Address:";
      // 
      // advertisingSettinggroupBox
      // 
      this.advertisingSettinggroupBox.Controls.Add(this.advertisingPeriodpanel);
      this.advertisingSettinggroupBox.Controls.Add(this.enableAdvertisingcheckBox);
      this.advertisingSettinggroupBox.Location = new System.Drawing.Point(100, 68);
      this.advertisingSettinggroupBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.advertisingSettinggroupBox.Name = "advertisingSettinggroupBox";
      this.advertisingSettinggroupBox.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.advertisingSettinggroupBox.Size = new System.Drawing.Size(344, 153);
      this.advertisingSettinggroupBox.TabIndex = 6;
      this.advertisingSettinggroupBox.TabStop = false;
      this.advertisingSettinggroupBox.Text = "Advertising Settings";
      // 
      // advertisingPeriodpanel
      // 
      this.advertisingPeriodpanel.Controls.Add(this.advertisingcomboBox);
      this.advertisingPeriodpanel.Controls.Add(this.advertisinglabel);
      this.advertisingPeriodpanel.Controls.Add(this.wakeupcomboBox);
      this.advertisingPeriodpanel.Controls.Add(this.wakeuplabel);
      this.advertisingPeriodpanel.Location = new System.Drawing.Point(48, 70);
      this.advertisingPeriodpanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.advertisingPeriodpanel.Name = "advertisingPeriodpanel";
      this.advertisingPeriodpanel.Size = new System.Drawing.Size(291, 64);
      this.advertisingPeriodpanel.TabIndex = 1;
      // 
      // advertisingcomboBox
      // 
      this.advertisingcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.advertisingcomboBox.FormattingEnabled = true;
      this.advertisingcomboBox.Items.AddRange(new object[] {
            "5 sec",
            "10 sec",
            "30 sec"});
      this.advertisingcomboBox.Location = new System.Drawing.Point(181, 34);
      this.advertisingcomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.advertisingcomboBox.Name = "advertisingcomboBox";
      this.advertisingcomboBox.Size = new System.Drawing.Size(103, 25);
      this.advertisingcomboBox.TabIndex = 7;
      // 
      // advertisinglabel
      // 
      this.advertisinglabel.AutoSize = true;
      this.advertisinglabel.Location = new System.Drawing.Point(8, 37);
      this.advertisinglabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.advertisinglabel.Name = "advertisinglabel";
      this.advertisinglabel.Size = new System.Drawing.Size(127, 17);
      this.advertisinglabel.TabIndex = 7;
      this.advertisinglabel.Text = "Advertising Period:";
      // 
      // wakeupcomboBox
      // 
      this.wakeupcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.wakeupcomboBox.FormattingEnabled = true;
      this.wakeupcomboBox.Items.AddRange(new object[] {
            "4 sec",
            "10 sec",
            "30 sec",
            "1 min",
            "2 min",
            "3 min",
            "5 min",
            "1 hour",
            "2 hour"});
      this.wakeupcomboBox.Location = new System.Drawing.Point(181, 4);
      this.wakeupcomboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.wakeupcomboBox.Name = "wakeupcomboBox";
      this.wakeupcomboBox.Size = new System.Drawing.Size(103, 25);
      this.wakeupcomboBox.TabIndex = 7;
      this.wakeupcomboBox.SelectedIndexChanged += new System.EventHandler(this.wakeupcomboBox_SelectedIndexChanged);
      // 
      // wakeuplabel
      // 
      this.wakeuplabel.AutoSize = true;
      this.wakeuplabel.Location = new System.Drawing.Point(8, 9);
      this.wakeuplabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.wakeuplabel.Name = "wakeuplabel";
      this.wakeuplabel.Size = new System.Drawing.Size(115, 17);
      this.wakeuplabel.TabIndex = 1;
      this.wakeuplabel.Text = "Wake Up Period:";
      // 
      // enableAdvertisingcheckBox
      // 
      this.enableAdvertisingcheckBox.AutoSize = true;
      this.enableAdvertisingcheckBox.Location = new System.Drawing.Point(31, 34);
      this.enableAdvertisingcheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.enableAdvertisingcheckBox.Name = "enableAdvertisingcheckBox";
      this.enableAdvertisingcheckBox.Size = new System.Drawing.Size(148, 21);
      this.enableAdvertisingcheckBox.TabIndex = 0;
      this.enableAdvertisingcheckBox.Text = "Enable Advertising";
      this.enableAdvertisingcheckBox.UseVisualStyleBackColor = true;
      this.enableAdvertisingcheckBox.CheckedChanged += new System.EventHandler(this.enableAdvertisingcheckBox_CheckedChanged);
      // 
      // secondtimer
      // 
      this.secondtimer.Interval = 1000;
      this.secondtimer.Tick += new System.EventHandler(this.secondtimer_Tick);
      // 
      // sendbtn
      // 
      this.sendbtn.Location = new System.Drawing.Point(141, 18);
      this.sendbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.sendbtn.Name = "sendbtn";
      this.sendbtn.Size = new System.Drawing.Size(140, 28);
      this.sendbtn.TabIndex = 7;
      this.sendbtn.Tag = "2";
      this.sendbtn.Text = "Send Config";
      this.sendbtn.UseVisualStyleBackColor = true;
      this.sendbtn.Click += new System.EventHandler(this.sendbtn_Click);
      // 
      // savebtn
      // 
      this.savebtn.Location = new System.Drawing.Point(141, 18);
      this.savebtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.savebtn.Name = "savebtn";
      this.savebtn.Size = new System.Drawing.Size(140, 28);
      this.savebtn.TabIndex = 6;
      this.savebtn.Tag = "1";
      this.savebtn.Text = "Save Config";
      this.savebtn.UseVisualStyleBackColor = true;
      this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
      // 
      // loadFromPCBtn
      // 
      this.loadFromPCBtn.Location = new System.Drawing.Point(1, 18);
      this.loadFromPCBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.loadFromPCBtn.Name = "loadFromPCBtn";
      this.loadFromPCBtn.Size = new System.Drawing.Size(140, 28);
      this.loadFromPCBtn.TabIndex = 8;
      this.loadFromPCBtn.Tag = "3";
      this.loadFromPCBtn.Text = "Load Config";
      this.loadFromPCBtn.UseVisualStyleBackColor = true;
      this.loadFromPCBtn.Click += new System.EventHandler(this.loadFromPCBtn_Click);
      // 
      // connectbtn
      // 
      this.connectbtn.Location = new System.Drawing.Point(3, 2);
      this.connectbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.connectbtn.Name = "connectbtn";
      this.connectbtn.Size = new System.Drawing.Size(100, 28);
      this.connectbtn.TabIndex = 9;
      this.connectbtn.Tag = "4";
      this.connectbtn.Text = "Connect";
      this.connectbtn.UseVisualStyleBackColor = true;
      this.connectbtn.Click += new System.EventHandler(this.connectbtn_Click);
      // 
      // readbtn
      // 
      this.readbtn.Location = new System.Drawing.Point(1, 18);
      this.readbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.readbtn.Name = "readbtn";
      this.readbtn.Size = new System.Drawing.Size(140, 28);
      this.readbtn.TabIndex = 8;
      this.readbtn.Tag = "5";
      this.readbtn.Text = "Read Config";
      this.readbtn.UseVisualStyleBackColor = true;
      this.readbtn.Click += new System.EventHandler(this.readbtn_Click);
      // 
      // batteryloadlabel
      // 
      this.batteryloadlabel.AutoSize = true;
      this.batteryloadlabel.Location = new System.Drawing.Point(4, 5);
      this.batteryloadlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.batteryloadlabel.Name = "batteryloadlabel";
      this.batteryloadlabel.Size = new System.Drawing.Size(93, 17);
      this.batteryloadlabel.TabIndex = 12;
      this.batteryloadlabel.Text = "Battery Load:";
      // 
      // pwrbar1pictureBox
      // 
      this.pwrbar1pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar1pictureBox.Image")));
      this.pwrbar1pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar1pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar1pictureBox.Name = "pwrbar1pictureBox";
      this.pwrbar1pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar1pictureBox.TabIndex = 13;
      this.pwrbar1pictureBox.TabStop = false;
      this.pwrbar1pictureBox.Visible = false;
      // 
      // pwrbar2pictureBox
      // 
      this.pwrbar2pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar2pictureBox.Image")));
      this.pwrbar2pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar2pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar2pictureBox.Name = "pwrbar2pictureBox";
      this.pwrbar2pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar2pictureBox.TabIndex = 14;
      this.pwrbar2pictureBox.TabStop = false;
      this.pwrbar2pictureBox.Visible = false;
      // 
      // pwrbar3pictureBox
      // 
      this.pwrbar3pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar3pictureBox.Image")));
      this.pwrbar3pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar3pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar3pictureBox.Name = "pwrbar3pictureBox";
      this.pwrbar3pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar3pictureBox.TabIndex = 15;
      this.pwrbar3pictureBox.TabStop = false;
      this.pwrbar3pictureBox.Visible = false;
      // 
      // pwrbar4pictureBox
      // 
      this.pwrbar4pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar4pictureBox.Image")));
      this.pwrbar4pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar4pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar4pictureBox.Name = "pwrbar4pictureBox";
      this.pwrbar4pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar4pictureBox.TabIndex = 16;
      this.pwrbar4pictureBox.TabStop = false;
      this.pwrbar4pictureBox.Visible = false;
      // 
      // pwrbar5pictureBox
      // 
      this.pwrbar5pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar5pictureBox.Image")));
      this.pwrbar5pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar5pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar5pictureBox.Name = "pwrbar5pictureBox";
      this.pwrbar5pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar5pictureBox.TabIndex = 17;
      this.pwrbar5pictureBox.TabStop = false;
      this.pwrbar5pictureBox.Visible = false;
      // 
      // pwrbar6pictureBox
      // 
      this.pwrbar6pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar6pictureBox.Image")));
      this.pwrbar6pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar6pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar6pictureBox.Name = "pwrbar6pictureBox";
      this.pwrbar6pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar6pictureBox.TabIndex = 18;
      this.pwrbar6pictureBox.TabStop = false;
      this.pwrbar6pictureBox.Visible = false;
      // 
      // pwrbar7pictureBox
      // 
      this.pwrbar7pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar7pictureBox.Image")));
      this.pwrbar7pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar7pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar7pictureBox.Name = "pwrbar7pictureBox";
      this.pwrbar7pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar7pictureBox.TabIndex = 19;
      this.pwrbar7pictureBox.TabStop = false;
      this.pwrbar7pictureBox.Visible = false;
      // 
      // pwrbar8pictureBox
      // 
      this.pwrbar8pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar8pictureBox.Image")));
      this.pwrbar8pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar8pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar8pictureBox.Name = "pwrbar8pictureBox";
      this.pwrbar8pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar8pictureBox.TabIndex = 20;
      this.pwrbar8pictureBox.TabStop = false;
      this.pwrbar8pictureBox.Visible = false;
      // 
      // pwrbar9pictureBox
      // 
      this.pwrbar9pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar9pictureBox.Image")));
      this.pwrbar9pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar9pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar9pictureBox.Name = "pwrbar9pictureBox";
      this.pwrbar9pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar9pictureBox.TabIndex = 21;
      this.pwrbar9pictureBox.TabStop = false;
      this.pwrbar9pictureBox.Visible = false;
      // 
      // pwrbar10pictureBox
      // 
      this.pwrbar10pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar10pictureBox.Image")));
      this.pwrbar10pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar10pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar10pictureBox.Name = "pwrbar10pictureBox";
      this.pwrbar10pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar10pictureBox.TabIndex = 22;
      this.pwrbar10pictureBox.TabStop = false;
      this.pwrbar10pictureBox.Visible = false;
      // 
      // pwrbar11pictureBox
      // 
      this.pwrbar11pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar11pictureBox.Image")));
      this.pwrbar11pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar11pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar11pictureBox.Name = "pwrbar11pictureBox";
      this.pwrbar11pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar11pictureBox.TabIndex = 23;
      this.pwrbar11pictureBox.TabStop = false;
      this.pwrbar11pictureBox.Visible = false;
      // 
      // pwrbar12pictureBox
      // 
      this.pwrbar12pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar12pictureBox.Image")));
      this.pwrbar12pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar12pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar12pictureBox.Name = "pwrbar12pictureBox";
      this.pwrbar12pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar12pictureBox.TabIndex = 24;
      this.pwrbar12pictureBox.TabStop = false;
      this.pwrbar12pictureBox.Visible = false;
      // 
      // pwrbar13pictureBox
      // 
      this.pwrbar13pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar13pictureBox.Image")));
      this.pwrbar13pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar13pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar13pictureBox.Name = "pwrbar13pictureBox";
      this.pwrbar13pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar13pictureBox.TabIndex = 25;
      this.pwrbar13pictureBox.TabStop = false;
      this.pwrbar13pictureBox.Visible = false;
      // 
      // pwrbar14pictureBox
      // 
      this.pwrbar14pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar14pictureBox.Image")));
      this.pwrbar14pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar14pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar14pictureBox.Name = "pwrbar14pictureBox";
      this.pwrbar14pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar14pictureBox.TabIndex = 26;
      this.pwrbar14pictureBox.TabStop = false;
      this.pwrbar14pictureBox.Visible = false;
      // 
      // pwrbar15pictureBox
      // 
      this.pwrbar15pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar15pictureBox.Image")));
      this.pwrbar15pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar15pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar15pictureBox.Name = "pwrbar15pictureBox";
      this.pwrbar15pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar15pictureBox.TabIndex = 27;
      this.pwrbar15pictureBox.TabStop = false;
      this.pwrbar15pictureBox.Visible = false;
      // 
      // pwrbar16pictureBox
      // 
      this.pwrbar16pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar16pictureBox.Image")));
      this.pwrbar16pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar16pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar16pictureBox.Name = "pwrbar16pictureBox";
      this.pwrbar16pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar16pictureBox.TabIndex = 28;
      this.pwrbar16pictureBox.TabStop = false;
      this.pwrbar16pictureBox.Visible = false;
      // 
      // pwrbar17pictureBox
      // 
      this.pwrbar17pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar17pictureBox.Image")));
      this.pwrbar17pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar17pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar17pictureBox.Name = "pwrbar17pictureBox";
      this.pwrbar17pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar17pictureBox.TabIndex = 29;
      this.pwrbar17pictureBox.TabStop = false;
      this.pwrbar17pictureBox.Visible = false;
      // 
      // pwrbar18pictureBox
      // 
      this.pwrbar18pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar18pictureBox.Image")));
      this.pwrbar18pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar18pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar18pictureBox.Name = "pwrbar18pictureBox";
      this.pwrbar18pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar18pictureBox.TabIndex = 30;
      this.pwrbar18pictureBox.TabStop = false;
      this.pwrbar18pictureBox.Visible = false;
      // 
      // pwrbar19pictureBox
      // 
      this.pwrbar19pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar19pictureBox.Image")));
      this.pwrbar19pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar19pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar19pictureBox.Name = "pwrbar19pictureBox";
      this.pwrbar19pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar19pictureBox.TabIndex = 31;
      this.pwrbar19pictureBox.TabStop = false;
      this.pwrbar19pictureBox.Visible = false;
      // 
      // pwrbar20pictureBox
      // 
      this.pwrbar20pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar20pictureBox.Image")));
      this.pwrbar20pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar20pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar20pictureBox.Name = "pwrbar20pictureBox";
      this.pwrbar20pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar20pictureBox.TabIndex = 32;
      this.pwrbar20pictureBox.TabStop = false;
      this.pwrbar20pictureBox.Visible = false;
      // 
      // pwrbar21pictureBox
      // 
      this.pwrbar21pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar21pictureBox.Image")));
      this.pwrbar21pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar21pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar21pictureBox.Name = "pwrbar21pictureBox";
      this.pwrbar21pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar21pictureBox.TabIndex = 33;
      this.pwrbar21pictureBox.TabStop = false;
      this.pwrbar21pictureBox.Visible = false;
      // 
      // pwrbar22pictureBox
      // 
      this.pwrbar22pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar22pictureBox.Image")));
      this.pwrbar22pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar22pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar22pictureBox.Name = "pwrbar22pictureBox";
      this.pwrbar22pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar22pictureBox.TabIndex = 34;
      this.pwrbar22pictureBox.TabStop = false;
      this.pwrbar22pictureBox.Visible = false;
      // 
      // pwrbar23pictureBox
      // 
      this.pwrbar23pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar23pictureBox.Image")));
      this.pwrbar23pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar23pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar23pictureBox.Name = "pwrbar23pictureBox";
      this.pwrbar23pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar23pictureBox.TabIndex = 35;
      this.pwrbar23pictureBox.TabStop = false;
      this.pwrbar23pictureBox.Visible = false;
      // 
      // pwrbar24pictureBox
      // 
      this.pwrbar24pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pwrbar24pictureBox.Image")));
      this.pwrbar24pictureBox.Location = new System.Drawing.Point(119, 1);
      this.pwrbar24pictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pwrbar24pictureBox.Name = "pwrbar24pictureBox";
      this.pwrbar24pictureBox.Size = new System.Drawing.Size(109, 25);
      this.pwrbar24pictureBox.TabIndex = 36;
      this.pwrbar24pictureBox.TabStop = false;
      this.pwrbar24pictureBox.Visible = false;
      // 
      // batteryreplacetimer
      // 
      this.batteryreplacetimer.Interval = 1000;
      this.batteryreplacetimer.Tick += new System.EventHandler(this.batteryreplacetimer_Tick);
      // 
      // connectpanel
      // 
      this.connectpanel.BackColor = System.Drawing.Color.LightGreen;
      this.connectpanel.Controls.Add(this.connectbtn);
      this.connectpanel.Location = new System.Drawing.Point(875, 489);
      this.connectpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.connectpanel.Name = "connectpanel";
      this.connectpanel.Size = new System.Drawing.Size(107, 34);
      this.connectpanel.TabIndex = 38;
      // 
      // stoprecordbtn
      // 
      this.stoprecordbtn.Location = new System.Drawing.Point(440, 18);
      this.stoprecordbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.stoprecordbtn.Name = "stoprecordbtn";
      this.stoprecordbtn.Size = new System.Drawing.Size(131, 28);
      this.stoprecordbtn.TabIndex = 10;
      this.stoprecordbtn.Tag = "7";
      this.stoprecordbtn.Text = "Stop Recording";
      this.stoprecordbtn.UseVisualStyleBackColor = true;
      this.stoprecordbtn.Click += new System.EventHandler(this.stoprecordbtn_Click);
      // 
      // batteryloadpanel
      // 
      this.batteryloadpanel.Controls.Add(this.batteryloadlabel);
      this.batteryloadpanel.Controls.Add(this.pwrbar22pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar21pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar1pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar2pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar23pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar24pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar3pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar4pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar5pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar6pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar7pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar8pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar9pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar10pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar11pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar12pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar13pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar14pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar15pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar16pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar17pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar18pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar19pictureBox);
      this.batteryloadpanel.Controls.Add(this.pwrbar20pictureBox);
      this.batteryloadpanel.Location = new System.Drawing.Point(667, 15);
      this.batteryloadpanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.batteryloadpanel.Name = "batteryloadpanel";
      this.batteryloadpanel.Size = new System.Drawing.Size(236, 30);
      this.batteryloadpanel.TabIndex = 40;
      // 
      // humidityresolutionchecktimer
      // 
      this.humidityresolutionchecktimer.Interval = 2000;
      this.humidityresolutionchecktimer.Tick += new System.EventHandler(this.humidityresolutionchecktimer_Tick);
      // 
      // devicebtngroupBox
      // 
      this.devicebtngroupBox.BackColor = System.Drawing.Color.LightCyan;
      this.devicebtngroupBox.Controls.Add(this.turnOnBLEBtn);
      this.devicebtngroupBox.Controls.Add(this.defaultCfgBtn);
      this.devicebtngroupBox.Controls.Add(this.stoprecordbtn);
      this.devicebtngroupBox.Controls.Add(this.resumerecordbtn);
      this.devicebtngroupBox.Controls.Add(this.readbtn);
      this.devicebtngroupBox.Controls.Add(this.sendbtn);
      this.devicebtngroupBox.Location = new System.Drawing.Point(5, 476);
      this.devicebtngroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.devicebtngroupBox.Name = "devicebtngroupBox";
      this.devicebtngroupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.devicebtngroupBox.Size = new System.Drawing.Size(573, 81);
      this.devicebtngroupBox.TabIndex = 41;
      this.devicebtngroupBox.TabStop = false;
      this.devicebtngroupBox.Text = "Device";
      // 
      // defaultCfgBtn
      // 
      this.defaultCfgBtn.Location = new System.Drawing.Point(283, 50);
      this.defaultCfgBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.defaultCfgBtn.Name = "defaultCfgBtn";
      this.defaultCfgBtn.Size = new System.Drawing.Size(285, 28);
      this.defaultCfgBtn.TabIndex = 9;
      this.defaultCfgBtn.Tag = "14";
      this.defaultCfgBtn.Text = "Send factory Config";
      this.defaultCfgBtn.UseVisualStyleBackColor = true;
      this.defaultCfgBtn.Click += new System.EventHandler(this.defaultCfgBtn_Click);
      // 
      // resumerecordbtn
      // 
      this.resumerecordbtn.Location = new System.Drawing.Point(283, 18);
      this.resumerecordbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.resumerecordbtn.Name = "resumerecordbtn";
      this.resumerecordbtn.Size = new System.Drawing.Size(157, 28);
      this.resumerecordbtn.TabIndex = 10;
      this.resumerecordbtn.Tag = "11";
      this.resumerecordbtn.Text = "Resume Recording";
      this.resumerecordbtn.UseVisualStyleBackColor = true;
      this.resumerecordbtn.Click += new System.EventHandler(this.resumerecordbtn_Click);
      // 
      // pcbtngroupBox
      // 
      this.pcbtngroupBox.BackColor = System.Drawing.Color.LightCyan;
      this.pcbtngroupBox.Controls.Add(this.savebtn);
      this.pcbtngroupBox.Controls.Add(this.loadFromPCBtn);
      this.pcbtngroupBox.Location = new System.Drawing.Point(581, 476);
      this.pcbtngroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pcbtngroupBox.Name = "pcbtngroupBox";
      this.pcbtngroupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pcbtngroupBox.Size = new System.Drawing.Size(285, 79);
      this.pcbtngroupBox.TabIndex = 42;
      this.pcbtngroupBox.TabStop = false;
      this.pcbtngroupBox.Text = "PC";
      // 
      // savebinarycfgbtn
      // 
      this.savebinarycfgbtn.Location = new System.Drawing.Point(0, 555);
      this.savebinarycfgbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.savebinarycfgbtn.Name = "savebinarycfgbtn";
      this.savebinarycfgbtn.Size = new System.Drawing.Size(140, 28);
      this.savebinarycfgbtn.TabIndex = 43;
      this.savebinarycfgbtn.Tag = "8";
      this.savebinarycfgbtn.Text = "Save Binary Config";
      this.savebinarycfgbtn.UseVisualStyleBackColor = true;
      this.savebinarycfgbtn.Click += new System.EventHandler(this.savebinarycfgbtn_Click);
      // 
      // extremeLoggerCreateCalTablebtn
      // 
      this.extremeLoggerCreateCalTablebtn.Location = new System.Drawing.Point(875, 527);
      this.extremeLoggerCreateCalTablebtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.extremeLoggerCreateCalTablebtn.Name = "extremeLoggerCreateCalTablebtn";
      this.extremeLoggerCreateCalTablebtn.Size = new System.Drawing.Size(112, 28);
      this.extremeLoggerCreateCalTablebtn.TabIndex = 44;
      this.extremeLoggerCreateCalTablebtn.Tag = "9";
      this.extremeLoggerCreateCalTablebtn.Text = "Send Temp Correction";
      this.extremeLoggerCreateCalTablebtn.UseVisualStyleBackColor = true;
      this.extremeLoggerCreateCalTablebtn.Visible = false;
      this.extremeLoggerCreateCalTablebtn.Click += new System.EventHandler(this.extremeLoggerCreateCalTablebtn_Click);
      // 
      // extremeLoggerReadeCalTablebtn
      // 
      this.extremeLoggerReadeCalTablebtn.Location = new System.Drawing.Point(891, 556);
      this.extremeLoggerReadeCalTablebtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.extremeLoggerReadeCalTablebtn.Name = "extremeLoggerReadeCalTablebtn";
      this.extremeLoggerReadeCalTablebtn.Size = new System.Drawing.Size(97, 28);
      this.extremeLoggerReadeCalTablebtn.TabIndex = 45;
      this.extremeLoggerReadeCalTablebtn.Tag = "10";
      this.extremeLoggerReadeCalTablebtn.Text = "Read Temp Correction";
      this.extremeLoggerReadeCalTablebtn.UseVisualStyleBackColor = true;
      this.extremeLoggerReadeCalTablebtn.Visible = false;
      this.extremeLoggerReadeCalTablebtn.Click += new System.EventHandler(this.extremeLoggerReadeCalTablebtn_Click);
      // 
      // compareTempCorrectionBtn
      // 
      this.compareTempCorrectionBtn.Location = new System.Drawing.Point(675, 555);
      this.compareTempCorrectionBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.compareTempCorrectionBtn.Name = "compareTempCorrectionBtn";
      this.compareTempCorrectionBtn.Size = new System.Drawing.Size(207, 28);
      this.compareTempCorrectionBtn.TabIndex = 46;
      this.compareTempCorrectionBtn.Tag = "12";
      this.compareTempCorrectionBtn.Text = "Compare Temp Correction";
      this.compareTempCorrectionBtn.UseVisualStyleBackColor = true;
      this.compareTempCorrectionBtn.Visible = false;
      this.compareTempCorrectionBtn.Click += new System.EventHandler(this.compareTempCorrectionBtn_Click);
      // 
      // sendbinarycfgbtn
      // 
      this.sendbinarycfgbtn.Location = new System.Drawing.Point(151, 555);
      this.sendbinarycfgbtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.sendbinarycfgbtn.Name = "sendbinarycfgbtn";
      this.sendbinarycfgbtn.Size = new System.Drawing.Size(140, 28);
      this.sendbinarycfgbtn.TabIndex = 47;
      this.sendbinarycfgbtn.Tag = "13";
      this.sendbinarycfgbtn.Text = "Send Binary Config";
      this.sendbinarycfgbtn.UseVisualStyleBackColor = true;
      this.sendbinarycfgbtn.Click += new System.EventHandler(this.sendbinarycfgbtn_Click);
      // 
      // turnOnBLEBtn
      // 
      this.turnOnBLEBtn.Location = new System.Drawing.Point(1, 50);
      this.turnOnBLEBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.turnOnBLEBtn.Name = "turnOnBLEBtn";
      this.turnOnBLEBtn.Size = new System.Drawing.Size(280, 28);
      this.turnOnBLEBtn.TabIndex = 48;
      this.turnOnBLEBtn.Tag = "15";
      this.turnOnBLEBtn.Text = "Turn On Bluetooth LE";
      this.turnOnBLEBtn.UseVisualStyleBackColor = true;
      this.turnOnBLEBtn.Click += new System.EventHandler(this.turnOnBLEBtn_Click);
      // 
      // ConfigControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.sendbinarycfgbtn);
      this.Controls.Add(this.compareTempCorrectionBtn);
      this.Controls.Add(this.extremeLoggerReadeCalTablebtn);
      this.Controls.Add(this.extremeLoggerCreateCalTablebtn);
      this.Controls.Add(this.savebinarycfgbtn);
      this.Controls.Add(this.pcbtngroupBox);
      this.Controls.Add(this.devicebtngroupBox);
      this.Controls.Add(this.batteryloadpanel);
      this.Controls.Add(this.connectpanel);
      this.Controls.Add(this.tempHumidipanel);
      this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.Name = "ConfigControl";
      this.Size = new System.Drawing.Size(991, 585);
      this.Load += new System.EventHandler(this.ConfigControl_Load);
      this.tempHumidipanel.ResumeLayout(false);
      this.configtabControl.ResumeLayout(false);
      this.generaltabPage.ResumeLayout(false);
      this.generaltabPage.PerformLayout();
      this.triggerinfopanel.ResumeLayout(false);
      this.trigger2groupBox.ResumeLayout(false);
      this.trigger2groupBox.PerformLayout();
      this.trig2sourcepanel.ResumeLayout(false);
      this.trig2sourcepanel.PerformLayout();
      this.trigger1groupBox.ResumeLayout(false);
      this.trigger1groupBox.PerformLayout();
      this.trig1sourcepanel.ResumeLayout(false);
      this.trig1sourcepanel.PerformLayout();
      this.inputgroupBox.ResumeLayout(false);
      this.inputgroupBox.PerformLayout();
      this.batterylevelpanel.ResumeLayout(false);
      this.batterylevelpanel.PerformLayout();
      this.ch2panel.ResumeLayout(false);
      this.ch2panel.PerformLayout();
      this.ch1panel.ResumeLayout(false);
      this.ch1panel.PerformLayout();
      this.sampleratepanel.ResumeLayout(false);
      this.sampleratepanel.PerformLayout();
      this.samplerateMilliSecpanel.ResumeLayout(false);
      this.startrecordinggroupBox.ResumeLayout(false);
      this.startrecordinggroupBox.PerformLayout();
      this.timepanel.ResumeLayout(false);
      this.timepanel.PerformLayout();
      this.inputtabPage.ResumeLayout(false);
      this.ratepanel.ResumeLayout(false);
      this.sensorpanel.ResumeLayout(false);
      this.sensorpanel.PerformLayout();
      this.outputtabPage.ResumeLayout(false);
      this.outputhilopanel.ResumeLayout(false);
      this.outputhilopanel.PerformLayout();
      this.triggertabPage.ResumeLayout(false);
      this.alarmtabPage.ResumeLayout(false);
      this.displaytabPage.ResumeLayout(false);
      this.ledpanel.ResumeLayout(false);
      this.ledpanel.PerformLayout();
      this.lcdpanel.ResumeLayout(false);
      this.lcdpanel.PerformLayout();
      this.dateformatpanel.ResumeLayout(false);
      this.dateformatpanel.PerformLayout();
      this.displaytimeformatpanel.ResumeLayout(false);
      this.displaytimeformatpanel.PerformLayout();
      this.btnspanel.ResumeLayout(false);
      this.buttontabPage.ResumeLayout(false);
      this.btnfuncspanel.ResumeLayout(false);
      this.btnfuncspanel.PerformLayout();
      this.menutabPage.ResumeLayout(false);
      this.menufunctionspanel.ResumeLayout(false);
      this.menufunctionspanel.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.bletabPage.ResumeLayout(false);
      this.bletabPage.PerformLayout();
      this.txpowergroupBox.ResumeLayout(false);
      this.advertisingSettinggroupBox.ResumeLayout(false);
      this.advertisingSettinggroupBox.PerformLayout();
      this.advertisingPeriodpanel.ResumeLayout(false);
      this.advertisingPeriodpanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar1pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar2pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar3pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar4pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar5pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar6pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar7pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar8pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar9pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar10pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar11pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar12pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar13pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar14pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar15pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar16pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar17pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar18pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar19pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar20pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar21pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar22pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar23pictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pwrbar24pictureBox)).EndInit();
      this.connectpanel.ResumeLayout(false);
      this.batteryloadpanel.ResumeLayout(false);
      this.batteryloadpanel.PerformLayout();
      this.devicebtngroupBox.ResumeLayout(false);
      this.pcbtngroupBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }
}
