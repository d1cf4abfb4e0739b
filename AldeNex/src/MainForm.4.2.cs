/*
 * Reads a connected logger's settings through a series of command-and-decode pairs and turns the
 * raw replies into display values. It also drives the setup wizard that configures the logger and
 * starts it recording. GetDeviceSomeInfor fills the device's m_UUT_Info with the model, memory,
 * battery thresholds, serial and code, and later read blocks depend on earlier ones, because the
 * logger name taken from the static info selects the battery thresholds and the extra reads. Page
 * navigation is tracked in the shared m_WizardPage_Change object: the page-changed handler records
 * the previous page and works out the direction, and SetupWizardPage then resizes the form and
 * trims pages. The record-now and send-config handlers check with Pre_SendConfigToDevice, write to
 * the first device in m_UUTDeviceList over its serial port, then go to the finish page or back to
 * the choices page, where NeedDeviceCheck decides whether the device list is cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AdvancedWizardControl.EventArguments;
using AdvancedWizardControl.WizardPages;
using FTD2XX_NET;
using System.Threading;
using System.Text;
using System.Globalization;
using System.Management;

namespace AldeNex
{
    public partial class MainForm : Form
    {
        #region Devive Reading Functions
        /// <summary>
        /// Reads only the blocks whose flags are true, always in this order: static config, static
        /// info, record status, dynamic info, app config, calibration. The order matters because
        /// later blocks test values set by earlier ones, such as m_LoggerName from the static-info
        /// block and b_cfgrev in CDLStaticCfg. If a caller sets needRecordStatus or needCalibration
        /// without needStaticInfo, the logger name and gain flag left by a previous read are used.
        /// </summary>
        public void GetDeviceSomeInfor(UUTDevice aDevice, bool needStaticCfg, bool needStaticInfo
            , bool needRecordStatus, bool needDynamicInfo, bool needDynamicCfg, bool needAppCfg, bool needCalibration)
        {
            // Reused by every block to hold the position of the first NUL character in a decoded
            // byte field.
            int index = 0;
            if (needStaticCfg)
            {
                aDevice.SendGetStaticCfgCmd();
                // Short pause between sending the command and decoding the receive buffer; the
                // record-status and dynamic-info reads below decode without any pause.
                Thread.Sleep(5);
                aDevice.DecodeReceiveBuffer(1);               
            }
            if (needStaticInfo)
            {
                aDevice.SendGetStaticInfoCmd();
                Thread.Sleep(5);
                aDevice.DecodeReceiveBuffer(5);
                
                // The model field is a fixed-size byte array, so the text is cut at the first NUL;
                // without that cut the string would keep its trailing NULs and match none of the
                // model comparisons below.
                string ModelStr = enc.GetString(aDevice.CDLStaticInfo.b_model);
                string ModelValueInBinary = "";

                index = ModelStr.IndexOf('\0');
                if (index != -1)
                {
                    ModelStr = ModelStr.Substring(0, index);
                }
                // Maps the model text to the logger-type constant used everywhere else in this
                // class. Two model strings map to TEMPONLYLOGGER. A model that matches none leaves
                // m_LoggerName as an empty string, so every later type-specific branch is skipped
                // for that device.
                if (ModelStr == AppDataStructureClass.TempHumModel)
                {
                    ModelValueInBinary = AppDataStructureClass.TEMPHUMIDITYLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.TempHumNoDisplayMoel)
                {
                    ModelValueInBinary = AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.TempModel || ModelStr == AppDataStructureClass.TempModel2)
                {
                    ModelValueInBinary = AppDataStructureClass.TEMPONLYLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.HIGHTEMPONLYModel)
                {
                    ModelValueInBinary = AppDataStructureClass.HIGHTEMPONLYLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.DigitalModel)
                {
                    ModelValueInBinary = AppDataStructureClass.DIGITALLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.PressureModel)
                {
                    ModelValueInBinary = AppDataStructureClass.PRESSURELOGGER;
                }
                else if (ModelStr == AppDataStructureClass.TempModelNoDispaly)
                {
                    ModelValueInBinary = AppDataStructureClass.TEMPONLYNODISPLAY;
                }
                else if (ModelStr == AppDataStructureClass.EventModel)
                {
                    ModelValueInBinary = AppDataStructureClass.EVENTLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.BarometerModel)
                {
                    ModelValueInBinary = AppDataStructureClass.BAROMETERLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.ExtremeTempModel)
                {
                    ModelValueInBinary = AppDataStructureClass.EXTREMETEMPLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.ExtentTempHumModel)
                {
                    ModelValueInBinary = AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.Extreme2ChansTempModel)
                {
                    ModelValueInBinary = AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.ExtremeTempPressureModel)
                {
                    ModelValueInBinary = AppDataStructureClass.EXTREMETEMPPRESSURELOGGER;
                }
                else if (ModelStr == AppDataStructureClass.PressureDisplayModel)
                {
                    ModelValueInBinary = AppDataStructureClass.PRESSUREDISPLAYLOGGER;
                }
                else if (ModelStr == AppDataStructureClass.PressureDisplayTransmitterModel)
                {
                    ModelValueInBinary = AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER;
                }
                aDevice.m_UUT_Info.m_LoggerName = ModelValueInBinary;
                // Total memory is the reported w_memsiz divided by 4, kept as a float; for
                // example, w_memsiz 128 gives 32.
                aDevice.m_UUT_Info.m_TotalMemory = (float)(aDevice.CDLStaticInfo.w_memsiz / 4.0);
                // Bit 15 (mask 32768) of w_rec_mod_trig decides whether free memory is computed,
                // and when the bit is set m_FreeMemory keeps its earlier value. CDLAppConfig and
                // CDLRecordStatus are refreshed only later in this method, so here they hold
                // values from an earlier read.
                if ((aDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 32768) != 32768)
                {
                    // not circular buffer
                    double freememoryPercent = 1.0 - (aDevice.CDLRecordStatus.rec_wr_pt * 2.0) / (aDevice.CDLStaticInfo.w_memsiz * 256);
                    // Free share is one minus rec_wr_pt times 2 over w_memsiz times 256, scaled to
                    // a percentage; for w_memsiz 128 and rec_wr_pt 4096 that is 1 - 8192/32768 =
                    // 0.75, so 75 is stored.
                    freememoryPercent = freememoryPercent * 100;
                    aDevice.m_UUT_Info.m_FreeMemory = (float)(freememoryPercent);
                }

                // Gain checking is reset on every static-info read. It is set only for the
                // pressure, barometer and two pressure display types when the static config
                // revision is 3 or higher, and the calibration block below reads this flag.
                aDevice.m_UUT_Info.m_NeedCheckGain = false;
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
            if (needRecordStatus)
            {
                // Record status is decoded before the battery value is worked out, and
                // CalculateBatteryValue is then given the device holding that fresh data.
                aDevice.SendGetRecordStatusCmd();
                aDevice.DecodeReceiveBuffer(7);

                double batteryVolatge = 0;
                aDevice.m_UUT_Info.m_BatteryValue = CalculateBatteryValue(aDevice, out batteryVolatge);
                // Battery thresholds depend on the logger type and, for some types, on revision.
                // The three extreme types use the extreme pair, and the two pressure display types
                // switch on the config revision. Every other type, including an unrecognized one,
                // is judged by the numeric firmware revision.
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    aDevice.m_UUT_Info.m_BatteryGood = m_ExtremeLoggerBatteryGood;
                    aDevice.m_UUT_Info.m_BatteryLow = m_ExtremeLoggerBatteryLow;
                }
                else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    // Revisions below m_NeedMultiCalPoints_Revision get the pair ending in _1, and
                    // newer ones get the plain pair.
                    if (aDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)   // old fm(use two points calibration) use old voltage threshold
                    {
                        aDevice.m_UUT_Info.m_BatteryGood = m_PressureDisplayLoggerBatteryGood_1;
                        aDevice.m_UUT_Info.m_BatteryLow = m_PressureDisplayLoggerBatteryLow_1;
                    }
                    else
                    {
                        aDevice.m_UUT_Info.m_BatteryGood = m_PressureDisplayLoggerBatteryGood;
                        aDevice.m_UUT_Info.m_BatteryLow = m_PressureDisplayLoggerBatteryLow;
                    }
                    // A battery value of exactly zero on these types sets the form-wide
                    // m_PressureIsZeroAfterNewFM flag; nothing in this method clears it again.
                    if (aDevice.m_UUT_Info.m_BatteryValue == 0)
                    {
                        m_PressureIsZeroAfterNewFM = true;
                    }
                }
                else
                {
                    string strFMRevision = enc.GetString(aDevice.CDLStaticInfo.b_FWrev);
                    index = strFMRevision.IndexOf('\0');
                    if (index != -1)
                    {
                        strFMRevision = strFMRevision.Substring(0, index);
                    }
                    double FMRevision = Convert.ToDouble(strFMRevision, CultureInfo.InvariantCulture);
                    // Firmware below NEWBATTERYFMREVISION gets the old thresholds for every type
                    // in this branch. From that revision on, the pressure type, the
                    // high-temperature type and all remaining types each get their own pair.
                    if (FMRevision < NEWBATTERYFMREVISION)
                    {
                        aDevice.m_UUT_Info.m_BatteryGood = m_OldBatteryGood;
                        aDevice.m_UUT_Info.m_BatteryLow = m_OldBatteryLow;
                    }
                    else           //  use different battery thresholds for pressure logger
                    {
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
                        {
                            aDevice.m_UUT_Info.m_BatteryGood = m_PressureLoggerBatteryGood;
                            aDevice.m_UUT_Info.m_BatteryLow = m_PressureLoggerBatteryLow;
                            // Same zero check as for the pressure display types, setting the same
                            // shared flag.
                            if (aDevice.m_UUT_Info.m_BatteryValue == 0)
                            {
                                m_PressureIsZeroAfterNewFM = true;
                            }
                        }
                        else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                        {
                            aDevice.m_UUT_Info.m_BatteryGood = m_RuggedLoggerBatteryGood;
                            aDevice.m_UUT_Info.m_BatteryLow = m_RuggedLoggerBatteryLow;
                        }
                        else
                        {
                            aDevice.m_UUT_Info.m_BatteryGood = m_USBLoggerBatteryGood;
                            aDevice.m_UUT_Info.m_BatteryLow = m_USBLoggerBatteryLow;
                        }
                    }
                }
            }
            if (needDynamicInfo)
            {
                aDevice.SendGetDynamicInfoCmd();
                aDevice.DecodeReceiveBuffer(6);

                // The serial field is cut at its first NUL and trimmed of whitespace before any
                // code is looked for in it.
                string serialstr = enc.GetString(aDevice.CDLDynamicInfo.b_serial);
                index = serialstr.IndexOf('\0');
                if (index != -1)
                {
                    serialstr = serialstr.Substring(0, index);
                }
                serialstr = serialstr.Trim();
                // GetCodeFromSerialNumber is given the logger type and the serial, and a non-empty
                // result is treated as a code inside the serial. The serial then keeps only the
                // text before the first place the code appears; for example, serial 12345AB with
                // code AB is stored as 12345, and AB goes to m_Code.
                string code = GetCodeFromSerialNumber(aDevice.m_UUT_Info.m_LoggerName, serialstr, true);
                if (code != "")
                {
                    serialstr = serialstr.Substring(0, serialstr.IndexOf(code));
                }
                aDevice.m_UUT_Info.m_SerialNumber = serialstr;
                aDevice.m_UUT_Info.m_Code = code;

                // The display name is built after m_SerialNumber and m_Code are set, so
                // GetLoggerNameStr sees the values from this read.
                aDevice.m_UUT_Info.m_LoggerName_Displaying = GetLoggerNameStr(aDevice);
            }
            if (needAppCfg)
            {
                // The dynamic config is always read under needAppCfg. The second config block is
                // read only from static config revision 2 upward, and the config C and output
                // scale reads also depend on the pressure display types.
                aDevice.SendGetDynamicConfigCmd();
                Thread.Sleep(10);
                aDevice.DecodeReceiveBuffer(2);
                if (aDevice.CDLStaticCfg.b_cfgrev >= 2) // Appl_Cfg2
                {
                    aDevice.SendGetAppConfigBCmd();
                    Thread.Sleep(10);
                    aDevice.DecodeReceiveBuffer(14);

                    if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                        aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        aDevice.SendGetConfigCCmd();
                        Thread.Sleep(20);
                        aDevice.DecodeReceiveBuffer(18);
                    }
                    
                    // Only the transmitter type reads the output scale, after the config C read
                    // that it shares with the pressure display type.
                    if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        aDevice.SendGetOutputScaleCmd();
                        Thread.Sleep(20);
                        aDevice.DecodeReceiveBuffer(23);
                    }
                }
            }

            if (needCalibration)
            {
                // Calibration is read only from static config revision 2 upward; on older
                // revisions this block does nothing even when needCalibration is true.
                if (aDevice.CDLStaticCfg.b_cfgrev >= 2)  
                {
                    aDevice.SendGetCalibrationCmd();
                    Thread.Sleep(10);
                    aDevice.DecodeReceiveBuffer(13);

                    // Extra gain or multi-point data is read only when the static-info block set
                    // m_NeedCheckGain. Below m_NeedMultiCalPoints_Revision, every gain-checked
                    // type reads the gain block. From that revision on, the pressure types read
                    // the multi-point table while the barometer still reads the gain block.
                    if (aDevice.m_UUT_Info.m_NeedCheckGain) 
                    {
                        if (aDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)  // old: slope offset revision
                        {
                            aDevice.SendGetCalibrationGainCmd();
                            Thread.Sleep(20);
                            aDevice.DecodeReceiveBuffer(16);
                        }
                        else
                        {
                            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
                                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                            {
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
        }
        /// <summary>
        /// Asks whether to go on when the logger already holds recorded data. It returns false only
        /// when the user answers No. In every other path, if the REC_ENB bit is set in rec_fl, a
        /// record-status write with false is sent before returning true.
        /// </summary>
        public bool CheckMemoryAndContinue(UUTDevice aDevice)
        {
            bool isCommand_Allowed = true;
            // A write pointer of 2 or more counts as existing data; a value of 0 or 1 skips the
            // question.
            if (aDevice.CDLRecordStatus.rec_wr_pt >= 2)
            {
                string fileErrorMessage = LangCVT[27];
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;

                string msg = LangCVT[27] + ".\r\n\r\n" + LangCVT[26] + "?";

                // No is the default button, so pressing Enter declines and the caller gets false.
                DialogResult result = MessageBox.Show(msg, fileErrorMessage,
                                                     buttons, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    if ((aDevice.CDLRecordStatus.rec_fl & aDevice.REC_ENB) != 0)
                    {
                        aDevice.SendWriteRecordStatusCmd(false);
                    }
                    isCommand_Allowed = true;
                }
                else
                {
                    isCommand_Allowed = false;
                }
            }
            else
            {
                if ((aDevice.CDLRecordStatus.rec_fl & aDevice.REC_ENB) != 0)
                {
                    aDevice.SendWriteRecordStatusCmd(false);
                }
                isCommand_Allowed = true;
            }
            return isCommand_Allowed;
        }
        #endregion
        /// <summary>
        /// Set the text of a specified progress bar, with defined location and colours
        /// </summary>
        /// <param name="Target">The progress bar to write to</param>
        /// <param name="Text">The string to write. Leave blank to write current %</param>
        /// <param name="Location">Where to put the string</param>
        /// <param name="TextColor">What colour the string should be</param>
        /// <param name="TextFont">What font the string should be</param>
        private void SetProgressBarText(ProgressBar Target, String Text, AppDataStructureClass.ProgressBarTextLocation Location, Color TextColor, Font TextFont)
        {
            // A null target raises ArgumentException, not ArgumentNullException, so callers that
            // catch by type must catch ArgumentException.
            if (Target == null) throw new ArgumentException("Null Target");

            // Null or empty text is replaced by the bar's position as a whole percent of its
            // range, truncated by the int cast; for Minimum 0, Maximum 200 and Value 50 that is
            // 25%.
            if (String.IsNullOrEmpty(Text))
            {
                Text = (int)((((Double)(Target.Value - Target.Minimum)) / ((Double)(Target.Maximum - Target.Minimum))) * 100) + "%";
            }

            // The text is drawn directly onto a Graphics from CreateGraphics, so it is not part of
            // the control's own painting and is lost when the bar next repaints. It must be drawn
            // again after each value change. Location 0 puts the text 5 pixels from the left and
            // any other value centres it horizontally; vertically it is always centred.
            using (Graphics aGraphics = Target.CreateGraphics())
            {
                aGraphics.DrawString(Text, TextFont, new SolidBrush(TextColor), new PointF((int)Location == 0 ? 5 : Target.Width / 2 - aGraphics.MeasureString(Text, TextFont).Width / 2.0F, Target.Height / 2 - aGraphics.MeasureString(Text, TextFont).Height / 2.0F));
            }
        }
        /// <summary>
        /// Runs after each page change. On the choices page it stops the record-later timer, and
        /// only when NeedDeviceCheck is true it clears the device list and disables the three
        /// action buttons. It then turns NeedDeviceCheck back on and starts device polling. On
        /// every other page device polling is stopped.
        /// </summary>
        private void applicationwzard_PageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (applicationwzard.CurrentPage == choiceswizardPage)
            {
                recordlaterTimePickertimer.Enabled = false;
                if (m_WizardPage_Change.NeedDeviceCheck)
                {
                    m_UUTDeviceList.Clear();
                    SetEnable(configbtn, false);
                    SetEnable(startrecordingBtn, false);
                    SetEnable(stoprecordingbtn, false);
                    SetBackGroundImage(configbtn, AldeNex.Properties.Resources.logger_setup_disable);
                    SetBackGroundImage(startrecordingBtn, AldeNex.Properties.Resources.start_recording_disable);
                    SetBackGroundImage(stoprecordingbtn, AldeNex.Properties.Resources.stop_recording_disable);
                }

                // Because NeedDeviceCheck is set back to true here, a false value skips the
                // clearing for only one arrival. The record-now and send-config paths use this to
                // return to the choices page without losing the connected device list.
                if (m_WizardPage_Change.NeedDeviceCheck == false)
                {
                    m_WizardPage_Change.NeedDeviceCheck = true;
                }
                if (checkDevicetimer.Enabled == false)
                {
                    checkDevicetimer.Enabled = true;
                }
                // The choice is reset on every return to the choices page, so the record-mode
                // checks for choice 1 hold only after a new choice is made there.
                m_WizardPage_Change.ChosenWizardChoice = -1;
            }
            else
            {
                if (checkDevicetimer.Enabled)
                {
                    checkDevicetimer.Enabled = false;
                }
            }
            // PreSetupWizardPage must run before CurrentWizardPage is updated below, because it
            // copies the page still stored there as the previous page and takes that page's index.
            PreSetupWizardPage();

            m_WizardPage_Change.CurrentWizardPageName = applicationwzard.CurrentPage.Name;
            m_WizardPage_Change.CurrentWizardPage = applicationwzard.CurrentPage;

            m_WizardPage_Change.currentPageIndex = applicationwzard.WizardPages.IndexOf(m_WizardPage_Change.CurrentWizardPage);
            // Direction comes from the index difference: previous 2 and current 3 gives Next, 3 to
            // 2 gives Back, and equal indices give Equal. SetupWizardPage acts only on Back, so
            // Equal behaves like Next.
            if (m_WizardPage_Change.currentPageIndex - m_WizardPage_Change.previousePageIndex > 0)
            {
                m_WizardPage_Change.Move_Next_or_Back = AppDataStructureClass.PageFlowControl.Next;
            }
            else if (m_WizardPage_Change.currentPageIndex - m_WizardPage_Change.previousePageIndex < 0)
            {
                m_WizardPage_Change.Move_Next_or_Back = AppDataStructureClass.PageFlowControl.Back;
            }
            else
            {
                m_WizardPage_Change.Move_Next_or_Back = AppDataStructureClass.PageFlowControl.Equal;
            }

            SetupWizardPage();
        }

        /// <summary>
        /// Lays out the form for the page named in m_WizardPage_Change.CurrentWizardPageName, so
        /// that field must be set first. The button texts are reset to Next and Exit on every call
        /// before a page branch may change them, and layout stays suspended until all changes are
        /// made.
        /// </summary>
        public void SetupWizardPage()
        {
            applicationwzard.NextButtonText = "Next";
            applicationwzard.FinishButtonText = "Exit";
            applicationwzard.SuspendLayout();
            // On the start page the form takes the smaller size without buttons, and the page list
            // is cut down to the choices page alone. Later pages are added again by the handlers
            // that navigate to them.
            if (m_WizardPage_Change.CurrentWizardPageName == STARTWIZARDPAGE)
            {
                SetSize(this, m_PageSizeWithoutButtons);
                applicationwzard.ButtonsVisible = false;
                applicationwzard.WizardPages.Clear();
                applicationwzard.WizardPages.Add(choiceswizardPage);
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == LOGGERSETUPGENERALWIZARDPAGE)
            {
                // The logger picture follows m_PluggedInDevice's type. A type with no branch,
                // including an empty name, keeps whatever image was shown before.
                if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER ||
                    m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYLOGGER ||
                    m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.DIGITALLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Temp_Only;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER||
                    m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Temp_No_Display;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.barometric;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Pressure_Display;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Pressure_NO_Display;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Pressure_Transmitter;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                {
                    loggersetupGeneralWizardPageloggerytypepicturebox.BackgroundImage = AldeNex.Properties.Resources.Rugged;
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER ||
                    m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER ||
                    m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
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
                SetSize(this, m_PageSizeWithButtons);
                applicationwzard.ButtonsVisible = true;
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == LOGGERSETUPCHANNELWIZARDPAGE)
            {
                applicationwzard.ButtonsVisible = true;
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == recordemodeWizardPage.Name)
            {
                // Choice 1 shows the logger info panel and the resume controls. Any other choice
                // hides them and, on a Back move, also drops every page after this one.
                if (m_WizardPage_Change.ChosenWizardChoice == 1)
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
                    if (m_WizardPage_Change.Move_Next_or_Back == AppDataStructureClass.PageFlowControl.Back)
                    {
                        RemovePagesAfter(recordemodeWizardPage);
                    }
                }
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == recordlaterWizardPage.Name)
            {
                // Going back to the record-later page removes every page after it, so the finish
                // page is appended again on the next forward run.
                applicationwzard.ButtonsVisible = true;
                applicationwzard.FinishButton = true;
                if (m_WizardPage_Change.Move_Next_or_Back == AppDataStructureClass.PageFlowControl.Back)
                {
                    RemovePagesAfter(recordlaterWizardPage);
                }
            }
            else if (m_WizardPage_Change.CurrentWizardPageName == loggersetupfinishWizardPage.Name)
            {
                applicationwzard.ButtonsVisible = true;
                // On the finish page the Next button reads Home, and applicationwzard_Next sends
                // it to the index from GetNextPageIndex.
                applicationwzard.NextButtonText = "Home";
                applicationwzard.FinishButton = true;
            }
            applicationwzard.ResumeLayout();
        }

        /// <summary>
        /// Stores the page that was current before the change as the previous page, with its index
        /// in the current page list. Until a first page name has been stored it does nothing, so
        /// previousePageIndex keeps its earlier value.
        /// </summary>
        public void PreSetupWizardPage()
        {
            if (m_WizardPage_Change.CurrentWizardPageName == "")
            {
                return;
            }
            m_WizardPage_Change.previousePageIndex = applicationwzard.WizardPages.IndexOf(m_WizardPage_Change.CurrentWizardPage);
            m_WizardPage_Change.PreviouseWizardPage = m_WizardPage_Change.CurrentWizardPage;
            return;
        }
        /// <summary>
        /// Trims the wizard so that the page at m_WizardPage_Change.currentPageIndex becomes the
        /// last one. The loop runs while at least one page follows that index, removing the page
        /// right after it each time; with 5 pages and index 2 it removes index 3 twice and leaves 3
        /// pages.
        /// </summary>
        public void RemovePagesAfter(AdvancedWizardPage currentPage)
        {
            int pageIndex = 0;
            try
            {
                int pageCount = applicationwzard.WizardPages.Count;
                while (pageCount - m_WizardPage_Change.currentPageIndex >= 2)
                {
                    pageIndex = m_WizardPage_Change.currentPageIndex + 1;
                    applicationwzard.WizardPages.RemoveAt(pageIndex);
                    pageCount = applicationwzard.WizardPages.Count;
                }
            }
            catch (Exception err)
            {
                // Any error from the page collection is shown in a message box, and trimming stops
                // where it was.
                MessageBox.Show("RemovePagesAfter: " + err.Message);
            }
        }
        /// <summary>
        /// Changes the next page only on the finish page, where Next is shown as Home; on every
        /// other page the wizard's own next index is left as it is.
        /// </summary>
        private void applicationwzard_Next(object sender, WizardEventArgs e)
        {
            string nextPageName = "";
            int nextpageindex = -1;

            if (m_WizardPage_Change.CurrentWizardPageName == loggersetupfinishWizardPage.Name)
            {
                nextpageindex = GetNextPageIndex(out nextPageName);
                e.NextPageIndex = nextpageindex;
            }
        }
        /// <summary>
        /// Finish and the exit button both end through ExitProgram.
        /// </summary>
        private void applicationwzard_Finish(object sender, EventArgs e)
        {
            ExitProgram();
        }

        /// <summary>
        /// Cancel returns to the choices page with device checking on, so the page-changed handler
        /// clears the device list and disables the action buttons.
        /// </summary>
        private void applicationwzard_Cancel(object sender, EventArgs e)
        {
            m_WizardPage_Change.NeedDeviceCheck = true;
            applicationwzard.GoToPage(choiceswizardPage);
        }
        /// <summary>
        /// Returns 0 in every path, and on the finish page it also names the choices page. Any
        /// exception is swallowed, and the result is still 0.
        /// </summary>
        private int GetNextPageIndex(out string nextPageName)
        {
            nextPageName = "";
            int nextindex = 0;
            try
            {
                if (applicationwzard.CurrentPage == loggersetupfinishWizardPage)
                {
                    nextindex = 0;
                    nextPageName = choiceswizardPage.Name;
                }
            }
            catch { }
            return nextindex;
        }

        private void recordLaterBtn_Click(object sender, EventArgs e)
        {
            // Any earlier record-later and finish pages are removed first, so the record-later
            // page is appended once at the end before the wizard moves to it. Next then stays
            // disabled on arrival.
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

            applicationwzard.NextButtonEnabled = false;
        }
        /// <summary>
        /// Checks, writes the configuration after UpdateTrigger(true), and sets the first device in
        /// m_UUTDeviceList recording. The button stays disabled for the whole run and is enabled
        /// again on each exit path, so a second click cannot start another write meanwhile.
        /// </summary>
        private void recordNowBtn_Click(object sender, EventArgs e)
        {
            bool needMoveToNextPage = true;
            this.recordNowBtn.Enabled = false;
            // Choice 1 returns to the choices page and skips both the finish page and the saved
            // file; every other choice goes on to the finish page.
            if (m_WizardPage_Change.ChosenWizardChoice == 1)
            {
                needMoveToNextPage = false;
            }
            else if (m_WizardPage_Change.ChosenWizardChoice == 3)
            {
                needMoveToNextPage = true;
            }

            int ErrorMessageType;
            // When Pre_SendConfigToDevice refuses, an ErrorMessageType of 1 also sends the user
            // home with device checking on, while any other type leaves the current page in place.
            bool isCommand_Allowed = Pre_SendConfigToDevice(false, needMoveToNextPage, out ErrorMessageType);
            if (isCommand_Allowed == false)
            {
                this.Cursor = Cursors.Default;
                if (ErrorMessageType == 1)
                {
                    m_WizardPage_Change.NeedDeviceCheck = true;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
                this.recordNowBtn.Enabled = true;
                return;
            }
            else
            {
                // An allowed command with no device in the list shows a message and stops before
                // any port is opened.
                if (m_UUTDeviceList.Count == 0)
                {
                    MessageBox.Show(LangCVT[16] + ".");
                    this.Cursor = Cursors.Default;
                    this.recordNowBtn.Enabled = true;
                    return;
                }
            }
            // The finish page is removed here so that the later Add appends it exactly once, at
            // the end.
            if (applicationwzard.WizardPages.Contains(loggersetupfinishWizardPage))
            {
                applicationwzard.WizardPages.Remove(loggersetupfinishWizardPage);
            }
            this.Cursor = Cursors.WaitCursor;
            UpdateTrigger(true);
            // Only the first device in the list is written to, even if more are listed.
            UUTDevice aDevice = (UUTDevice)m_UUTDeviceList[0];

            // The port is opened, written and closed within this handler. The base time is set to
            // now just before the dynamic config is written, and the transmitter type also gets
            // SendWriteOutputScaleCmd and SendWriteOutputScaleMACmd.
            aDevice.ConnectAVirtualSerialPort(aDevice.s_PortName, false);
            UpdateBaseTimeToNow();
            aDevice.SendWriteDynamicConfigCmd();
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                aDevice.SendWriteOutputScaleCmd();
                aDevice.SendWriteOutputScaleMACmd();
            }
            // Waits three seconds after the configuration writes before the record-status write
            // with true, then closes the port. The UI thread is blocked for that time, so the wait
            // cursor stays shown.
            Thread.Sleep(3000);
            aDevice.SendWriteRecordStatusCmd(true);
            aDevice.CloseComPort();

            if (isCommand_Allowed == true)
            {
                if (needMoveToNextPage)  // start recording
                {
                    applicationwzard.WizardPages.Add(loggersetupfinishWizardPage);
                    applicationwzard.GoToPage(loggersetupfinishWizardPage);
                }
                else
                {
                    // NeedDeviceCheck is set to false so that the page-changed handler keeps the
                    // device list and the buttons on this return to the choices page.
                    m_WizardPage_Change.NeedDeviceCheck = false;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
            }
            if (needMoveToNextPage)
            {
                // Device info and app config are saved to the binary file from m_PluggedInDevice,
                // and only when moving on to the finish page.
                SaveDeviceInforAndAppConfigToBinaryFile(m_PluggedInDevice);
            }

            this.Cursor = Cursors.Default;
            this.recordNowBtn.Enabled = true;
        }
        /// <summary>
        /// Follows the same sequence as recordNowBtn_Click, with the same checks, writes,
        /// three-second wait, record-status write and navigation, except that UpdateTrigger is
        /// called with false before the writes.
        /// </summary>
        private void sendcfgbtn_Click(object sender, EventArgs e)
        {
            bool needMoveToNextPage = true;
            this.sendcfgbtn.Enabled = false;
            if (m_WizardPage_Change.ChosenWizardChoice == 1)
            {
                needMoveToNextPage = false;
            }
            else if (m_WizardPage_Change.ChosenWizardChoice == 3)
            {
                needMoveToNextPage = true;
            }
            int ErrorMessageType = 0;
            bool isCommand_Allowed = Pre_SendConfigToDevice(false, needMoveToNextPage, out ErrorMessageType);
            if (isCommand_Allowed == false)
            {
                this.Cursor = Cursors.Default;
                if (ErrorMessageType == 1)
                {
                    m_WizardPage_Change.NeedDeviceCheck = true;
                    applicationwzard.GoToPage(choiceswizardPage);
                }
                this.sendcfgbtn.Enabled = true;
                return;
            }
            else
            {
                if (m_UUTDeviceList.Count == 0)
                {
                    MessageBox.Show(LangCVT[16] + ".");
                    this.Cursor = Cursors.Default;
                    this.sendcfgbtn.Enabled = true;
                    return;
                }
            }
            this.Cursor = Cursors.WaitCursor;
           
            if (applicationwzard.WizardPages.Contains(loggersetupfinishWizardPage))
            {
                applicationwzard.WizardPages.Remove(loggersetupfinishWizardPage);
            }
            this.Cursor = Cursors.WaitCursor;
            UpdateTrigger(false);
            UUTDevice aDevice = (UUTDevice)m_UUTDeviceList[0];
            
            aDevice.ConnectAVirtualSerialPort(aDevice.s_PortName, false);
            UpdateBaseTimeToNow();
            aDevice.SendWriteDynamicConfigCmd();
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                aDevice.SendWriteOutputScaleCmd();
                aDevice.SendWriteOutputScaleMACmd();
            }
            Thread.Sleep(3000);
            aDevice.SendWriteRecordStatusCmd(true);
            aDevice.CloseComPort();

            if (isCommand_Allowed == true)
            {
                if (needMoveToNextPage)  // start recording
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
            if (needMoveToNextPage)
            {
                SaveDeviceInforAndAppConfigToBinaryFile(m_PluggedInDevice);
            }
            this.Cursor = Cursors.Default;
            this.sendcfgbtn.Enabled = true;
        }

       

        /// <summary>
        /// Home returns with device checking on, so arriving on the choices page clears the device
        /// list and restarts the device polling timer.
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
