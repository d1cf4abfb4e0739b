/*
 * Holds the main form's shared state, constants, designer control fields and native entry points,
 * plus a set of static setters that change one property of a control from any thread. Each setter
 * checks InvokeRequired; when true it calls Control.Invoke with a delegate pointing back to
 * itself, so the second call runs on the control's UI thread, finds InvokeRequired false and
 * assigns the property there. Worker threads can therefore update labels, panels and buttons
 * without touching a control from the wrong thread. Static fields are shared by every MainForm
 * instance, while the m_ instance fields belong to one form.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Management;
using System.Collections;
using System.Collections.Generic;


using FTD2XX_NET;
using AdvancedWizardControl;
using AdvancedWizardControl.Wizard;
using AdvancedWizardControl.WizardPages;

using System.Windows.Forms;

using AldeNex;

#endregion

namespace AldeNex
{
    public partial class MainForm : Form
    {
        #region Class Data    

        /// <summary>
        /// Compile-time constants are copied into any code that reads them when that code is
        /// compiled, so after changing a value every dependent assembly must be rebuilt to see the
        /// new one.
        /// </summary>
        public const int PRESSUREDISPLAY_UNIT_SET_NUMBER = 4;
        public const int PRESSUREDISPLAY_UNITS_NUMBER = 11;

        /// <summary>
        /// Static, so a single array is shared across all MainForm instances; it stays null until
        /// something assigns it.
        /// </summary>
        public static string[] LangCVT;

        /// <summary>
        /// Instance flag that starts false for each new form.
        /// </summary>
        public bool m_ToolTipIsShown = false;
        /// <summary>
        /// Starts at zero, so any height adjustment that uses it has no effect until a real
        /// difference is stored.
        /// </summary>
        public int m_HeightDiff_Between_PageWithBtn_NoBtn = 0;
        /// <summary>
        /// Static DateTime starts as DateTime.MinValue until assigned, because DateTime is a value
        /// type.
        /// </summary>
        public static DateTime s_DTTime;
        /// <summary>
        /// Static flag that starts false and is shared by every form instance.
        /// </summary>
        public static bool m_ShowMsg;

        /// <summary>
        /// Static two-dimensional float array, shared by all instances and null until allocated;
        /// callers index it as [row, column].
        /// </summary>
        public static float[,] m_MPAConverScale;
        /// <summary>
        /// Maps an integer key to its display text; a lookup of a key that was never added throws
        /// KeyNotFoundException, while TryGetValue does not throw.
        /// </summary>
        public Dictionary<int, string> m_RecordRateCollection;
        /// <summary>
        /// Array of pressure display unit sets; it is null until allocated, and its length is set
        /// by whatever code creates it.
        /// </summary>
        public AppDataStructureClass.PRESSUREDISPLAY_UNIT_SET[] m_PressureDisplay_Unit_Set;
        /// <summary>
        /// Non-generic ArrayList, so each element comes back as object and must be cast to its real
        /// type when read.
        /// </summary>
        public ArrayList m_Unit_Range_list;
        public AppDataStructureClass.STATE_TAG_LIST_S m_StateTagList;
        /// <summary>
        /// Scale factors as doubles; they are null until assigned, and the code that reads them
        /// indexes them alongside m_BarometricIconScaleDecimalPlaces.
        /// </summary>
        public double[] m_BarometricIconScaleConverScale;
        /// <summary>
        /// One byte per entry, holding a count of decimal places.
        /// </summary>
        public byte[] m_BarometricIconScaleDecimalPlaces;
        public int s_ProductLabel;
        public int m_SelectedLanguage;
        /// <summary>
        /// Double, so it starts at 0.0 before any reading is stored.
        /// </summary>
        public double m_BatteryDisplayValue;
        public bool m_PressureIsZeroAfterNewFM;
        /// <summary>
        /// Plain int counter that starts at zero.
        /// </summary>
        public int HistSerialDevices;
        public AppDataStructureClass.SerialPort_S m_PluggedDevice_Port;
        /// <summary>
        /// Static and non-generic: the device list is shared by every form, and its elements must
        /// be cast when read.
        /// </summary>
        public static ArrayList m_UUTDeviceList;
        /// <summary>
        /// Reference to the current device object; it is null until a device is assigned.
        /// </summary>
        public UUTDevice m_PluggedInDevice;
        public AppDataStructureClass.Wizard_Page_Change_S m_WizardPage_Change;
        public int m_OutputScaleUnitBeforeChange;
        /// <summary>
        /// Float value that starts at 0 until set.
        /// </summary>
        public float m_OutputFullScaleRealValue;
        /// <summary>
        /// Float value that starts at 0 until set.
        /// </summary>
        public float m_OutputLoScaleRealValue;
        /// <summary>
        /// Byte arrays that are null until allocated, so any code reading them must assign them
        /// first.
        /// </summary>
        public byte[] m_SpareArray;
        public byte[] m_SpareArray_2;
        /// <summary>
        /// String that is null until assigned; passing null as a format to DateTime.ToString falls
        /// back to the general format.
        /// </summary>
        public string m_DateFormat;

        #endregion

        #region Controls

        /// <summary>
        /// Container field of the kind the Windows Forms designer declares for non-visual
        /// components.
        /// </summary>
        private IContainer components;
        private Button startrecordingBtn;
        private Button stoprecordingbtn;
        private Label startrecordinglabel;
        private Label stoprecordinglabel;
        private Button configbtn;
        private Label setuploggerlabel;
        private Label advancedbrarivanlabel;
        private Button advancedBrarivanBtn;
        private MenuStrip appmenuStrip;
        private ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// Wizard control from the AdvancedWizardControl library; the AdvancedWizardPage fields
        /// below are its pages.
        /// </summary>
        private AdvancedWizard applicationwzard;
        private AdvancedWizardPage choiceswizardPage;
        private AdvancedWizardPage loggersetupGeneralWizardPage;
        private ToolTip choicestoolTip;
        private Panel startrecordingpanel;
        /// <summary>
        /// Public rather than private, so code outside the form can read and change this label
        /// directly.
        /// </summary>
        public Label unittaglabel;
        public Label serialnumbervaluelabel;
        public Label serialnumberlabel;
        private Panel configbtnpanel;
        private Panel stoprecordingbtnpanel;
        private Panel advancedBrarivanBtnpanel;
        private TextBox unittagvaluetextBox;
        private AdvancedWizardPage doorknobpressurechan1WizardPage;
        private TextBox doorknobchan1tagtextBox;
        private Label doorknobchan1taglabel;
        private CheckBox doorknobchan1enablecheckBox;
        private Label doorknobchan1label;
        private Label doorknobchan1typelabel;
        private AdvancedWizardPage tempHumidityDisplayChan1WizardPage;
        private Panel tempHumidityPageChan1unitPanel;
        private RadioButton tempHumidityPageChan1degCbtn;
        private RadioButton tempHumidityPageChan1degFbtn;
        private TextBox tempHumidityPageChan1TagBox;
        private Label tempHumidityPageChan1Taglabel;
        private CheckBox tempHumidityPageChan1EnableCheckbox;
        private Label tempHumidityPageChan1label;
        private AdvancedWizardPage tempOnlyDisplayWizardPage;
        private Panel temponlyDisplaypageChan1TemperatureUnitpanel;
        private RadioButton temponlyDisplaypageChan1DegCbtn;
        private RadioButton temponlyDisplaypageChan1DegFbtn;
        private TextBox temponlyDisplaypageChan1tagtextBox;
        private Label temponlyDisplaypagechan1taglabel;
        private CheckBox temponlyDisplaypageChan1EnableBox;
        private Label temponlyDisplaypageChan1lable;
        private AdvancedWizardPage temponlyblindWizardPage;
        private Label temponlyblindpagechan1label;
        private CheckBox temponlyblindpagechan1enablebox;
        private Label temponlyblindpagechan1taglabel;
        private TextBox temponlyblindpagechan1tagbox;
        private AdvancedWizardPage ruggedloggerWizardPage;
        private TextBox ruggedloggerpageChan1tagtextBox;
        private Label ruggedloggerpageChan1taglabel;
        private CheckBox ruggedloggerpageChan1enablecheckBox;
        private Label ruggedloggerpageChan1label;
        private Label ruggedloggerpageChan1temperaturelabel;
        private AdvancedWizardPage xtloggerChan1WizardPage;
        private TextBox xtloggerchan1tagtextBox;
        private Label xtloggerchan1taglabel;
        private CheckBox xtloggerchan1enablecheckBox;
        private Label xtloggerchan1label;
        private Label xtloggerchan1typelabel;
        private Panel loggerinforpanel;
        private TextBox loggerinfor1textBox;
        private AdvancedWizardPage recordemodeWizardPage;
        private Label recordmodepagestartlaterlabel;
        private Label recordmodepagestartnowlabel;
        private Button recordLaterBtn;
        private Button recordNowBtn;
        private AdvancedWizardPage recordlaterWizardPage;
        private DateTimePicker recordlaterpagestartrecordtimedateTimePicker;
        private PictureBox recordlaterpagerecordatpictureBox;
        private AdvancedWizardPage standardPressureDisplaychan2WizardPage;
        private Label standardPressureDisplaypagechan2label;
        private RadioButton standardPressureDisplaypagechan2DegCBtn;
        private RadioButton standardPressureDisplaypagechan2DegFbtn;
        private Label standardPressureDisplaypagechan2Temperaturelabel;
        private CheckBox standardPressureDisplaypagechan2Enablebox;
        private TextBox standardPressureDisplaypagechan2Tagbix;
        private Label standardPressureDisplaypagechan2Taglabel;
        private AdvancedWizardPage xmitterDisplayOutputScaleWizardPage;
        public Label xmitterDisplayoutputscalepagecurrentlabel;
        public Label xmitterDisplayoutputscalepageoutputloscaleunitlabel;
        public TextBox xmitterDisplayoutputscalepageoutputloscaletextBox;
        public Label xmitterDisplayoutputscalepageoutputloscalelabel;
        public Label xmitterDisplayoutputscalepageoutputfullscaleunitlabel;
        public TextBox xmitterDisplayoutputscalepageoutputfullscaletextBox;
        public Label uxmitterDisplayoutputscalepageoutputfullscalelabel;
        private Button xmitterDisplayoutputscalepagedefaultbtn;
        private Label xmitterDisplayoutputscalepagesetlabel;
        private AdvancedWizardPage doorknobpressurechan2WizardPage;
        private TextBox doorknobpressurechan2pagetagbox;
        private Label doorknobpressurechan2pagetemperaturelabel;
        private Label doorknobpressurechan2pagetaglabel;
        private CheckBox doorknobpressurechan2pageenablebox;
        private Label doorknobpressurechan2pagelabel;
        private AdvancedWizardPage tempHumidityDisplayChan2WizardPage;
        private Label tempHumidityDisplayChan2pagelabel;
        private CheckBox tempHumidityDisplayChan2pageEnablebox;
        private Label tempHumidityDisplayChan2pagetaglabel;
        private TextBox tempHumidityDisplayChan2pagetagbox;
        private Label tempHumidityPageChan1Temperaturelabel;
        private Label temponlyblindpagechan1temperaturelabel;
        private Label temponlyDisplaypagechan1Temperaturelabel;
        private Label tempHumidityDisplayChan2Humiditylabel;
        private AdvancedWizardPage tempHumidityBlindChan1WizardPage;
        private Label tempHumidityBlindChan1Temperaturelabel;
        private TextBox tempHumidityBlindChan1tagbox;
        private Label tempHumidityBlindChan1taglabel;
        private CheckBox tempHumidityBlindChan1Enablebox;
        private Label tempHumidityBlindChan1label;
        private AdvancedWizardPage tempHumidityBlindChan2WizardPage;
        private Label tempHumidityBlindChan2Humiditylabel;
        private Label tempHumidityBlindChan2label;
        private CheckBox tempHumidityBlindChan2enablebox;
        private Label tempHumidityBlindChan2taglabel;
        private TextBox tempHumidityBlindChan2tagbox;
        private AdvancedWizardPage xtloggerChan2WizardPage;
        private TextBox xtloggerChan2pagetagbox;
        private Label xtloggerChan2pagetaglabel;
        private CheckBox xtloggerChan2pageenablebox;
        private Label xtloggerChan2pageTemperaturelabel;
        private Label xtloggerChan2pagelabel;
        private Panel standardPressureDisplaychan2pagedegpanel;
        private AdvancedWizardPage barometricChan1WizardPage;
        private CheckBox barometricChan1pageenablebox;
        private Label barometricChan1pagelabel;
        private Panel barometricChan1pageunitpanel;
        private RadioButton barometricChan1pagemmhgbtn;
        private RadioButton barometricChan1pageinhgbtn;
        private RadioButton barometricChan1pageatmbtn;
        private RadioButton barometricChan1pagembarbtn;
        private RadioButton barometricChan1pagebarbtn;
        private RadioButton barometricChan1pagekpabtn;
        private RadioButton barometricChan1pagepsibtn;
        private Label barometricChan1pageunitlabel;
        private TextBox barometricChan1pagetagbox;
        private Label barometricChan1pagetaglabel;
        private AdvancedWizardPage barometricChan2WizardPage;
        private Label barometricChan2pagetemperaturelabel;
        private Panel barometricChan2pagedegpanel;
        private RadioButton barometricChan2pagedegcbtn;
        private RadioButton barometricChan2pagedegfbtn;
        private TextBox barometricChan2pagetagbox;
        private Label barometricChan2pagetaglabel;
        private CheckBox barometricChan2pageenablebox;
        private Label barometricChan2pagelabel;
        private AdvancedWizardPage recordrateWizardPage;
        private RadioButton recordratepageoverwritebtn;
        private RadioButton recordratepagestopimmediatebtn;
        public Label recordratepagefulllabel;
        private ComboBox recordratepageratebox;
        public Label recordratepageratelabel;
        private AdvancedWizardPage loggersetupfinishWizardPage;
        private Label loggersetupfinishpageconfiglabel;
        private Label loggersetupfinishpagecongrlabel;
        private PictureBox loggersetupGeneralWizardPageloggerytypepicturebox;
        private Panel loggersetupGeneralWizardPageloggeryinforpanel;
        private Button sendcfgbtn;
        public Label recordlaterpagesendcfglabel;
        private Label loggersetupfinishpageconfig3label;
        private Button exitbtn;
        private Button homebtn;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and also declares a Timer
        /// type, so a bare Timer would be ambiguous. A Windows Forms timer raises Tick on the UI
        /// thread.
        /// </summary>
        private System.Windows.Forms.Timer checkDevicetimer;
        private TextBox loggerinfor2textBox;
        private TextBox loggerMemorytextBox;
        private TextBox loggerbatterytextBox;
        private TextBox loggerrecordingtextBox;
        private TextBox loggernametextBox;
        private AdvancedWizardPage xmitterStandardPressureDisplaychan1WizardPage;
        private Panel xmitterStandardPageChan1Unitpanel1;
        private RadioButton xmitterStandardPageChan1h2obtn;
        private RadioButton xmitterStandardPageChan1cmhgbtn;
        private RadioButton xmitterStandardPageChan1mmhgbtn;
        private RadioButton xmitterStandardPageChan1inhgbtn;
        private RadioButton xmitterStandardPageChan1torrbtn;
        private RadioButton xmitterStandardPageChan1atmbtn;
        private RadioButton xmitterStandardPageChan1millibarbtn;
        private RadioButton xmitterStandardPageChan1barbtn;
        private RadioButton xmitterStandardPageChan1mpabtn;
        private RadioButton xmitterStandardPageChan1kpabtn;
        private RadioButton xmitterStandardPageChan1PSIbtn;
        private Label xmitterStandardPageChan1Unitlabel;
        private TextBox xmitterStandardPageChan1TagtextBox;
        private Label xmitterStandardPageChan1Taglabel;
        private AdvancedWizardPage eventchan1WizardPage;
        public Panel eventchan1Pagestatetagpanel;
        private TextBox eventchan1PageengunittextBox;
        public Label eventchan1Pageengunitlabel;
        public Label eventchan1Pagestatelabel;
        public Label eventchan1Pagedigitalchanlcdlabel;
        public ComboBox eventchan1PagedigitallotagcomboBox;
        public Label eventchan1Pagedigitallotaglabel;
        public ComboBox eventchan1PagedigitalhitagcomboBox;
        public Label eventchan1Pagedigitalhitaglabel;
        private TextBox eventchan1PageTagtextBox;
        private Label eventchan1PageTaglabel;
        private CheckBox eventchan1PageEnablecheckBox;
        private Label eventchan1Pagelabel;
        /// <summary>
        /// Also a Windows Forms timer, named in full for the same reason; its Tick handler runs on
        /// the UI thread, so it can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer recordlaterTimePickertimer;
        private Label barometricChan1pagechoosenunitlabel;
        private Label xmitterStandardPageChan1choosenUnitlabel;
        private Panel recordemodeWizardPageLoggerInforPanel;
        private TextBox recordemodeWizardPageRecordingstatustextBox;
        private TextBox recordemodeWizardPagememoryInfortextBox;
        private TextBox recordemodeWizardPageBatteruInfortextBox;
        private TextBox recordemodeWizardPageSerialNotextBox;
        private TextBox recordemodeWizardPageloggernametextBox;
        private TextBox recordemodeWizardPagerecordtimetextBox;
        private TextBox recordemodeWizardPagesampleratetextBox;
        private TextBox recordemodeWizardPagechan2infortextBox;
        private TextBox recordemodeWizardPagechan1infortextBox;
        private Label resumerecordlabel;
        private Button resumerecordbtn;
        private TextBox recordemodeWizardPageUnitTagtextBox;
        private TextBox loggerunittagtextBox;
        private Label label1;
        private Panel xmitterStandardPageChan1choosenUnitpanel;
        private Panel barometricChan1pagedisplayunitpanel;
        private Label xmitterStandardPageChan1Rangelabel;
        /// <summary>
        /// Windows Forms timer, fully qualified to avoid the clash with System.Threading.Timer.
        /// </summary>
        private System.Windows.Forms.Timer autoUpdatetimer;
        private ToolStripMenuItem aboutToolStripMenuItem;

        #endregion

        #region Native Methods

        /// <summary>
        /// Declares the user32 SendMessage function, which sends a window message to hWnd and waits
        /// for the window procedure to process it before returning its result. CharSet.Unicode
        /// selects the wide-character export.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern uint SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// Bound to the native DLL when first called; if the DLL or entry point cannot be found,
        /// that first call throws DllNotFoundException or EntryPointNotFoundException. A bool
        /// return is marshaled as a four-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("wuw4.dll", EntryPoint = "WebUpdate")]
        public static extern bool WebUpdate(string URL);

        /// <summary>
        /// Same native DLL as WebUpdate; the string is passed with default marshaling, and the
        /// unsigned timeout is handed to the native function unchanged.
        /// </summary>
        [DllImport("wuw4.dll", EntryPoint = "WebUpdateWait")]
        public static extern int WebUpdateWait(string URL, uint nTimeOut);

        #endregion

        # region Class Methods

        #region Application Initialization

        /// <summary>
        /// We need to do this one method at a time to avoid possible thread interaction issues with the reader thread.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="text"></param>
        public static void SetText(System.Windows.Forms.Control target, string text)
        {
            // InvokeRequired is true when the current thread is not the one that created the
            // control's handle. Invoke then blocks the caller until the UI thread has run the
            // delegate, so this must not be called from a thread the UI thread is itself waiting
            // on, or both stop. If the handle has not been created yet, InvokeRequired is false
            // and the text is set on the calling thread. A null target throws
            // NullReferenceException.
            if (target.InvokeRequired)
                target.Invoke(new StringDelegate(SetText), target, text);
            else
                target.Text = text;
        }


        /// <summary>
        /// Setting Size on the UI thread raises the control's resize and layout events there. Size
        /// is a struct, so the value passed in is copied into the control.
        /// </summary>
        public static void SetSize(System.Windows.Forms.Control target, Size aSize)
        {
            if (target.InvokeRequired)
                target.Invoke(new SizeDelegate(SetSize), target, aSize);
            else
                target.Size = aSize;
        }

        /// <summary>
        /// Hiding a container also hides its child controls, and showing it again restores those
        /// children that are themselves Visible.
        /// </summary>
        public static void SetVisible(System.Windows.Forms.Control target, bool visible)
        {
            if (target.InvokeRequired)
                target.Invoke(new VisibleDelegate(SetVisible), target, visible);
            else
                target.Visible = visible;
        }

        /// <summary>
        /// Changes only BackColor; ForeColor is set separately through SetForeColor.
        /// </summary>
        public static void SetColor(System.Windows.Forms.Control target, Color aColor)
        {
            if (target.InvokeRequired)
                target.Invoke(new SetColorDelegate(SetColor), target, aColor);
            else
                target.BackColor = aColor;
        }

        /// <summary>
        /// Changes only ForeColor, using the same marshal-then-assign pattern as SetColor.
        /// </summary>
        public static void SetForeColor(System.Windows.Forms.Control target, Color aColor)
        {
            if (target.InvokeRequired)
                target.Invoke(new SetForeColorDelegate(SetForeColor), target, aColor);
            else
                target.ForeColor = aColor;
        }


        /// <summary>
        /// A disabled control also reports its child controls as disabled, so passing false for a
        /// panel turns off every button inside it.
        /// </summary>
        public static void SetEnable(System.Windows.Forms.Control target, bool enable)
        {
            if (target.InvokeRequired)
                target.Invoke(new SetEnableDelegate(SetEnable), target, enable);
            else
                target.Enabled = enable;
        }

        /// <summary>
        /// Image is a reference type, so the control keeps the same Image object the caller passed
        /// in; disposing that image while it is still shown leaves the control drawing a disposed
        /// object.
        /// </summary>
        public static void SetBackGroundImage(System.Windows.Forms.Control target, Image anImage)
        {
            if (target.InvokeRequired)
                target.Invoke(new SetBackGroundImageDelegate(SetBackGroundImage), target, anImage);
            else
                target.BackgroundImage = anImage;
        }

        /// <summary>
        /// Point is a struct, so the location is copied into the control. The coordinates are
        /// relative to the control's parent container.
        /// </summary>
        public static void SetLocation(System.Windows.Forms.Control target, Point aPoint)
        {
            if (target.InvokeRequired)
                target.Invoke(new LocationDelegate(SetLocation), target, aPoint);
            else
                target.Location = aPoint;
        }


        #endregion

        #endregion

    }
}
