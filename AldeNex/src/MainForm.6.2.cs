/*
 * Re-checks the connected logger before a configuration is sent, then carries the application's
 * current settings onto a freshly read device object. Pre_SendConfigToDevice reconnects on the
 * remembered port if it still exists, and otherwise rescans and uses the first port found. It
 * reads identity data from the device, compares it with m_PluggedInDevice through AreDevicesSame,
 * and on a match runs UpdateConfig if asked and then CopyConfig from m_PluggedInDevice. After that
 * the new object replaces m_PluggedInDevice and becomes the only entry in m_UUTDeviceList. The
 * outcome is a bool plus errorNumber: 0 for success, 1 for a different device, 2 for no connection
 * or an exception.
 */
namespace AldeNex
{
    using System.Diagnostics;
    using System.IO.Ports;
    using System.Management;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        #region others
        /// <summary>
        /// Copies the user configuration field by field from sourceDevice into the existing
        /// structures of destDevice. Arrays are filled element by element, so destDevice keeps its
        /// own array instances. Every loop bound comes from the source, either an array Length or a
        /// MaxLimit count, so each destination array must already exist and be at least that long,
        /// or the copy throws IndexOutOfRangeException partway through. Device identity, static
        /// configuration and anything not named here are left as destDevice already has them.
        /// </summary>
        public void CopyConfig(UUTDevice sourceDevice, UUTDevice destDevice)
        {
            int i;

            destDevice.CDLAppConfig.m_Appl_Cfg.l_basetime = sourceDevice.CDLAppConfig.m_Appl_Cfg.l_basetime;
            destDevice.CDLAppConfig.m_Appl_Cfg.sw_timzone = sourceDevice.CDLAppConfig.m_Appl_Cfg.sw_timzone;   /*!< time offset from GMT */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_scanper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_scanper;     /*!< scan period */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper; /*!< recording period */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_sampleoffset = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_sampleoffset; /*!< recording offset */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_altsampleper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_altsampleper; /*!< alternate recording period */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig; /*!< recording period alternate enable/disable trigger */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_altsamppertrig = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_altsamppertrig; /*!< selects enable timer or disable timer as the trigger for transition to/from alt rcd rate on timer cycle completion */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_E2flushper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_E2flushper; /*!< data buffer flush period */
            destDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct;     /*!< LCD function select and configuration */

            destDevice.CDLAppConfig.m_Appl_Cfg.b_LCDto = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_LCDto;          /*!< LCD timout period */
            destDevice.CDLAppConfig.m_Appl_Cfg.b_buttonfunct = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_buttonfunct; /*!< front panel button function select */
            destDevice.CDLAppConfig.m_Appl_Cfg.b_LEDfunct = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_LEDfunct;    /*!< LED function select */
            destDevice.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper; /*!< LED blink period */
            // Only timer entries 0 and 1 are copied; any timr entry past index 1 in destDevice is
            // left unchanged.
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime; /*!< Internal timer T1, T2 start time */
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo; /*!< Internal timer T1, T2 repeat cycle modulo */
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper; /*!< Internal timer T1, T2 hold period */
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk; /*!< Internal timer T1, T2 days of week */

            destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_ctl = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_ctl;         /*!< timer control bit assignment (RCdef.h) */
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime; /*!< Internal timer T1, T2 start time */
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo; /*!< Internal timer T1, T2 repeat cycle modulo */
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_holdper = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_holdper; /*!< Internal timer T1, T2 hold period */
            destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk; /*!< Internal timer T1, T2 days of week */

            destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_ctl = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_ctl;         /*!< timer control bit assignment (RCdef.h) */
            // The bound is the source tag length. If the destination tag array is longer, its
            // trailing bytes keep their old values.
            for (i = 0; i < sourceDevice.CDLAppConfig.m_Appl_Cfg.b_unittag.Length; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg.b_unittag[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_unittag[i];      /*!< logger unit tag text */
            }
            // Only channel entries 0 and 1 of ch are copied, each as its process type followed by
            // its tag bytes.
            destDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp;
            for (i = 0; i < sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag.Length; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag[i];
                         /*!< channel configuration group (array) Channel 1 */
            }

            destDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp;
            for (i = 0; i < sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag.Length; i++)
            {
               destDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag[i];
            }
            
            /*!< channel configuration group (array) Channel 2 */
            int curMaxNALMS = sourceDevice.CDLAppConfig.MaxLimit.NALMS;
            // The alarm count comes from the source's MaxLimit.NALMS, not the destination's, so
            // the destination alm array must hold at least that many entries. All five fields of
            // each alarm are copied, including the pad byte.
            for (i = 0; i < curMaxNALMS; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;      /*!< user selectable alarm setpoint for corresponding channel */
                destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband;      /*!< user selectable alarm deadband for corresponding channel */
                destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper;       /*!< user selectable alarm hold recording period */
                destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch;         /*!< user configuration for alarm high- or low-limit and tag text or channel input source */
                destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_Pad = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_Pad;         /*!<for the purpose of keeping the ch per word alignment */
            }
            
            /*2. Process variable and Alarm configuration group (Input Setting) */
            curMaxNALMS = sourceDevice.CDLAppConfig.MaxLimit.NCHANS;
            // curMaxNALMS is reused here to hold the source's channel count, and inp_sel has one
            // entry per channel.
            for (i = 0; i < curMaxNALMS; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i];
            }
            
            // External input settings are copied for the source's NEXTINPS entries, five fields
            // each.
            int curMaxNUM = sourceDevice.CDLAppConfig.MaxLimit.NEXTINPS;
            for (i = 0; i < curMaxNUM; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp;
                destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt;
                destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale;
                destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset;
                destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel;
            }
            
            // Counter settings are copied for the source's NGCNTRS entries: gate, reset and input
            // clock.
            curMaxNUM = sourceDevice.CDLAppConfig.MaxLimit.NGCNTRS;
            for (i = 0; i < curMaxNUM; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate;
                destDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset;
                destDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk;
            }
            
            // e_u holds one entry per channel, so it uses the NCHANS count again.
            curMaxNUM = sourceDevice.CDLAppConfig.MaxLimit.NCHANS;
            for (i = 0; i < curMaxNUM; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg_B.e_u[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.e_u[i];
            }
            
            // These three scalar fields are bit masks that work together, as their own comments
            // describe, so all three are copied to keep trigger, mode and polarity consistent.
            destDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig;   /*! mode (edge vs level):rise,fall,and mixed trigger on these selected digital input sources. Set to b'0 for not enabled Bit0-Inp0. Bit1-Inp1. Bit2-61G HI. Bit3-61G Low Bit4-Low bat*/
            destDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod;   /*! edge vs level: transition selection on rec_dig_trig */
            destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns;   /*! fall vs rise: polarity selection on rec_dig_trig */
            
            curMaxNUM = sourceDevice.CDLAppConfig.MaxLimit.NCHANS;
            // Each channel has a low and a high st_tgs value, and both are copied.
            for (i = 0; i < curMaxNUM; i++)
            {
                destDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_lo = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_lo;
                destDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_hi = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_hi;
            }
            //  Pressure Display Logger and Pressure Display Transmitter Logger only
            if (sourceDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER
                || sourceDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                // The test reads only the source's logger name. In Pre_SendConfigToDevice the copy
                // runs only after AreDevicesSame has ruled out a name mismatch, so both devices
                // share the name there. Both pressure display variants receive this CDLAppCfgC
                // block.
                destDevice.CDLAppCfgC.defaultUnit = sourceDevice.CDLAppCfgC.defaultUnit;	            //!  default pressure engineering unit
                destDevice.CDLAppCfgC.availableUnits = sourceDevice.CDLAppCfgC.availableUnits;	        //!  bit mask of engineering units
                destDevice.CDLAppCfgC.LockAdmin = sourceDevice.CDLAppCfgC.LockAdmin;	                //!  bit mask of locking Admin menu
                destDevice.CDLAppCfgC.DateFormat = sourceDevice.CDLAppCfgC.DateFormat;	                //!  Date format
                destDevice.CDLAppCfgC.DecimalPlaces = sourceDevice.CDLAppCfgC.DecimalPlaces;	        //!  Number of decimal places
                destDevice.CDLAppCfgC.DisplayAverage = sourceDevice.CDLAppCfgC.DisplayAverage;	        //!  display average
                // Both menu lists are copied element by element over the source length, like the
                // tag arrays above.
                for (i = 0; i < sourceDevice.CDLAppCfgC.NormalMenuList.Length; i++)
                {
                    destDevice.CDLAppCfgC.NormalMenuList[i] = sourceDevice.CDLAppCfgC.NormalMenuList[i];	//!  (upto 10)indicates if normal menu items are available. uppercase abbreviation = on
                }
                for (i = 0; i < sourceDevice.CDLAppCfgC.AdminMenuList.Length; i++)
                {
                    destDevice.CDLAppCfgC.AdminMenuList[i] = sourceDevice.CDLAppCfgC.AdminMenuList[i];	//!  (upto 10)indicates if admin menu items are available. uppercase abbreviation = on
                }
            }
            // Pressure Display Transmitter Logger only
            if (sourceDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                // The output scale block is copied only for the transmitter variant, which also
                // received the CDLAppCfgC block above.
                destDevice.CDLOutputScale.full_scale = sourceDevice.CDLOutputScale.full_scale;	        //!< full scale pressure setting.
                destDevice.CDLOutputScale.zero_scale = sourceDevice.CDLOutputScale.zero_scale;	        //!< zero scale pressure setting
            }
        }
        /// <summary>
        /// Despite its name, this returns 0 when the devices are compatible. It returns 1 when the
        /// logger name or code differ. It returns 2 when both are one of the three pressure loggers
        /// and their b_cfgrev values fall on opposite sides of m_NeedMultiCalPoints_Revision. For
        /// example, with a threshold of 5, an old revision of 6 and a new one of 4 give 2, while 4
        /// and 4, or 6 and 7, give 0. The callers in this file treat only 1 as a mismatch, so 2
        /// takes the same path as 0.
        /// </summary>
        public int AreDevicesSame(UUTDevice newDevice, UUTDevice oldDevice)
        {
            int bSame = 0;

            // Name and code are checked first, so a revision difference is only considered between
            // loggers of the same name and code.
            if (newDevice.m_UUT_Info.m_LoggerName != oldDevice.m_UUT_Info.m_LoggerName || newDevice.m_UUT_Info.m_Code != oldDevice.m_UUT_Info.m_Code)
            {
                bSame = 1;
            }
            else if (newDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER
                || newDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER
                || newDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                // The old device's revision picks which side of the threshold the new one must
                // stay on. Crossing the threshold in either direction gives 2.
                if (oldDevice.CDLStaticCfg.b_cfgrev >= m_NeedMultiCalPoints_Revision)
                {
                    if (newDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)
                    {
                        bSame = 2;
                    }
                }
                else
                {
                    if(newDevice.CDLStaticCfg.b_cfgrev >= m_NeedMultiCalPoints_Revision)
                    {
                        bSame = 2;
                    }
                }
            }
            else
            {
                // Loggers of the same name and code that are not pressure types count as
                // compatible with no revision check.
                bSame = 0;
            }
            return bSame;
        }

        /// <summary>
        /// Reconnects to the logger and checks that it is the same kind as m_PluggedInDevice before
        /// a configuration is sent. When resumeRecording is true, the method only confirms
        /// identity, closes the port and returns true, copying nothing and leaving
        /// m_PluggedInDevice as it was. Otherwise it checks memory, applies UpdateConfig if
        /// needUpdateCfgFromWindow is true, copies the configuration and installs the new device.
        /// errorNumber is 1 for a different device and 2 for connection failures or exceptions.
        /// </summary>
        public bool Pre_SendConfigToDevice(bool resumeRecording, bool needUpdateCfgFromWindow, out int errorNumber)
        {
            bool portExist = false;
            bool deviceConnectSucc = false;
            bool ret = false;

            // As an out parameter, errorNumber must be assigned on every path. Setting 0 here also
            // covers the early return on the memory check, so that path returns false with
            // errorNumber still 0.
            errorNumber = 0;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // If the remembered port is still present, the device is reopened there. Otherwise
                // the ports are rescanned in the else branch.
                portExist = DoesPortStillExist(m_PluggedInDevice.s_PortName);
                if (portExist)
                {
                    // A new UUTDevice is built instead of reusing m_PluggedInDevice, so the old
                    // object keeps its settings and can serve as the copy source below.
                    UUTDevice newDevice = new UUTDevice();
                    newDevice.s_PortName = m_PluggedInDevice.s_PortName;
                    newDevice.m_UUT_Info.m_usbDescription = m_PluggedInDevice.m_UUT_Info.m_usbDescription;
                    newDevice.InitializeUUTDevice();

                    if (newDevice.ConnectAVirtualSerialPort(newDevice.s_PortName, false))
                    {
                        int needUpdate;
                        deviceConnectSucc = true;

                        // This read fills the fields AreDevicesSame compares, so it has to run
                        // before that comparison.
                        GetDeviceSomeInfor(newDevice, true, true, false, true, false, false, false);

                        needUpdate = AreDevicesSame(newDevice, m_PluggedInDevice);
                        // Only a result of 1 stops here. The port is closed and m_PluggedInDevice
                        // stays untouched, so the caller still holds the previous device.
                        if (needUpdate == 1)
                        {
                            newDevice.CloseComPort();
                            newDevice.m_CommunicationOK = false;

                            string sCaption = LangCVT[21];// "Information Message";
                            MessageBoxButtons btnMsgBox = MessageBoxButtons.OK;
                            string sInformation = LangCVT[22] + ". " + LangCVT[23] + ".";
                            MessageBox.Show(sInformation, sCaption, btnMsgBox, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                            ret = false;
                            errorNumber = 1;
                        }
                        else
                        {
                            // On resume, the identity check is enough. The port is closed and the
                            // new object is discarded.
                            if (resumeRecording)
                            {
                                newDevice.CloseComPort();
                                ret = true;
                                errorNumber = 0;
                            }
                            else
                            {
                                // A second read with a different set of flags runs before the
                                // memory check.
                                GetDeviceSomeInfor(newDevice, true, false, true, false, true, true, true);

                                // If CheckMemoryAndContinue returns false, the method returns
                                // false with errorNumber 0 and changes neither m_PluggedInDevice
                                // nor the device list.
                                if (!CheckMemoryAndContinue(newDevice))
                                {
                                    newDevice.CloseComPort();
                                    return false;
                                }

                                if (needUpdateCfgFromWindow)
                                {
                                    // UpdateConfig runs before CopyConfig reads from
                                    // m_PluggedInDevice, so its effects are in place when the copy
                                    // starts.
                                    UpdateConfig();
                                }

                                // The application's configuration in m_PluggedInDevice overwrites
                                // the configuration fields just read into newDevice. Identity and
                                // static data read from the device stay as read.
                                CopyConfig(m_PluggedInDevice, newDevice);

                                // The list is cleared before the add, so it ends up holding only
                                // the new device, which also becomes m_PluggedInDevice.
                                m_UUTDeviceList.Clear();
                                m_UUTDeviceList.Add(newDevice);
                                m_PluggedInDevice = newDevice;
                                ret = true;
                                errorNumber = 0;
                            }
                        }
                    }
                    else
                    {
                        // Connecting on the existing port failed. The device is marked not
                        // communicating and errorNumber 2 is reported.
                        newDevice.CloseComPort();
                        newDevice.m_CommunicationOK = false;

                        deviceConnectSucc = false;
                        MessageBox.Show(LangCVT[20] + ".");//"UUT is not connected. Please make sure the UUT is on and plug it in this computer again!.");

                        ret = false;
                        errorNumber = 2;
                    }
                }
                else
                {
                    // The remembered port is gone, for example after a replug, so the ports are
                    // scanned again and the first one found is used.
                    UUTDevice oldDevice;

                    // The device list is emptied before the scan. On the failure paths below it
                    // stays empty while m_PluggedInDevice still refers to the earlier object.
                    m_UUTDeviceList.Clear();
                    s_SerialPortListForDeviceChecking.Clear();
                    GetVirturalSerialPortForDeviceChecking();
                    // No port means no logger is attached, which is reported as errorNumber 2.
                    if (s_SerialPortListForDeviceChecking.Count == 0)
                    {
                        MessageBox.Show(LangCVT[16] + ".");
                        ret = false; //There is no UUT connected to this computer.
                        errorNumber = 2;
                    }
                    else
                    {
                        oldDevice = new UUTDevice();
                        // Only the first scanned port is tried, even if several are listed.
                        oldDevice.s_PortName = ((AppDataStructureClass.SerialPort_S)s_SerialPortListForDeviceChecking[0]).portName;
                        oldDevice.m_UUT_Info.m_usbDescription = ((AppDataStructureClass.SerialPort_S)s_SerialPortListForDeviceChecking[0]).usbDescription;
                        oldDevice.InitializeUUTDevice();
                        // The bool from GetDeviceInfor is taken as the connection result and
                        // decides the branch below.
                        deviceConnectSucc = GetDeviceInfor(oldDevice);

                        if (deviceConnectSucc)
                        {
                            // The freshly read device is passed first, as in the branch above, so
                            // revision checks compare it against the previous device.
                            int needUpdate = AreDevicesSame(oldDevice, m_PluggedInDevice);
                            if (needUpdate == 1)
                            {
                                oldDevice.CloseComPort();
                                oldDevice.m_CommunicationOK = false;

                                string sCaption = LangCVT[21];// "Information Message";
                                MessageBoxButtons btnMsgBox = MessageBoxButtons.OK;
                                string sInformation = LangCVT[22] + ". " + LangCVT[23] + ".";
                                MessageBox.Show(sInformation, sCaption, btnMsgBox, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                                ret = false;
                                errorNumber = 1;
                            }
                            else
                            {
                                if (resumeRecording)
                                {
                                    oldDevice.CloseComPort();
                                    ret = true;
                                    errorNumber = 0;
                                }
                                else
                                {
                                    // On this path memory is checked with no second
                                    // GetDeviceSomeInfor call, and the cursor is reset before the
                                    // early return.
                                    if (!CheckMemoryAndContinue(oldDevice))
                                    {
                                        oldDevice.CloseComPort();
                                        this.Cursor = Cursors.Default;
                                        return false;
                                    }
                                    if (needUpdateCfgFromWindow)
                                    {
                                        UpdateConfig();
                                    }

                                    CopyConfig(m_PluggedInDevice, oldDevice);

                                    // The list was cleared before the scan, so this add leaves the
                                    // new device as its only entry.
                                    m_UUTDeviceList.Add(oldDevice);
                                    m_PluggedInDevice = oldDevice;
                                    ret = true;
                                    errorNumber = 0;
                                }
                            }
                        }
                        else
                        {
                            // GetDeviceInfor failed, so the same not-connected message and
                            // errorNumber 2 are used as for a failed connect on the known port.
                            deviceConnectSucc = false;
                            MessageBox.Show(LangCVT[20] + ".");//"UUT is not connected. Please make sure the UUT is on and plug it in this computer again!.");

                            ret = false;
                            errorNumber = 2;
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the steps above ends here with false and errorNumber 2.
                // Whatever state was changed before the throw stays changed.
                ret = false;
                errorNumber = 2;
            }
            return ret;
        }
        #endregion
    }
}
