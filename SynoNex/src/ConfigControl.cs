/*
 * Holds the state and designer controls of a user control for setting up a device, and fills in
 * its tab, button and field captions in the current language. The constructor builds the controls
 * first, then gives the time, list and tracking fields known starting values and writes a humidity
 * resolution value into MainForm. ConfigControlResetLanguage reads fixed indices of
 * MainForm.LangCVT, joins them into captions and may shorten MainForm.m_PressureLable. The static
 * chanCfg and almCfg arrays and the MainForm statics used here are shared by all instances and the
 * rest of the program.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SynoNex
{
    public partial class ConfigControl : UserControl
    {
        private bool sendKeyDone = false;	// for send button

        /// <summary>
        /// Static, so one pair of arrays is shared by every ConfigControl instance. Both start
        /// null, so code reading them must check for null before indexing.
        /// </summary>
        public static ChanConfig[] chanCfg = null;
        public static AlarmConfig[] almCfg = null;

        /// <summary>
        /// The constructor sets this to a zero TimeSpan, so it reads as no difference until
        /// something assigns it.
        /// </summary>
        public TimeSpan DeviceAndPCTimeDiff;
		/// <summary>
		/// Starts at 0, and the constructor sets it to 0 again.
		/// </summary>
		public long m_OldSampleRate = 0;
		
        /// <summary>
        /// The constructor sets this to default(DateTime), which is DateTime.MinValue, and clears
        /// m_navigatingDateTimePicker to false.
        /// </summary>
        DateTime m_prevTimePicker;
		bool m_navigatingDateTimePicker = false;
		
        /// <summary>
        /// The constructor sets this to 1970-01-01 00:00:00 with DateTimeKind.Unspecified, so it
        /// carries no UTC or local meaning by itself.
        /// </summary>
        public DateTime DTTime;		//  Time from unit
		public Int16 m_TimeZoneVal;		//  Time_Zone from unit
		/// <summary>
		/// These three lists are untyped ArrayLists created empty in the constructor, so each
		/// element read back comes out as object and must be cast.
		/// </summary>
		public ArrayList m_Triggers;
		public ArrayList m_Chans;
		public ArrayList m_Alarms;

		/// <summary>
		/// The constructor gives this the same 1970-01-01 00:00:00 start value as DTTime.
		/// </summary>
		public DateTime m_SampleTime;		//  Time from unit
		public Boolean m_CalibrateEnabled;
        /// <summary>
        /// A one-element array holding a single space, in the shape String.Split accepts.
        /// </summary>
        private char[] charSeperator = new char[] { ' ' };

		public Double m_ScanPeriod;
		/// <summary>
		/// An Int32 starting at 20. m_SampleNumber below is a separate Double that also starts at
		/// 20, so the two can differ once either is changed.
		/// </summary>
		public Int32 m_SampleNumberForScanPeriod = 20;

		/// <summary>
		/// One bold 8.25 point font object is created for each instance when the instance is built.
		/// </summary>
		private Font ft1 = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);

		/// <summary>
		/// The choices are kept as text, so a match has to be an exact string compare such as
		/// "200", not a numeric one.
		/// </summary>
		public String[] m_ValidFastSampleRateChoices = {"500", "200", "100"};
		/// <summary>
		/// Kept apart from the three valid choices above, so "0" never appears in
		/// m_ValidFastSampleRateChoices.
		/// </summary>
		public String m_NonValidFastSampleRateChoice = "0";
		public Int32 m_OutputFullScaleUnitBeforeChange;
		public Int32 m_OutputLoScaleUnitBeforeChange;
		
		/// <summary>
		/// Stored as a Double, so 1.03 is held as the nearest binary value rather than exactly.
		/// </summary>
		public Double m_FMRevisionWithRosution = 1.03;

		/// <summary>
		/// Each instance starts its own count at 1000.
		/// </summary>
		private int batteryCount = 1000;
		
        public Double m_SampleNumber = 20;
		/// <summary>
		/// An int starting at 30, separate from the Double sample number above.
		/// </summary>
		public int m_LowResolutionRate = 30;

        /// <summary>
        /// Designer container for components that are not controls.
        /// </summary>
        private IContainer components;
        public Panel tempHumidipanel;
        public TabControl configtabControl;
        public TabPage generaltabPage;
        private Label timelabel;
        public Label seriallabel;
        public Label sampletimelabel;
        public GroupBox inputgroupBox;
        public Button inputsetupbtn;
        public Label freememstatuslabel;
        public Label freememlabel;
        public Label batterystatuslabel;
        public Label batterylabel;
        public Label ch2inputlabel;
        public Label ch1inputlabel;
        public Label serNolabel;
        public Panel sampleratepanel;
        public DateTimePicker sampleratepicker;
        public Label sampleratelabel;
        public Label unittaglabel;
        public GroupBox startrecordinggroupBox;
        public Button advancedsetupbtn;
        public RadioButton advancedbtn;
        public DateTimePicker startTimepicker;
        public RadioButton starttimebtn;
        public RadioButton onsendbtn;
        public Panel timepanel;
        public TextBox unittimetextBox;
        public Button timeSetupBtn;
        public CheckBox usePCtimecheckBox;
        public Label basetimelabel;
        public TextBox unittagtextBox;
        public Label loggerlabel;
        public TabPage inputtabPage;
        public TabControl chantabControl;
        private TabPage triggertabPage;
        public TabControl timertabControl;
        public TabPage alarmtabPage;
        public TabControl alarmtabControl;
        public TabPage displaytabPage;
        public Panel ledpanel;
        public Label ledseclabel;
        public ComboBox ledratecomboBox;
        public Label ledratelabel;
        public Label ledfunclabel;
        public Panel lcdpanel;
        public ListBox lcdlistBox;
        public ListBox displaylistBox;
        public Label lcdtimeoutlabel;
        public Panel btnspanel;
        public Button moveupbtn;
        public Button deletebtn;
        public Button addbtn;
        public Button clearallbtn;
        public Button addallbtn;
        public Label lcddisplaylabel;
        public Label displaylistlabel;
        public Label lcdfunclabel;
        private TabPage buttontabPage;
        public Panel btnfuncspanel;
        public CheckedListBox btnfuncscheckedListBox;
        public Label btnfuncslabel;
        /// <summary>
        /// This and the other Timer fields resolve to System.Windows.Forms.Timer, because
        /// System.Windows.Forms is the only imported namespace with a Timer. Their Tick events
        /// therefore run on the UI thread.
        /// </summary>
        private Timer secondtimer;
        public Button sendbtn;
        public Button savebtn;
        public Button loadFromPCBtn;
        public Button setupstartTimeBtn;
        public Button connectbtn;
        public Button readbtn;
        public CheckBox ledrecordingcheckBox;
        public CheckBox ledarmedcheckBox;
        public CheckBox ledoffcheckBox;
        public CheckBox ledalarmcheckBox;
        public Label batteryloadlabel;
        /// <summary>
        /// Twenty-four picture boxes, numbered 1 to 24, make up the power bar.
        /// </summary>
        public PictureBox pwrbar1pictureBox;
        public PictureBox pwrbar2pictureBox;
        public PictureBox pwrbar3pictureBox;
        public PictureBox pwrbar4pictureBox;
        public PictureBox pwrbar5pictureBox;
        public PictureBox pwrbar6pictureBox;
        public PictureBox pwrbar7pictureBox;
        public PictureBox pwrbar8pictureBox;
        public PictureBox pwrbar9pictureBox;
        public PictureBox pwrbar10pictureBox;
        public PictureBox pwrbar11pictureBox;
        public PictureBox pwrbar12pictureBox;
        public PictureBox pwrbar13pictureBox;
        public PictureBox pwrbar14pictureBox;
        public PictureBox pwrbar15pictureBox;
        public PictureBox pwrbar16pictureBox;
        public PictureBox pwrbar17pictureBox;
        public PictureBox pwrbar18pictureBox;
        public PictureBox pwrbar19pictureBox;
        public PictureBox pwrbar20pictureBox;
        public PictureBox pwrbar21pictureBox;
        public PictureBox pwrbar22pictureBox;
        public PictureBox pwrbar23pictureBox;
        public PictureBox pwrbar24pictureBox;
        public CheckBox chan2enablecheckBox;
        public CheckBox chan1enablecheckBox;
        public Panel ratepanel;
        public ComboBox sensorcomboBox;
        public Label sencorseclabel;
        public Label senserlabel;
        public Panel sensorpanel;
        public Label sampletimetextBox;
        public Button viewcfgBtn;
        public TextBox onedaytextBox;
        public CheckBox onedaycheckBox;
        public Timer batteryreplacetimer;
        private Panel triggerinfopanel;
        public GroupBox trigger1groupBox;
        public Label trigger1yesnolabel;
        public Label trigger1enabledlabel;
        public Label trigger1endtimelabel;
        public Label trigger1endlabel;
        public Label trigger1starttimelabel;
        public Label trigger1startlabel;
        public Label trigger1numofsampleslabel;
        public Label trigger1sampleslabel;
        public GroupBox trigger2groupBox;
        public Label trigger2ratelabel;
        public Label trigger2sampleratelabel;
        public Label trigger2endtimelabel;
        public Label trigger2endlabel;
        public Label trigger2starttimelabel;
        public Label trigger2startlabel;
        public Label trigger2yesnolabel;
        public Label trigger2enabledlabel;
        public Label trigger1ratelabel;
        public Label trigger1sampleratelabel;
        public Label trigger2samplelabel;
        public Label trigger2numbersamplelabel;
        public CheckBox cyclicbtn;
        public RadioButton btnpressbtn;
        public Label ch1typelabel;
        public Label ch2typelabel;
        public Panel ch1panel;
        public Panel ch2panel;
        public Label trig1sourcelabel;
        public Panel trig1sourcepanel;
        public Panel trig2sourcepanel;
        public Label trig2sourcelabel;
        public ListBox trig1sourcelistBox;
        public ListBox trig2sourcelistBox;
        public CheckBox synchtimecheckBox;
        public Panel connectpanel;
        public Button stoprecordbtn;
        private Panel batterylevelpanel;
        public Panel batteryloadpanel;
        private Timer humidityresolutionchecktimer;
        public Label batteryvaluelabel;
        public GroupBox devicebtngroupBox;
        private GroupBox pcbtngroupBox;
        public Button savebinarycfgbtn;
        public Button extremeLoggerCreateCalTablebtn;
        public Button extremeLoggerReadeCalTablebtn;
        public Panel displaytimeformatpanel;
        public Label displaytimeformatlabel;
        public RadioButton displaytime12hrbtn;
        public RadioButton displaytime24hrbtn;
        public CheckBox lockadmincheckBox;
        public ComboBox lcdtimeoutcomboBox;
        private TabPage menutabPage;
        public Panel menufunctionspanel;
        public ListBox adminmenulistBox;
        public ListBox nomalmenulistBox;
        public Panel panel4;
        public Button normalmenumoveupbtn;
        public Button addToNormalBtn;
        public Button addToAdminBtn;
        public Button addAllToNormalbtn;
        public Button addAllToAdminbtn;
        public Label adminmenulabel;
        public Label normalmenulabel;
        public Label menufunslabel;
        public Button adminmenumoveupbtn;
        public Panel dateformatpanel;
        public RadioButton dateformatddmmbtn;
        public Label dateformatlabel;
        public RadioButton dateformatmmddbtn;
        private ComboBox decimalplacescomboBox;
        public Label decimalPlaceslabel;
        public Button batteryInforBtn;
        public Button adminmenumovedownbtn;
        public Button normalmenumovedownbtn;
        public CheckBox displayaveragecheckBox;
        public Button resumerecordbtn;
        public Button compareTempCorrectionBtn;
        public TabPage outputtabPage;
        private Panel outputhilopanel;
        public Button outputrereadbtn;
        public Label outputloscaleunitlabel;
        public TextBox outputloscaletextBox;
        public Label outputloscalelabel;
        public Label outputfullscaleunitlabel;
        public TextBox outputfullscaletextBox;
        public Label outputfullscalelabel;
        public Label outputlabel;
        public CheckBox outputdefaultcheckBox;
        public Button sendbinarycfgbtn;
        /// <summary>
        /// Private, unlike most controls here, so only this class can reach the combo box.
        /// </summary>
        private ComboBox samplerateMilliSeccomboBox;
        public Panel samplerateMilliSecpanel;
        public Button defaultCfgBtn;
        public TabPage bletabPage;
        public Button turnOnBLEBtn;
        public GroupBox advertisingSettinggroupBox;
        public Panel advertisingPeriodpanel;
        private ComboBox advertisingcomboBox;
        public Label advertisinglabel;
        private ComboBox wakeupcomboBox;
        public Label wakeuplabel;
        private CheckBox enableAdvertisingcheckBox;
        public GroupBox txpowergroupBox;
        public Label macAddresslabel;
        public Label maclabel;
        public ComboBox txPowerscomboBox;

        /// <summary>
        /// InitializeComponent has to run first because every control field above is null until it
        /// does. Only after that are the non-designer fields set.
        /// </summary>
        public ConfigControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // This is a static property of Control, so setting it turns off the cross-thread
            // access check for every control in the process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false;
            DTTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            m_SampleTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			m_TimeZoneVal = 0;
            m_Triggers = new ArrayList();
            m_Chans = new ArrayList();
            m_Alarms = new ArrayList();
            // Repeats the field initializer, which leaves m_OldSampleRate at 0 either way.
            m_OldSampleRate = 0;
            m_navigatingDateTimePicker = false;
            m_prevTimePicker = new DateTime();
            DeviceAndPCTimeDiff=new TimeSpan();
            // Writes a static on MainForm each time an instance is built, so creating a second
            // ConfigControl puts m_HumResolution back to HIRESOLUTION even if it was changed in
            // between.
            MainForm.m_HumResolution = MainForm.HIRESOLUTION;
        }

		/// <summary>
		/// Every caption comes from MainForm.LangCVT by a fixed index. Multi-part captions join two
		/// or three entries with single spaces and often end with a colon. For example, with entry
		/// 98 "X", the sample rate label reads "X:".
		/// </summary>
		private void ConfigControlResetLanguage()
		{
			// Any exception, such as an index past the end of LangCVT, is caught and ignored. The
			// method then stops at the failing line, so every control set after that line keeps
			// its earlier text.
			try
			{
				this.generaltabPage.Text = MainForm.LangCVT[83];
				this.inputtabPage.Text = MainForm.LangCVT[151];
                this.outputtabPage.Text = MainForm.LangCVT[475];
				this.triggertabPage.Text = MainForm.LangCVT[152];
				this.alarmtabPage.Text = MainForm.LangCVT[128];
				this.displaytabPage.Text = MainForm.LangCVT[153];
				this.buttontabPage.Text = MainForm.LangCVT[162];
				this.menutabPage.Text = MainForm.LangCVT[467];

				this.seriallabel.Text = MainForm.LangCVT[145] + " " + MainForm.LangCVT[93] + ":";
				this.unittaglabel.Text = MainForm.LangCVT[155] + " " + MainForm.LangCVT[156] + ":";
				this.basetimelabel.Text = MainForm.LangCVT[46] + ":";
				this.usePCtimecheckBox.Text = MainForm.LangCVT[157] + " " + MainForm.LangCVT[46];
				this.timeSetupBtn.Text = MainForm.LangCVT[158] + " " + MainForm.LangCVT[46];
				this.sampleratelabel.Text = MainForm.LangCVT[98] + ":";
                // The "24 " prefix is literal and is not translated; only the word after it comes
                // from LangCVT.
                this.onedaycheckBox.Text = "24 " + MainForm.LangCVT[159];
                this.cyclicbtn.Text = MainForm.LangCVT[160] + " " + MainForm.LangCVT[161];
                this.sampletimelabel.Text = MainForm.LangCVT[2] + ":";
                this.batteryloadlabel.Text = MainForm.LangCVT[163];
				this.startrecordinggroupBox.Text = MainForm.LangCVT[164] + " " + MainForm.LangCVT[165];
				// The third entry is wrapped in parentheses, and the caption ends with a trailing
				// space.
				this.onsendbtn.Text = MainForm.LangCVT[17] + " " + MainForm.LangCVT[166] + " (" + MainForm.LangCVT[167] + ") ";
                this.btnpressbtn.Text = MainForm.LangCVT[162] + " " + MainForm.LangCVT[168];
                this.starttimebtn.Text = MainForm.LangCVT[164] + " " + MainForm.LangCVT[46] + ":";
                // The "  - - - -" suffix is appended literally after the translated word.
                this.advancedbtn.Text = MainForm.LangCVT[169] + "  - - - -";
				this.setupstartTimeBtn.Text = MainForm.LangCVT[158] + " " + MainForm.LangCVT[164] + " " + MainForm.LangCVT[46];
                this.advancedsetupbtn.Text = MainForm.LangCVT[120];
				this.inputsetupbtn.Text = MainForm.LangCVT[151] + " " + MainForm.LangCVT[120];
				this.inputgroupBox.Text = MainForm.LangCVT[151];
				this.chan1enablecheckBox.Text = MainForm.LangCVT[161];
 				this.chan2enablecheckBox.Text = MainForm.LangCVT[161];
				this.batterylabel.Text = MainForm.LangCVT[170] + ":";
				this.freememlabel.Text = MainForm.LangCVT[175] + " " + MainForm.LangCVT[142] + ":";
                this.synchtimecheckBox.Text = MainForm.LangCVT[341];
                this.outputdefaultcheckBox.Text = MainForm.LangCVT[433];
                this.outputrereadbtn.Text = MainForm.LangCVT[183] + " " + MainForm.LangCVT[47] + " " + MainForm.LangCVT[140];
                this.outputlabel.Text = MainForm.LangCVT[476] + " " + MainForm.LangCVT[475] + ":";
                // The "(20mA)" here and the "(4mA)" on the next line are fixed suffixes and stay
                // the same in every language.
                this.outputfullscalelabel.Text = MainForm.LangCVT[196] + " " + MainForm.LangCVT[108] + " " + "(20mA)";
                this.outputloscalelabel.Text = MainForm.LangCVT[186] + " " + MainForm.LangCVT[108] + " " + "(4mA)";

				// The group number is a literal appended after the translated word, giving for
				// example "T 1" when entry 152 is "T".
				this.trigger1groupBox.Text = MainForm.LangCVT[152] + " 1";
				this.trigger1enabledlabel.Text = MainForm.LangCVT[176] + ":";
                this.trigger1sampleratelabel.Text = MainForm.LangCVT[98] + ":";
                this.trig1sourcelabel.Text = MainForm.LangCVT[152] + " " + MainForm.LangCVT[177] + ":";
                this.trigger1startlabel.Text = MainForm.LangCVT[164] + ":";
                this.trigger1endlabel.Text = MainForm.LangCVT[178] + ":";
				this.trigger1numofsampleslabel.Text = MainForm.LangCVT[146] + " " + MainForm.LangCVT[179] + " " + MainForm.LangCVT[180] + ":";

				this.trigger2groupBox.Text = MainForm.LangCVT[152] + " 2";
				this.trigger2enabledlabel.Text = MainForm.LangCVT[176] + ":";
                this.trigger2sampleratelabel.Text = MainForm.LangCVT[98] + ":";
                this.trig2sourcelabel.Text = MainForm.LangCVT[152] + " " + MainForm.LangCVT[177] + ":";
                this.trigger2startlabel.Text = MainForm.LangCVT[164] + ":";
                this.trigger2endlabel.Text = MainForm.LangCVT[178] + ":";
                this.trigger2numbersamplelabel.Text = MainForm.LangCVT[146] + " " + MainForm.LangCVT[179] + " " + MainForm.LangCVT[180] + ":";
                
                
                this.connectbtn.Text = MainForm.LangCVT[148];
				this.sendbtn.Text = MainForm.LangCVT[166] + " " + MainForm.LangCVT[450];
				this.readbtn.Text = MainForm.LangCVT[183] + " " + MainForm.LangCVT[450];
				this.savebtn.Text = MainForm.LangCVT[8] + " " + MainForm.LangCVT[450];
				this.loadFromPCBtn.Text = MainForm.LangCVT[451] + " " + MainForm.LangCVT[450];
				this.viewcfgBtn.Text = MainForm.LangCVT[182] + " " + MainForm.LangCVT[120];
                this.stoprecordbtn.Text = MainForm.LangCVT[282];
                this.resumerecordbtn.Text = MainForm.LangCVT[474] + " " + MainForm.LangCVT[165];

				this.devicebtngroupBox.Text = MainForm.LangCVT[140];
				this.pcbtngroupBox.Text = MainForm.LangCVT[154];
                this.defaultCfgBtn.Text = MainForm.LangCVT[487];
                    

				this.lcdfunclabel.Text = MainForm.LangCVT[234] + " " + MainForm.LangCVT[153] + " " + MainForm.LangCVT[235];
				this.displaylistlabel.Text = MainForm.LangCVT[153] + " " + MainForm.LangCVT[147];
				this.lcddisplaylabel.Text = MainForm.LangCVT[234] + " " + MainForm.LangCVT[153];
				this.lcdtimeoutlabel.Text = MainForm.LangCVT[234] + " " +  MainForm.LangCVT[46] + " " + MainForm.LangCVT[236] + ":";
				this.ledfunclabel.Text = MainForm.LangCVT[239] + " " + MainForm.LangCVT[235];
				this.ledoffcheckBox.Text = MainForm.LangCVT[18];
				this.ledarmedcheckBox.Text = MainForm.LangCVT[240] + " " + MainForm.LangCVT[241] + " " + MainForm.LangCVT[242];
				this.ledrecordingcheckBox.Text = MainForm.LangCVT[240] + " " + MainForm.LangCVT[241] + " " + MainForm.LangCVT[165];
				this.ledalarmcheckBox.Text = MainForm.LangCVT[240] + " " + MainForm.LangCVT[17] + " " + MainForm.LangCVT[128];
				this.ledratelabel.Text = MainForm.LangCVT[239] + " " + MainForm.LangCVT[240] + " " + MainForm.LangCVT[202];
				this.ledseclabel.Text = MainForm.LangCVT[237];
				
				this.displaytimeformatlabel.Text = MainForm.LangCVT[46] + ":";
				this.dateformatlabel.Text = MainForm.LangCVT[42] + ":";
				this.lockadmincheckBox.Text = MainForm.LangCVT[464];
				this.btnfuncslabel.Text = MainForm.LangCVT[162] + " " + MainForm.LangCVT[235];
                this.menufunslabel.Text = MainForm.LangCVT[467] + " " + MainForm.LangCVT[235];
                this.normalmenulabel.Text = MainForm.LangCVT[465] + " " + MainForm.LangCVT[467];
                this.adminmenulabel.Text = MainForm.LangCVT[466] + " " + MainForm.LangCVT[467];

				this.decimalPlaceslabel.Text = MainForm.LangCVT[85] + ":";
				this.displayaveragecheckBox.Text = MainForm.LangCVT[153] + " " + MainForm.LangCVT[62];
				
				// Only for pressure scales 11 and 12, and only when the shared label contains
				// LangCVT entry 109 or 110, this cuts off the last space and everything after it.
				// For example, "A B C" becomes "A B". The result is written back into the static
				// MainForm.m_PressureLable, so calling this method again cuts one more word each
				// time, as long as the text still contains a match and a space.
				if(MainForm.m_PressureScale == 11 || MainForm.m_PressureScale == 12)
				{
                    if (MainForm.m_PressureLable.Contains(MainForm.LangCVT[109]) || MainForm.m_PressureLable.Contains(MainForm.LangCVT[110]))
                    {
                        // LastIndexOf returns -1 when there is no space, and Substring would throw
                        // on -1. The check keeps a one-word label unchanged.
                        if (MainForm.m_PressureLable.LastIndexOf(' ') != -1)
                            MainForm.m_PressureLable = MainForm.m_PressureLable.Substring(0, MainForm.m_PressureLable.LastIndexOf(' '));
                    }
                }

                this.advertisingSettinggroupBox.Text = MainForm.LangCVT[503];
                this.enableAdvertisingcheckBox.Text = MainForm.LangCVT[504];
                this.wakeuplabel.Text = MainForm.LangCVT[489] + ":";
                this.advertisinglabel.Text = MainForm.LangCVT[490] + ":";
                // The "MAC " prefix here and the "TX " prefix on the next line are literal; only
                // the following word is translated.
                this.maclabel.Text = "MAC " + MainForm.LangCVT[518] + ":";
                this.txpowergroupBox.Text = "TX " + MainForm.LangCVT[519];
			}
			catch(Exception)
			{
			}
		}
    }
}
