/*
 * Keeps the configuration screen in step with the connected logger and sends the edited setup to
 * it. UpdateTriggerSourceCtl fills the timer tab checkboxes from the trigger bits in
 * MainForm.CDLAppConfig. ChangeStartTime compares each checked trigger's start time with the unit
 * time, which secondtimer_Tick refreshes from the PC clock each tick. sendbtn_Click validates the
 * input, reads the device model and, for some models, asks the device for calibration data. It
 * then runs UpdateCDLAppConfig and passes control to MainForm.ConfigButtonCallBack;
 * viewcfgBtn_Click does the same through UpdateViewCDLAppConfig. The other methods work out
 * recording length, stop time and list contents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;

namespace SynoNex
{
    public partial class ConfigControl : UserControl
    {
        /// <summary>
        /// Only the pressure display logger shows this button, and only while no BLE link is open.
        /// Its caption and accessible name come from m_DeviceHasBLE: language string 547 with the
        /// turn-off name when set, string 546 with the turn-on name otherwise.
        /// </summary>
        public void UpdateTurnOnOffBLEButton()
        {
            if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
            {
                if (MainForm.IsBLEDeviceConnected())
                {
                    MainForm.SetVisible(this.turnOnBLEBtn, false);
                }
                else
                {
                    MainForm.SetVisible(this.turnOnBLEBtn, true);
                    if (MainForm.m_DeviceHasBLE)
                    {
                        MainForm.SetText(this.turnOnBLEBtn, MainForm.LangCVT[547]);
                        MainForm.SetAccessibleName(this.turnOnBLEBtn, MainForm.TURNOFFBLEACCESSIBLENAME);
                    }
                    else
                    {
                        MainForm.SetText(this.turnOnBLEBtn, MainForm.LangCVT[546]);
                        MainForm.SetAccessibleName(this.turnOnBLEBtn, MainForm.TURNONBLEACCESSIBLENAME);
                    }
                }
            }
            else        // for NON-BLE devices
            {
                MainForm.SetVisible(this.turnOnBLEBtn, false);
            }
        }
        /// <summary>
        /// Removes from the display list every entry that also appears in the LCD list, so no item
        /// is listed in both.
        /// </summary>
        public void ReorganizeList(ListBox dispalyListBox, ListBox lcdListBox)
        {
            int i;            
            int j;
            string itemDisplay = "";
            string itemLcd = "";
            int index = -1;
            const string BaroyText = "Barometer";           

            // Both loop bounds use the control's own list fields, while reads and removals go
            // through the parameters.
            for (i = 0; i < this.lcdlistBox.Items.Count; i++)
            {
                itemLcd = (string)lcdListBox.Items[i];
                for (j = 0; j < this.displaylistBox.Items.Count; j++)
                {
                    itemDisplay = (string)dispalyListBox.Items[j];
                    if (itemDisplay == itemLcd)
                    {
                        dispalyListBox.Items.Remove(itemDisplay);
                        // Removal shifts later items down one slot, so j steps back to test the
                        // item that now sits at j.
                        j--;
                    }
                    else if(MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                    {                        
                        index = itemDisplay.IndexOf(' ');
                        if (index != -1)
                        {
                            // The inner test cuts the display text at the LCD item's first space.
                            // Since the display text starts with Barometer and a space, it matches
                            // only when that cut falls at 9, the length of Barometer.
                            if (itemDisplay.Substring(0, index) == BaroyText)
                            {                                
                                index = itemLcd.IndexOf(' ');
                                if (index != -1)
                                {
                                    if (itemDisplay.Substring(0, index) == BaroyText)
                                    {
                                        dispalyListBox.Items.Remove(itemDisplay);
                                        j--;
                                    }
                                }
                            }
                        }
                    }

                }//for end loop j

            }//for end loop i

        }
        
        // Updates the button indicating when the unit is acquiring data soley based on the Trigger mode
        // UpdateTriggerSourceCtl() is to be called for device that do not support alarm functionality.
        private void UpdateTriggerSourceCtl(TimerConfig timerCfg, int triggerNum)
        {            
            try
            {
                // Bit 1 maps to the alarm 1 box, bit 2 to alarm 2 and bit 16384 to the button
                // press box. These lines only ever set a box to checked and never clear it.
                if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 1) == 1)
                {
                    timerCfg.alarm1checkBox.Checked = true;
                }
                if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 2) == 2)
                {
                    timerCfg.alarm2checkBox.Checked = true;
                }
                if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 16384) == 16384)
                {
                    timerCfg.btnpresscheckBox.Checked = true;
                }

                // With any alarm or button source checked, both hold-period branches below give
                // the same result: a trigger box is checked exactly when its timer's start time is
                // nonzero.
                if (timerCfg.alarm1checkBox.Checked || timerCfg.alarm2checkBox.Checked || timerCfg.btnpresscheckBox.Checked)
                {
                    // "on send now" is NOT selected
                    if (MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper == 0)
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime == 0)
                        {
                            timerCfg.trigger1checkBox.Checked = false;
                        }
                        else
                        {
                            timerCfg.trigger1checkBox.Checked = true;
                        }
                    }
                    else
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime == 0)
                        {
                            timerCfg.trigger1checkBox.Checked = false;
                        }
                        else
                        {
                            timerCfg.trigger1checkBox.Checked = true;
                        }

                    }


                    if (MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].w_holdper == 0)
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime == 0)
                        {
                            timerCfg.trigger2checkBox.Checked = false;
                        }
                        else
                        {
                            timerCfg.trigger2checkBox.Checked = true;
                        }

                    }
                    else
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime == 0)
                        {
                            timerCfg.trigger2checkBox.Checked = false;
                        }
                        else
                        {
                            timerCfg.trigger2checkBox.Checked = true;
                        }
                    }

                }
                else // alarm checks boxes not checked
                {
                    // With no alarm source, trigger 1 needs bit 256 and a nonzero start time, but
                    // trigger 2 needs bit 512 alone.
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 256) == 256 && MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime != 0)
                    {
                        timerCfg.trigger1checkBox.Checked = true;
                    }

                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 512) == 512)
                    {
                        timerCfg.trigger2checkBox.Checked = true;
                    }
                    
                    // This is marked by case 58448:  "on send now" is ON.. should be checked
                    if (MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime == 0 && MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper != 0)
                    {
                        // A zero start time with a nonzero hold period on timer 0 selects the
                        // on-send radio button, and the trigger 1 label copies that button's text.
                        onsendbtn.Checked = true;
                        trigger1yesnolabel.Text = onsendbtn.Text;
                    }

                }

                // Only trigger index 0 calls TriggerSourceClicked. Any exception in this method is
                // swallowed and leaves the boxes as far as they got.
                if (triggerNum == 0)
                {
                    timerCfg.TriggerSourceClicked();
                }

            }
            catch { }
        }
        /// <summary>
        /// All four outputs are zeroed first, so a caller always gets a value even when the time is
        /// under a minute.
        /// </summary>
        public void CalculateSampleTime(float rate, int chanCount, out long sec, out long minute, out long hour, out long day)
        {

            sec = 0;
            minute = 0;
            hour = 0;
            day = 0;
           
            // rate is in 10*seconds, one sample one channel, can calculate the total sample time
            // need to divide by 10
            long srate = (long)(rate * 10f);
            // Example: w_memsiz 4 and rate 1.0 give srate 10, so 4*256/40*10 = 256 seconds. With
            // chanCount 1 that doubles to 512, which gives 8 minutes 32 seconds.
            long timeinsec = (long)(MainForm.CDLStaticInfo.w_memsiz * 256 / 40d * srate);
              if (chanCount == 1) 
                   timeinsec = timeinsec * 2;

              if (timeinsec < 60)
              {
                  sec = timeinsec;
                  minute = 0;
                  hour = 0;
                  day = 0;
              }
              else
              {
                  sec = timeinsec % 60;
                  minute = timeinsec / 60;
                  hour = 0;
                  day = 0;
              }

              // Example: 7384 seconds gives sec 4 and minute 123. That is more than 60, so hour
              // becomes 2 and minute 3. Days are split out the same way once hours pass 24.
              if (minute > 60)
              {
                  hour = minute / 60;
                  minute = minute % 60;
                  day = 0;
              }
              if (hour > 24)
              {
                  day = hour / 24;
                  hour = hour % 24;
              }


        }

        // Calculate the stop time of application
        private DateTime CalculateStopTime(decimal sampleNum, long sampleRate, DateTime startTime)
        {
            // The Unix epoch is the result when the arithmetic below throws, because the catch
            // leaves stime unchanged.
            DateTime stime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

            try
            {
                // sampleRate is a milliseconds interval, and n samples span n-1 intervals.
                // Example: 100 samples at 1000 ms give a stop time 99,000 ms after the start. With
                // zero or one sample the product is not positive, so the start time itself is
                // returned.
                long millsec = sampleRate;
                millsec = (long)(((decimal)millsec) * (sampleNum - 1));

                if (millsec > 0)
                    stime = startTime.AddMilliseconds(millsec);
                else
                    stime = startTime;
            }
            catch { }

            return stime;
        }

        /// <summary>
        /// The unit clock is the PC clock shifted back by DeviceAndPCTimeDiff, shown with the app
        /// date format and two-digit hour, minute and second.
        /// </summary>
        private void secondtimer_Tick(object sender, EventArgs e)
        {
            // case 45250
            DateTime dt = DateTime.Now.AddTicks(-DeviceAndPCTimeDiff.Ticks);
            string shortdate = MainForm.ReturnCorrectDateFormat(dt);
            unittimetextBox.Text = shortdate + " " + dt.Hour.ToString("D2") + ":" + dt.Minute.ToString("D2") + ":" + dt.Second.ToString("D2");

            // added for WR twofivefour 
            if (startTimepicker.CustomFormat.Contains(MainForm.m_DateFormat) == false)
                startTimepicker.CustomFormat = MainForm.m_DateFormat + " HH:mm:ss";
          
        }

        // ---- Modified UsedFriendly for Case 46386 ---- //
        // Changing the unit time only don't call this function because it can be changed as many times as you want until you click the Send button first
       // After user clicks Send button, the unit time cannot be changed anymore
        private bool ChangeStartTime()
        {
            // ret stays true when no checked trigger differs from the unit time, so the caller can
            // go on without a prompt.
            bool ret = true;

            try
            {
                bool trigger1 = false;
                bool trigger2 = false;
                string triggerchanged = "";

                // The unit time is parsed back from its text box with MainForm.DefaultCulture. A
                // parse failure lands in the catch and returns false.
                DateTime unitDatetime = DateTime.Parse(unittimetextBox.Text.Trim(), MainForm.DefaultCulture);

                for (int triggerCtlIndex = 0; triggerCtlIndex < timertabControl.TabPages.Count; triggerCtlIndex++)
                {
                    // Each tab page must hold a TimerConfig as its first control, or the cast
                    // throws and the method returns false.
                    TimerConfig timerCfg = (TimerConfig)timertabControl.TabPages[triggerCtlIndex].Controls[0];

                    // Fixed Crash because trigger on button on exception that sets the Start Time to min 
                    DateTime astartDatetime = timerCfg.startdateTimePicker.Value;

                    // Tab 0 is tested with trigger1checkBox. Every later tab is tested with
                    // trigger2checkBox and counts toward trigger2.
                    if (triggerCtlIndex == 0)
                    {
                        if (timerCfg.trigger1checkBox.Checked)
                        {
                            // FOR CASE 45250
                            if (Math.Abs((astartDatetime - unitDatetime).TotalSeconds) > 2)
                            {
                                trigger1 = true;
                                triggerchanged = "1";
                            }
                        }
                    }
                    else
                    {
                        if (timerCfg.trigger2checkBox.Checked)
                        {

                            if (Math.Abs((astartDatetime - unitDatetime).TotalSeconds) > 2)
                            {
                                trigger2 = true;
                                if (triggerchanged != "")
                                    triggerchanged += " & 2";
                                else
                                    triggerchanged = "2";
                            }
                        }

                    }
                }

                // Display "Change start time? for the calculated start times.( 1 or 2 or both )
                if (trigger1 || trigger2)
                {
                    string caption = "";
                    MessageBoxButtons btns = MessageBoxButtons.YesNo;
                    // The prompt names the changed triggers, for example "1 & 2", and defaults to
                    // No. No returns false. Yes moves the flagged pickers to the unit time and
                    // returns true.
                    if (MessageBox.Show(MainForm.LangCVT[152] + " " + triggerchanged + " " + MainForm.LangCVT[325] + ".", caption, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        ret = false;
                    }
                    else
                    {
                        if (trigger1)
                            MainForm.ChangeTime(((TimerConfig)timertabControl.TabPages[0].Controls[0]).startdateTimePicker, unitDatetime);
                        if (trigger2)
                            MainForm.ChangeTime(((TimerConfig)timertabControl.TabPages[1].Controls[0]).startdateTimePicker, unitDatetime);

                        ret = true;
                    }
                }
            }
            catch
            {
                ret = false;
            }
          

          

            return ret;

        }

        // This method set the config options and calls the configuration method in mainform
        private void sendbtn_Click(object sender, EventArgs e)
        {
            // Case 56219 - moved the validation check to the top of the method to prevent errors display from happening in the middle of the
            // configuration process
            string msg = "";
            // Validation runs before anything is disabled or sent, so a failed check leaves the
            // screen unchanged.
            if (!CheckAllEnteredValues(out msg))
                return;

            // When the connection text box holds language string 1, that same string is shown and
            // nothing is sent.
            if (MainForm.s_USBConnectionTextBox.Text == MainForm.LangCVT[1])
            {
                MessageBox.Show(MainForm.LangCVT[1]);
                return;
            }

            // Modified for Rev 2 (Temp with Deplogment ) New Calib. Algorithm
            this.Cursor = Cursors.WaitCursor;
            readbtn.Enabled = false;
            sendbtn.Enabled = false;
            // Controls stay disabled from here until the end label, which every later path
            // reaches, including the goto exits and a failed UpdateCDLAppConfig.
            MainForm.EnableDisableControls(false);

            MainForm.GetDeviceStaticInfoForTempVariable();

            // Copies the current application config into MainForm.TempCDLAppConfig using the
            // static info just read for the temp variables.
            MainForm.CDLAppConfigSp.CopyConfig(MainForm.s_Device, MainForm.CDLAppConfig, MainForm.TempCDLAppConfig, MainForm.CDLAppCfgC, MainForm.CDLAppCfgC, MainForm.CDLOutputScale, MainForm.CDLOutputScale);

            // Force all device to enter configuration mode.	
            // Get the model # of the device to
            // determine how many calibration points.
            // Get the model # string
            string modelstr = MainForm.enc.GetString(MainForm.TempCDLStaticInfo.b_model);

            //Trim this string
            int zeroterminator = modelstr.IndexOf('\0');
            // The model bytes are cut at the first NUL and matched against the known model
            // strings. An unmatched model leaves strLoggerName empty, so no calibration request is
            // made.
            string strLoggerName="";
            if (zeroterminator != -1)
                modelstr = modelstr.Substring(0, zeroterminator);
            if (modelstr == MainForm.TempHumModel)            // TempHum 145785
                strLoggerName = MainForm.TEMPHUMIDITYLOGGER;
			else if (modelstr == MainForm.TempHumNoDisplayMoel)            // TempHum 145785
                strLoggerName = MainForm.TEMPHUMIDITYNODISPLAYLOGGER;
            else if (modelstr == MainForm.TempModel || modelstr == MainForm.TempModel2)
                strLoggerName = MainForm.TEMPONLYLOGGER;
            else if (modelstr == MainForm.HIGHTEMPONLYModel)
                strLoggerName = MainForm.HIGHTEMPONLYLOGGER;
            else if (modelstr == MainForm.DigitalModel)
                strLoggerName = MainForm.DIGITALLOGGER;
            else if (modelstr == MainForm.PressureModel)
                strLoggerName = MainForm.PRESSURELOGGER;
            else if (modelstr == MainForm.TempModelNoDispaly)
                strLoggerName = MainForm.TEMPONLYNODISPLAY;
            else if (modelstr == MainForm.EventModel)
                strLoggerName = MainForm.EVENTLOGGER;
            else if (modelstr == MainForm.BarometerModel)
                strLoggerName = MainForm.BAROMETERLOGGER;
            else if (modelstr == MainForm.ExtremeTempModel)
                strLoggerName = MainForm.EXTREMETEMPLOGGER;
            else if (modelstr == MainForm.Extreme2ChansTempModel)
                strLoggerName = MainForm.EXTREMETEMPTWOCHANNELLOGGER;
            else if (modelstr == MainForm.ExtentTempHumModel)
                strLoggerName = MainForm.EXTENTTEMPHUMIDITYLOGGER;
            else if (modelstr == MainForm.ExtremeTempPressureModel)
                strLoggerName = MainForm.EXTREMETEMPPRESSURELOGGER;
			else if (modelstr == MainForm.PressureDisplayModel )
                strLoggerName = MainForm.PRESSUREDISPLAYLOGGER;
            else if (modelstr == MainForm.PressureDisplayTransmitterModel)
                strLoggerName = MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER;

            // One Bey One calibration point
            if (strLoggerName == MainForm.PRESSURELOGGER || 
                strLoggerName == MainForm.PRESSUREDISPLAYLOGGER ||
                 strLoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                MainForm.GetDeviceStaticCfgForTempVariable();
                // Multi-point calibration data is requested only when both the freshly read static
                // config revision and the stored one reach m_NeedMultiCalPoints_Revision.
                if (MainForm.TempCDLStaticCfg.b_cfgrev >= MainForm.m_NeedMultiCalPoints_Revision && MainForm.CDLStaticCfg.b_cfgrev >= MainForm.m_NeedMultiCalPoints_Revision)
                {
					#region Case 154782

                    bool connectBLE = MainForm.IsBLEDeviceConnected();
                    bool retmessageised;
                    if (!connectBLE)
                    {
                        // Without a BLE link, the serial port is closed, given 20 ms, and reopened
                        // on s_PortName. A failed reconnect skips the rest of the send.
                        MainForm.CloseComPort();
                        Thread.Sleep(20);
                        if (!MainForm.ConnectVCPort(MainForm.s_PortName, out retmessageised))
                            goto end;
                    }

                    // A failed multi-point request skips the config update entirely.
                    if (!MainForm.SendGetMultiCalibrationPtsCmd_SerialOrBLE(connectBLE))
                    {
                        goto end;
                    }

					#endregion
                }
            }
                // Two point Calibration 
            else if (strLoggerName == MainForm.HIGHTEMPONLYLOGGER)			
            {

 				#region Case 154782

                bool connectBLE = MainForm.IsBLEDeviceConnected();
                bool retmessageised;
                if (!connectBLE)
                {
                    MainForm.CloseComPort();
                    Thread.Sleep(20);
                    if (!MainForm.ConnectVCPort(MainForm.s_PortName, out retmessageised))
                        goto end;
                }

                // The high-temperature logger gets a single calibration request over the same
                // reconnect logic, and its result is not checked.
                MainForm.SendGetCalibrationCmd_SerialOrBLE(connectBLE);

				#endregion
            }


            if (UpdateCDLAppConfig())
            {
                // The PC time and the unit time text at the moment of sending are kept in MainForm
                // for the later configure step.
                MainForm.m_TimeAfterUpdateConfig = DateTime.Now;               
                MainForm.m_BaseTimeS = unittimetextBox.Text.Trim();

                if (onsendbtn.Checked)
                {
                    // This method only ever sets m_OnSendNow to true. The time-sync flag is copied
                    // from its checkbox only in this on-send case.
                    MainForm.m_OnSendNow = true;

                    // Case 57819 -- Update the synchronize Time
                    if (synchtimecheckBox.Checked)
                        MainForm.m_TimeSynch = true;
                    else
                        MainForm.m_TimeSynch = false;
                }
                // The serial-number tag flag is cleared on every send. It is set again only when
                // the internal password matches, the config comes from the PC and the tag box is
                // blank.
                MainForm.m_UseSerialNumberAsUnitTag = false;
                  // Use the device's serial number for the unit tag ( verify that password has been entered )
                bool intAccess = false;
                if(MainForm.m_InternalVersion && MainForm.m_IntervalVersionPassword == MainForm.INTERNALVERSIONPASSWORD)                   
                    intAccess = true;
                
                // Reprogram - set the default tag to the device's serial number if the user doesn't enter a tag.
                // Force the user to enter INT access password by judging by how the software is originated.
                if (intAccess && MainForm.m_ConfigFromPC && unittagtextBox.Text.Trim() == "")
                {
                    MainForm.m_UseSerialNumberAsUnitTag = true;
                }

                MainForm.ConfigButtonCallBack(sender);


            }

            // The end label restores the read and send buttons, the main form controls and the
            // cursor on every path.
            end:
                readbtn.Enabled = true;
                sendbtn.Enabled = true;
                MainForm.EnableDisableControls(true);
                this.Cursor = Cursors.Default;
        }
        // ---- Modified UsedFriendly for Case 46386 ---- //

      

        // This method copies the options displayed in the list box to the LCD screen test box and calls the configuration
        // method in mainform
        private void viewcfgBtn_Click(object sender, EventArgs e)
        {
            // The LCD list box is published through MainForm.s_LCDListBox before the shared
            // callback runs, and only when UpdateViewCDLAppConfig succeeds.
            if (UpdateViewCDLAppConfig())
            {
                MainForm.s_LCDListBox = lcdlistBox;
                MainForm.ConfigButtonCallBack(sender);
            }
        }

        // This method checks for valid digital scale values and signals name
        private bool CheckAllEnteredValues(out string msg)
        {
            // Every logger other than the digital one passes without any check.
            bool ReturnType = true;
            msg = "";

            if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
            {

                // Loop through the digital scale and signal name text box in each sensor tab
                foreach (Control currentControl in this.chantabControl.Controls)
                {
                    // Each channel tab must hold a ChanConfig as its first control.
                    ChanConfig chCfg = (ChanConfig)currentControl.Controls[0];

                    if (chCfg.totalbtn.Checked || chCfg.ratebtn.Checked)
                    {
                        // Only channels set to total or rate need a scale. An empty box or the
                        // exact text "0" fails, while "0.0" passes.
                        if (chCfg.digitalScaletextBox.Text == "" || chCfg.digitalScaletextBox.Text == "0")
                        {
                            msg = MainForm.LangCVT[458] + ".";
                            MessageBox.Show(msg);

                            ReturnType = false;
                            // The message is shown for the first failing channel only, and the
                            // loop stops there.
                            break;
                        }
                    }
                }
            }

            return ReturnType;
        }

      

    }

}
