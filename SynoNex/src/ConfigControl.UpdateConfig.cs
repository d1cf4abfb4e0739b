using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;//for the port handling
using System.Linq.Expressions;
using System.Timers;
using System.Windows.Forms.VisualStyles;
using System.Runtime.Remoting;
using System.Security.Policy;

namespace SynoNex
{//
    public partial class ConfigControl : UserControl
    {

        /// <summary>
        /// The model is read from MainForm.m_LoggerName and compared as a string throughout, partly
        /// against constants and partly against literals, so a branch applies only when that name
        /// matches one of its listed values exactly. Returns true only after every block below has
        /// run.
        /// </summary>
        private bool UpdateCDLAppConfig()
        {
            // Scratch text reused for the warning messages and, further down, for the selected LCD
            // timeout item.
            string message = "";
            // Processing byte for the current channel: the low bits hold the processing choice and
            // 0x80 is added for disabled channels and some digital external modes. It is reused
            // near the end for the pressure display averaging flag.
            byte proctype = 0;
            // A display model needs at least one LCD function; the models named here are let
            // through with an empty list and get no LCD bits.
            if (lcdlistBox.Items.Count == 0 &&
                MainForm.m_LoggerName != "PRESSURE LOGGER" &&
                MainForm.m_LoggerName != MainForm.TEMPONLYNODISPLAY &&
                MainForm.m_LoggerName != MainForm.TEMPHUMIDITYNODISPLAYLOGGER &&
                MainForm.m_LoggerName != MainForm.HIGHTEMPONLYLOGGER &&
                MainForm.m_LoggerName != MainForm.EXTREMETEMPLOGGER &&
                MainForm.m_LoggerName != MainForm.EXTREMETEMPTWOCHANNELLOGGER &&
                MainForm.m_LoggerName != MainForm.EXTENTTEMPHUMIDITYLOGGER &&
                MainForm.m_LoggerName != MainForm.EXTREMETEMPPRESSURELOGGER)
            {//extreme logger may not display on unit

                MessageBox.Show(MainForm.LangCVT[326] + ".");
                return false;
            }

            // i and j are shared loop counters; i also briefly holds the position of the space in
            // the LCD timeout text.
            int i, j;
            // Set when a digital channel is in state or event mode, or when event logger channel 0
            // uses its external input. It feeds UpdateTriggerSource, decides event channel 1's
            // input type, skips the numerical alarm scaling and triggers the timer 0 override
            // after the alarm loop.
            bool digitalEventBtnStartModeOrTriggerIsChecked = false;
            // Bit 0x1000 stands for channel 0 and 0x2000 for channel 1 in both words; they end up
            // in rec_dig_trig and rec_dig_mod unless a later flag zeroes them.
            ushort recordingModeTrigger = 0;
            ushort recordingModeSetting = 0;
            // Collects 0x10 for channel 0 and 0x20 for channel 1 when the input is inverted or
            // uses the negative edge, plus 0x01 for bias; it is written to ext_dig_sns.
            byte confAction = 0;
            // These two flags record that channel 0 or 1 is a totalizer, so the start-transit
            // button masks are later added to that channel's counter reset word.
            bool chanExtInputState0NumbericalTotalizer = false;
            bool chanExtInputState1NumbericalTotalizer = false;
            // Set by a numerical-state digital channel; after the channel loop it clears both
            // recording words and strips confAction down to its 0x01 bit.
            bool chanExtInputState0NumbericalState = false;
            // Set when an event logger channel uses its internal input; it clears the recording
            // words after the loop and lets event channel 1 still take Event_MilliVolts.
            bool chanExtInputType0StateOrEvent = false;
            // State tag texts gathered from the digital channel tabs: cw and ch are channel 0's
            // high and low tags, cy and cx channel 1's.
            string ch = "";
            string cw = "";
            string cx = "";
            string cy = "";
            // Count of enabled channel tabs, passed to CalculateNumberOfSamples when a timer has
            // weekday triggers.
            int digitalStateNumOfEnabledChannels = 0;
            // Starts from MainForm.m_PressureScale; the transmitter output block and the channel 1
            // pressure-display alarms overwrite it from the channel 0 unit buttons.
            int pressureLoggerUnitIndex = MainForm.m_PressureScale;
            try
            {

                // The pressure display needs at least ten entries across its normal and admin
                // menus before anything is written.
                if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) && nomalmenulistBox.Items.Count + adminmenulistBox.Items.Count < 10)
                {
                    MessageBox.Show("The menu for pressure display logger is corrupted. The configuration is not sent. Please click Send Factory config to fix it.");
                    return false;
                }

                // GetCorrectDateFormat splits the date part of the unit time text into month, day
                // and year; the time part is everything after the last space. They are rebuilt as
                // "MM/dd/yyyy time" and parsed with MainForm.DefaultCulture, so a text such as a
                // date followed by 14:05:30 yields that date at 14:05:30.
                MainForm.GetCorrectDateFormat(unittimetextBox.Text.Trim(), out int mm, out int dd, out int yy);
                DateTime newDateTime = DateTime.Parse(mm.ToString("D2") + '/' + dd.ToString("D2") + '/' + yy.ToString() + " " + unittimetextBox.Text.Trim().Substring(unittimetextBox.Text.Trim().LastIndexOf(' ') + 1), MainForm.DefaultCulture);

                // Each timer tab holds one TimerConfig as its first control. A timer whose start
                // lies before the unit time is rejected only if its trigger is actually enabled.
                for (i = 0; i < timertabControl.Controls.Count; i++)
                {
                    TimerConfig timerConfig = (TimerConfig)timertabControl.Controls[i].Controls[0];
                    if (DateTime.Compare(timerConfig.startdateTimePicker.Value, newDateTime) < 0)
                    {//assert all timers' state configuration 
                        // Up to two seconds in the past is tolerated, so a start set to the
                        // current time is not refused by the time the user clicks.
                        if ((newDateTime - timerConfig.startdateTimePicker.Value).TotalSeconds > 2)
                        {
                            // For the first timer only trigger1 matters; an unchecked trigger
                            // skips the warning and moves on to the next timer.
                            if (i == 0)
                            {//this warning applies only to timer 1.
                                if (!timerConfig.trigger1checkBox.Checked)
                                {
                                    continue;
                                }
                                message = MainForm.LangCVT[327] + " 1 " + MainForm.LangCVT[328] + ".\r\n" +
                                          MainForm.LangCVT[329] + ".";
                                MessageBox.Show(message);
                                return false;
                            }
                            else if (timerConfig.trigger2checkBox.Checked)
                            {//this warning applies only to timer 2.
                                // Every later timer is tested on its own trigger2 box.
                                message = MainForm.LangCVT[327] + " 2 " + MainForm.LangCVT[328] + ".\r\n" +
                                          MainForm.LangCVT[329] + ".";
                                MessageBox.Show(message);
                                return false;
                            }

                        }
                    }
                }


                //latest check and adjust current time in case pc time might
                //have changed since last check (start recording or new logger).
                newDateTime = DateTime.Now.AddTicks(-0 - DeviceAndPCTimeDiff.Ticks);
                // newDateTime is recomputed as the PC time shifted by DeviceAndPCTimeDiff, and
                // dtBase is the PC time with its milliseconds dropped, so diff2 is close to the
                // stored device-to-PC offset. The variable named seconds holds milliseconds.
                DateTime dtBase = DateTime.Now;
                dtBase = dtBase.AddMilliseconds((double)(0 - dtBase.Millisecond));
                TimeSpan diff2 = dtBase - newDateTime;
                Double seconds = diff2.TotalMilliseconds;
                if (seconds < 0)
                {
                    seconds = -seconds;
                }
                // Milliseconds divided by 1000 and 60 gives minutes; for a 3 minute offset, 180000
                // becomes 3, which exceeds 2 and asks the user.
                if (seconds / 1000 / 60 > 2)
                {//more than 2 minutes
                    string caption = "";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    message = MainForm.LangCVT[330] + ".\r\n" +
                              MainForm.LangCVT[331] + "?";

                    // No is the default button, and answering No stops without writing anything
                    // further.
                    if (MessageBox.Show(message, caption, buttons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return false;
                    }
                }


                // Ticks are 100 ns units, so dividing by 10000000 gives whole seconds; the base
                // time is the count of seconds since DTTime.
                long dttosecs = newDateTime.Ticks / 10000000;
                long base_time = DTTime.Ticks;
                base_time /= 10000000;
                long difference = dttosecs - base_time;

                // Stored as an unsigned count of seconds since DTTime together with the selected
                // time zone value.
                MainForm.CDLAppConfig.m_Appl_Cfg.l_basetime = (uint)difference;
                MainForm.CDLAppConfig.m_Appl_Cfg.sw_timzone = m_TimeZoneVal;
                // Calibration mode overrides the user's choice: the one-day box is cleared, the
                // rate becomes 10 seconds and the picker is set to show 00:00:10.
                if (m_CalibrateEnabled)
                {
                    onedaycheckBox.Checked = false;
                    m_OldSampleRate = 10;
                    MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = (UInt16)(m_OldSampleRate / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);
                    sampleratepicker.Value = new DateTime(1970, 1, 1, 0, 0, 10);
                }
                else if (onedaycheckBox.Checked)
                {
                    // The one-day option uses the rate kept in m_OldSampleRate, divided into
                    // BASEPERIOD units.
                    MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = (UInt16)(m_OldSampleRate / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);
                }
                else
                {
                    // Picker time converted to seconds: 00:01:30 gives 90.
                    int curSeconds = sampleratepicker.Value.Hour * 3600 + sampleratepicker.Value.Minute * 60 + sampleratepicker.Value.Second;
                    //save the old sample rate
                    if (curSeconds >= 2)
                    {
                        // Rates of two seconds or more come from m_OldSampleRate, not from
                        // curSeconds.
                        MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = (UInt16)(m_OldSampleRate / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);
                    }
                    else
                    {
                        if (curSeconds == 1)
                        {// fast when sample == 1
                            // A one-second rate and the sub-second choices are stored as fixed
                            // codes at the top of the 16-bit range instead of as periods.
                            MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = 65526;
                        }
                        else
                        {
                            // With zero seconds the milliseconds box picks the code; an unlisted
                            // or empty choice falls back to the one-second code.
                            string selectedMilliSec = (string)samplerateMilliSeccomboBox.SelectedItem;
                            if (selectedMilliSec == "500")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = 65531;
                            }
                            else if (selectedMilliSec == "200")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = 65534;
                            }
                            else if (selectedMilliSec == "100")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = 65535;
                            }
                            else
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = 65526;
                            }
                        }
                        //force normal and non-fast to be 1 this is the same as in cdl_logger_config and the app com config
                        if (MainForm.TempCDLStaticInfo.w_base_per == MainForm.m_Number_For_NormalNonFastSpeed)
                        {
                            // When the static info's w_base_per equals
                            // m_Number_For_NormalNonFastSpeed, any fast code chosen above is
                            // replaced by 1.
                            MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = 1; //this is the same as cdl_logger_config and the app com config
                        }

                    }
                }

                // choosetemp decides which temperature bit the LCD TEMP function sets. Every
                // non-null channel is visited and the last one that meets the test decides the
                // value.
                UInt16 LCD_mode = 0;
                bool choosetemp = false;
                for (i = 0; i < chanCfg.Length; i++)
                {
                    if (chanCfg[i] == null)
                    {
                        continue;
                    }

                    if ((MainForm.m_LoggerName == MainForm.EVENTLOGGER) ||
                        (MainForm.m_LoggerName == MainForm.DIGITALLOGGER))
                    {
                        if (chanCfg[i].digitalIntBtn.Checked)
                        {
                            // Digital and event loggers: an internal channel whose type label
                            // shows °F gives false, any other internal channel gives true.
                            if (chanCfg[i].digitalChantypeLabel.Text.Contains("°F"))
                            {
                                choosetemp = false;
                            }
                            else
                            {
                                choosetemp = true;
                            }
                        }
                    }
                    else
                    {
                        // Other models: only an internal channel whose type text contains
                        // LangCVT[89] and whose °C button is enabled counts, and the °C button
                        // state is taken.
                        if ((chanCfg[i].internalbtn.Checked && chanCfg[i].chantype.Text.Contains(MainForm.LangCVT[89])) && chanCfg[i].tempunitdegCbtn.Enabled)
                        {//hide temperature Cx yet
                            choosetemp = chanCfg[i].tempunitdegCbtn.Checked;
                        }
                    }
                }

                // LCD_mode is rebuilt from the LCD list alone. The same bit can mean different
                // functions on different models: for example 0x01 comes from TEMP on most models
                // but from PRESSURE on the pressure display models.
                LCD_mode = 0;
                for (i = 0; i < lcdlistBox.Items.Count; i++)
                {
                    //Extreme function Temp
                    if (((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMP]) ||
                        ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMPSTAMP]) ||
                        ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMPALARM])
                        )
                    {
                        // Pressure display models take only TEMP from this group, as 0x02 when
                        // choosetemp is true and 0x08 otherwise; TEMPSTAMP and TEMPALARM add
                        // nothing here.
                        if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {//pressure display lcd function only deal with temp
                            if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMP])
                            {
                                if (choosetemp)
                                {
                                    LCD_mode |= 0x02;
                                }
                                else
                                {
                                    LCD_mode |= 0x08;
                                }
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            // The barometer uses the same 0x02/0x08 choice for TEMP as the
                            // pressure display.
                            if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMP])
                            {
                                if (choosetemp)
                                {
                                    LCD_mode |= 0x02;
                                }
                                else
                                {
                                    LCD_mode |= 0x08;
                                }
                            }
                            // Both comparisons use the non-short-circuit operator; the result is
                            // the same as with ||.
                            if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMPSTAMP] | (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMPALARM])
                            {
                                LCD_mode |= 0x01;
                            }
                        }
                        else
                        {
                            // All other models put TEMP on 0x01 for choosetemp and 0x04 otherwise,
                            // and TEMPSTAMP or TEMPALARM always add 0x01.
                            if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMP])
                            {
                                if (choosetemp)
                                {
                                    LCD_mode |= 0x01;
                                }
                                else
                                {
                                    LCD_mode |= 0x04;
                                }
                            }

                            if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMPSTAMP] | (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TEMPALARM])
                            {
                                LCD_mode |= 0x01;
                            }
                        }

                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.PRESSURE])
                    {//for pressure display logger
                        // PRESSURE adds 0x01 only on the two pressure display models; on any other
                        // model the entry is ignored.
                        if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {
                            LCD_mode |= 0x01;
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.BARO_STAMP])
                    {//only applied to BAROMETERLOGGER
                        // BARO_STAMP, ALARM_DURATION and ALARM_MAX_MIN give bits only on the
                        // barometer and are ignored elsewhere.
                        if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            LCD_mode |= 0x04;//BARO
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.ALARM_DURATION])
                    {
                        if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            LCD_mode |= 0x200;//ALARM_DURATION
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.ALARM_MAX_MIN])
                    {
                        if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            LCD_mode |= 0x0400;//ALARM_MAX_MIN
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.BAROMETRIC_DETAILS])
                    {//for pressure display logger
                        // On the pressure display models BAROMETRIC_DETAILS takes 0x200, the same
                        // bit the barometer uses for ALARM_DURATION.
                        if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {
                            LCD_mode |= 0x200;
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TREND])
                    {//for pressure display logger
                        // TREND, MIN_MAX_VALUE and TIME_ABOVE_BELOW are pressure display
                        // functions; TIME_ABOVE_BELOW shares 0x0400 with the barometer's
                        // ALARM_MAX_MIN.
                        if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {
                            LCD_mode |= 0x100;
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.MIN_MAX_VALUE])
                    {//for pressure display logger
                        if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {
                            LCD_mode |= 0x0800;
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TIME_ABOVE_BELOW])
                    {//for pressure display logger
                        if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {
                            LCD_mode |= 0x0400;
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunction_Temp)
                    {//only applied to BAROMETERLOGGER for Barosmart LCD
                        // m_LCDFunction_Temp is a separate string from the m_LCDFunctions TEMP
                        // entry, so it reaches this branch only when it did not match the earlier
                        // TEMP test.
                        if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            LCD_mode |= 0x40;//TEMP
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.HUMIDITY] ||
                        (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.HUMIDITYALARM]
                        )
                    {
                        // Humidity functions add 0x02 on every model.
                        LCD_mode |= 0x02;
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.TIME24])
                    {
                        // The time item adds 0x1000 for 24-hour display and 0x2000 for 12-hour
                        // display.
                        if (displaytime24hrbtn.Checked)
                        {
                            LCD_mode |= 0x1000;
                        }
                        else
                        {
                            LCD_mode |= 0x2000;
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.BATTERY])
                    {
                        LCD_mode |= 0x8000;
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.DIGITALCH0])
                    {
                        // On the digital logger channel 0 maps to 0x1 when it is a totalizer or
                        // rate channel and 0x10 otherwise; with no channel 0 config nothing is
                        // added. Other models always add 0x10.
                        if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
                        {
                            if (chanCfg[0] != null)
                            {
                                if (chanCfg[0].totalbtn.Checked || chanCfg[0].ratebtn.Checked)
                                {
                                    LCD_mode |= 0x1;
                                }
                                else
                                {
                                    LCD_mode |= 0x10;
                                }
                            }
                        }
                        else
                        {
                            LCD_mode |= 0x10;
                        }
                    }
                    else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[(int)LCDFUNCTION.DIGITALCH1])
                    {
                        // Channel 1 follows the same rule with 0x2 and 0x20.
                        if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
                        {
                            if (chanCfg[1] != null)
                            {

                                if (chanCfg[1].totalbtn.Checked || chanCfg[1].ratebtn.Checked)
                                {
                                    LCD_mode |= 0x2;
                                }
                                else
                                {
                                    LCD_mode |= 0x20;
                                }
                            }
                        }
                        else
                        {
                            LCD_mode |= 0x20;
                        }
                    }

                }
                // Example: a general model with TEMP (choosetemp true), HUMIDITY and BATTERY
                // listed gives 0x01 | 0x02 | 0x8000 = 0x8003.
                MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct = LCD_mode;

                // The timeout item text is read up to its first space; an item with no space
                // stores 0.
                message = (string)lcdtimeoutcomboBox.Items[lcdtimeoutcomboBox.SelectedIndex];
                i = message.IndexOf(' ');
                if (i == -1)
                {
                    MainForm.CDLAppConfig.m_Appl_Cfg.b_LCDto = (Byte)0;
                }
                else
                {
                    // The number before the space is halved, so "30 sec" stores 15. A text that
                    // does not parse is ignored and leaves b_LCDto as it was.
                    try
                    {
                        //LCD time out converted to 2 seconds multipe
                        MainForm.CDLAppConfig.m_Appl_Cfg.b_LCDto = (Byte)(Int16.Parse(message.Substring(0, i)) / 2);
                    }
                    catch
                    {
                    }
                }

                // The unit tag is padded with spaces to at least 20 characters before encoding.
                if (unittagtextBox.Text.Length < 20)
                {
                    i = unittagtextBox.Text.Length;
                    for (; i < 20; i++)
                    {
                        unittagtextBox.Text += " ";
                    }
                }

                // Byte 19 of the encoded tag is forced to 0, so at most the first 19 characters
                // reach the logger.
                MainForm.CDLAppConfig.m_Appl_Cfg.b_unittag = MainForm.enc.GetBytes(unittagtextBox.Text);
                MainForm.CDLAppConfig.m_Appl_Cfg.b_unittag[19] = 0;
                // The padding is removed from the text box again once the bytes are taken.
                unittagtextBox.Text = unittagtextBox.Text.Trim();

                // The digital recording words start at zero here and are rebuilt from the channel
                // tabs below.
                MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
                MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;

                // Channel tabs are processed by index, so channel 0 is always handled before
                // channel 1; the event logger branch relies on flags set while handling channel 0.
                for (i = 0; i < chantabControl.Controls.Count; i++)
                {
                    ChanConfig chanConfig = (ChanConfig)chantabControl.Controls[i].Controls[0];
                    // Counted across all models, before any model test.
                    if (chanConfig.enabledcheckBox.Checked)
                    {
                        digitalStateNumOfEnabledChannels++;
                    }
                    // Reset per channel so one channel's processing bits never carry into the
                    // next.
                    proctype = 0;
                    // Temperature, humidity and extreme temperature models share this branch.
                    if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" ||
                        MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER ||
                        MainForm.m_LoggerName == "TEMPERATURE LOGGER" ||
                        MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY ||
                        MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER ||
                        MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
                        MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
                        MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER ||
                        MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                    {
                        // The channel tag box keeps its padding to 10 characters; byte 9 of the
                        // encoded tag is then set to 0, so 9 characters remain.
                        if (chanConfig.chantagtextBox.Text.Length < 10)
                        {
                            j = chanConfig.chantagtextBox.Text.Length;
                            for (; j < 10; j++)
                            {
                                chanConfig.chantagtextBox.Text += " ";
                            }
                        }
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;
                        // In calibration mode the averaging button is checked before the
                        // processing choice is read, so averaging is what gets stored.
                        if (m_CalibrateEnabled)
                        {
                            chanConfig.averagebtn.Checked = true;
                        }
                        // The processing buttons give 0 unprocessed, 1 average, 2 high peak, 3 low
                        // peak; if none is checked, proctype stays 0.
                        if (chanConfig.unprocbtn.Checked)
                        {
                            proctype = (0x00);
                        }
                        if (chanConfig.averagebtn.Checked)
                        {
                            proctype = (0x01);
                        }
                        if (chanConfig.hipeakbtn.Checked)
                        {
                            proctype = (0x02);
                        }
                        if (chanConfig.lopeakbtn.Checked)
                        {
                            proctype = (0x03);
                        }
                        // Channel 0 of the extreme temperature models stores 0x04 when its
                        // calibrate option is selected, replacing the choice above.
                        if ((MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) || (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER))
                        {
                            if ((i == 0) && chanConfig.chanCalibratebtn.Checked)
                            {
                                proctype = (0x04);
                            }
                        }

                        // A disabled channel keeps its processing type in the low bits and adds
                        // 0x80.
                        if (!chanConfig.enabledcheckBox.Checked)
                        {
                            proctype |= 0x80;
                        }
                        // b_proctyp is written only when it differs from the stored value; the
                        // result is the same as writing it every time.
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp != proctype)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = proctype;
                        }

                        // An internal channel on an ATP/CO2 sensor in high-resolution humidity
                        // mode gets its own input type instead of IsInternal.
                        if (chanConfig.internalbtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.IsInternal;//when internal selected
                            if ((MainForm.CDLStaticCfg.b_senstyp[i] == (UInt32)SensorTyp.ATPCO2Sensor) && (MainForm.m_HumResolution == MainForm.HIRESOLUTION))
                            //(ATP & CO2) special sensor with Hires mode humidity
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.AtpCO2Sensor_Internal;//when internal selected
                            }
                        }
                        // External inputs are matched by the exact combo box text; text that
                        // matches none of these leaves inputtyp unchanged.
                        if (chanConfig.externalbtn.Checked)
                        {
                            if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "500mV")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.MilliVolts;
                            }
                            else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "1 V")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Volts_1;
                            }
                            else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "5 V")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Volts_5;
                            }
                            else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 V")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Volts_10;
                            }
                            else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "0 - 20mA")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.mA_0to20;
                            }
                            else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "4 - 20mA")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.mA_4to20;
                            }
                            else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 - 50mA")
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.mA_10to50;
                            }
                        }
                        // For 4-20 mA the zero is moved down by a quarter of the span so 0 mA maps
                        // to the extended zero. Example: zero 0, full 100 with one decimal place
                        // gives zerodec -25, unitsoffset -250 and AD_SCALE(1250) from a span of
                        // 125.
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == (UInt32)ExtInput.mA_4to20)
                        {//4-20mA
                            Decimal zerodec = chanConfig.zeroscalenumericUpDown.Value;
                            Decimal dividenum = chanConfig.fullscalenumericUpDown.Value - zerodec;
                            zerodec -= dividenum / 4;
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = (Int16)((Double)zerodec * Math.Pow(10, chanConfig.zeroscalenumericUpDown.DecimalPlaces));
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = MainForm.CDLAppConfigSp.AD_SCALE((Int32)(((Double)(chanConfig.fullscalenumericUpDown.Value - zerodec))
                                                                                                        * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces)));
                        }
                        else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == (UInt32)ExtInput.BinaryState)
                        {
                            // Binary state inputs have no offset; only the scale is set.
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;

                            UInt16 temp16 = 0;
                            // With no decimal places the value is formatted with two decimals and
                            // rounded half-up by its first fractional digit. Example: 7.6 formats
                            // as "7.60", the digit 6 exceeds 4, so 7 becomes 8 and the scale is 8
                            // × 65536 / 32767, stored as 16. If the formatted text has no '.', no
                            // rounding happens.
                            if (chanConfig.fullscalenumericUpDown.DecimalPlaces == 0)
                            {
                                string setValue = chanConfig.fullscalenumericUpDown.Value.ToString("F2");
                                int dotpos = setValue.IndexOf('.');
                                bool increase_One_Point = false;
                                if (dotpos != -1)
                                {
                                    if (Int16.Parse(setValue.Substring(setValue.IndexOf('.') + 1, 1)) > 4)
                                    {
                                        increase_One_Point = true;
                                    }
                                }
                                temp16 = (UInt16)chanConfig.fullscalenumericUpDown.Value;
                                if (increase_One_Point)
                                {
                                    temp16 = (UInt16)(temp16 + 1);
                                }
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)(temp16 * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces) * Math.Pow(2, 16) / 32767);
                            }
                            else
                            {
                                // With decimal places the full scale is shifted by 10 to that
                                // power and scaled by 65536 / 32767 without rounding.
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)(((Double)chanConfig.fullscalenumericUpDown.Value) * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces) * Math.Pow(2, 16) / 32767);
                            }
                        }

                        else
                        {
                            // Other input types store the zero as an integer shifted by its
                            // decimal places and pass the span to AD_SCALE; zero 0 and full 5.00
                            // give offset 0 and AD_SCALE(500).
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = (Int16)(((Double)chanConfig.zeroscalenumericUpDown.Value) * Math.Pow(10, chanConfig.zeroscalenumericUpDown.DecimalPlaces));
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = MainForm.CDLAppConfigSp.AD_SCALE((Int32)(((Double)(chanConfig.fullscalenumericUpDown.Value - chanConfig.zeroscalenumericUpDown.Value))
                                                                                                        * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces)));
                        }
                        // Decimal point position and unit icon are copied from the channel tab for
                        // every input type in this branch.
                        MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)chanConfig.decimalPTnumericUpDown.Value;
                        MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = (UInt16)chanConfig.m_UnitIcon;
                        // Each character is cut to its low byte when building the engineering
                        // units.
                        byte[] bunit = new byte[chanConfig.engunitstextBox.Text.Length];
                        for (j = 0; j < bunit.Length; j++)
                        {
                            bunit[j] = (byte)chanConfig.engunitstextBox.Text[j];
                        }
                        // The units buffer is zeroed first, so shorter units leave zeros after
                        // their last byte.
                        for (j = 0; j < MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
                        }

                        // Units longer than NEUNITSZ + 1 bytes are not copied at all, leaving the
                        // buffer all zeros.
                        if (bunit.Length <= (MainForm.CDLAppConfig.MaxLimit.NEUNITSZ + 1))
                        {
                            for (j = 0; j < bunit.Length; j++)
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = bunit[j];

                            }
                        }
                    }
                    else if (MainForm.m_LoggerName == "PRESSURE LOGGER" ||
                        (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) ||
                        (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                    {
                        // Pressure models tag and process their channels with the same rules as
                        // the temperature branch, but have no calibrate option and no external
                        // input types.
                        if (chanConfig.chantagtextBox.Text.Length < 10)
                        {
                            j = chanConfig.chantagtextBox.Text.Length;
                            for (; j < 10; j++)
                            {
                                chanConfig.chantagtextBox.Text += " ";
                            }
                        }
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;

                        proctype = 0;
                        if (m_CalibrateEnabled)
                        {
                            chanConfig.averagebtn.Checked = true;
                        }
                        if (chanConfig.unprocbtn.Checked)
                        {
                            proctype = (0x00);
                        }
                        if (chanConfig.averagebtn.Checked)
                        {
                            proctype = (0x01);
                        }
                        if (chanConfig.hipeakbtn.Checked)
                        {
                            proctype = (0x02);
                        }
                        if (chanConfig.lopeakbtn.Checked)
                        {
                            proctype = (0x03);
                        }
                        if (!chanConfig.enabledcheckBox.Checked)
                        {
                            proctype |= 0x80;
                        }
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp != proctype)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = proctype;
                        }
                        // Every pressure channel is stored as internal.
                        MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.IsInternal;
                        // Channel 0 of the pressure display models stores a unit index from 0 to
                        // 10 in the order of these buttons; a button counts only if it is enabled
                        // and checked, and with none selected the index stays 0.
                        if (((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)) && i == 0)
                        {//set the pressure unit
                            ushort defaultUnitIndex = 0;
                            if (chanConfig.pressuredisplaypsibtn.Enabled && chanConfig.pressuredisplaypsibtn.Checked)
                            {
                                defaultUnitIndex = 0;
                            }
                            else if (chanConfig.pressuredisplaykpabtn.Enabled && chanConfig.pressuredisplaykpabtn.Checked)
                            {
                                defaultUnitIndex = 1;
                            }
                            else if (chanConfig.pressuredisplaympabtn.Enabled && chanConfig.pressuredisplaympabtn.Checked)
                            {
                                defaultUnitIndex = 2;
                            }
                            else if (chanConfig.pressuredisplaybarbtn.Enabled && chanConfig.pressuredisplaybarbtn.Checked)
                            {
                                defaultUnitIndex = 3;
                            }
                            else if (chanConfig.pressuredisplayatmbtn.Enabled && chanConfig.pressuredisplayatmbtn.Checked)
                            {
                                defaultUnitIndex = 4;
                            }
                            else if (chanConfig.pressuredisplaytorbtn.Enabled && chanConfig.pressuredisplaytorbtn.Checked)
                            {
                                defaultUnitIndex = 5;
                            }
                            else if (chanConfig.pressuredisplaymmhgbtn.Enabled && chanConfig.pressuredisplaymmhgbtn.Checked)
                            {
                                defaultUnitIndex = 6;
                            }
                            else if (chanConfig.pressuredisplaycmhgbtn.Enabled && chanConfig.pressuredisplaycmhgbtn.Checked)
                            {
                                defaultUnitIndex = 7;
                            }
                            else if (chanConfig.pressuredisplayinhgbtn.Enabled && chanConfig.pressuredisplayinhgbtn.Checked)
                            {
                                defaultUnitIndex = 8;
                            }
                            else if (chanConfig.pressuredisplaymilibarbtn.Enabled && chanConfig.pressuredisplaymilibarbtn.Checked)
                            {
                                defaultUnitIndex = 9;
                            }
                            else if (chanConfig.pressuredisplayinchh2obtn.Enabled && chanConfig.pressuredisplayinchh2obtn.Checked)
                            {
                                defaultUnitIndex = 10;
                            }
                            MainForm.CDLAppCfgC.defaultUnit = defaultUnitIndex;
                        }

                    }
                    else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                    {
                        // Barometer channels follow the same tag and processing rules as above.
                        if (chanConfig.chantagtextBox.Text.Length < 10)
                        {
                            j = chanConfig.chantagtextBox.Text.Length;
                            for (; j < 10; j++)
                            {
                                chanConfig.chantagtextBox.Text += " ";
                            }
                        }
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;

                        proctype = 0;
                        if (m_CalibrateEnabled)
                        {
                            chanConfig.averagebtn.Checked = true;
                        }
                        if (chanConfig.unprocbtn.Checked)
                        {
                            proctype = (0x00);
                        }
                        if (chanConfig.averagebtn.Checked)
                        {
                            proctype = (0x01);
                        }
                        if (chanConfig.hipeakbtn.Checked)
                        {
                            proctype = (0x02);
                        }
                        if (chanConfig.lopeakbtn.Checked)
                        {
                            proctype = (0x03);
                        }
                        if (!chanConfig.enabledcheckBox.Checked)
                        {
                            proctype |= 0x80;
                        }
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp != proctype)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = proctype;
                        }
                        // If the internal button is not checked, the combo box decides the
                        // external input type, whether or not the external button is checked.
                        if (chanConfig.internalbtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.IsInternal;//when internal selected
                        }
                        //check if external is selected.
                        else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "500mV")
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.MilliVolts;
                        }
                        else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "1 V")
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Volts_1;
                        }
                        else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "5 V")
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Volts_5;
                        }
                        else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 V")
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Volts_10;
                        }
                        else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "0 - 20mA")
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.mA_0to20;
                        }
                        else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "4 - 20mA")
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.mA_4to20;
                        }
                        else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 - 50mA")
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.mA_10to50;
                        }
                        // For an internal channel only channel 0 gets unit handling; its scale and
                        // offset fields are not computed here.
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == (UInt32)ExtInput.IsInternal)//when internal selected
                        {
                            // Each pressure unit button stores a fixed icon code. Bar, mbar, atm,
                            // inHg and mmHg also take scale and decimal places from entries 0 to 4
                            // of the two MainForm barometric tables; PSI and kPa change only the
                            // icon.
                            if (i == 0)
                            {
                                //pressure unit selection
                                if (chanConfig.baroPSIBtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0x1000;//"PSI"
                                }
                                else if (chanConfig.baroKPABtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0xC000;
                                }
                                else if (chanConfig.baroBarBtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0x1;
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)MainForm.m_BarometricIconScaleConverScale[0];
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[0];
                                }
                                else if (chanConfig.baromBarBtn.Checked)
                                {//mbar
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0x3;
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)MainForm.m_BarometricIconScaleConverScale[1];
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[1];
                                }
                                else if (chanConfig.baroAtmBtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0x18;
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)MainForm.m_BarometricIconScaleConverScale[2];
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[2];
                                }
                                else if (chanConfig.baroinHgBtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0x80;
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)MainForm.m_BarometricIconScaleConverScale[3];
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[3];

                                }
                                else if (chanConfig.barommHgBtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0x0800;
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)MainForm.m_BarometricIconScaleConverScale[4];
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[4];
                                }
                                else if (chanConfig.baroOtherBtn.Checked)
                                {//Custom  icon selection
                                    // The custom scale text is parsed as a float and stored as a
                                    // 16.16 fixed-point value: 1.5 becomes 98304 and an empty box
                                    // 0. A text that does not parse throws and ends the method
                                    // through the outer catch.
                                    float convvalue = 0;
                                    if (chanConfig.barointernalScaletextBox.Text == "")
                                    {
                                        convvalue = 0;
                                    }
                                    else
                                    {
                                        convvalue = float.Parse(chanConfig.barointernalScaletextBox.Text.Trim());
                                    }
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)(convvalue * 65536);
                                }
                                // The chosen icon is copied to the channel tab so the icon_sel
                                // write below stores the same value; for the custom button
                                // icon_sel keeps its earlier value.
                                chanConfig.m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel;
                            }
                        }
                        else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == (UInt32)ExtInput.mA_4to20)
                        {//4-20mA
                            // Same 4-20 mA zero shift as in the temperature branch.
                            Decimal zerodec = chanConfig.zeroscalenumericUpDown.Value;
                            Decimal dividenum = chanConfig.fullscalenumericUpDown.Value - zerodec;
                            zerodec -= dividenum / 4;
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = (Int16)((Double)zerodec * Math.Pow(10, chanConfig.zeroscalenumericUpDown.DecimalPlaces));
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = MainForm.CDLAppConfigSp.AD_SCALE((Int32)(((Double)(chanConfig.fullscalenumericUpDown.Value - zerodec))
                                                                                                        * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces)));
                        }
                        else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == (UInt32)ExtInput.BinaryState)
                        {
                            // Same binary state rounding as in the temperature branch.
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;

                            UInt16 temp16 = 0;

                            if (chanConfig.fullscalenumericUpDown.DecimalPlaces == 0)
                            {
                                string setValue = chanConfig.fullscalenumericUpDown.Value.ToString("F2");
                                int dotpos = setValue.IndexOf('.');
                                bool increase_One_Point = false;
                                if (dotpos != -1)
                                {
                                    if (Int16.Parse(setValue.Substring(setValue.IndexOf('.') + 1, 1)) > 4)
                                    {
                                        increase_One_Point = true;
                                    }
                                }
                                temp16 = (UInt16)chanConfig.fullscalenumericUpDown.Value;
                                if (increase_One_Point)
                                {
                                    temp16 = (UInt16)(temp16 + 1);
                                }
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)(temp16 * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces) * Math.Pow(2, 16) / 32767);
                            }
                            else
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)(((Double)chanConfig.fullscalenumericUpDown.Value) * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces) * Math.Pow(2, 16) / 32767);
                            }
                        }
                        else
                        {
                            // Same offset and AD_SCALE span as in the temperature branch.
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = (Int16)(((Double)chanConfig.zeroscalenumericUpDown.Value) * Math.Pow(10, chanConfig.zeroscalenumericUpDown.DecimalPlaces));
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = MainForm.CDLAppConfigSp.AD_SCALE((Int32)(((Double)(chanConfig.fullscalenumericUpDown.Value - chanConfig.zeroscalenumericUpDown.Value))
                                                                                                        * Math.Pow(10, chanConfig.fullscalenumericUpDown.DecimalPlaces)));
                        }
                        // The decimal point is taken from the tab only for an external channel, so
                        // a unit button's table value is kept for an internal one.
                        if (chanCfg[i].externalbtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)chanConfig.decimalPTnumericUpDown.Value;
                        }
                        // m_UnitIcon was set from icon_sel just above for internal channel 0, so
                        // this write keeps the same icon.
                        MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = (UInt16)chanConfig.m_UnitIcon;
                        // Same units copy as above: low byte per character, cleared first, copied
                        // only when it fits.
                        byte[] bunit = new byte[chanConfig.engunitstextBox.Text.Length];
                        for (j = 0; j < bunit.Length; j++)
                        {
                            bunit[j] = (byte)chanConfig.engunitstextBox.Text[j];
                        }
                        for (j = 0; j < MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
                        }

                        if (bunit.Length <= (MainForm.CDLAppConfig.MaxLimit.NEUNITSZ + 1))
                        {
                            for (j = 0; j < bunit.Length; j++)
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = bunit[j];

                            }
                        }
                    }
                    else if (MainForm.m_LoggerName == "DIGITAL LOGGER")
                    {
                        // The counter reset word starts at zero for each digital channel and
                        // collects throttle and start-transit bits later.
                        MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = 0;
                        if (chanConfig.chantagtextBox.Text.Length < 10)
                        {
                            j = chanConfig.chantagtextBox.Text.Length;
                            for (; j < 10; j++)
                            {
                                chanConfig.chantagtextBox.Text += " ";
                            }
                        }
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;

                        // Digital Internal Averaging and Calibration Mode need one sample per 10 seconds
                        if (m_CalibrateEnabled)
                        {
                            // Calibration checks averagebtn, while the digital processing choice
                            // below is read from the digital buttons.
                            chanConfig.averagebtn.Checked = true;
                        }
                        // Digital processing: 0 instant, 1 average, 2 high, 3 low, chosen from the
                        // digital buttons.
                        if (chanConfig.digitalInstantbtn.Checked)
                        {
                            proctype = (0x00);
                        }
                        if (chanConfig.digitalAverageBtn.Checked)
                        {
                            proctype = (0x01);
                        }
                        if (chanConfig.digitalHiBtn.Checked)
                        {
                            proctype = (0x02);
                        }
                        if (chanConfig.digitalLoBtn.Checked)
                        {
                            proctype = (0x03);
                        }


                        // An external digital channel in state or event mode always gets 0x80, as
                        // does any disabled channel.
                        if (chanConfig.digitalExtBtn.Checked)
                        {
                            if (chanConfig.statebtn.Checked || chanConfig.eventBtn.Checked)
                            {
                                proctype |= 0x80;
                            }
                            else if (!chanConfig.enabledcheckBox.Checked)
                            {
                                proctype |= 0x80;
                            }
                        }
                        else if (!chanConfig.enabledcheckBox.Checked)
                        {
                            proctype |= 0x80;
                        }

                        if (MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp != proctype)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = proctype;
                        }

                        // The internal input follows the same ATP/CO2 high-resolution rule as the
                        // temperature branch.
                        if (chanConfig.digitalIntBtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.IsInternal;
                            if ((MainForm.CDLStaticCfg.b_senstyp[i] == (UInt32)SensorTyp.ATPCO2Sensor) && (MainForm.m_HumResolution == MainForm.HIRESOLUTION))
                            //(ATP & CO2) special sensor with Hires mode humidity
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.AtpCO2Sensor_Internal;//when internal selected
                            }
                        }
                        if (chanConfig.digitalExtBtn.Checked)
                        {
                            // A totalizer counts every transition and sets the totalizer flag for
                            // its channel.
                            if (chanConfig.totalbtn.Checked)
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.CounterMode;
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].ctl = (byte)DigitalCouterMode.CountTransitionTotal;

                                if (i == 0)
                                {
                                    chanExtInputState0NumbericalTotalizer = true;
                                }
                                else
                                {
                                    chanExtInputState1NumbericalTotalizer = true;
                                }
                            }
                            else if (chanConfig.ratebtn.Checked)
                            {
                                // Rate mode picks the last-value or plain rate counter and adds
                                // the channel's throttle bit to the reset word.
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.CounterMode;
                                if (chanConfig.digitalLastBtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].ctl = (byte)DigitalCouterMode.TransitionRate_Last;
                                }
                                else
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].ctl = (byte)DigitalCouterMode.TransitionRate;
                                }

                                if (i == 0)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset |= (UInt16)DigitalCounterFuntion.Ch1TrottleBit;
                                }
                                else
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset |= (UInt16)DigitalCounterFuntion.Ch2TrottleBit;
                                }
                            }
                            else if (chanConfig.numericalStateBtn.Checked)
                            {
                                // Numerical state is stored as a millivolt input with instant
                                // processing, overriding the b_proctyp written above.
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.MilliVolts;
                                MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = (byte)ProcType.Instant;
                                
                                chanExtInputState0NumbericalState = true;
                            }
                            else if (chanConfig.statebtn.Checked)
                            {
                                // State mode uses a binary input and, for an enabled channel, adds
                                // that channel's trigger bit.
                                digitalEventBtnStartModeOrTriggerIsChecked = true;
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.BinaryState;
                                if (i == 0)
                                {
                                    if (chanConfig.enabledcheckBox.Checked)
                                    {
                                        recordingModeTrigger |= 0x1000;
                                    }
                                }
                                else
                                {
                                    if (chanConfig.enabledcheckBox.Checked)
                                    {
                                        recordingModeTrigger |= 0x2000;
                                    }
                                }
                            }
                            else if (chanConfig.eventBtn.Checked)
                            {
                                // Event mode does the same and also sets the channel's
                                // recording-mode bit, whether or not the channel is enabled.
                                digitalEventBtnStartModeOrTriggerIsChecked = true;
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.BinaryState;
                                if (i == 0)
                                {
                                    if (chanConfig.enabledcheckBox.Checked)
                                    {
                                        recordingModeTrigger |= 0x1000;
                                    }
                                    recordingModeSetting |= 0x1000;
                                }
                                else
                                {
                                    if (chanConfig.enabledcheckBox.Checked)
                                    {
                                        recordingModeTrigger |= 0x2000;
                                    }
                                    recordingModeSetting |= 0x2000;
                                }
                            }
                        }
                        // When the invert box is shown its state decides the channel's invert bit;
                        // when it is hidden the negative edge button does.
                        if (chanConfig.digitalinvertcheckBox.Visible)
                        {
                            if (chanConfig.digitalinvertcheckBox.Checked)
                            {
                                if (i == 0)
                                {
                                    confAction |= (0x10);
                                }
                                else
                                {
                                    confAction |= (0x20);
                                }
                            }
                        }
                        else if (chanConfig.edgenegbtn.Checked)
                        {
                            if (i == 0)
                            {
                                confAction |= (0x10);
                            }
                            else
                            {
                                confAction |= (0x20);
                            }
                        }
                        // The bias bit is shared by both channels, so either channel can set it.
                        if (chanConfig.digitalbiascheckBox.Checked)
                        {
                            confAction |= 0x01;
                        }
                        // Channel 0's high and low state tags go to cw and ch, channel 1's to cy
                        // and cx.
                        if (i == 0)
                        {
                            cw = chanConfig.digitalhitagcomboBox.Text;
                            ch = chanConfig.digitallotagcomboBox.Text;
                        }
                        else
                        {
                            cy = chanConfig.digitalhitagcomboBox.Text;
                            cx = chanConfig.digitallotagcomboBox.Text;
                        }
                        // Digital units come from the digital units box with the same byte and
                        // length rules as above.
                        byte[] bunit = new byte[chanConfig.digitalengunitstextBox.Text.Length];
                        for (j = 0; j < bunit.Length; j++)
                        {
                            bunit[j] = (byte)chanConfig.digitalengunitstextBox.Text[j];
                        }
                        for (j = 0; j < MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
                        }

                        if (bunit.Length <= (MainForm.CDLAppConfig.MaxLimit.NEUNITSZ + 1))
                        {
                            for (j = 0; j < bunit.Length; j++)
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = bunit[j];

                            }
                        }
                        // Totalizer and rate channels store their scale as 16.16 fixed point with
                        // no decimal point.
                        if (chanConfig.digitalExtBtn.Checked && (chanConfig.totalbtn.Checked || chanConfig.ratebtn.Checked))
                        {
                            Double data;
                            if (chanConfig.digitalScaletextBox.Text == "")
                            {
                                data = 0;
                            }
                            else
                            {
                                data = Convert.ToDouble(chanConfig.digitalScaletextBox.Text);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (UInt32)(data * Math.Pow(2, 16));
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = 0;
                        }
                    }
                    else if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                    {
                        // The event logger resets the counter word and pads the tag like the
                        // digital logger.
                        MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = 0;
                        if (chanConfig.chantagtextBox.Text.Length < 10)
                        {
                            j = chanConfig.chantagtextBox.Text.Length;
                            for (; j < 10; j++)
                            {
                                chanConfig.chantagtextBox.Text += " ";
                            }
                        }
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;

                        // Digital Internal Averaging and Calibration Mode need one sample per 10 seconds
                        if (m_CalibrateEnabled)
                        {
                            chanConfig.averagebtn.Checked = true;
                        }
                        // Only an internal event channel uses the processing buttons; an external
                        // one starts from 0.
                        if (chanConfig.digitalIntBtn.Checked)
                        {
                            if (chanConfig.digitalInstantbtn.Checked)
                            {
                                proctype = (0x00);
                            }
                            if (chanConfig.digitalAverageBtn.Checked)
                            {
                                proctype = (0x01);
                            }
                            if (chanConfig.digitalHiBtn.Checked)
                            {
                                proctype = (0x02);
                            }
                            if (chanConfig.digitalLoBtn.Checked)
                            {
                                proctype = (0x03);
                            }
                        }
                        else
                        {
                            proctype = (0x00);
                        }

                        // On an external input, channel 0 gets 0x80 only for state, event or
                        // disabled, while channel 1 always gets it.
                        if (chanConfig.digitalExtBtn.Checked)
                        {
                            if (i == 0)
                            {
                                if (chanConfig.statebtn.Checked || chanConfig.eventBtn.Checked)
                                {
                                    proctype |= 0x80;
                                }
                                else if (!chanConfig.enabledcheckBox.Checked)
                                {
                                    proctype |= 0x80;
                                }
                            }
                            else
                            {
                                proctype |= 0x80;
                            }
                        }
                        else if (!chanConfig.enabledcheckBox.Checked)
                        {
                            proctype |= 0x80;
                        }
                        // Unlike the other branches, b_proctyp is written without comparing first.
                        MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = proctype;

                        // An internal channel sets chanExtInputType0StateOrEvent, which later
                        // clears both recording words.
                        if (chanConfig.digitalIntBtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.IsInternal;
                            chanExtInputType0StateOrEvent = true;
                            if (MainForm.CDLStaticCfg.b_senstyp[i] == (UInt32)SensorTyp.ATPCO2Sensor && MainForm.m_HumResolution == MainForm.HIRESOLUTION)
                            //(ATP & CO2) special sensor with Hires mode humidity
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.AtpCO2Sensor_Internal;//when internal selected
                            }
                        }
                        else
                        {
                            // External channel 0 becomes an event input, sets the start-trigger
                            // flag, adds 0x1000 to the trigger when enabled and always sets invert
                            // bit 0x10.
                            if (i == 0)
                            {
                                digitalEventBtnStartModeOrTriggerIsChecked = true;
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Event_MilliVolts;
                                if (chanConfig.enabledcheckBox.Checked)
                                {
                                    recordingModeTrigger |= 0x1000;
                                }
                                confAction |= (0x10);
                            }
                            else if (i == 1)
                            {
                                // Channel 1 becomes an event input when channel 0 was external or
                                // internal, using the flags set while channel 0 was handled; its
                                // trigger bit is added only in the first case.
                                if (digitalEventBtnStartModeOrTriggerIsChecked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Event_MilliVolts;
                                    if (chanConfig.enabledcheckBox.Checked)
                                    {
                                        recordingModeTrigger |= 0x2000;
                                    }
                                }
                                if (chanExtInputType0StateOrEvent)
                                {//target is equal to digital logger which user can check the setup on state0 and state1 simultaneously.
                                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)ExtInput.Event_MilliVolts;
                                }
                                confAction |= (0x20);
                            }
                            // Every external event channel sets the bias bit.
                            confAction |= (0x01);
                        }

                        // Tags and units are gathered as in the digital logger branch.
                        if (i == 0)
                        {
                            cw = chanConfig.digitalhitagcomboBox.Text;
                            ch = chanConfig.digitallotagcomboBox.Text;
                        }
                        else
                        {
                            cy = chanConfig.digitalhitagcomboBox.Text;
                            cx = chanConfig.digitallotagcomboBox.Text;
                        }
                        byte[] bunit = new byte[chanConfig.digitalengunitstextBox.Text.Length];
                        for (j = 0; j < bunit.Length; j++)
                        {
                            bunit[j] = (byte)chanConfig.digitalengunitstextBox.Text[j];
                        }
                        for (j = 0; j < MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
                        }

                        if (bunit.Length <= (MainForm.CDLAppConfig.MaxLimit.NEUNITSZ + 1))
                        {
                            for (j = 0; j < bunit.Length; j++)
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = bunit[j];
                            }
                        }
                    }
                }
                // These two models always store both inputs as internal and mark channel 1 with
                // 0x80, whatever the tabs say.
                if ((MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER) || (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER))
                {//external contact turned off
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp = (byte)ExtInput.IsInternal;
                    MainForm.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp |= 0x80;
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp = (byte)ExtInput.IsInternal;
                }
                //digital state needs to be handled
                if (chanExtInputState0NumbericalState)
                {
                    //1 state, 0 numerical
                    //0-5VDC  input Input Type=500mV.
                    recordingModeSetting = 0;
                    recordingModeTrigger = 0;
                    // The saved 0x01 bit is all that survives: the two masks together clear
                    // confAction before digsense is put back, so 0x31 ends as 0x01.
                    byte digsense = (byte)(confAction & 0x01);
                    confAction &= 0x10;
                    confAction &= 0x20;
                    confAction |= digsense;
                }
                if (chanExtInputType0StateOrEvent)
                {
                    //state or event
                    recordingModeSetting = 0;
                    // An internal event channel also clears both recording words, after any bits
                    // collected in the loop.
                    recordingModeTrigger = 0;
                }
                // These three fields keep their values only on the digital and event loggers; for
                // other models they are zeroed again near the end.
                MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = recordingModeTrigger;
                MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = recordingModeSetting;
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = confAction;
                // Channel 0 adds 1 and channel 1 adds 2 when the low seven bits of its processing
                // byte are 0, ignoring the 0x80 flag.
                byte calcmod = 0;
                for (i = 0; i < MainForm.CDLAppConfig.m_Appl_Cfg.ch.Length; i++)
                {
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp & 0x7F) == 0)
                    {
                        calcmod |= (byte)(i + 1);
                    }
                }
                // When both channels are unprocessed the scan period equals the sample period;
                // otherwise it comes from m_ScanPeriod in BASEPERIOD units.
                if ((calcmod & 0x03) == 0x03)
                {
                    MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper = MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper;
                }
                else
                {
                    MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper = (UInt16)(m_ScanPeriod / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);
                }

                // The transmitter output range is only written when the output tab is present.
                if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER && configtabControl.TabPages.Contains(outputtabPage))
                {
                    float convertValue;
                    // The full and low scale texts are parsed as floats; a text that does not
                    // parse ends the method through the outer catch.
                    convertValue = float.Parse(outputfullscaletextBox.Text.Trim());
                    if (chanCfg[0] != null)
                    {
                        // This unit numbering differs from the 0 to 10 order used for defaultUnit
                        // above; these indices are the ones passed to the scale conversion
                        // helpers. If channel 0 is missing, the starting value from
                        // m_PressureScale is kept.
                        if (chanCfg[0].pressuredisplaypsibtn.Checked)
                        {
                            pressureLoggerUnitIndex = 4;
                        }
                        else if (chanCfg[0].pressuredisplaykpabtn.Checked)
                        {
                            pressureLoggerUnitIndex = 1;
                        }
                        else if (chanCfg[0].pressuredisplaympabtn.Checked)
                        {
                            pressureLoggerUnitIndex = 0;
                        }
                        else if (chanCfg[0].pressuredisplaybarbtn.Checked)
                        {
                            pressureLoggerUnitIndex = 2;
                        }
                        else if (chanCfg[0].pressuredisplayatmbtn.Checked)
                        {
                            pressureLoggerUnitIndex = 3;
                        }
                        else if (chanCfg[0].pressuredisplaytorbtn.Checked)
                        {
                            pressureLoggerUnitIndex = 9;
                        }
                        else if (chanCfg[0].pressuredisplaymmhgbtn.Checked)
                        {
                            pressureLoggerUnitIndex = 8;
                        }
                        else if (chanCfg[0].pressuredisplaycmhgbtn.Checked)
                        {
                            pressureLoggerUnitIndex = 13;
                        }
                        else if (chanCfg[0].pressuredisplayinhgbtn.Checked)
                        {
                            pressureLoggerUnitIndex = 10;
                        }
                        else if (chanCfg[0].pressuredisplaymilibarbtn.Checked)
                        {
                            pressureLoggerUnitIndex = 6;
                        }
                        else if (chanCfg[0].pressuredisplayinchh2obtn.Checked)
                        {
                            pressureLoggerUnitIndex = 7;
                        }
                    }
                    // Any unit other than index 1, the kPa button here, is converted to MPa and
                    // then to index 1, so the stored range is always in that unit.
                    if (pressureLoggerUnitIndex != 1)
                    {
                        convertValue = MainForm.OtherScaleToMPA(convertValue, pressureLoggerUnitIndex);
                        convertValue = MainForm.MPAToOtherScale(convertValue, 1);
                    }
                    // The float's IEEE 754 bit pattern is stored as an Int32, not a rounded
                    // number.
                    byte[] bytearray = BitConverter.GetBytes(convertValue);
                    MainForm.CDLOutputScale.full_scale = (Int32)BitConverter.ToInt32(bytearray, 0);
                    convertValue = float.Parse(outputloscaletextBox.Text.Trim());
                    if (pressureLoggerUnitIndex != 1)
                    {
                        convertValue = MainForm.OtherScaleToMPA(convertValue, pressureLoggerUnitIndex);
                        convertValue = MainForm.MPAToOtherScale(convertValue, 1);
                    }
                    bytearray = BitConverter.GetBytes(convertValue);
                    MainForm.CDLOutputScale.zero_scale = (Int32)BitConverter.ToInt32(bytearray, 0);
                }

                // Start time and per-file sample counts are gathered for each of the two timers
                // and passed on together after the loop.
                byte startmode = 0;
                UInt32 starttime = 0;
                UInt16 sample_per_file = 0, max_number_of_sample_per_file = 0;
                UInt32 num_sample_per_file = 0, num_sample_max_per_file = 0;
                UInt32 starttime2 = 0;
                UInt16 sample_per_file2 = 0, max_number_of_sample_per_file2 = 0;
                UInt32 num_sample_per_file2 = 0, num_sample_max_per_file2 = 0;

                bool timer1_Segmented_Checked = false;
                bool timer2_Segmented_Checked = false;
                // Timer 0 must come before timer 1: it assigns w_rec_mod_trig outright, and timer
                // 1 only adds its bit to that word.
                for (i = 0; i < timertabControl.Controls.Count; i++)
                {
                    TimerConfig timerConfig = (TimerConfig)timertabControl.Controls[i].Controls[0];
                    //Different with XLite, all logger
                    Int64 dstime = (timerConfig.startdateTimePicker.Value.Ticks / 10000000);
                    base_time = DTTime.Ticks;
                    base_time /= 10000000;
                    // The start time is counted in seconds since DTTime and stored halved, so 3600
                    // seconds becomes 1800.
                    difference = dstime - base_time;

                    //different from XLite
                    MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].l_starttime = (UInt32)(difference / 2);


                    // Timer 0 sets the trigger word through UpdateTriggerSource, using the
                    // start-trigger flag gathered from the digital channels.
                    if (i == 0)
                    {
                        MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = UpdateTriggerSource(timerConfig, digitalEventBtnStartModeOrTriggerIsChecked);
                        starttime = MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].l_starttime;
                        num_sample_per_file = (UInt32)timerConfig.numsamplesnumericUpDown.Value;
                        // Sample counts per file and their maxima are converted by
                        // GetNumberOfSamplesForLogger with the logger's memory size and a factor
                        // of 4.
                        sample_per_file = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, num_sample_per_file, 4);

                        num_sample_max_per_file = (UInt32)timerConfig.numsamplesnumericUpDown.Maximum;
                        max_number_of_sample_per_file = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, num_sample_max_per_file, 4);

                    }
                    // Timer 1 supplies the second set of values but does not change the trigger
                    // word here.
                    if (i == 1)
                    {
                        starttime2 = MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].l_starttime;
                        num_sample_per_file2 = (UInt32)timerConfig.numsamplesnumericUpDown.Value;
                        sample_per_file2 = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, num_sample_per_file2, 4);

                        num_sample_max_per_file2 = (UInt32)timerConfig.numsamplesnumericUpDown.Maximum;
                        max_number_of_sample_per_file2 = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, num_sample_max_per_file2, 4);
                    }
                    // The start mode bits of both timers are ORed into one byte, so a box checked
                    // on either tab sets the bit.
                    if (timerConfig.trigger1checkBox.Checked)
                    {
                        startmode |= 0x0001;
                    }
                    if (timerConfig.trigger2checkBox.Checked)
                    {
                        startmode |= 0x0002;
                    }
                    if (timerConfig.alarm1checkBox.Checked)
                    {
                        startmode |= 0x0004;
                    }
                    if (timerConfig.alarm2checkBox.Checked)
                    {
                        startmode |= 0x0008;
                    }
                    // Repeat, weekday and control fields start at zero so a timer without weekdays
                    // leaves them cleared.
                    MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].w_repmodulo = 0;
                    MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].b_daysofwk = 0;
                    MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].b_ctl = 0;
                    // Weekdays map to bits 0x01 Sunday through 0x40 Saturday.
                    byte daysoftheweek = 0;
                    bool daysoftheweeksetting = false;
                    if (timerConfig.trigsuncheckBox.Checked)
                    {
                        daysoftheweek |= 0x01;
                        daysoftheweeksetting = true;
                    }
                    if (timerConfig.trigmoncheckBox.Checked)
                    {
                        daysoftheweek |= 0x02;
                        daysoftheweeksetting = true;
                    }
                    if (timerConfig.trigtuecheckBox.Checked)
                    {
                        daysoftheweek |= 0x04;
                        daysoftheweeksetting = true;
                    }
                    if (timerConfig.trigWedcheckBox.Checked)
                    {
                        daysoftheweek |= 0x08;
                        daysoftheweeksetting = true;
                    }
                    if (timerConfig.trigThucheckBox.Checked)
                    {
                        daysoftheweek |= 0x10;
                        daysoftheweeksetting = true;
                    }
                    if (timerConfig.trigfricheckBox.Checked)
                    {
                        daysoftheweek |= 0x20;
                        daysoftheweeksetting = true;
                    }
                    if (timerConfig.trigsatcheckBox.Checked)
                    {
                        daysoftheweek |= 0x40;
                        daysoftheweeksetting = true;
                    }
                    // The byte is stored inverted: Monday and Wednesday checked give 0x0A, stored
                    // as 0xF5, so checked days are the 0 bits and bit 7 is set.
                    daysoftheweek = (byte)(~daysoftheweek);
                    // Any checked weekday sets the timer's bit in the trigger word, 0x0100 for
                    // timer 0 and 0x0200 for timer 1, and fills the hold period from the stop
                    // time.
                    if (daysoftheweeksetting)
                    {
                        if (i == 0)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig |= 0x0100;
                        }
                        if (i == 1)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig |= 0x0200;
                        }
                        MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleoffset = 0;
                        // The stop time text is parsed the same way as the unit time, with the
                        // date split by GetCorrectDateFormat and the time taken after the last
                        // space.
                        MainForm.GetCorrectDateFormat(timerConfig.stoptimetextBox.Text.Trim(), out int m, out int d, out int y);
                        DateTime dt = DateTime.Parse(m.ToString("D2") + '/' + d.ToString("D2") + '/' + y.ToString() + " " + timerConfig.stoptimetextBox.Text.Trim().Substring(timerConfig.stoptimetextBox.Text.Trim().LastIndexOf(' ') + 1), MainForm.DefaultCulture);
                        // The hold period is the sample count between start and stop, computed by
                        // CalculateNumberOfSamples with the number of enabled channels.
                        MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].w_holdper = CalculateNumberOfSamples(timerConfig.startdateTimePicker.Value, dt, digitalStateNumOfEnabledChannels);
                        MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].w_repmodulo = 0;//based on the sample of the fastest channel
                        MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].b_ctl = (byte)WatchDogSetting.Set_by_2ndTimerSampleNumber;
                        MainForm.CDLAppConfig.m_Appl_Cfg.timr[i].b_daysofwk = daysoftheweek;
                    }
                    // The fill-memory box of each timer becomes that timer's segmented flag for
                    // UpdateScanAndStartTime.
                    if (i == 0)
                    {
                        timer1_Segmented_Checked = timerConfig.fillmemorycheckBox.Checked;
                    }
                    else
                    {
                        timer2_Segmented_Checked = timerConfig.fillmemorycheckBox.Checked;
                    }
                }
                //all timer setting ready
                UpdateScanAndStartTime(startmode, starttime, sample_per_file, num_sample_per_file, max_number_of_sample_per_file, starttime2, sample_per_file2, num_sample_per_file2, max_number_of_sample_per_file2,
                 timer1_Segmented_Checked, timer2_Segmented_Checked);

                // UpdateScanAndStartTime has just received every timer value, so it runs once both
                // timers are set. Each alarm tab then converts its setpoint and deadband into the
                // channel's binary units.
                for (i = 0; i < alarmtabControl.Controls.Count; i++)
                {
                    AlarmConfig alarmConfig = (AlarmConfig)alarmtabControl.Controls[i].Controls[0];
                    // Both values are parsed from the displayed text with the current culture,
                    // the culture the boxes format it with. A format error lands in the outer
                    // catch.
                    double sp_val = double.Parse(alarmConfig.setptnumericUpDown.Text, System.Globalization.CultureInfo.CurrentCulture);
                    double db_val = double.Parse(alarmConfig.deadbandnumericUpDown.Text, System.Globalization.CultureInfo.CurrentCulture);
                    // senstyp stays 0 unless the chosen channel branch reads it from CDLStaticCfg.
                    byte senstyp = 0;
                    double alarmTemperature = 0f;
                    // A channel 1 alarm clears the control byte to 0 before any bits are added.
                    if (alarmConfig.chan1btn.Checked)
                    {
                        senstyp = (byte)MainForm.CDLStaticCfg.b_senstyp[0];
                        MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = 0;
                        if (MainForm.m_LoggerName == "PRESSURE LOGGER" ||
                            (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {//pressure logger
                            // On the pressure display models the unit index is recomputed from
                            // channel 0's buttons with the same numbering as the output block.
                            if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) ||
                                (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                            {
                                if (chanCfg[0].pressuredisplaypsibtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 4;
                                }
                                else if (chanCfg[0].pressuredisplaykpabtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 1;
                                }
                                else if (chanCfg[0].pressuredisplaympabtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 0;
                                }
                                else if (chanCfg[0].pressuredisplaybarbtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 2;
                                }
                                else if (chanCfg[0].pressuredisplayatmbtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 3;
                                }
                                else if (chanCfg[0].pressuredisplaytorbtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 9;
                                }
                                else if (chanCfg[0].pressuredisplaymmhgbtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 8;
                                }
                                else if (chanCfg[0].pressuredisplaycmhgbtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 13;
                                }
                                else if (chanCfg[0].pressuredisplayinhgbtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 10;
                                }
                                else if (chanCfg[0].pressuredisplaymilibarbtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 6;
                                }
                                else if (chanCfg[0].pressuredisplayinchh2obtn.Checked)
                                {
                                    pressureLoggerUnitIndex = 7;
                                }
                            }
                            // The pressure logger converts setpoint and deadband with the
                            // configuration revision, sensor type, unit index and gauge setting.
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.Pressure_to_Sens_binary_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, sp_val,
                                senstyp, pressureLoggerUnitIndex, MainForm.m_Gauge, 0, true);
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.Pressure_to_Sens_binary_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev,
                                db_val, senstyp, pressureLoggerUnitIndex, MainForm.m_Gauge, 0, true);
                        }
                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            //barosmart round to 100mbar
                            sp_val = (double)Decimal.Round((Decimal)sp_val, alarmConfig.setptnumericUpDown.DecimalPlaces);
                            // Both values are rounded to the setpoint box's decimal places before
                            // conversion.
                            db_val = (double)Decimal.Round((Decimal)db_val, alarmConfig.setptnumericUpDown.DecimalPlaces);
                            // An internal barometer channel converts through
                            // Pressure_to_Sens_binary; an external one through setExtData for
                            // channel 0.
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == (byte)ExtInput.IsInternal)//pressure sensor
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.Pressure_to_Sens_binary(sp_val, senstyp,
                                                                            pressureLoggerUnitIndex, MainForm.m_Gauge, 0, true);
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.Pressure_to_Sens_binary(db_val, senstyp,
                                                                            pressureLoggerUnitIndex, MainForm.m_Gauge, 0, true);
                            }
                            else
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(sp_val, 0);
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(db_val, 0);
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
                            MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                        {
                            //check what unit of temperature is
                            bool isUnitC;
                            // isUnitC is true when the °F button is checked, or, with that button
                            // disabled, when m_Degree is "DegreeF"; in that case the value goes
                            // through FarenheitToCelsius before conversion.
                            if (chanCfg[0].tempunitdegFbtn.Enabled)
                            {
                                if (chanCfg[0].tempunitdegFbtn.Checked)
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            else
                            {
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            if (!isUnitC)
                            {
                                alarmTemperature = sp_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                            }
                            // Channel index 0 is passed to the extreme logger converter for
                            // channel 1 alarms.
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.ExtremLogger_Temp_to_Sens_Binary(alarmTemperature, 0, true);
                            if (!isUnitC)
                            {
                                alarmTemperature = db_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.ExtremLogger_Temp_to_Sens_Binary(alarmTemperature, 0, true);
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
                        {
                            //sp_val db_val all on unit C
                            if (MainForm.m_Degree == "DegreeC")
                            {
                                // This model converts from m_Degree alone, with no unit button
                                // test.
                                alarmTemperature = sp_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.XT_TemperatureChan_Temp_to_Sense(alarmTemperature);
                            if (MainForm.m_Degree == "DegreeC")
                            {
                                alarmTemperature = db_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.XT_TemperatureChan_Temp_to_Sense(alarmTemperature);
                        }
                        else if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" ||
                            (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) ||
                            MainForm.m_LoggerName == "TEMPERATURE LOGGER" ||
                            MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY ||
                            (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER))
                        {//Xlite
                            // Internal and ATP/CO2 internal inputs are converted as temperatures;
                            // external inputs use setExtData for channel 0.
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == (byte)ExtInput.IsInternal ||
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == (byte)ExtInput.AtpCO2Sensor_Internal)//temp/hum
                            {
                                //check what unit of temperature is
                                bool isUnitC;
                                if (chanCfg[0].tempunitdegFbtn.Enabled)
                                {
                                    if (chanCfg[0].tempunitdegFbtn.Checked)
                                    {
                                        isUnitC = true;
                                    }
                                    else
                                    {
                                        isUnitC = false;
                                    }
                                }
                                else
                                {
                                    if (MainForm.m_Degree == "DegreeF")
                                    {
                                        isUnitC = true;
                                    }
                                    else
                                    {
                                        isUnitC = false;
                                    }
                                }
                                if (!isUnitC)
                                {
                                    alarmTemperature = sp_val;
                                }
                                else
                                {
                                    alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                                }
                                // The temperature is passed as hundredths of a degree; 21.5
                                // becomes 2150. A negative value keeps its 16-bit two's complement
                                // pattern, so -5.00 becomes 65036.
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.Temp_to_Sens_Binary((ushort)(int)(alarmTemperature * 100), senstyp);
                                if (!isUnitC)
                                {
                                    alarmTemperature = db_val;
                                }
                                else
                                {
                                    alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                                }
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.Temp_to_Sens_Binary((ushort)(int)(alarmTemperature * 100), senstyp);
                            }
                            else
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(sp_val, 0);
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(db_val, 0);
                            }
                        }
                        else if (MainForm.m_LoggerName == "DIGITAL LOGGER" || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                        {//digital logger
                            // An internal digital channel 0 is treated as temperature using
                            // m_Degree alone.
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == (byte)ExtInput.IsInternal ||
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == (byte)ExtInput.AtpCO2Sensor_Internal)//temp/hum
                            {
                                if (MainForm.m_Degree == "DegreeC")
                                {
                                    alarmTemperature = sp_val;
                                }
                                else
                                {
                                    alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                                }
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.Temp_to_Sens_Binary((ushort)(int)(alarmTemperature * 100), senstyp);
                                if (MainForm.m_Degree == "DegreeC")
                                {
                                    alarmTemperature = db_val;
                                }
                                else
                                {
                                    alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                                }
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.Temp_to_Sens_Binary((ushort)(int)(alarmTemperature * 100), senstyp);
                            }
                            else
                            {
                                // For numerical state the setpoint is divided by the 16.16 scale
                                // and the deadband copies it. Example: unitsscale 16384 is 0.25,
                                // so a setpoint of 10 stores 40. A zero scale makes the decimal
                                // division throw, which the outer catch reports. In state or event
                                // mode nothing is written.
                                if (!digitalEventBtnStartModeOrTriggerIsChecked)
                                {//numerical state, enable "See below"
                                    decimal temp = (decimal)(MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].unitsscale / Math.Pow(2, 16));
                                    MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)(((decimal)sp_val / temp));
                                    MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;
                                }
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                        {//check what unit of temperature is
                            // Same °F test and conversion as the extreme temperature models,
                            // through the temperature-pressure converter.
                            bool isUnitC;
                            if (chanCfg[0].tempunitdegFbtn.Enabled)
                            {
                                if (chanCfg[0].tempunitdegFbtn.Checked)
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            else
                            {
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            if (!isUnitC)
                            {
                                alarmTemperature = sp_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.ExtremTempPressureLogger_Temp_to_Sens_Binary(alarmTemperature, 0, true);
                            if (!isUnitC)
                            {
                                alarmTemperature = db_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.ExtremTempPressureLogger_Temp_to_Sens_Binary(alarmTemperature, 0, true);
                        }
                    }
                    // A channel 2 alarm stores 1 in the control byte; if both channel buttons were
                    // checked, this replaces the channel 1 result.
                    if (alarmConfig.chan2btn.Checked)
                    {
                        MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = 1;
                        if (MainForm.m_LoggerName == "PRESSURE LOGGER" ||
                            (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) ||
                            (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {//PressureLogger And Pressure display logger and transmitter
                            // On the pressure models channel 2 is a temperature channel, converted
                            // with channel 1's unit buttons and sensor type.
                            bool isUnitC;
                            if (chanCfg[1].tempunitdegFbtn.Enabled)
                            {
                                if (chanCfg[1].tempunitdegFbtn.Checked)
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            else
                            {
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            senstyp = (byte)MainForm.CDLStaticCfg.b_senstyp[1];
                            if (!isUnitC)
                            {
                                alarmTemperature = sp_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.Temp_to_Sens_Binary((ushort)(int)(alarmTemperature * 100), senstyp);
                            if (!isUnitC)
                            {
                                alarmTemperature = db_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.Temp_to_Sens_Binary((ushort)(int)(alarmTemperature * 100), senstyp);
                        }
                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            // An internal barometer channel 2 is a temperature sensor; external
                            // inputs use setExtData for channel 1.
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == (byte)ExtInput.IsInternal)//temperature sensor
                            {
                                bool isUnitC;
                                if (chanCfg[1].tempunitdegFbtn.Enabled)
                                {
                                    if (chanCfg[1].tempunitdegFbtn.Checked)
                                    {
                                        isUnitC = true;
                                    }
                                    else
                                    {
                                        isUnitC = false;
                                    }
                                }
                                else
                                {
                                    if (MainForm.m_Degree == "DegreeF")
                                    {
                                        isUnitC = true;
                                    }
                                    else
                                    {
                                        isUnitC = false;
                                    }
                                }
                                if (!isUnitC)
                                {
                                    alarmTemperature = sp_val;
                                }
                                else
                                {
                                    alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                                }
                                // Adding 0.5 before truncating rounds positive hundredths to
                                // nearest: 21.236 gives 2124.1, stored as 2124.
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.CPS210_Temp_to_Sens_Binary((ushort)(int)((alarmTemperature * 100) + 0.5));
                                if (!isUnitC)
                                {
                                    alarmTemperature = db_val;
                                }
                                else
                                {
                                    alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                                }
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.CPS210_Temp_to_Sens_Binary((ushort)(int)((alarmTemperature * 100) + 0.5));
                            }
                            else
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(sp_val, 1);
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(db_val, 1);
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                        {//not support on EXTENT_TH_LOGGER and EXTENT_TEMPONLY_LOGGER
                            // The two-channel extreme model converts channel 2 with index 1 in the
                            // extreme logger converter.
                            bool isUnitC;
                            if (chanCfg[1].tempunitdegFbtn.Enabled)
                            {
                                if (chanCfg[1].tempunitdegFbtn.Checked)
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            else
                            {
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    isUnitC = true;
                                }
                                else
                                {
                                    isUnitC = false;
                                }
                            }
                            if (!isUnitC)
                            {
                                alarmTemperature = sp_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(sp_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.ExtremLogger_Temp_to_Sens_Binary(alarmTemperature, 1, true);
                            if (!isUnitC)
                            {
                                alarmTemperature = db_val;
                            }
                            else
                            {
                                alarmTemperature = MainForm.FarenheitToCelsius(db_val);
                            }
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.ExtremLogger_Temp_to_Sens_Binary(alarmTemperature, 1, true);
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
                        {//input is humidity
                            // This model treats channel 2 as humidity and converts the raw values
                            // without unit handling.
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.XT_HumidityChan_Hum_to_Sense(sp_val);
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.XT_HumidityChan_Hum_to_Sense(db_val);
                        }
                        else if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" ||
                            (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) ||
                            MainForm.m_LoggerName == "TEMPERATURE LOGGER" ||
                            MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY ||
                            (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER))
                        {//XLite input is humidity
                            // Humidity is passed as hundredths: 45.5 % becomes 4550.
                            senstyp = (byte)MainForm.CDLStaticCfg.b_senstyp[1];
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == (byte)ExtInput.IsInternal ||
                                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == (byte)ExtInput.AtpCO2Sensor_Internal)//temp/hum
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.Humid_to_Sens((ushort)(sp_val * 100), senstyp);
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.Humid_to_Sens((ushort)(db_val * 100), senstyp);
                            }
                            else
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(sp_val, 1);
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(db_val, 1);
                            }
                        }
                        else if (MainForm.m_LoggerName == "DIGITAL LOGGER")
                        {//digital logger
                            // An internal digital channel 2 is converted as humidity and takes its
                            // low and lockout bits here.
                            senstyp = (byte)MainForm.CDLStaticCfg.b_senstyp[1];
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == (byte)ExtInput.IsInternal)
                            {
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.Humid_to_Sens((ushort)(sp_val * 100), senstyp);
                                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.Humid_to_Sens((ushort)(db_val * 100), senstyp);
                                if (alarmConfig.almlowbtn.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = (byte)(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch | 0x80);
                                }
                                if (alarmConfig.lockoutcheckBox.Checked)
                                {
                                    MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = (byte)(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch | 0x40);
                                }
                            }
                            else
                            {
                                // Channel 2 numerical state uses channel 1's 16.16 scale in the
                                // same way as the channel 1 case.
                                if (!digitalEventBtnStartModeOrTriggerIsChecked)
                                {//numerical state, enable "See below"
                                    decimal temp = (decimal)(MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].unitsscale / Math.Pow(2, 16));
                                    MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)(((decimal)sp_val / temp));
                                    MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;
                                }
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                        {//input is pressure
                            // Pressure is converted with a fixed 0 to 30 range and the unit index
                            // held at this point.
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (UInt16)MainForm.ExtremTempPressureLogger_Pressure_to_Sens_Binary((float)sp_val, 0f, 30f, pressureLoggerUnitIndex, true);
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (UInt16)MainForm.ExtremTempPressureLogger_Pressure_to_Sens_Binary((float)db_val, 0f, 30f, pressureLoggerUnitIndex, true);
                        }
                    }

                    // On the digital logger only channel-1 alarms take these bits here; channel 2
                    // adds them in its internal branch above.
                    if (MainForm.m_LoggerName != "DIGITAL LOGGER" || alarmConfig.chan1btn.Checked)
                    {
                        if (alarmConfig.almlowbtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = (byte)(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch | 0x80);
                        }
                        if (alarmConfig.lockoutcheckBox.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = (byte)(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch | 0x40);
                        }
                    }
                    // A disabled alarm stores hold period 0; duration stores 1, forever 65535,
                    // otherwise the count from the box.
                    if (!alarmConfig.enablecheckBox.Checked)
                    {
                        MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = 0;
                    }
                    else
                    {
                        if (alarmConfig.alarmdurationbtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = 1;
                        }
                        else if (alarmConfig.alarmforeverbtn.Checked)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = 65535;
                        }
                        else
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = (ushort)alarmConfig.onalmnumericUpDown.Value;
                        }
                    }
                }

                // In state or event mode timer 0 is overridden with hold period 2 and repeat 1,
                // replacing what the timer loop wrote.
                if ((MainForm.m_LoggerName == "DIGITAL LOGGER") || (MainForm.m_LoggerName == MainForm.EVENTLOGGER))
                {//digital logger
                    if (digitalEventBtnStartModeOrTriggerIsChecked)
                    {//trigger source is "Event" or "Start trigeer on rising edge" 
                        MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper = 2;
                        MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = 1;//based on the sample of the slowest channel
                        // Timestamp, above-time, °F channel 1 and channel bits present in
                        // w_rec_mod_trig are copied into rec_dig_trig, on top of the channel
                        // trigger bits.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & (UInt16)DigitalCounterFuntion.EnableTimeStampBit) == (UInt16)DigitalCounterFuntion.EnableTimeStampBit)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig |= (UInt16)DigitalCounterFuntion.EnableTimeStampBit;
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & (UInt16)DigitalCounterFuntion.AboveTimeBit) == (UInt16)DigitalCounterFuntion.AboveTimeBit)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig |= (UInt16)DigitalCounterFuntion.AboveTimeBit;
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & (UInt16)DigitalCounterFuntion.DegF_Channel1_Bit) == (UInt16)DigitalCounterFuntion.DegF_Channel1_Bit)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig |= (UInt16)DigitalCounterFuntion.DegF_Channel1_Bit;
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & (UInt16)DigitalCounterFuntion.Ch1Bit) == (UInt16)DigitalCounterFuntion.Ch1Bit)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig |= (UInt16)DigitalCounterFuntion.Ch1Bit;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & (UInt16)DigitalCounterFuntion.Ch2Bit) == (UInt16)DigitalCounterFuntion.Ch2Bit)
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig |= (UInt16)DigitalCounterFuntion.Ch2Bit;
                        }
                    }
                }
                // LED and button settings apply only to the models listed here.
                if ((MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER") || (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) ||
                    (MainForm.m_LoggerName == "DIGITAL LOGGER") || (MainForm.m_LoggerName == "TEMPERATURE LOGGER") ||
                    (MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY) ||
                    (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER) || (MainForm.m_LoggerName == MainForm.EVENTLOGGER) ||
                    (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) ||
                    (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                {
                    //LED and button settings
                    byte LEDfunct = 0;
                    // Armed, recording and alarm LEDs add 0x01, 0x02 and 0x04; the off box leaves
                    // the byte 0 when it is the only one checked.
                    if (ledoffcheckBox.Checked)
                    {
                        LEDfunct = 0x00;
                    }
                    if (ledarmedcheckBox.Checked)
                    {
                        LEDfunct |= 0x01;
                    }
                    if (ledrecordingcheckBox.Checked)
                    {
                        LEDfunct |= 0x02;
                    }
                    if (ledalarmcheckBox.Checked)
                    {
                        LEDfunct |= 0x04;
                    }
                    MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDfunct = LEDfunct;
                    //The value written to the config file may not be equal to the one in the GUI.
                    if (ledratecomboBox.SelectedItem != null)
                    {
                        // The selected blink rate is parsed, divided by BASEPERIOD and
                        // incremented; with nothing selected the previous value stays.
                        MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper = (byte)(((byte.Parse((string)ledratecomboBox.SelectedItem)) / (MainForm.CDLAppConfig.MaxLimit.BASEPERIOD)) + 1);
                    }

                    MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct = 0;
                    // Bit 4 Always = 1
                    MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct = 0x10;
                    // Bit 0x10 is always set. The first two checked-list entries are tested by
                    // position and take the masks of m_ButtonFunctions entries 0 and 1.
                    for (i = 0; i < 2; i++)
                    {
                        if (this.btnfuncscheckedListBox.GetItemChecked(i))
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct |= (byte)MainForm.m_ButtonFunctions[i].mask;
                        }
                    }
                    // Calibration mode adds 0x80 to the button byte.
                    if (m_CalibrateEnabled)
                    {//overwrite button function
                        MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct |= 0x80;
                    }
                    // For a totalizer channel the start-transit entry is found by its displayed
                    // name; if it is present and checked, its mask goes into that channel's
                    // counter reset word.
                    int fnc = -1;
                    if (chanExtInputState0NumbericalTotalizer)
                    {//digital logger
                        for (i = 0; i < btnfuncscheckedListBox.Items.Count; i++)
                        {
                            if ((string)this.btnfuncscheckedListBox.Items[i] == MainForm.m_ButtonFunctions[(int)ButtonFunctionName.StartTransit_1].name)
                            {
                                fnc = i;
                                break;
                            }
                        }
                        if (fnc != -1 && btnfuncscheckedListBox.GetItemChecked(fnc))
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[0].reset |= MainForm.m_ButtonFunctions[(int)ButtonFunctionName.StartTransit_1].mask;
                        }
                    }

                    fnc = -1;
                    if (chanExtInputState1NumbericalTotalizer)
                    {//digital logger
                        for (i = 0; i < btnfuncscheckedListBox.Items.Count; i++)
                        {
                            if ((string)this.btnfuncscheckedListBox.Items[i] == MainForm.m_ButtonFunctions[(int)ButtonFunctionName.StartTransit_2].name)
                            {
                                fnc = i;
                                break;
                            }
                        }
                        if (fnc != -1 && btnfuncscheckedListBox.GetItemChecked(fnc))
                        {
                            MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[1].reset |= MainForm.m_ButtonFunctions[(int)ButtonFunctionName.StartTransit_2].mask;
                        }
                    }
                    // Each state tag is cut to ST_TAGSZ characters before SetStateTag converts it;
                    // channel 0 fills st_tgs[0] and channel 1 fills st_tgs[1].
                    if (ch.Length > MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ)
                    {//maximum 10 characters
                        ch = ch.Substring(0, MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ);
                    }
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = this.SetStateTag(ch);
                    if (cw.Length > MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ)
                    {//maximum 10 characters
                        cw = cw.Substring(0, MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ);
                    }
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = this.SetStateTag(cw);
                    if (cx.Length > MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ)
                    {//maximum 10 characters
                        cx = cx.Substring(0, MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ);
                    }
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = this.SetStateTag(cx);
                    if (cy.Length > MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ)
                    {//maximum 10 characters
                        cy = cy.Substring(0, MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ);
                    }
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = this.SetStateTag(cy);

                }

                // The lock, date format, decimal places, menus and average flag are stored only
                // for the pressure display models.
                if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                {//now only pressure display logger share the settings
                    //enable/disable lock admin mode
                    if (lockadmincheckBox.Checked)
                    {
                        MainForm.CDLAppCfgC.LockAdmin = 1;
                    }
                    else
                    {
                        MainForm.CDLAppCfgC.LockAdmin = 0;
                    }
                    //Date format dd/mm or mm/dd
                    if (dateformatmmddbtn.Checked)
                    {
                        // 1 stands for mm/dd and 0 for dd/mm.
                        MainForm.CDLAppCfgC.DateFormat = 1;
                    }
                    else
                    {
                        MainForm.CDLAppCfgC.DateFormat = 0;
                    }

                    // The decimal places setting is the combo box index, not its text.
                    MainForm.CDLAppCfgC.DecimalPlaces = (byte)decimalplacescomboBox.SelectedIndex;

                    // Both menus are filled with the end flag first, so entries beyond the list
                    // length stay marked as the end.
                    for (i = 0; i < MainForm.CDLAppCfgC.NormalMenuList.Length; i++)
                    {//clear the menu
                        MainForm.CDLAppCfgC.NormalMenuList[i] = MainForm.PRESSUREDISPLAYMENUENDFLAG;
                        MainForm.CDLAppCfgC.AdminMenuList[i] = MainForm.PRESSUREDISPLAYMENUENDFLAG;
                    }

                    string settingName = "";
                    // Each menu entry is stored as its index in m_PressureDisplayMenuFunctions; a
                    // name not found leaves the end flag in that slot.
                    for (i = 0; i < nomalmenulistBox.Items.Count; i++)
                    {
                        settingName = (string)nomalmenulistBox.Items[i];
                        for (j = 0; j < MainForm.m_PressureDisplayMenuFunctions.Length; j++)
                        {
                            if (settingName == MainForm.m_PressureDisplayMenuFunctions[j])
                            {
                                MainForm.CDLAppCfgC.NormalMenuList[i] = (byte)j;
                            }
                        }
                    }
                    settingName = "";
                    for (i = 0; i < adminmenulistBox.Items.Count; i++)
                    {
                        settingName = (string)adminmenulistBox.Items[i];
                        for (j = 0; j < MainForm.m_PressureDisplayMenuFunctions.Length; j++)
                        {
                            if (settingName == MainForm.m_PressureDisplayMenuFunctions[j])
                            {
                                MainForm.CDLAppCfgC.AdminMenuList[i] = (byte)j;
                            }
                        }
                    }
                    // Display averaging is stored as 0x04 or 0.
                    proctype = 0;
                    if (displayaveragecheckBox.Checked)
                    {
                        proctype |= 0x04;
                    }
                    MainForm.CDLAppCfgC.DisplayAverage = proctype;


                    //decide which unit will be shown in the GUI
                    string s = MainForm.enc.GetString(MainForm.CDLDynamicInfo.b_serial);
                    // The serial bytes are decoded, cut at the first NUL and trimmed; the
                    // available units are derived from the code in that serial number and stored
                    // only when they differ.
                    int index = s.IndexOf('\0');
                    if (index != -1)
                    { //remove the trailing zeros so that the string can be compared.
                        s = s.Substring(0, index);
                    }
                    s = s.Trim();

                    ushort availableUnit = MainForm.GetAvailableUnits(MainForm.GetCodeFromSerialNumber(s, false));
                    if (availableUnit != MainForm.CDLAppCfgC.availableUnits)
                    {
                        MainForm.CDLAppCfgC.availableUnits = availableUnit;
                    }
                }
                // BLE timing is set only when the device has BLE.
                if (MainForm.m_DeviceHasBLE)
                {
                    if (enableAdvertisingcheckBox.Checked == false)
                    {//clear the advertising enable bit
                        // Disabling advertising clears only the top bit, keeping the period.
                        MainForm.CDLBLETiming.BLE_Period &= 0x7FFF;
                    }
                    else//Setting Advertising Options for BLE
                    {

                        if (wakeupcomboBox.SelectedItem != null)
                        {
                            //Wake Up period for BLE advertisement.
                            foreach (KeyValuePair<string, int> i1 in MainForm.m_BLE_WakePeriod_Choices)
                            {
                                if (i1.Key == (string)wakeupcomboBox.SelectedItem)
                                {
                                    // Choice values are halved with integer division, so 10 stores
                                    // 5 and 5 stores 2. A selection not found among the choices
                                    // leaves the previous period.
                                    MainForm.CDLBLETiming.BLE_Period = (UInt16)(i1.Value / 2);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With no wake choice the period becomes 2; the top bit 0x8000 then
                            // marks advertising as enabled.
                            MainForm.CDLBLETiming.BLE_Period = 2;
                        }
                        //top bit indicates BLE advertising enabled
                        MainForm.CDLBLETiming.BLE_Period |= 0x8000;
                        if (advertisingcomboBox.SelectedItem != null)
                        {
                            //BLE Advertise time after wake up 
                            foreach (KeyValuePair<string, int> i2 in MainForm.m_BLE_Advertise_Choices)
                            {
                                // Advertise time is the halved choice value.
                                if (i2.Key == (string)advertisingcomboBox.SelectedItem)
                                {
                                    MainForm.CDLBLETiming.BLE_Ad_Time = (UInt16)(i2.Value / 2);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With no advertise choice it copies BLE_Period, including the 0x8000
                            // bit just set.
                            MainForm.CDLBLETiming.BLE_Ad_Time = MainForm.CDLBLETiming.BLE_Period;
                        }
                    }
                    // TXPowerChanged records whether the power read from the controls differs from
                    // the stored one before the new value replaces it.
                    BLE_TX_Power_E tx_power = GetTXPowerFromCtl();
                    if (tx_power != MainForm.mBLEAdvanceSettings.TXPower)
                    {//BLE TX Power option chagned
                        MainForm.mBLEAdvanceSettings.TXPowerChanged = true;
                    }
                    else
                    {
                        MainForm.mBLEAdvanceSettings.TXPowerChanged = false;
                    }
                    MainForm.mBLEAdvanceSettings.TXPower = tx_power;

                }

                // MainForm defaults are applied after all the user settings, and no-display models
                // also get default display settings.
                MainForm.SetSomeDefaultValueForLogger();
                if (MainForm.m_LoggerName == "PRESSURE LOGGER" ||
                    MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY ||
                    MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER)
                {
                    MainForm.SetDefaultDisplayForNoDisplayLogger();
                }
                // Clear alarms button function always set for the high temperature logger
                if (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER)
                {
                    // The high temperature logger always gets the clear-alarms button mask, in the
                    // live, temp and view configurations alike.
                    MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct |= (byte)MainForm.m_ButtonFunctions[(int)ButtonFunctionName.Clear_Alarms_1and2].mask;
                    MainForm.TempCDLAppConfig.m_Appl_Cfg.b_buttonfunct |= (byte)MainForm.m_ButtonFunctions[(int)ButtonFunctionName.Clear_Alarms_1and2].mask;
                    MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_buttonfunct |= (byte)MainForm.m_ButtonFunctions[(int)ButtonFunctionName.Clear_Alarms_1and2].mask;
                }
                //Set digital/event as 0x00 if not applicable (so trigger, RM, and sense config do not show)
                if ((MainForm.m_LoggerName != MainForm.DIGITALLOGGER) && (MainForm.m_LoggerName != MainForm.EVENTLOGGER))
                {
                    // Models other than digital and event have their digital recording and sense
                    // fields zeroed in all three configurations.
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
                    MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;
                    MainForm.TempCDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
                    MainForm.TempCDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
                    MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;
                    MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
                    MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
                    MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;

                }



                // True means every block above has written its values into the shared
                // configuration.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a date, float or number that fails to parse, is shown to
                // the user; fields already written stay changed.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
