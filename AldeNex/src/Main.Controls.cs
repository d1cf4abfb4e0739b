/*
 * Reads a connected logger's information and drives the setup wizard for it. GetDeviceSomeInfor
 * sends a chosen set of read commands and decodes each reply into the device object;
 * SetBatteryThresholds then picks battery limits from the model name, configuration revision and
 * firmware that those reads filled in. The wizard handlers share the m_WizardPage_Change state:
 * the page-changed handler records the outgoing and incoming page indexes and the move direction
 * before SetupWizardPage shows, hides or trims pages. The two send buttons write the configuration
 * and start recording through one port session, then move to the finish page or back to the
 * choices page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AdvancedWizardControl;
using AdvancedWizardControl.WizardPages;
using AdvancedWizardControl.EventArguments;
using AldeNex.Properties;

namespace AldeNex
{
    public partial class MainForm
    {
        /// <summary>
        /// Sets aDevice's battery thresholds for its model, firmware and configuration revision.
        /// Returns true where a zero battery value means m_PressureIsZeroAfterNewFM.
        /// </summary>
        public static bool SetBatteryThresholds(UUTDevice aDevice)
        {
            // Only two paths set this to true: the pressure display models, and the plain pressure
            // model on newer firmware, and then only when m_BatteryValue is zero.
            // GetDeviceSomeInfor sets m_BatteryValue just before calling here, so the flag
            // reflects the latest record-status read.
            bool pressureIsZero = false;

            // The four extreme models share one threshold pair whatever their firmware or
            // configuration revision.
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
            {
                // Every branch writes both m_BatteryGood and m_BatteryLow, so earlier limits never
                // survive a call.
                aDevice.m_UUT_Info.m_BatteryGood = m_ExtremeLoggerBatteryGood;
                aDevice.m_UUT_Info.m_BatteryLow = m_ExtremeLoggerBatteryLow;
            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                     aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)//! [1.1.0.4] Adding Pressure Transmitter Logger support
            {
                // The pressure display models are chosen by configuration revision rather than
                // firmware: revisions below m_NeedMultiCalPoints_Revision get the _1 threshold
                // pair, and that revision and above get the other pair.
                if (aDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)
                {
                    aDevice.m_UUT_Info.m_BatteryGood = m_PressureDisplayLoggerBatteryGood_1;
                    aDevice.m_UUT_Info.m_BatteryLow = m_PressureDisplayLoggerBatteryLow_1;
                }
                else
                {
                    aDevice.m_UUT_Info.m_BatteryGood = m_PressureDisplayLoggerBatteryGood;
                    aDevice.m_UUT_Info.m_BatteryLow = m_PressureDisplayLoggerBatteryLow;
                }

                // A battery value of 0 sets m_PressureIsZeroAfterNewFM. GetDeviceSomeInfor only
                // ever sets the flag and never clears it.
                if (aDevice.m_UUT_Info.m_BatteryValue == 0)
                {
                    // This test runs after the thresholds are set, so the limits are assigned even
                    // when the reading is zero.
                    pressureIsZero = true;
                }
            }
            else
            {
                // Every other model, including one whose name was left empty because its model
                // code matched nothing, is chosen by firmware revision.
                int index;
                // The firmware field is a fixed-size byte buffer, so the decoded text can carry
                // trailing null padding that is cut off before parsing.
                string firmware_rev = enc.GetString(aDevice.CDLStaticInfo.b_FWrev);

                //Get the null index
                index = firmware_rev.IndexOf('\0');

                //Remove the null
                if (index != -1)
                {
                    // For example, a decoded "2.10" followed by nulls becomes "2.10", which the
                    // parse below reads as 2.1.
                    firmware_rev = firmware_rev.Substring(0, index);
                }

                if (Convert.ToDouble(firmware_rev, System.Globalization.CultureInfo.InvariantCulture) < NEWBATTERYFMREVISION)
                {
                    // Below NEWBATTERYFMREVISION every remaining model shares the old thresholds,
                    // so the model-specific pairs below apply only to newer firmware.
                    aDevice.m_UUT_Info.m_BatteryGood = m_OldBatteryGood;
                    aDevice.m_UUT_Info.m_BatteryLow = m_OldBatteryLow;
                }
                else
                {
                    // On newer firmware the plain pressure model has its own pair, and a zero
                    // reading also raises the zero-pressure flag.
                    if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
                    {
                        aDevice.m_UUT_Info.m_BatteryGood = m_PressureLoggerBatteryGood;
                        aDevice.m_UUT_Info.m_BatteryLow = m_PressureLoggerBatteryLow;

                        if (aDevice.m_UUT_Info.m_BatteryValue == 0)
                        {
                            pressureIsZero = true;
                        }
                    }
                    else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                    {

                        // The high-temperature model gets its own threshold pair, but only on
                        // newer firmware.
                        aDevice.m_UUT_Info.m_BatteryGood = m_RuggedLoggerBatteryGood;
                        aDevice.m_UUT_Info.m_BatteryLow = m_RuggedLoggerBatteryLow;
                    }
                    else
                    {
                        // Any other model on newer firmware, including an unrecognised one, falls
                        // back to the USB logger thresholds.
                        aDevice.m_UUT_Info.m_BatteryGood = m_USBLoggerBatteryGood;
                        aDevice.m_UUT_Info.m_BatteryLow = m_USBLoggerBatteryLow;
                    }
                }
            }

            // Callers use this return value to set m_PressureIsZeroAfterNewFM.
            return pressureIsZero;
        }

        /// <summary>
        /// Sends only the requested read commands, in a fixed order, and decodes each reply before
        /// the next command. The order matters: static configuration supplies b_cfgrev, and static
        /// info supplies m_LoggerName and m_NeedCheckGain; later blocks read these fields, so if an
        /// earlier block is skipped they use whatever values the device object already held.
        /// needDynamicCfg is accepted but no block here tests it.
        /// </summary>
        public void GetDeviceSomeInfor(UUTDevice aDevice, bool needStaticCfg, bool needStaticInfo, bool needRecordStatus, bool needDynamicInfo, bool needDynamicCfg, bool needAppCfg, bool needCalibration, bool needGetBLE)
        {
            // index is reused by each block that strips null padding from a byte-array string.
            int index = 0;

            // Runs first because the static-info, app-config and calibration blocks all branch on
            // CDLStaticCfg.b_cfgrev.
            if (needStaticCfg)
            {
                aDevice.SendGetStaticCfgCmd();
                // Several commands pause before their reply is decoded, for 5, 10 or 20 ms; the
                // record-status and dynamic-info reads decode straight away.
                Thread.Sleep(5);
                aDevice.DecodeReceiveBuffer(1);
            }

            if (needStaticInfo)
            {
                aDevice.SendGetStaticInfoCmd();
                Thread.Sleep(5);
                aDevice.DecodeReceiveBuffer(5);

                //======================
                //== Logger Name     ===
                //======================
                string modelHex = enc.GetString(aDevice.CDLStaticInfo.b_model);
                // If the model code matches none of the branches below, m_LoggerName becomes this
                // empty string, and every later name test falls through to its default branch.
                string modelNumber = "";

                // Get the null index
                index = modelHex.IndexOf('\0');

                // Remove the null
                if (index != -1)
                {
                    // The model field is null-padded like the firmware field, so it must be
                    // trimmed before the exact string comparisons below can match.
                    modelHex = modelHex.Substring(0, index);
                }

                // Each known model code maps to one logger-name constant, and two different codes
                // both map to the temperature-only name.
                if (modelHex == AppDataStructureClass.TempHumModel)
                {
                    modelNumber = AppDataStructureClass.TEMPHUMIDITYLOGGER;
                }
                else if (modelHex == AppDataStructureClass.TempHumNoDisplayMoel)
                {
                    modelNumber = AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER;
                }
                else if (modelHex == AppDataStructureClass.TempModel || modelHex == AppDataStructureClass.TempModel2)
                {
                    modelNumber = AppDataStructureClass.TEMPONLYLOGGER;
                }                
                else if (modelHex == AppDataStructureClass.HIGHTEMPONLYModel)
                {
                    modelNumber = AppDataStructureClass.HIGHTEMPONLYLOGGER;
                }
                else if (modelHex == AppDataStructureClass.DigitalModel)
                {
                    modelNumber = AppDataStructureClass.DIGITALLOGGER;
                }
                else if (modelHex == AppDataStructureClass.PressureModel)
                {
                    modelNumber = AppDataStructureClass.PRESSURELOGGER;
                }
                else if (modelHex == AppDataStructureClass.TempModelNoDispaly)
                {
                    modelNumber = AppDataStructureClass.TEMPONLYNODISPLAY;
                }
                else if (modelHex == AppDataStructureClass.EventModel)
                {
                    modelNumber = AppDataStructureClass.EVENTLOGGER;
                }
                else if (modelHex == AppDataStructureClass.BarometerModel)
                {
                    modelNumber = AppDataStructureClass.BAROMETERLOGGER;
                }
                else if (modelHex == AppDataStructureClass.ExtremeTempModel)
                {
                    modelNumber = AppDataStructureClass.EXTREMETEMPLOGGER;
                }
                else if (modelHex == AppDataStructureClass.ExtentTempHumModel)//new added
                {
                    modelNumber = AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER;
                }
                else if (modelHex == AppDataStructureClass.Extreme2ChansTempModel)
                {
                    modelNumber = AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER;
                }
                else if (modelHex == AppDataStructureClass.ExtremeTempPressureModel)//new added
                {
                    modelNumber = AppDataStructureClass.EXTREMETEMPPRESSURELOGGER;
                }
                //! [1.1.0.3] Adding Pressure Display Logger support
                else if (modelHex == AppDataStructureClass.PressureDisplayModel)
                {
                    modelNumber = AppDataStructureClass.PRESSUREDISPLAYLOGGER;
                }
                else if (modelHex == AppDataStructureClass.PressureDisplayTransmitterModel) //! [1.1.0.4] Adding Pressure Transmitter Logger support
                {
                    modelNumber = AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER; 
                }

                // The name set here drives the battery thresholds, the gain check, the calibration
                // commands and the wizard picture, so static info has to be read before those
                // steps.
                aDevice.m_UUT_Info.m_LoggerName = modelNumber;
                //======================
                //== End - Logger Name ==
                //======================

                // Get memory capacity of the device
                // Get total memory (this is static data)
                
                aDevice.m_UUT_Info.m_TotalMemory = (float)(aDevice.CDLStaticInfo.w_memsiz / 4.0);

                // If not Loop Mode, calculate free memory
                if ((aDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 32768) != 32768)
                {                    
                    // Free memory is one minus rec_wr_pt × 2 divided by w_memsiz × 256, which this
                    // step multiplies by 100 to get a percentage. For example, w_memsiz = 64 and
                    // rec_wr_pt = 4096 give 1 − 8192 / 16384 = 0.5, which is 50. The total memory
                    // above for the same device is 64 / 4.0 = 16.
                    float totalFreeMemoryFraction = 1 - ((float)(aDevice.CDLRecordStatus.rec_wr_pt * 2) / ((float)aDevice.CDLStaticInfo.w_memsiz * 256));

                    // The test above skips this block when bit 15 (value 32768) of w_rec_mod_trig
                    // is set, and m_FreeMemory then keeps its previous value. That value comes
                    // from the app-config and record-status structures as they stand now; in this
                    // method both are read after this block.
                    float totalFreeMemory = totalFreeMemoryFraction * 100;

                    aDevice.m_UUT_Info.m_FreeMemory = totalFreeMemory;
                }

                //==
                //== Need to Read Calibration Gain in case of needed later
                aDevice.m_UUT_Info.m_NeedCheckGain = false;

                // The gain flag is cleared first and then set again only for the barometer and the
                // three pressure models at configuration revision 3 or above, so other models
                // never get gain reads in the calibration block.
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    if (aDevice.CDLStaticCfg.b_cfgrev >= 3)
                    {
                        aDevice.m_UUT_Info.m_NeedCheckGain = true;
                    }
                }
            }

            // The battery value needs the record-status reply, and the thresholds chosen in
            // SetBatteryThresholds depend on the logger name and b_cfgrev read earlier.
            if (needRecordStatus)
            {
                aDevice.SendGetRecordStatusCmd();
                aDevice.DecodeReceiveBuffer(7);

                //? Battery Voltage
                aDevice.m_UUT_Info.m_BatteryValue = CalculateBatteryValue(aDevice, out double batteryUncompensatedFloat);
                
                // The shared flag is only ever set here. A later read with a non-zero battery
                // leaves it set.
                if (SetBatteryThresholds(aDevice))
                {
                    m_PressureIsZeroAfterNewFM = true;
                }
            }

            // Dynamic info supplies the serial number, which is split into a bare serial and a
            // code using the logger name from static info.
            if (needDynamicInfo)
            {
                aDevice.SendGetDynamicInfoCmd();
                aDevice.DecodeReceiveBuffer(6);

                // The serial field is null-padded; the padding is removed first and then
                // surrounding whitespace.
                string SerialNumberHex = enc.GetString(aDevice.CDLDynamicInfo.b_serial);

                //Get the null index
                index = SerialNumberHex.IndexOf('\0');

                //Remove the null
                if (index != -1)
                {
                    SerialNumberHex = SerialNumberHex.Substring(0, index);
                }

                //remove leading and tailed whitespaces
                SerialNumberHex = SerialNumberHex.Trim();

                //Get code from serial number

                string codeString = GetCodeFromSerialNumber(aDevice.m_UUT_Info.m_LoggerName, SerialNumberHex, true);

                // Remove unnecessary data from serialnumberText
                if (codeString != "")
                {
                    // Keeps only the text before the first place the code appears, so with the
                    // serial "ABC123XY" and the code "XY", m_SerialNumber becomes "ABC123".
                    SerialNumberHex = SerialNumberHex.Substring(0, SerialNumberHex.IndexOf(codeString));
                }

                aDevice.m_UUT_Info.m_SerialNumber = SerialNumberHex;
                aDevice.m_UUT_Info.m_Code = codeString;
                // The display name is built after m_SerialNumber and m_Code are stored, and
                // GetLoggerNameStr receives the device after both have been updated.
                aDevice.m_UUT_Info.m_LoggerName_Displaying = GetLoggerNameStr(aDevice);
            }

            // The first command is the dynamic configuration read. Configuration revision 2 and
            // above also reads app config B, and then the pressure display models add the
            // configuration C read and the transmitter adds the output-scale read.
            if (needAppCfg)
            {
                aDevice.SendGetDynamicConfigCmd();
                Thread.Sleep(10);
                aDevice.DecodeReceiveBuffer(2);

                //! Get app config B for new App Cfg secions such as PDF Report Cfg 
                if (aDevice.CDLStaticCfg.b_cfgrev >= 2)
                {
                    // Devices below configuration revision 2 get no further reads here, whatever
                    // their model.
                    aDevice.SendGetAppConfigBCmd();
                    Thread.Sleep(10);
                    aDevice.DecodeReceiveBuffer(14);
                    
                    //! [1.1.0.3] Adding Pressure Display Logger support according to Manufacturer Cfg
                    if ((aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) ||
                        (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)) //! [1.1.0.4] Adding Pressure Transmitter Logger support
                    {
                        // Both pressure display models read configuration C; only the transmitter
                        // model also reads the output scale below.
                        aDevice.SendGetConfigCCmd();
                        Thread.Sleep(20);
                        aDevice.DecodeReceiveBuffer(18);
                    }

                    if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) //! [1.1.0.4] Adding Pressure Transmitter Logger support
                    {
                        aDevice.SendGetOutputScaleCmd();
                        Thread.Sleep(20);
                        aDevice.DecodeReceiveBuffer(23);
                    }
                }
            }

            //! [1.1.0.4] Pressure and Baro have Calibration - even new models
            if (needCalibration)
            {
                // For Baro and Pressure dual pt calibration implementation - Get both calibration gain and offset
                //! Pressure Loggers 
                if (aDevice.CDLStaticCfg.b_cfgrev >= 2)
                {
                    // Calibration is read only at configuration revision 2 or above, and the extra
                    // gain or multi-point reads also need m_NeedCheckGain, which the static-info
                    // block sets.
                    aDevice.SendGetCalibrationCmd();
                    Thread.Sleep(10);
                    aDevice.DecodeReceiveBuffer(13);

                    //==
                    //== Older revisions : Need legacy gain settings
                    //== Newer revisions : Pressure loggers read multiple calibration points
                    //==
                    if (aDevice.m_UUT_Info.m_NeedCheckGain)
                    {
                        // Below m_NeedMultiCalPoints_Revision every gain-checked model uses the
                        // single gain read. At that revision and above the pressure models switch
                        // to multi-point calibration, while the barometer keeps the gain read.
                        if (aDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)
                        {
                            aDevice.SendGetCalibrationGainCmd();
                            Thread.Sleep(20);
                            aDevice.DecodeReceiveBuffer(16);
                        }
                        else
                        {
                            //! [1.1.0.4] Pressure and Baro have Calibration - even new models
                            if ((aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) ||
                                (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) ||
                                (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))//! [1.1.0.4] Adding Pressure Transmitter Logger support
                            {
                                // The three pressure models read the multiple calibration points
                                // and do not issue the gain command.
                                aDevice.SendGetMultiCalibrationPtsCmd();
                                Thread.Sleep(20);
                                aDevice.DecodeReceiveBuffer(27);
                            }
                            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                            {
                                aDevice.SendGetCalibrationGainCmd();
                                Thread.Sleep(20);
                                aDevice.DecodeReceiveBuffer(16);
                            }
                        }
                    }
                }
            }

            // The size passed is the BLE timing structure's marshalled size plus 3, and the call's
            // result becomes m_DeviceHasBLE.
            if (needGetBLE)
            {
                //! Get BLE Timing config
                aDevice.m_UUT_Info.m_DeviceHasBLE = aDevice.SendGetBLETiming(Marshal.SizeOf(aDevice.CDLBLETiming) + 3, true);
            }
        }

        /// <summary>
        /// Returns true when the caller may go on, and clears the device's memory in that case. It
        /// asks first only when stored data exists; a No answer or a closed dialog returns false
        /// and sends no command.
        /// </summary>
        public bool CheckMemoryAndContinue(UUTDevice aDevice)
            {
                // If number of points is more than 0, Ask whether to leave all stored points
                bool result = true;
    
                // A write pointer of 2 or more counts as stored data, because one timestamp takes
                // two points; 0 or 1 skips the prompt.
                if (aDevice.CDLRecordStatus.rec_wr_pt >= 2) // count time stamp as 2 points
                {
                    // Builds the message from two language-table entries, with a separating line
                    // break and a trailing question mark.
                    string msg = LangCVT[27];   //"The Logger contains Recorded Data which cannot be reviewed unless the USB Drive is reconnected to the Computer." +...
                    msg += ".\r\n\r\n";
                    msg += LangCVT[26] + "?";
    
                    // The default button is the second one, No, so pressing Enter keeps the data
                    // and makes this method return false.
                    var confirmResult = MessageBox.Show(msg, LangCVT[27], MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                    switch (confirmResult)
                    {
                        case DialogResult.Yes:
                            //Clear Memory
                            if ((aDevice.CDLRecordStatus.rec_fl & aDevice.REC_ENB) != 0)
                            {
                                // The clear command is sent only when the device's record flags
                                // include REC_ENB; otherwise nothing is written, but the result is
                                // still true.
                                aDevice.SendWriteRecordStatusCmd(false, true);
                            }
                            result = true;
                            break;
                        case DialogResult.No:
                            result = false;
                            break;
                        default:
                            result = false;
                            break;
                    }
                }
                else
                {
                    //Clear Memory
                    if ((aDevice.CDLRecordStatus.rec_fl & aDevice.REC_ENB) != 0)
                    {
                        // With at most one point stored there is nothing worth asking about, so
                        // the same conditional clear runs without a prompt.
                        aDevice.SendWriteRecordStatusCmd(false, true);
                    }
                    result = true;
                }
    
                return result;
            }
    
        /// <summary>
        /// Draws text straight onto the progress bar's surface through CreateGraphics, so the text
        /// is not part of the control's own painting and a repaint of the bar can cover it.
        /// </summary>
        private void SetProgressBarText(ProgressBar Target, string Text, 
                AppDataStructureClass.ProgressBarTextLocation Location, Color TextColor, Font TextFont)
        {
            // A null bar is rejected with ArgumentException rather than ArgumentNullException.
            if (Target == null)
                throw new ArgumentException("Null Target");

            // Empty or null text is replaced by the bar's position as a truncated percentage, so
            // Value 30 on a 0 to 60 bar shows "50%".
            if (String.IsNullOrEmpty(Text))
                Text = (int)((double)(Target.Value - Target.Minimum) /
                     (Target.Maximum - Target.Minimum) * 100) + "%";

            // Left placement puts the text 5 pixels from the left edge; any other location centres
            // it horizontally, and it is always centred vertically using the measured text size.
            using (Graphics GFX = Target.CreateGraphics())
                GFX.DrawString(Text, TextFont, new SolidBrush(TextColor),
                     new PointF((Location == AppDataStructureClass.ProgressBarTextLocation.Left) ? 5 :
                                  (Target.Width / 2 - (GFX.MeasureString(Text, TextFont).Width / 2.0F)),
                                Target.Height / 2 - (GFX.MeasureString(Text, TextFont).Height / 2.0F)));
        }

        /// <summary>
        /// Runs on every page change. Leaving the choices page stops device polling; arriving on it
        /// resets the device state and restarts polling. Every page change then records the
        /// direction of the move before SetupWizardPage adjusts the pages.
        /// </summary>
        private void applicationwzard_PageChanged(object sender, WizardPageChangedEventArgs e)
        {
            // Device polling runs only while the choices page is showing.
            if (applicationwzard.CurrentPage != choiceswizardPage)
            {
                if (checkDevicetimer.Enabled)
                {
                    checkDevicetimer.Enabled = false;
                }
            }
            else
            {
                // The record-later time-picker timer is stopped whenever the choices page is
                // shown.
                recordlaterTimePickertimer.Enabled = false;

                // When NeedDeviceCheck is true, the device list is emptied and the setup, start
                // and stop buttons are disabled with their greyed images, so the user must wait
                // for polling to find the logger again.
                if (m_WizardPage_Change.NeedDeviceCheck == true)
                {
                    m_UUTDeviceList.Clear();
                    SetEnable(configbtn, false);
                    SetEnable(startrecordingBtn, false);
                    SetEnable(stoprecordingbtn, false);
                    SetBackGroundImage(configbtn, AldeNex.Properties.Resources.logger_setup_disable);
                    SetBackGroundImage(startrecordingBtn, AldeNex.Properties.Resources.start_recording_disable);
                    SetBackGroundImage(stoprecordingbtn, AldeNex.Properties.Resources.stop_recording_disable);
                }

                // A false value lets one return to the choices page keep the device list, as the
                // resume path in the send buttons does; it is reset to true here, so the next
                // arrival clears the list again.
                if (m_WizardPage_Change.NeedDeviceCheck == false)
                {
                    m_WizardPage_Change.NeedDeviceCheck = true;
                }

                if (checkDevicetimer.Enabled == false)
                {
                    checkDevicetimer.Enabled = true;
                }

                // -1 marks that no initial choice has been made yet, and the record-mode page
                // branches on this value.
                m_WizardPage_Change.ChosenWizardChoice = -1;//none
            }

            // Must run before CurrentWizardPage is overwritten below, because it copies the
            // outgoing page into the previous-page fields.
            PreSetupWizardPage();
            
            // Later setup tests page identity by comparing names, so the name is stored next to
            // the page object.
            m_WizardPage_Change.CurrentWizardPageName = ((Control)applicationwzard.CurrentPage).Name;

            m_WizardPage_Change.CurrentWizardPage = applicationwzard.CurrentPage;//to be as base reference
            // The index is looked up in the wizard's current page list, which changes as pages are
            // added and removed, so it is read again on every change.
            m_WizardPage_Change.currentPageIndex = applicationwzard.WizardPages.IndexOf(m_WizardPage_Change.CurrentWizardPage);

            // Compares the new index with the previous one: 2 means forward, 1 means back, 0 means
            // the same index. For example, moving from index 1 to index 3 gives 2 > 0, so
            // Move_Next_or_Back is 2.
            if (m_WizardPage_Change.currentPageIndex - m_WizardPage_Change.previousePageIndex > 0)
            {
                m_WizardPage_Change.Move_Next_or_Back = 2;
            }
            else if (m_WizardPage_Change.currentPageIndex - m_WizardPage_Change.previousePageIndex < 0)
            {
                m_WizardPage_Change.Move_Next_or_Back = 1;
            }
            else
            {
                m_WizardPage_Change.Move_Next_or_Back = 0;
            }

            // SetupWizardPage reads the page name, the choice and Move_Next_or_Back set above, so
            // it must run after them.
            SetupWizardPage();
        }

        /// <summary>
        /// Sets the button texts and sizes for the page now showing, and trims the page list when
        /// moving back, all between SuspendLayout and ResumeLayout so the form lays out once.
        /// </summary>
        public void SetupWizardPage()
        {
            // The Next and Finish texts are reset on every change; only the finish-page branch
            // changes Next to "Home".
            applicationwzard.NextButtonText = "Next";
            applicationwzard.FinishButtonText = "Exit";

            // Each branch below changes several controls, and suspending layout keeps the form
            // from laying out after each one.
            applicationwzard.SuspendLayout();

            // On the start page every page is removed and only the choices page is added back, so
            // earlier setup pages do not stay in the sequence.
            if (m_WizardPage_Change.CurrentWizardPageName == STARTWIZARDPAGE)
            {
                //
                SetSize(this, m_PageSizeWithoutButtons);
                applicationwzard.ButtonsVisible = false;

                //
                applicationwzard.WizardPages.Clear();
                applicationwzard.WizardPages.Add(choiceswizardPage);
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == LOGGERSETUPGENERALWIZARDPAGE)
            {
                // The picture is chosen from the plugged-in device's logger name; a name that
                // matches no branch leaves the previous picture in place.
                if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER ||
                     m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYLOGGER ||
                     m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.DIGITALLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Temp_Only;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER
                     || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Temp_No_Display;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.barometric;
                }
                //! [1.1.0.3] Adding Pressure Display Logger support
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Pressure_Display;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Pressure_NO_Display;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) //! [1.1.0.4] Adding Pressure Transmitter Logger support
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Pressure_Transmitter;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Rugged;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER
                    || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Extreme;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Extreme_Logger_Dual_Probe;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.AC_Event_Logger;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Extreme_Temp_Pressure_Logger;
                }

                // The general setup page uses the larger form size that has room for the
                // navigation buttons.
                SetSize(this, m_PageSizeWithButtons);
                applicationwzard.ButtonsVisible = true;
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == LOGGERSETUPCHANNELWIZARDPAGE)
            {
                applicationwzard.ButtonsVisible = true;
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == recordemodeWizardPage.Name)
            {
                // Only the resume choice shows the logger info panel and the resume button and
                // label, and only this path resizes the form.
                if (m_WizardPage_Change.ChosenWizardChoice == ((int)AppDataStructureClass.INITIAL_CHOICE_CODES.RESUME_LOGGED_SESSION_CHOICE))
                {
                    SetSize(this, m_PageSizeWithButtons);
                    SetVisible(recordemodeWizardPageLoggerInforPanel, true);
                    SetVisible(resumerecordbtn, true);
                    SetVisible(resumerecordlabel, true);
                    applicationwzard.ButtonsVisible = true;
                    applicationwzard.FinishButton = true;
                }
                else
                {
                    SetVisible(recordemodeWizardPageLoggerInforPanel, false);
                    SetVisible(resumerecordbtn, false);
                    SetVisible(resumerecordlabel, false);
                    applicationwzard.ButtonsVisible = true;
                    applicationwzard.FinishButton = true;

                    // When the user moved back to the record-mode page, every page after it is
                    // removed, so a different record choice can append its own next page.
                    if (m_WizardPage_Change.Move_Next_or_Back == 1)
                    {
                        RemovePagesAfter(recordemodeWizardPage);
                    }
                }
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == recordlaterWizardPage.Name)
            {
                applicationwzard.ButtonsVisible = true;
                applicationwzard.FinishButton = true;

                // Moving back to the record-later page removes any pages after it, which includes
                // the finish page.
                if (m_WizardPage_Change.Move_Next_or_Back == 1)
                {
                    RemovePagesAfter(recordlaterWizardPage);
                }
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == loggersetupfinishWizardPage.Name)
            {
                // On the finish page Next becomes "Home"; applicationwzard_Next sends it to page
                // index 0.
                applicationwzard.ButtonsVisible = true;
                applicationwzard.NextButtonText = "Home";
                applicationwzard.FinishButton = true;
            }
            applicationwzard.ResumeLayout();
        }

        /// <summary>
        /// Saves the outgoing page and its index; it must run before applicationwzard_PageChanged
        /// overwrites CurrentWizardPage.
        /// </summary>
        public void PreSetupWizardPage()
        {
            // When no page name has been stored, the previous-page fields are left as they were.
            if (m_WizardPage_Change.CurrentWizardPageName == "")
                return;

            // The index is taken from the list as it stands now, so it is -1 if the outgoing page
            // has already been removed.
            m_WizardPage_Change.previousePageIndex = applicationwzard.WizardPages.IndexOf(m_WizardPage_Change.CurrentWizardPage);
            m_WizardPage_Change.PreviouseWizardPage = m_WizardPage_Change.CurrentWizardPage;
        }

        /// <summary>
        /// Removes every page after currentPageIndex, the index stored by
        /// applicationwzard_PageChanged; the page argument is not used to find the position.
        /// </summary>
        public void RemovePagesAfter(AdvancedWizardPage currentPage)
        {
            int i = 0;

            try
            {
                int count = applicationwzard.WizardPages.Count;

                // The loop keeps going while at least one page follows the current index. For
                // example, with 5 pages and index 2, it removes index 3 twice, leaving 3 pages,
                // and 3 − 2 = 1 ends the loop.
                while (count - m_WizardPage_Change.currentPageIndex >= 2)
                {
                    i = m_WizardPage_Change.currentPageIndex + 1;

                    // The count is read again after each removal, because each removal moves the
                    // following pages down into slot i.
                    applicationwzard.WizardPages.RemoveAt(i);

                    count = applicationwzard.WizardPages.Count;
                }
            }
            catch (Exception E)
            {
                // Any failure while removing pages is shown in a message box, and the pages
                // already removed stay removed.
                MessageBox.Show("RemovePagesAfter: " + E.Message);
            }
        }

        /// <summary>
        /// Only the finish page redirects Next, to the index that GetNextPageIndex returns; on
        /// other pages the wizard's own next page is used.
        /// </summary>
        private void applicationwzard_Next(object sender, WizardEventArgs e)
        {
            String nextPageName = "";
            int nextPageIndex = -1;
            
            if (m_WizardPage_Change.CurrentWizardPageName == loggersetupfinishWizardPage.Name)
            {
                nextPageIndex = GetNextPageIndex(out nextPageName);
                e.NextPageIndex = nextPageIndex;
            }
        }

        private void applicationwzard_Finish(object sender, EventArgs e)
        {
            ExitProgram();
        }

        /// <summary>
        /// Cancel forces a full device recheck, so the choices page clears the device list and
        /// polls again.
        /// </summary>
        private void applicationwzard_Cancel(object sender, EventArgs e)
        {
            m_WizardPage_Change.NeedDeviceCheck = true;
            applicationwzard.GoToPage(choiceswizardPage);
        }

        /// <summary>
        /// Returns index 0 along with the choices page's name when the finish page is current;
        /// otherwise it returns 0 and an empty name. Exceptions are swallowed, so it always returns
        /// a value.
        /// </summary>
        private int GetNextPageIndex(out String nextPageName)
        {
            nextPageName = "";
            int nextPageIndex = 0;

            try
            {
                if (applicationwzard.CurrentPage == loggersetupfinishWizardPage)
                {
                    nextPageIndex = 0;
                    nextPageName = choiceswizardPage.Name;
                }
            }
            catch
            { }

            return nextPageIndex;
        }

        /// <summary>
        /// The record-later and finish pages are removed before record-later is added again, so it
        /// appears once, as the last page, however often the button is pressed.
        /// </summary>
        private void recordLaterBtn_Click(object sender, EventArgs e)
        {
            if (applicationwzard.WizardPages.Contains(recordlaterWizardPage))
            {
                applicationwzard.WizardPages.Remove(recordlaterWizardPage);
            }

            if (applicationwzard.WizardPages.Contains(loggersetupfinishWizardPage))
            {
                applicationwzard.WizardPages.Remove(loggersetupfinishWizardPage);
            }
            applicationwzard.WizardPages.Add(recordlaterWizardPage);

            applicationwzard.GoToPage(recordlaterWizardPage);
            // Next stays disabled after moving to the record-later page.
            applicationwzard.NextButtonEnabled = false;
        }

        /// <summary>
        /// Starts recording now: it checks the battery and the configuration, then writes the
        /// configuration and starts recording in one serial session. It ends on the finish page for
        /// a new setup, or back on the choices page for a resumed session. It differs from
        /// sendcfgbtn_Click only in passing true to UpdateTrigger.
        /// </summary>
        private void recordNowBtn_Click(object sender, EventArgs e)
        {
            // Check if battery is fully charged
            if (!IsBatteryOKForLogger())
            {
                MessageBox.Show(LangCVT[33]);
                return;
            }

            // Any choice other than resume keeps the default of true, so a new setup and any other
            // choice both end on the finish page and save to file.
            bool NeedToDisconnectAfterFinished = true;
            recordNowBtn.Enabled = false;

            //==
            //== Check cases
            //==
            if (m_WizardPage_Change.ChosenWizardChoice == ((int)AppDataStructureClass.INITIAL_CHOICE_CODES.RESUME_LOGGED_SESSION_CHOICE))
            {
                // A resumed session returns to the choices page without the finish page and
                // without saving the device file.
                NeedToDisconnectAfterFinished = false;
            }
            else if (m_WizardPage_Change.ChosenWizardChoice == ((int)AppDataStructureClass.INITIAL_CHOICE_CODES.NEW_SETUP_CHOICE))
            {
                NeedToDisconnectAfterFinished = true;
            }
            
            int goToWhichPage;

            // If the pre-send checks fail, goToWhichPage equal to 1 sends the user back to the
            // choices page with a full device recheck; any other value stays on the current page.
            // Both paths enable the button again.
            bool result = Pre_SendConfigToDevice(false,
                            NeedToDisconnectAfterFinished,
                            out goToWhichPage);

            if (!result)
            {
                Cursor = Cursors.Default;
                if (goToWhichPage == 1)//go to startwizzardpage
                {
                    m_WizardPage_Change.NeedDeviceCheck = true;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
                recordNowBtn.Enabled = true;
                return;
            }

            // The first device in the list is the one configured, so an empty list stops here with
            // a message.
            if (m_UUTDeviceList.Count == 0)
            {
                MessageBox.Show(LangCVT[16] + ".");
                Cursor = Cursors.Default;
                recordNowBtn.Enabled = true;
                return;
            }

            //
            if (applicationwzard.WizardPages.Contains(loggersetupfinishWizardPage))
            {
                // Any finish page left from an earlier run is removed, so the finish page is only
                // added once below.
                applicationwzard.WizardPages.Remove(loggersetupfinishWizardPage);
            }

            Cursor = Cursors.WaitCursor;
            // The argument marks this as the record-now path; sendcfgbtn_Click passes false.
            UpdateTrigger(true);
            UUTDevice aDevice = (UUTDevice)m_UUTDeviceList[0];

            // Opens the device's port for this write sequence; CloseComPort below closes it once
            // the writes are done.
            aDevice.ConnectAVirtualSerialPort(aDevice.s_PortName, false);
            // The base time is set to now just before the dynamic configuration is written, so the
            // device receives the current time.
            UpdateBaseTimeToNow();

            aDevice.SendWriteDynamicConfigCmd();

            // Only the transmitter model gets the output-scale writes, both sent after the dynamic
            // configuration.
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) //! [1.1.0.4] Adding Pressure Transmitter Logger support
            {
                aDevice.SendWriteOutputScaleCmd();
                aDevice.SendWriteOutputScaleMACmd();
            }

            // The three-second wait comes between the configuration writes and the record-status
            // write that starts recording.
            Thread.Sleep(3000);
            aDevice.SendWriteRecordStatusCmd(true, false);

            aDevice.CloseComPort();

            if (result == true)
            {
                if( NeedToDisconnectAfterFinished == true)
                {
                    // The finish page is appended to the end of the list and then shown.
                    applicationwzard.WizardPages.Add(loggersetupfinishWizardPage);
                    applicationwzard.GoToPage(loggersetupfinishWizardPage);
                }
                else
                {
                    // Setting NeedDeviceCheck to false makes the next page change keep the device
                    // list once, as applicationwzard_PageChanged shows.
                    m_WizardPage_Change.NeedDeviceCheck = false;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
            }

            // The saved device is m_PluggedInDevice, not the list entry written to above.
            if( NeedToDisconnectAfterFinished == true)
            {
                SaveDeviceInforAndAppConfigToBinaryFile(m_PluggedInDevice);//must be here
            }

            Cursor = Cursors.Default;
            recordNowBtn.Enabled = true;
        }

        /// <summary>
        /// Same sequence as recordNowBtn_Click, except that it passes false to UpdateTrigger; keep
        /// the two handlers in step when changing either one.
        /// </summary>
        private void sendcfgbtn_Click(object sender, EventArgs e)
        {
            // Check if battery is fully charged
            if (!IsBatteryOKForLogger())
            {
                MessageBox.Show(LangCVT[33]);
                return;
            }

            // As in recordNowBtn_Click, any choice other than resume keeps the default and ends on
            // the finish page.
            bool NeedToDisconnectAfterFinished = true;
            sendcfgbtn.Enabled = false;
            //==
            //== Check cases
            //==
            if (m_WizardPage_Change.ChosenWizardChoice == ((int)AppDataStructureClass.INITIAL_CHOICE_CODES.RESUME_LOGGED_SESSION_CHOICE))
            {
                NeedToDisconnectAfterFinished = false;
            }
            else if (m_WizardPage_Change.ChosenWizardChoice == ((int)AppDataStructureClass.INITIAL_CHOICE_CODES.NEW_SETUP_CHOICE))
            {
                NeedToDisconnectAfterFinished = true;
            }
            
            // The out argument is always assigned by Pre_SendConfigToDevice, so this 0 is never
            // read.
            int goToWhichPage = 0;

            bool result = Pre_SendConfigToDevice(false,
                            NeedToDisconnectAfterFinished,
                            out goToWhichPage);

            if (!result)
            {
                Cursor = Cursors.Default;
                if (goToWhichPage == 1)//go to startwizzardpage
                {
                    m_WizardPage_Change.NeedDeviceCheck = true;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
                sendcfgbtn.Enabled = true;
                return;
            }

            if (m_UUTDeviceList.Count == 0)
            {
                MessageBox.Show(LangCVT[16] + ".");
                Cursor = Cursors.Default;
                sendcfgbtn.Enabled = true;
                return;
            }

            Cursor = Cursors.WaitCursor;

            //
            if (applicationwzard.WizardPages.Contains(loggersetupfinishWizardPage))
            {
                applicationwzard.WizardPages.Remove(loggersetupfinishWizardPage);
            }

            Cursor = Cursors.WaitCursor;
            // The argument is false here, where recordNowBtn_Click passes true.
            UpdateTrigger(false);
            UUTDevice aDevice = (UUTDevice)m_UUTDeviceList[0];

            // The port is opened, written to, waited on and closed in the same order as in
            // recordNowBtn_Click.
            aDevice.ConnectAVirtualSerialPort(aDevice.s_PortName, false);
            UpdateBaseTimeToNow();

            aDevice.SendWriteDynamicConfigCmd();

            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) //! [1.1.0.4] Adding Pressure Transmitter Logger support
            {
                aDevice.SendWriteOutputScaleCmd();
                aDevice.SendWriteOutputScaleMACmd();
            }

            // The same three-second wait comes before the record-status write as in
            // recordNowBtn_Click.
            Thread.Sleep(3000);
            aDevice.SendWriteRecordStatusCmd(true, false);

            aDevice.CloseComPort();

            if (result == true)
            {
                // The finish page or the choices page is chosen the same way as in
                // recordNowBtn_Click.
                if( NeedToDisconnectAfterFinished == true)
                {
                    applicationwzard.WizardPages.Add(loggersetupfinishWizardPage);
                    applicationwzard.GoToPage(loggersetupfinishWizardPage);
                }
                else
                {
                    m_WizardPage_Change.NeedDeviceCheck = false;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
            }

            if( NeedToDisconnectAfterFinished == true)
            {
                SaveDeviceInforAndAppConfigToBinaryFile(m_PluggedInDevice);//must be here
            }

            Cursor = Cursors.Default;

            sendcfgbtn.Enabled = true;
        }

        /// <summary>
        /// Home always forces a device recheck, unlike the resume path of the send buttons.
        /// </summary>
        private void homebtn_Click(object sender, EventArgs e)
        {
            m_WizardPage_Change.NeedDeviceCheck = true;
            applicationwzard.GoToPage(choiceswizardPage);
        }

        private void exitbtn_Click(object sender, EventArgs e)
        {
            ExitProgram();
        }
    }
}
