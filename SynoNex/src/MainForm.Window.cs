using System;
using System.Windows.Forms;

namespace SynoNex
{
    /// <summary>
    /// The main window: the chart area on top, the logger configuration below.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>The configuration area; rebuilt when another logger is read.</summary>
        public ConfigControl m_ConfigControl;

        static MainForm()
        {
            // The logger object, which takes the main copy over, then the default configuration
            // for the main, temporary and view copies.
            InitializeDevice();
            SetupAppConfigDefaults(CDLAppConfig);
            SetupAppConfigDefaults(TempCDLAppConfig);
            SetupAppConfigDefaults(ViewCDLAppConfig);
        }

        public MainForm()
        {
            InitializeComponent();
            InitializeChartPlaces();
            InitializeBlePlaces();
            InitializeRestPlaces();
            s_MainForm = this;
            s_CdlPlot = cdlPlot;
            m_Beaconcursoryaxespanel = beaconcursoryaxespanel;
            // No logger is attached at start.
            SetText(s_USBConnectionTextBox, LangCVT[1]);
            ReadSetups();
            LoadConfigControl();
            RemoteReceiveData.RemoteReceiveInit();
        }

        /// <summary>
        /// Puts a new ConfigControl into the configuration area. It fills itself in its Load from
        /// the data blocks held here, with the logger's clock as its unit time.
        /// </summary>
        public void LoadConfigControl()
        {
            if (m_ConfigControl != null)
            {
                m_ConfigControl.ClearControls();
                configpanel.Controls.Remove(m_ConfigControl);
                m_ConfigControl.Dispose();
            }
            m_ConfigControl = new ConfigControl();
            m_ConfigControl.m_SampleTime = s_Device.m_UUT_Info.m_SampleTime;
            m_ConfigControl.m_TimeZoneVal = CDLAppConfig.m_Appl_Cfg.sw_timzone;
            // The settings pages (inputs, triggers, alarms, ...) are hidden until the host shows them.
            m_ConfigControl.tempHumidipanel.Visible = true;
            configpanel.Controls.Add(m_ConfigControl);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            RemoteReceiveData.DataReceive_Stop();
            if (m_ConfigControl != null)
                m_ConfigControl.ClearControls();
            CloseComPort();
            if (s_MainForm == this)
                s_MainForm = null;
            base.OnFormClosed(e);
        }
    }
}
