/*
 * Prepares a connected logger to receive a new configuration, and filters typing in a numeric text
 * box. Pre_SendConfigToDevice builds a fresh UUTDevice, either on the port of m_PluggedInDevice or
 * on the first port a rescan finds. It reads that device's info and passes it to AreDevicesSame
 * along with the tracked device. If the device is accepted and this is not a resume, it optionally
 * calls UpdateConfig and then CopyConfig to carry the old object's settings onto the new one. The
 * new object then replaces m_PluggedInDevice and becomes the only entry of m_UUTDeviceList, so
 * later code talks to the new connection.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Permissions;
using Microsoft.Win32;

namespace AldeNex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Accepts only digits, backspace (char 8), a single '.' and a leading '-'. For '.',
        /// splitting the trimmed text on '.' gives two or more pieces once a dot exists: "12.5"
        /// splits into 2 pieces, so the key is blocked, while "12" gives 1 piece and the dot is
        /// allowed. The check looks at the whole text, not the caret position.
        /// </summary>
        private void xmitterDisplayoutputscalepageoutputfullscaletextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // An exception, such as a sender that is not a TextBox, is swallowed, and the key is
            // then accepted unfiltered.
            try
            {
                if (e.KeyChar == '.')
                {
                    if (((TextBox)sender).Text.Trim().Split(new char[] { '.' }).Length >= 2)
                        e.Handled = true;
                    return;
                }
                string tname = ((TextBox)sender).Name;
                // '-' is accepted only while the trimmed text is empty, so a minus sign can only
                // be typed as the first character.
                if (e.KeyChar == '-')
                {
                    if (((TextBox)sender).Text.Trim().Length >= 1)
                        e.Handled = true;
                    return;
                }
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
                    e.Handled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies settings field by field from sourceDevice into destDevice's existing structures.
        /// Arrays are filled element by element rather than replaced, so each destination array
        /// must be at least as long as the source one, or indexing throws. Only timers 0 and 1 and
        /// channels 0 and 1 of m_Appl_Cfg are copied.
        /// </summary>
        public void CopyConfig(UUTDevice sourceDevice,  UUTDevice destDevice)
        {
             // application config
             destDevice.CDLAppConfig.m_Appl_Cfg.l_basetime = sourceDevice.CDLAppConfig.m_Appl_Cfg.l_basetime;
             destDevice.CDLAppConfig.m_Appl_Cfg.sw_timzone = sourceDevice.CDLAppConfig.m_Appl_Cfg.sw_timzone;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_scanper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_scanper;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_sampleoffset = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_sampleoffset;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_altsampleper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_altsampleper;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_altsamppertrig = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_altsamppertrig;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_E2flushper = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_E2flushper;
             destDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct = sourceDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct;
             destDevice.CDLAppConfig.m_Appl_Cfg.b_LCDto = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_LCDto;
             destDevice.CDLAppConfig.m_Appl_Cfg.b_buttonfunct = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_buttonfunct;
             destDevice.CDLAppConfig.m_Appl_Cfg.b_LEDfunct = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_LEDfunct;
             destDevice.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_ctl = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_ctl;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_holdper = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_holdper;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk;
             destDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_ctl = sourceDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_ctl;
             // The loop bound is the source array's length, so a shorter destination tag array
             // would throw IndexOutOfRangeException.
             for (int i = 0; i < sourceDevice.CDLAppConfig.m_Appl_Cfg.b_unittag.Length; i++)
                 destDevice.CDLAppConfig.m_Appl_Cfg.b_unittag[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg.b_unittag[i];
             destDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp;
             for (int i = 0; i < sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag.Length; i++)
                 destDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag[i];
             destDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp;
             for (int i = 0; i < sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag.Length; i++)
                 destDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag[i];
             int num;
             // The alarm, channel, external input and counter loops are bounded by the source's
             // MaxLimit counts, not by the array lengths, so both devices' arrays must hold at
             // least that many entries.
             num = sourceDevice.CDLAppConfig.MaxLimit.NALMS;
             for (int i = 0; i < num; i++)
             {
                 destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;
                 destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband;
                 destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper;
                 destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch;
                 destDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_Pad = sourceDevice.CDLAppConfig.m_Appl_Cfg.alm[i].b_Pad;
             }
             num = sourceDevice.CDLAppConfig.MaxLimit.NCHANS;
             for (int i = 0; i < num; i++)
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i];

             num = sourceDevice.CDLAppConfig.MaxLimit.NEXTINPS;
             for (int i = 0; i < num; i++)
             {
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp;
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt;
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale;
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset;
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel;
             }
             num = sourceDevice.CDLAppConfig.MaxLimit.NGCNTRS;
             for (int i = 0; i < num; i++)
             {
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate;
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset;
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk;
             }
             num = sourceDevice.CDLAppConfig.MaxLimit.NCHANS;
             for (int i = 0; i < num; i++)
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.e_u[i] = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.e_u[i];
             destDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig;
             destDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod;
             destDevice.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns;

             // The lo/hi pairs in st_tgs are copied for every channel up to NCHANS, the same bound
             // used for inp_sel and e_u.
             num = sourceDevice.CDLAppConfig.MaxLimit.NCHANS;
             for (int i = 0; i < num; i++)
             {
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_lo = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_lo;
                 destDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_hi = sourceDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[i].st_tg_hi;
             }
             // The display settings block is copied only for the two pressure display logger
             // types, judged by the source's logger name.
             if (sourceDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                 sourceDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
             {
                 destDevice.CDLAppCfgC.defaultUnit = sourceDevice.CDLAppCfgC.defaultUnit;
                 destDevice.CDLAppCfgC.availableUnits = sourceDevice.CDLAppCfgC.availableUnits;
                 destDevice.CDLAppCfgC.LockAdmin = sourceDevice.CDLAppCfgC.LockAdmin;
                 destDevice.CDLAppCfgC.DateFormat = sourceDevice.CDLAppCfgC.DateFormat;
                 destDevice.CDLAppCfgC.DecimalPlaces = sourceDevice.CDLAppCfgC.DecimalPlaces;
                 destDevice.CDLAppCfgC.DisplayAverage = sourceDevice.CDLAppCfgC.DisplayAverage;
                 for (int i = 0; i < sourceDevice.CDLAppCfgC.NormalMenuList.Length; i++)
                     destDevice.CDLAppCfgC.NormalMenuList[i] = sourceDevice.CDLAppCfgC.NormalMenuList[i];
                 for (int i = 0; i < sourceDevice.CDLAppCfgC.AdminMenuList.Length; i++)
                     destDevice.CDLAppCfgC.AdminMenuList[i] = sourceDevice.CDLAppCfgC.AdminMenuList[i];
             }
             // The transmitter type matches both this test and the one above, so it receives the
             // display block and also the output full/zero scale.
             if (sourceDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
             {
                 destDevice.CDLOutputScale.full_scale = sourceDevice.CDLOutputScale.full_scale;
                 destDevice.CDLOutputScale.zero_scale = sourceDevice.CDLOutputScale.zero_scale;
             }
        }

        /// <summary>
        /// Returns 1 when the logger name or code differ, meaning a different device. It returns 2
        /// when both are the same pressure-family type but their cfg revisions fall on opposite
        /// sides of m_NeedMultiCalPoints_Revision. Otherwise it returns 0. Example with a threshold
        /// of 5: old rev 6 and new rev 4 gives 2; old 3 and new 3 gives 0; old 7 and new 9 gives 0.
        /// </summary>
        public int AreDevicesSame(UUTDevice newDevice, UUTDevice oldDevice)
        {
            /// need check log type, serial number, item number
            int needAsk = 0;
            if (newDevice.m_UUT_Info.m_LoggerName != oldDevice.m_UUT_Info.m_LoggerName || newDevice.m_UUT_Info.m_Code != oldDevice.m_UUT_Info.m_Code)
                needAsk = 1;
            else
            {
                if (newDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER || 
                    newDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                    newDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) // if old device does not support multi-point 
                {
                    // Taken together, the two nested branches test whether exactly one of the two
                    // revisions is at or above the threshold.
                    if (oldDevice.CDLStaticCfg.b_cfgrev >= m_NeedMultiCalPoints_Revision)
                    {
                        if (newDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)
                            needAsk = 2;
                    }
                    else
                    {
                        if (newDevice.CDLStaticCfg.b_cfgrev >= m_NeedMultiCalPoints_Revision)
                            needAsk = 2;
                    }
                }
                else
                    needAsk = 0;
            }
            return needAsk;
        }

        /// <summary>
        /// pre_send data to device
        /// 0-ok; 1-not continue;2-error
        /// </summary>
        /// <param name="resumeRecording"></param>
        /// <param name="needUpdateCfgFromWindow"></param>
        /// <param name="errorNumber"></param>
        /// <returns></returns>
        public bool Pre_SendConfigToDevice(bool resumeRecording, bool needUpdateCfgFromWindow, out int errorNumber)
        {
            // errorNumber reports the outcome: 0 for success or a declined memory check, 1 when a
            // different device is attached, and 2 when no port is found, communication fails or an
            // exception occurs.
            bool ret = false;
            errorNumber = 0;
            this.Cursor = Cursors.WaitCursor;
            try
            {
            // If the previous port is still present, the code connects to it directly. Otherwise
            // it rescans the virtual serial ports and uses the first one found.
            if (DoesPortStillExist(m_PluggedInDevice.s_PortName))
            {
                // A separate object is built so its freshly read state can be compared with, and
                // receive settings from, the old m_PluggedInDevice.
                UUTDevice newUUTDevice1 = new UUTDevice();
                newUUTDevice1.s_PortName = m_PluggedInDevice.s_PortName;
                newUUTDevice1.m_UUT_Info.m_usbDescription = m_PluggedInDevice.m_UUT_Info.m_usbDescription;
                newUUTDevice1.InitializeUUTDevice();
                if (newUUTDevice1.ConnectAVirtualSerialPort(newUUTDevice1.s_PortName, false))
                {
                    // Reads device information before the comparison, because AreDevicesSame
                    // depends on the logger name, code and cfg revision.
                    GetDeviceSomeInfor(newUUTDevice1, true, true, false, true, false, false, false, false);
                    int needAsk = AreDevicesSame(newUUTDevice1, m_PluggedInDevice);
                    // Only result 1 stops the send; result 2 falls through to the same path as 0.
                    if (needAsk == 1)
                    {
                        // The new connection is closed and marked as not communicating before the
                        // user is told the device differs.
                        newUUTDevice1.CloseComPort();
                        newUUTDevice1.m_CommunicationOK = false;
                        string Caption = LangCVT[21];
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(LangCVT[22] + ". " + LangCVT[23] + ".", Caption, Button, MessageBoxIcon.Information);
                        ret = false;
                        errorNumber = 1;
                    }
                    else
                    {
                        // When resuming recording, the identity check is all that is needed. The
                        // port is closed and true is returned without copying settings or
                        // replacing m_PluggedInDevice.
                        if (resumeRecording == true)
                        {
                            newUUTDevice1.CloseComPort();
                            ret = true;
                            errorNumber = 0;
                        }
                        else
                        {
                            // Makes a second read with a different flag set before the memory
                            // check and the configuration copy.
                            GetDeviceSomeInfor(newUUTDevice1, true, false, true, false, true, true, true, true);
                            // If the memory check declines, the method returns false with
                            // errorNumber still 0, which separates this case from errors 1 and 2.
                            if (!CheckMemoryAndContinue(newUUTDevice1))
                            {
                                newUUTDevice1.CloseComPort();
                                return false;
                            }
                            // UpdateConfig runs before CopyConfig, so anything it changes in the
                            // tracked configuration is what gets copied to the new device.
                            if (needUpdateCfgFromWindow)
                                UpdateConfig();
                            // copy needed configurations(only for update config)
                            CopyConfig(m_PluggedInDevice, newUUTDevice1);
                            // After the copy, the old object is dropped. The list holds only the
                            // new device, and its port, opened above, stays open for the send that
                            // follows.
                            m_UUTDeviceList.Clear();
                            m_UUTDeviceList.Add(newUUTDevice1);
                            m_PluggedInDevice = newUUTDevice1;

                            ret = true;
                            errorNumber = 0;
                        }
                    }
                }
                else
                {
                    // A failed connection is reported as error 2 after the port is closed.
                    newUUTDevice1.CloseComPort();
                    newUUTDevice1.m_CommunicationOK = false;
                    MessageBox.Show(LangCVT[20] + ".");
                    ret = false;
                    errorNumber = 2;
                }
            }
            else
            {
                // The device list is cleared first, so on success it ends up holding only the
                // newly found device.
                m_UUTDeviceList.Clear();
                s_SerialPortListForDeviceChecking.Clear();
                GetVirturalSerialPortForDeviceChecking();
                // No virtual serial port found means no device is connected, which is reported as
                // error 2.
                if (s_SerialPortListForDeviceChecking.Count == 0)
                {
                    MessageBox.Show(LangCVT[16] + ".");
                    ret = false;
                    errorNumber = 2;
                }
                else
                {
                    UUTDevice newUUTDevice = new UUTDevice();
                    // Only the first port in the rescanned list is tried; any further ports are
                    // ignored.
                    newUUTDevice.s_PortName = ((AppDataStructureClass.SerialPort_S)s_SerialPortListForDeviceChecking[0]).portName;
                    newUUTDevice.m_UUT_Info.m_usbDescription = ((AppDataStructureClass.SerialPort_S)s_SerialPortListForDeviceChecking[0]).usbDescription;
                    newUUTDevice.InitializeUUTDevice();
                    // GetDeviceInfor takes the place of the connect-and-read steps of the other
                    // branch; its failure is reported as error 2.
                    if (GetDeviceInfor(newUUTDevice))
                    {
                        int needAsk = AreDevicesSame(newUUTDevice, m_PluggedInDevice);
                        if (needAsk == 1)
                        {
                            newUUTDevice.CloseComPort();
                            newUUTDevice.m_CommunicationOK = false;
                            string Caption = LangCVT[21];
                            MessageBoxButtons Button = MessageBoxButtons.OK;
                            DialogResult dr = MessageBox.Show(LangCVT[22] + ". " + LangCVT[23] + ".", Caption, Button, MessageBoxIcon.Information);
                            ret = false;
                            errorNumber = 1;
                        }
                        else
                        {
                            if (resumeRecording == true)
                            {
                                newUUTDevice.CloseComPort();
                                ret = true;
                                errorNumber = 0;
                            }
                            else
                            {
                                // Same memory check as the other branch, but this exit also
                                // restores the default cursor before returning false.
                                if (!CheckMemoryAndContinue(newUUTDevice))
                                {
                                    newUUTDevice.CloseComPort();
                                    this.Cursor = Cursors.Default;
                                    return false;
                                }
                                if (needUpdateCfgFromWindow)
                                    UpdateConfig();
                                // copy needed configurations(only for update config)
                                CopyConfig(m_PluggedInDevice, newUUTDevice);
                                // No Clear is needed here, because the list was emptied before the
                                // rescan.
                                m_UUTDeviceList.Add(newUUTDevice);
                                m_PluggedInDevice = newUUTDevice;

                                ret = true;
                                errorNumber = 0;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(LangCVT[20] + ".");
                        ret = false;
                        errorNumber = 2;
                    }
                }
            }
            }
            catch
            {
                // Any exception from the steps above ends the method with false and error 2.
                ret = false;
                errorNumber = 2;
            }
            return ret;
        }
    }
}
