/*
 * Fills the logger configuration screen from configuration structures that MainForm holds in
 * static fields, and shapes every page to the model named by MainForm.m_LoggerName. A single Load
 * handler works in fixed stages: the header, sample rate, memory and battery state come first.
 * Then it builds one ChanConfig page per channel, one TimerConfig page per trigger and one
 * AlarmConfig page per alarm slot, and finally the LCD, LED, button, menu and BLE settings. Later
 * stages read values and controls that earlier stages set, such as the enabled channel count, the
 * pressure unit selector, the barometer unit text, the channel list m_Chans and the trigger alarm
 * checkboxes. MainForm.m_ConfigLoad is held true while the controls are written, so change
 * handlers that test it stay quiet, and it is cleared near the end.
 */
namespace SynoNex
{
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Runtime.InteropServices;

    public partial class ConfigControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs when the control loads. The steps must keep their order because later steps read
        /// controls set by earlier ones: channel pages fill m_Chans before the scan rate and the
        /// trigger pages use it, the trigger pages' alarm checkboxes feed the alarm record boxes,
        /// and the channel type texts decide which temperature unit buttons the LCD stage checks.
        /// An exception that reaches the outer catch is shown in a message box, and every step
        /// after the one that threw is skipped, so a failure part way through leaves the later
        /// pages unbuilt.
        /// </summary>
        private void ConfigControl_Load(object sender, System.EventArgs e)
        {
            bool enableInternalFeatures = false;
            // Internal-only controls need both the internal-version flag and a password equal to
            // MainForm.INTERNALVERSIONPASSWORD. Either one alone leaves every control gated by
            // enableInternalFeatures hidden or off for the whole load.
            if (MainForm.m_InternalVersion && MainForm.m_IntervalVersionPassword == MainForm.INTERNALVERSIONPASSWORD)
            {
                enableInternalFeatures = true;
            }
            // Only the pressure display transmitter keeps the output tab. The output-scale step
            // near the end checks that this tab is still present before it writes the full-scale
            // and zero-scale text boxes.
            if (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                configtabControl.TabPages.Remove(outputtabPage);
            }
            ConfigControlResetLanguage();

            // The raw battery label and both binary configuration buttons appear only with
            // internal features enabled. The label text is still built in the battery step even
            // when it is hidden.
            batteryvaluelabel.Visible = enableInternalFeatures;
            savebinarycfgbtn.Visible = enableInternalFeatures;
            sendbinarycfgbtn.Visible = enableInternalFeatures;
            // The transmitter never shows the battery load panel. Every other model follows the
            // MainForm.m_ShowBatteryLoad setting, and CalculateBatteryLoad runs at the end in both
            // cases.
            if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                batteryloadpanel.Visible = false;
            }
            else
            {
                batteryloadpanel.Visible = MainForm.m_ShowBatteryLoad;
            }
            compareTempCorrectionBtn.Visible = enableInternalFeatures;

            // chanCfg has one slot per channel in the application config. The channel loop can
            // stop after the first channel, which leaves the later slots null, so the LCD stage
            // tests each slot for null before it reads it. almCfg is sized by DEBUGNALMS, the same
            // bound the alarm loop runs to.
            chanCfg = new ChanConfig[MainForm.CDLAppConfig.m_Appl_Cfg.ch.Length];
            almCfg = new AlarmConfig[MainForm.CDLAppConfig.MaxLimit.DEBUGNALMS];

            // The battery replace timer stays off while loading. It is switched on at the very end
            // only when one of the battery-replace banners set analog2LoStateEvent.
            batteryreplacetimer.Enabled = false;
            UpdateTurnOnOffBLEButton();
            // analogChanCnt counts the channels the device has enabled. It feeds both the sample
            // time estimate and the per-trigger sample limit. analog1LoStateEvent serves twice:
            // during channel setup it records whether digital or event channel 1 is external, and
            // during trigger setup it is overwritten with the state of the second record-alarm
            // checkbox.
            int analogChanCnt = 0;
            bool analog1HiStateEvent = false;
            bool analog1LoStateEvent = false;
            bool analog2LoStateEvent = false;
            // These flags are set when a flow input is in total mode on channel 1 or channel 2.
            // Each set flag appends a counter entry to the button function list near the end.
            bool counterFactorZero = false;
            bool counter2FactorZero = false;
            // Holds the barometer channel 1 unit button text. It is appended to an LCD function
            // name. It stays empty on every other model, and then the display list gets no
            // zero-reference entry.
            string strZero = "";
            int yr, month, day;
            double chan1UnitScaleFactor = 0.0;
            // Starts at MainForm.m_PressureScale. Pressure display models replace it with a value
            // taken from the device default unit. The value is passed as the second argument of
            // MPAToOtherScale when the output scale and the pressure alarm limits are converted.
            int defaultPresoolDecPlaces = MainForm.m_PressureScale;
            // The serial bytes may carry NUL padding. The text is cut at the first NUL and then
            // trimmed, so a buffer of all NULs yields an empty serial.
            string ser = MainForm.enc.GetString(MainForm.CDLDynamicInfo.b_serial);

            //Find termination if there is any and substring and assign to serial text box.
            int i = ser.IndexOf('\0');
            if (i != -1) ser = ser.Substring(0, i);
            ser = ser.Trim();
            // origSerial keeps any scale code suffix. The pressure unit setup reads the code again
            // from it after ser has been shortened for display.
            string origSerial = ser;
            loggerlabel.Text = MainForm.m_LoggerName;

            // When GetCodeFromSerialNumber finds a scale code, the displayed serial keeps only the
            // text before the code's first occurrence. Pressure display models also append the
            // scale type to the logger name label.
            string scaleTypeByte = MainForm.GetCodeFromSerialNumber(ser, true);
            if (scaleTypeByte != "")
            {
                ser = ser.Substring(0, ser.IndexOf(scaleTypeByte));
                if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    loggerlabel.Text += " " + MainForm.GetScaleType(scaleTypeByte);
            }

            serNolabel.Text = ser;

            MainForm.m_ConfigLoad = true; //Set Config Load to true, so in kpa changed etc change does not trigger.
            // Everything from here to the final timer start runs inside this try. An exception
            // shows its message, skips the rest of the block, and m_ConfigLoad is still cleared
            // afterwards.
            try
            {
                // The start picker shows the user's date format followed by a 24-hour time with
                // seconds. The trigger pages use the same format for their own pickers.
                startTimepicker.CustomFormat = MainForm.m_DateFormat + " HH:mm:ss";
                MainForm.SetSomeDefaultValueForLogger();
                MainForm.UpdatePressureLable();
                // The extreme-temperature, extended temperature/humidity and extreme
                // temperature/pressure models all disable btnpressbtn. Only the two
                // extreme-temperature models also get the calibration-table buttons, and those
                // show only with internal features enabled.
                if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    btnpressbtn.Enabled = false;
                    extremeLoggerCreateCalTablebtn.Visible = enableInternalFeatures;
                    extremeLoggerReadeCalTablebtn.Visible = enableInternalFeatures;
                }

                if (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    btnpressbtn.Enabled = false;
                }

                if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
                {
                    btnpressbtn.Enabled = false;
                }

                if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                {
                    btnpressbtn.Enabled = false;
                }
                DateTime PCTimeNow = DateTime.Now;
                // The PC clock is rounded down to whole seconds by removing its milliseconds
                // before the difference is taken.
                PCTimeNow = PCTimeNow.AddMilliseconds(-PCTimeNow.Millisecond);

                TimeSpan span = PCTimeNow - m_SampleTime;
                double totalMs = span.TotalMilliseconds;
                if (totalMs < 0) totalMs = -totalMs;
                // DeviceAndPCTimeDiff uses the unrounded clock and keeps its sign. It is positive
                // when m_SampleTime lies before the current PC time and negative when it lies
                // after.
                DeviceAndPCTimeDiff = DateTime.Now - m_SampleTime;

                string dtStr = MainForm.ReturnCorrectDateFormat(m_SampleTime);
                // The trigger setup below parses this text back. It splits the date from the time
                // at the last space, so this text must stay as the date, one space, then
                // zero-padded HH:mm:ss.
                unittimetextBox.Text = dtStr + " " + m_SampleTime.Hour.ToString("D2") + ":" + m_SampleTime.Minute.ToString("D2") + ":" + m_SampleTime.Second.ToString("D2");
                unittagtextBox.Text = MainForm.enc.GetString(MainForm.CDLAppConfig.m_Appl_Cfg.b_unittag);
                unittagtextBox.Text = unittagtextBox.Text.Trim();
                startTimepicker.Value = m_SampleTime;
                m_TimeZoneVal = MainForm.CDLAppConfig.m_Appl_Cfg.sw_timzone;
                usePCtimecheckBox.Checked = MainForm.m_UsePCTime;
                #region Set Sample Rate

                // The millisecond panel is shown only when the logger's base period differs from
                // m_Number_For_NormalNonFastSpeed. It starts disabled, and only the fast negative
                // sample codes below enable it.
                if (MainForm.CDLStaticInfo.w_base_per != MainForm.m_Number_For_NormalNonFastSpeed)
                {
                    MainForm.SetVisible(samplerateMilliSecpanel, true);
                }
                else
                {
                    MainForm.SetVisible(samplerateMilliSecpanel, false);
                }
                MainForm.SetEnable(samplerateMilliSecpanel, false);
                // w_sampleper is read as a signed 16-bit value. Positive counts are multiples of
                // BASEPERIOD seconds. -10 means one second, and -5, -2 and -1 select 500, 200 and
                // 100 ms. Zero and any other negative value fall to the last branch.
                short sampleper = (short)MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper;

                //Set General Sample rate.

                int sampleRateInSeconds = 0;

                if (sampleper > 0)
                {
                    // The rate in seconds is the count times BASEPERIOD, and the fast-rate box is
                    // filled with its normal items instead of the millisecond ones.
                    sampleRateInSeconds = MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD;
                    UpdateItemsInFastSampleRateBox(false);
                }
                else if (sampleper == -10)
                {
                    // -10 gives a one-second rate. The fast-rate box is left as it was, and the
                    // millisecond panel stays disabled.
                    sampleRateInSeconds = 1;
                }
                else
                {
                    // Fast codes enable the millisecond panel and leave sampleRateInSeconds at
                    // zero. The picker below is then set to zero seconds, and m_OldSampleRate
                    // keeps its earlier value.
                    MainForm.SetEnable(samplerateMilliSecpanel, true);
                    sampleRateInSeconds = 0;

                    if (sampleper == -5)
                    {
                        UpdateItemsInFastSampleRateBox(true);
                        samplerateMilliSeccomboBox.SelectedItem = "500";
                    }
                    else if (sampleper == -2)
                    {
                        UpdateItemsInFastSampleRateBox(true);
                        samplerateMilliSeccomboBox.SelectedItem = "200";
                    }
                    else if (sampleper == -1)
                    {
                        UpdateItemsInFastSampleRateBox(true);
                        samplerateMilliSeccomboBox.SelectedItem = "100";
                    }
                    else
                    {
                        // Zero and unlisted negative codes land here and use the same product as
                        // the positive branch, so a zero code gives zero seconds.
                        sampleRateInSeconds = MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD;
                        UpdateItemsInFastSampleRateBox(false);
                    }
                }

                // Reading hour, minute and second back from the picker would turn 86400 into 0, so
                // a full day is kept on the one-day checkbox instead. For example, 90 seconds
                // shows as 0:01:30 and reads back as 90.
                if (sampleRateInSeconds == 86400)
                {
                    onedaycheckBox.Checked = true;
                    m_OldSampleRate = 86400;
                }
                else if (sampleRateInSeconds >= 1)
                {
                    onedaycheckBox.Checked = false;
                    sampleratepicker.Value = DTTime.AddSeconds(sampleRateInSeconds);
                    m_OldSampleRate = (sampleratepicker.Value.Hour * 3600) + (sampleratepicker.Value.Minute * 60) + sampleratepicker.Value.Second;
                    // m_prevTimePicker keeps the picker value that matches m_OldSampleRate, and
                    // the event logger setup can overwrite both later.
                    m_prevTimePicker = sampleratepicker.Value;
                }
                else
                {
                    // Below one second the picker shows zero, and neither m_OldSampleRate nor
                    // m_prevTimePicker is updated.
                    onedaycheckBox.Checked = false;
                    sampleratepicker.Value = DTTime.AddSeconds(0);
                }
                #endregion

            #region freemem status

            if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 0x8000) == 0x8000) //Cycle mode on? Cyclic mode
	            {
		            // Free memory is not shown in cyclic mode.
		            cyclicbtn.Checked = true;
                    freememstatuslabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_NA];  //Cyclic mode not support show NA
	            }
	            else
	            {
                    float freemempercent;
		            // The formula treats rec_wr_pt as a count of 2-byte units and w_memsiz as a
		            // count of 256-byte units. With w_memsiz 256, which is 65536 bytes, and
		            // rec_wr_pt 8192, which is 16384 bytes, the result is 1 - 16384/65536 = 0.75
		            // and shows as 75%.
		            freemempercent = 1.0f - (((float)(MainForm.CDLRecordStatus.rec_wr_pt*2))/(float)((float)MainForm.CDLStaticInfo.w_memsiz*256));
		            // A write pointer past the memory size would give a negative fraction, so it
		            // is clamped to 0%.
		            if(freemempercent < 0.0) freemempercent = 0;

		            freemempercent *= 100.0f;
		            freememstatuslabel.Text = freemempercent.ToString("F0") + "%";
	            }
            #endregion

            #region battery status

                //Show battery value from startup 
                batteryvaluelabel.Text = "";
                // Shows two decimals of m_BatteryDisplayValue plus the raw level as four hex
                // digits. For example, 3.6 and a raw level of 180 give "Battery: 3.60v  0x00B4".
                batteryvaluelabel.Text = "Battery: " + MainForm.m_BatteryDisplayValue.ToString("F2") + "v  0x" + MainForm.CDLRecordStatus.batt_lev.ToString("X4");

                // Models outside this list show the live battery reading batt_lev_live instead of
                // batt_lev.
                if (MainForm.m_LoggerName != MainForm.PRESSURELOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER && MainForm.m_LoggerName != MainForm.HIGHTEMPONLYLOGGER && MainForm.m_LoggerName != MainForm.EXTREMETEMPLOGGER && MainForm.m_LoggerName != MainForm.EXTREMETEMPTWOCHANNELLOGGER && MainForm.m_LoggerName != MainForm.EXTENTTEMPHUMIDITYLOGGER && MainForm.m_LoggerName != MainForm.EXTREMETEMPPRESSURELOGGER)
                {
                    batteryvaluelabel.Text = "Battery: " + MainForm.m_BatteryDisplayValue.ToString("F2") + "v  0x" + MainForm.CDLRecordStatus.batt_lev_live.ToString("X4");
                }

                MainForm.SetVisible(batteryInforBtn, false);

                // The battery states are tested in order: a raw level of 255 with m_BatteryValue
                // 0, then -100, then any value below 1, then the m_BatteryGood and m_BatteryLow
                // thresholds. Only the three extreme models show a replace banner in the first and
                // third cases; other models hide the panel. A raw 255 with a non-zero value falls
                // through to the later tests.
                if (MainForm.CDLRecordStatus.batt_lev == 255 && MainForm.m_BatteryValue == 0)
                {
                    if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                    {
                        //Special case for extreme temp logger.
                        batterystatuslabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_BATTERYREPLACE];
                        batterystatuslabel.Font = ft1;
                        batterystatuslabel.ForeColor = Color.White;
                        batterystatuslabel.BackColor = Color.Red;
                        // Setting analog2LoStateEvent starts the battery replace timer once
                        // loading finishes.
                        analog2LoStateEvent = true;
                        MainForm.SetVisible(batterylevelpanel, true);
                    }
                    else
                    {
                        MainForm.SetVisible(batterylevelpanel, false);
                    }
                }
                else if (MainForm.m_BatteryValue == -100)
                {
                    // A value of -100 hides the status text, the level panel and the raw battery
                    // label together.
                    batterystatuslabel.Text = "";
                    MainForm.SetVisible(batterylevelpanel, false);
                    MainForm.SetVisible(batteryvaluelabel, false);
                }
                else if (MainForm.m_BatteryValue < 1)
                {
                    if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                    {
                        MainForm.SetVisible(batterylevelpanel, true);

                        batterystatuslabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_BATTERYREPLACE];
                        batterystatuslabel.Font = ft1;
                        batterystatuslabel.ForeColor = Color.White;
                        batterystatuslabel.BackColor = Color.Red;
                        analog2LoStateEvent = true;
                    }
                    else
                    {
                        MainForm.SetVisible(batterylevelpanel, false);
                    }
                }
                else
                {
                    MainForm.SetVisible(batterylevelpanel, true);

                    // m_BatteryGood and above counts as good. From m_BatteryLow up to
                    // m_BatteryGood counts as low. Anything from 1 up to m_BatteryLow means
                    // replace. With thresholds of 3.0 and 2.7, a value of 2.8 shows low and 2.5
                    // shows replace.
                    if (MainForm.m_BatteryValue >= MainForm.m_BatteryGood)
                    {
                        batterystatuslabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_BATTERYGOOD];
                        batterystatuslabel.Font = ft1;
                        batterystatuslabel.ForeColor = Color.Black;
                        batterystatuslabel.BackColor = Color.LimeGreen;
                    }
                    else if (MainForm.m_BatteryValue >= MainForm.m_BatteryLow)
                    {
                        batterystatuslabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_BATTERYLOW];
                        batterystatuslabel.Font = ft1;
                        batterystatuslabel.ForeColor = Color.White;
                        batterystatuslabel.BackColor = Color.Red;
                    }
                    else
                    {
                        batterystatuslabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_BATTERYREPLACE];
                        batterystatuslabel.Font = ft1;
                        batterystatuslabel.ForeColor = Color.White;
                        batterystatuslabel.BackColor = Color.Red;
                        // Among the threshold bands only this one starts the replace timer. The
                        // low band uses the same colours but does not set the flag.
                        analog2LoStateEvent = true;

                    }
                }
            #endregion
            #region Channel Information

                string hiTag, loTag, hi2Tag, lo2Tag;
                hiTag = "";
                loTag = "";
                hi2Tag = "";
                lo2Tag = "";

                // Each st_tgs entry holds fixed-size low and high state tag byte arrays. Entry 0
                // fills the channel 1 tags, and every later entry writes the channel 2 tags, so
                // when there are more than two entries the last one wins.
                for (int k = 0; k < MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs.Length; k++)
                {

                    char[] array;
                    // The array is sized by st_tg_lo and reused for st_tg_hi. The high tag array
                    // must therefore be at least as long as the low one, and a longer high tag is
                    // cut to this length.
                    array = new char[MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[k].st_tg_lo.Length];
                    for (int ii = 0; ii < array.Length; ii++)
                    {
                        // Each byte becomes one char by a plain cast, so bytes above 127 map to
                        // the matching Latin-1 code points and do not go through MainForm.enc.
                        array[ii] = (char)MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[k].st_tg_lo[ii];
                    }

                    string cTag = new string(array);
                    if (cTag.Length > 0)
                    {
                        // The tag ends at the first NUL. An array with no NUL keeps its full
                        // length, and an array of all NULs gives an empty tag.
                        i = cTag.IndexOf('\0');
                        if (i != -1) cTag = cTag.Substring(0, i);
                    }
                    if (k == 0)
                        loTag = cTag;
                    else
                        lo2Tag = cTag;

                    for (int ii = 0; ii < array.Length; ii++)
                    {
                        array[ii] = (char)MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[k].st_tg_hi[ii];
                    }

                    cTag = new string(array);
                    if (cTag.Length > 0)
                    {
                        i = cTag.IndexOf('\0');
                        if (i != -1) cTag = cTag.Substring(0, i);
                    }
                    if (k == 0)
                        hiTag = cTag;
                    else
                        hi2Tag = cTag;
                }


                // Builds one ChanConfig page per configured channel. The high-temperature-only and
                // single-channel extreme models stop after the first channel. Each page is added
                // to chantabControl at once, and its control is added to m_Chans at the end of its
                // pass.
                for (int k = 0; k < MainForm.CDLAppConfig.m_Appl_Cfg.ch.Length; k++)
                {
                    bool ratebtnChecked = false;
                    bool counterbtnChecked = false;
                    if (k > 0 && ((MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER) || (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER)))
                    {
                        break;
                    }

                    chanCfg[k] = new ChanConfig();

                    TabPage page = new TabPage("Chan " + (k + 1).ToString());
                    // The page text is the translated LTAG_INPUT text up to its first space, plus
                    // the channel number, so "Input Setup" gives "Input 1". A translation without
                    // a space makes Substring throw, and the outer catch then ends the load.
                    page.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_INPUT].Substring(0, MainForm.LangCVT[(int)LanguageTags.LTAG_INPUT].IndexOf(' ')) + " " + (k + 1).ToString();
                    // The page name stays "Chan N" whatever the language.
                    page.Name = "Chan " + (k + 1).ToString();

                    chanCfg[k].Location = new Point(0, 0);
                    page.Controls.Add(chanCfg[k]);

                    chantabControl.Controls.Add(page);

                    //remove channel icon and channel language label by default, but show if the conditions are met (external panel is not visible but satisfy the condition to show)
                    chanCfg[k].digitalexternallabel.Visible = false;
                    chanCfg[k].barometricinternaliconpanel.Visible = false;

                    //show calibration functionlity for extreme temperature logger and logger has internal calibration
                    chanCfg[k].chanCalibratebtn.Visible = false;

                    // Digital logger only. Channel 1 uses bit 0x1000 and channel 2 uses bit
                    // 0x2000. The mode register wins over the trigger register: counter when the
                    // mode bit is set, otherwise rate when the trigger bit is set, otherwise
                    // neither. The result is used only for light inputs further down.
                    if (MainForm.m_LoggerName == "DIGITAL LOGGER")
                    {
                        if (k == 0)
                        {
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod & 0x1000) == 0x1000)
                            {
                                counterbtnChecked = true;
                            }
                            else if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x1000) == 0x1000)
                            {
                                ratebtnChecked = true;
                            }
                            else
                            {
                                ratebtnChecked = false;
                                counterbtnChecked = false;
                            }
                        }
                        else
                        {
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod & 0x2000) == 0x2000)
                            {
                                counterbtnChecked = true;
                            }
                            else if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x2000) == 0x2000)
                            {
                                ratebtnChecked = true;
                            }
                            else
                            {
                                ratebtnChecked = false;
                                counterbtnChecked = false;
                            }
                        }
                    }

                    // The temperature and temperature/humidity family, including the extreme and
                    // extended models. The unit panel starts hidden and disabled here and is shown
                    // again for channel 1 and for channel 2 of the two-channel extreme model.
                    if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER ||    //Temp Hum with or without display
                        MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY ||                  //Temp with or without display
                        MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                    {
                        chanCfg[k].temppressurepanel.Visible = true;
                        chanCfg[k].digitalpanel.Visible = false;
                        chanCfg[k].temphumpanel.Visible = true;


                        chanCfg[k].pressuredisplayunitspanel.Visible = false;

                        chanCfg[k].temperatureunitspanel.Visible = false;
                        chanCfg[k].temperatureunitspanel.Enabled = false;

                        // A set 0x80 bit in b_proctyp marks the channel off. Only channels with
                        // the bit clear add to analogChanCnt. The main-page channel checkboxes
                        // mirror the per-channel box.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x80) == 0)
                        {
                            chanCfg[k].enabledcheckBox.Checked = true;
                            analogChanCnt++;
                        }
                        else
                        {
                            chanCfg[k].enabledcheckBox.Checked = false;
                        }
                        if (k == 0)
                        {
                            chan1enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;
                        }
                        if (k == 1)
                        {
                            chan2enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;
                        }

                        if (k == 0)
                        {
                            // The display models get the translated word for temperature, while
                            // the no-display and extreme models get m_TemperatureLable. The LCD
                            // stage later tests channel type text against the translated word, so
                            // the text chosen here decides whether those steps touch this channel.
                            if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == "TEMPERATURE LOGGER")
                            {
                                chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE];
                            }
                            else if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                            {
                                chanCfg[k].chantype.Text = MainForm.m_TemperatureLable;
                            }

                            chanCfg[k].temperatureunitspanel.Visible = true;

                            if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                            {
                                // The calibration button shows only on channel 1 of the two
                                // extreme-temperature models, and only with internal features
                                // enabled.
                                chanCfg[k].chanCalibratebtn.Visible = enableInternalFeatures;
                            }
                        }

                        if (k == 1)
                        {
                            // Channel 2 shows temperature with units on the two-channel extreme
                            // model, the pressure label on the extreme temperature/pressure model,
                            // and humidity with %RH on every other model in this family.
                            if (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                            {
                                chanCfg[k].chantype.Text = MainForm.m_TemperatureLable;
                                chanCfg[k].temperatureunitspanel.Visible = true;
                            }
                            else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                            {
                                chanCfg[k].chantype.Text = MainForm.m_PressureLable;
                            }
                            else
                            {
                                chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_HUMIDITY] + " %RH";
                            }
                            if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER)
                            {
                                chanCfg[k].internalpanel.Enabled = true;
                            }
                            // On the temperature-only models channel 2 has its internal choice
                            // disabled and starts set to external, with both external panels
                            // enabled.
                            if (MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY)
                            {
                                chanCfg[k].internalpanel.Enabled = false;
                                chanCfg[k].externalbtn.Checked = true;
                                chanCfg[k].externalpanel.Enabled = true;
                                chanCfg[k].externalscalepanel.Enabled = true;
                            }

                        }

                        // The tag bytes are decoded, cut at the first NUL and trimmed before they
                        // are shown.
                        string chTag = MainForm.enc.GetString(MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_chtag);
                        i = chTag.IndexOf('\0');
                        if (i != -1) chTag = chTag.Substring(0, i);
                        chTag = chTag.Trim();
                        chanCfg[k].chantagtextBox.Text = chTag;

                        //Analog Processing.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x00) == 0x00)
                        {
                            chanCfg[k].unprocbtn.Checked = true;
                        }
                        // The processing tests run in sequence. A value of 3 passes the 0x01, 0x02
                        // and 0x03 tests, so each of those buttons is set in turn and lopeakbtn is
                        // set last; a value of 1 sets averagebtn and goes no further.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x01) == 0x01)
                        {
                            chanCfg[k].averagebtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x02) == 0x02)
                        {
                            chanCfg[k].hipeakbtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x03) == 0x03)
                        {
                            chanCfg[k].lopeakbtn.Checked = true;
                        }

                        // On channel 1 of the two extreme-temperature models, bit value 4 in
                        // b_proctyp checks the calibration button.
                        if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                        {
                            if (k == 0)
                            {
                                if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 4) == 4)
                                {
                                    chanCfg[k].chanCalibratebtn.Checked = true;
                                }
                            }
                        }

                        // Input type 255 or 254 selects the internal sensor; 254 is also the
                        // high-resolution marker tested later. Any other value is an external
                        // input, and its code picks the input range below.
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 254)
                        {
                            // Channel 1 is set internal. Channel 2 of the temperature-only models
                            // stays external even with an internal code, and every other channel 2
                            // is set internal.
                            if (k == 0)
                            {
                                chanCfg[k].internalbtn.Checked = true;
                                chanCfg[k].externalscalepanel.Enabled = false;

                            }
                            else if (MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY)
                            {
                                chanCfg[k].internalbtn.Checked = false;
                                chanCfg[k].externalscalepanel.Enabled = true;
                            }
                            else
                            {
                                chanCfg[k].internalbtn.Checked = true;
                                chanCfg[k].externalscalepanel.Enabled = false;
                            }
                            chanCfg[k].chantype.Enabled = true;
                            // Of the models in this branch, only the two display models and the
                            // single-channel extreme model enable the temperature unit panel.
                            if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER)
                            {
                                chanCfg[k].temperatureunitspanel.Enabled = true;
                            }

                            if (k == 0)
                            {
                                ch1inputlabel.Visible = true;
                            }
                            if (k == 1)
                            {
                                string sampled = MainForm.m_LCDFunctions[1];
                                ch2inputlabel.Visible = true;
                            }
                        }
                        else
                        {
                            // External inputs disable the type and unit choices and enable the
                            // scale panel. If the combo has no item with the matching text,
                            // IndexOf returns -1 and the selection is cleared. An input code not
                            // listed here leaves the designer selection unchanged.
                            chanCfg[k].externalbtn.Checked = true;
                            chanCfg[k].chantype.Enabled = false;
                            chanCfg[k].temperatureunitspanel.Enabled = false;
                            chanCfg[k].externalscalepanel.Enabled = true;

                            if (k == 0)
                            {
                                string sampled = MainForm.m_LCDFunctions[7];
                            }
                            if (k == 1)
                            {
                                string sampled = MainForm.m_LCDFunctions[8];
                            }

                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 0) //500mV External
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("500mV");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 1) //1V
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("1 V");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 2) //5v
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("5 V");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 3) //10V
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("10 V");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 17) // 0 - 20ma
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("0 - 20mA");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 16) // 4 - 20ma
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("4 - 20mA");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 18) // 10 - 50ma
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("10 - 50mA");
                            }

                            if (k == 0)
                            {
                                ch1inputlabel.Visible = true;
                            }
                            else
                            {
                                ch2inputlabel.Visible = true;
                            }
                            // m_UnitIcon keeps the device icon code for external inputs.
                            chanCfg[k].m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel;
                        }
                        // These four models hide the internal/external choice and force internal.
                        // The two single-channel models also hide the channel 2 controls on the
                        // main page and lock channel 1 on, checking it if the device had it off.
                        // That forced check does not add to analogChanCnt.
                        if (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER)
                        {
                            chanCfg[k].internalbtn.Visible = false;
                            chanCfg[k].internalbtn.Checked = true;
                            chanCfg[k].externalpanel.Visible = false;

                            ch2inputlabel.Visible = false;
                            ch2typelabel.Visible = false;
                            chan2enablecheckBox.Visible = false;

                            if (k == 0)
                            {
                                chanCfg[k].enabledcheckBox.Enabled = false;
                                chan1enablecheckBox.Enabled = false;
                                if (chanCfg[k].enabledcheckBox.Checked == false)
                                {
                                    chanCfg[k].enabledcheckBox.Checked = true;
                                    chan1enablecheckBox.Checked = true;
                                }
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                        {
                            chanCfg[k].internalbtn.Visible = false;
                            chanCfg[k].internalbtn.Checked = true;
                            chanCfg[k].externalpanel.Visible = false;
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                        {
                            chanCfg[k].internalbtn.Visible = false;
                            chanCfg[k].internalbtn.Checked = true;
                            chanCfg[k].externalpanel.Visible = false;
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
                        {
                            chanCfg[k].internalbtn.Visible = false;
                            chanCfg[k].internalbtn.Checked = true;
                            chanCfg[k].externalpanel.Visible = false;
                        }

                        // When channel 2 of a temperature/humidity model is internal, channel 1 is
                        // forced internal too. m_Chans[0] is the control stored at the end of the
                        // first pass, assuming the list starts empty. m_ConfigLoad is cleared only
                        // for these two writes, so handlers that test the flag are not held back
                        // for them.
                        if ((MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) && (k == 1 && chanCfg[k].internalbtn.Checked))
                        {
                            ChanConfig cfgx;
                            cfgx = (ChanConfig)m_Chans[0];
                            MainForm.m_ConfigLoad = false;
                            cfgx.internalbtn.Checked = true;
                            cfgx.externalpanel.Enabled = false;
                            MainForm.m_ConfigLoad = true;
                        }
                    }
                    else if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        // The pressure models use only the internal sensor, so the
                        // internal/external choice and the display unit panel start hidden, and
                        // the channel box stays usable.
                        chanCfg[k].temppressurepanel.Visible = true;
                        chanCfg[k].digitalpanel.Visible = false;
                        chanCfg[k].temphumpanel.Visible = true;
                        chanCfg[k].internalbtn.Visible = false;
                        chanCfg[k].internalbtn.Checked = true;
                        chanCfg[k].externalpanel.Visible = false;
                        chanCfg[k].pressuredisplayunitspanel.Visible = false;

                        chanCfg[k].temperatureunitspanel.Visible = false;
                        chanCfg[k].temperatureunitspanel.Enabled = false;

                        //Enable Strict Control of Pressure logger etc.
                        chanCfg[k].enabledcheckBox.Enabled = true;
                        chanCfg[k].enabledcheckBox.Visible = true;


                        // Channel 1 carries pressure. The display models always record it, so its
                        // box is forced on and locked, both on the page and on the main screen.
                        if (k == 0)
                        {
                            chanCfg[k].chantype.Text = MainForm.m_PressureLable;

                            if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                            {
                                chanCfg[k].pressuredisplayunitspanel.Visible = true;
                                chanCfg[k].enabledcheckBox.Checked = true;
                                chanCfg[k].enabledcheckBox.Enabled = false; //No Sense Of Checking The Checkbox, In other loggers you can argue that you can sample less channels and save emeory, but with PPD no use.
                                chanCfg[k].enabledcheckBox.Visible = false; //No Sense Of Checking The Checkbox, In other loggers you can argue that you can sample less channels and save emeory, but with PPD no use.
                                chan1enablecheckBox.Checked = true;
                                chan1enablecheckBox.Enabled = false;

                                // availableUnits starts as an all-null array sized like the first
                                // unit set. If no set matches below, it stays null and every unit
                                // button is disabled.
                                string[] availableUnits = new string[MainForm.m_PressureDisplay_Unit_Set[0].m_AvailabelUnits_S.Length]; //Initilize to default
                                scaleTypeByte = MainForm.GetCodeFromSerialNumber(origSerial, false); //empty is returned if serial number does not not have the scale type appended.
                                ushort availableUnitsByte = 0;
                                // A scale code in the serial overrides CDLAppCfgC.availableUnits
                                // through GetAvailableUnits. Without a code, the stored value is
                                // used as it is.
                                if (scaleTypeByte != "")
                                {
                                    availableUnitsByte = MainForm.GetAvailableUnits(scaleTypeByte);
                                    MainForm.CDLAppCfgC.availableUnits = availableUnitsByte;
                                }

                                // The first unit set whose availabeUnits equals the stored mask
                                // supplies the unit names. Array.Copy copies as many names as the
                                // first set holds, so every set must be at least that long.
                                for (int j1 = 0; j1 < MainForm.m_PressureDisplay_Unit_Set.Length; j1++)
                                {
                                    if (MainForm.CDLAppCfgC.availableUnits == MainForm.m_PressureDisplay_Unit_Set[j1].availabeUnits)
                                    {
                                        Array.Copy(MainForm.m_PressureDisplay_Unit_Set[j1].m_AvailabelUnits_S, availableUnits, availableUnits.Length);
                                        break;
                                    }
                                }

                                //Disable Buttons That Are Not Applicable For This Logger.
                                for (int j1 = 0; j1 < chanCfg[k].pressuredisplayunitspanel.Controls.Count; j1++)
                                {
                                    object obj = chanCfg[k].pressuredisplayunitspanel.Controls[j1];
                                    // Only RadioButton children are considered. Each one is
                                    // enabled when its text matches an available name, ignoring
                                    // case, and stays disabled otherwise. Null names are skipped.
                                    if (obj.GetType().ToString() == "System.Windows.Forms.RadioButton")
                                    {
                                        ((RadioButton)obj).Enabled = false;
                                        for (int j2 = 0; j2 < availableUnits.Length; j2++)
                                        {
                                            if (availableUnits[j2] != null && ((RadioButton)obj).Text.ToUpper() == availableUnits[j2].ToUpper())
                                            {
                                                ((RadioButton)obj).Enabled = true;
                                                break;
                                            }
                                        }
                                    }
                                }


                                // A defaultUnit from 0 to 10 checks one unit button and sets
                                // defaultPresoolDecPlaces. A value outside that range checks no
                                // button and keeps m_PressureScale.
                                if (MainForm.CDLAppCfgC.defaultUnit == 0)
                                {
                                    chanCfg[k].pressuredisplaypsibtn.Checked = true;
                                    defaultPresoolDecPlaces = 4;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 1)
                                {
                                    chanCfg[k].pressuredisplaykpabtn.Checked = true;
                                    defaultPresoolDecPlaces = 1;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 2)
                                {
                                    chanCfg[k].pressuredisplaympabtn.Checked = true;
                                    defaultPresoolDecPlaces = 0;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 3)
                                {
                                    chanCfg[k].pressuredisplaybarbtn.Checked = true;
                                    defaultPresoolDecPlaces = 2;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 4)
                                {
                                    chanCfg[k].pressuredisplayatmbtn.Checked = true;
                                    defaultPresoolDecPlaces = 3;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 5)
                                {
                                    chanCfg[k].pressuredisplaytorbtn.Checked = true;
                                    defaultPresoolDecPlaces = 9;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 6)
                                {
                                    chanCfg[k].pressuredisplaymmhgbtn.Checked = true;
                                    defaultPresoolDecPlaces = 8;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 7)
                                {
                                    chanCfg[k].pressuredisplaycmhgbtn.Checked = true;
                                    defaultPresoolDecPlaces = 13;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 8)
                                {
                                    chanCfg[k].pressuredisplayinhgbtn.Checked = true;
                                    defaultPresoolDecPlaces = 10;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 9)
                                {
                                    chanCfg[k].pressuredisplaymilibarbtn.Checked = true;
                                    defaultPresoolDecPlaces = 6;
                                }
                                else if (MainForm.CDLAppCfgC.defaultUnit == 10)
                                {
                                    chanCfg[k].pressuredisplayinchh2obtn.Checked = true;
                                    defaultPresoolDecPlaces = 7;
                                }
                            }
                        }
                        else //k==1
                        {
                            // Channel 2 carries temperature. The plain pressure logger labels it
                            // m_TemperatureLable, and the display models use the translated word
                            // and also enable the unit panel.
                            if (MainForm.m_LoggerName == MainForm.PRESSURELOGGER)
                            {
                                chanCfg[k].chantype.Text = MainForm.m_TemperatureLable;
                            }
                            else if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                            {
                                chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE];
                            }
                            if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                            {
                                chanCfg[k].temperatureunitspanel.Visible = true;
                                chanCfg[k].temperatureunitspanel.Enabled = true;
                            }
                        }
                        // On display models channel 1 was already forced on, so a set 0x80 bit
                        // does not uncheck it; it still does not add to analogChanCnt. On channel
                        // 2 of those models, a set bit leaves the box as the designer set it.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x80) == 0)
                        {
                            chanCfg[k].enabledcheckBox.Checked = true;
                            analogChanCnt++;
                        }
                        else if (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                        {
                            chanCfg[k].enabledcheckBox.Checked = false;
                        }
                        if (k == 0)
                        {
                            chan1enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;
                        }
                        if (k == 1)
                        {
                            chan2enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;
                        }

                        string chTag = MainForm.enc.GetString(MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_chtag);
                        i = chTag.IndexOf('\0');
                        if (i != -1) chTag = chTag.Substring(0, i).Trim();
                        chanCfg[k].chantagtextBox.Text = chTag;

                        //Analog Processing.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x00) == 0x00)
                        {
                            chanCfg[k].unprocbtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x01) == 0x01)
                        {
                            chanCfg[k].averagebtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x02) == 0x02)
                        {
                            chanCfg[k].hipeakbtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x03) == 0x03)
                        {
                            chanCfg[k].lopeakbtn.Checked = true;
                        }

                        if (k == 0)
                        {
                            ch1inputlabel.Visible = true;
                        }
                        if (k == 1)
                        {
                            ch2inputlabel.Visible = true;
                        }
                    }
                    else if (MainForm.m_LoggerName == "DIGITAL LOGGER")
                    {
                        // Digital logger: the digital panel with invert and bias options replaces
                        // the analog panel.
                        chanCfg[k].temppressurepanel.Visible = false;
                        chanCfg[k].digitalpanel.Visible = true;
                        chanCfg[k].digitalinvertcheckBox.Visible = true;
                        chanCfg[k].digitalbiascheckBox.Visible = true;


                        chanCfg[k].pressuredisplayunitspanel.Visible = false;

                        string chTag = MainForm.enc.GetString(MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_chtag);
                        i = chTag.IndexOf('\0');
                        if (i != -1) chTag = chTag.Substring(0, i).Trim();
                        chanCfg[k].chantagtextBox.Text = chTag;

                        chanCfg[k].UpdateDigiInternalChanTypeText(k);

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x80) == 0)
                        {
                            chanCfg[k].enabledcheckBox.Checked = true;
                            analogChanCnt++;
                        }
                        else
                        {
                            chanCfg[k].enabledcheckBox.Checked = false;
                        }

                        if (k == 0)
                        {
                            // A disabled channel 1 is still turned on, and counted in
                            // analogChanCnt, when trigger bit 0x1000 is set. Channel 2 does the
                            // same with bit 0x2000.
                            if (chanCfg[k].enabledcheckBox.Checked == false)
                            {
                                if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x1000) == 0x1000)
                                {
                                    chanCfg[k].enabledcheckBox.Checked = true;
                                    analogChanCnt++;
                                }
                            }
                            
                            ch1inputlabel.Visible = true;
                            chan1enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;

                            //Edge
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns & 0x10) == 0x10) //Neg
                            {
                                // Bit 0x10 of ext_dig_sns, or 0x20 for channel 2, selects the
                                // negative edge, which also shows as inverted.
                                chanCfg[k].edgenegbtn.Checked = true;
                                chanCfg[k].edgeposbtn.Checked = false;
                                chanCfg[k].digitalinvertcheckBox.Checked = true;
                            }
                            else
                            {
                                chanCfg[k].edgenegbtn.Checked = false;
                                chanCfg[k].edgeposbtn.Checked = true;
                                chanCfg[k].digitalinvertcheckBox.Checked = false;
                            }


                        }
                        if (k == 1)
                        {
                            if (chanCfg[k].enabledcheckBox.Checked == false)
                            {
                                if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x2000) == 0x2000)
                                {
                                    chanCfg[k].enabledcheckBox.Checked = true;
                                    analogChanCnt++;
                                }
                            }
                            ch2inputlabel.Visible = true;
                            chan2enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;

                            //Edge
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns & 0x20) == 0x20) //Neg
                            {
                                chanCfg[k].edgenegbtn.Checked = true;
                                chanCfg[k].edgeposbtn.Checked = false;
                                chanCfg[k].digitalinvertcheckBox.Checked = true;
                            }
                            else
                            {
                                chanCfg[k].edgenegbtn.Checked = false;
                                chanCfg[k].edgeposbtn.Checked = true;
                                chanCfg[k].digitalinvertcheckBox.Checked = false;
                            }
                            // The channel 2 state and event buttons are enabled from
                            // analog1LoStateEvent, which channel 1's pass set: true when channel 1
                            // is external, false when it is internal. This relies on channel 1
                            // being processed first.
                            chanCfg[k].statebtn.Enabled = analog1LoStateEvent;
                            chanCfg[k].eventBtn.Enabled = analog1LoStateEvent;

                            chanCfg[k].digitalIntpanel.Visible = false;
                        }
                        // The edge settings are disabled while numerical-state mode is on.
                        chanCfg[k].digitaledgepanel.Enabled = !chanCfg[k].numericalStateBtn.Checked;
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 254)
                        {
                            // Internal digital inputs clear the external choice, and on channel 1
                            // they reset analog1LoStateEvent for channel 2's pass. The processing
                            // tests below follow the same sequence as the analog ones.
                            chanCfg[k].digitalIntBtn.Checked = true;
                            chanCfg[k].digitalChantypeLabel.Enabled = true;

                            chanCfg[k].digitalExtBtn.Checked = false;
                            if (k == 0)
                            {
                                analog1LoStateEvent = false;
                            }

                            //Analog type selection, avg, hi, lo or instant.
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x00) == 0x00)
                            {
                                chanCfg[k].digitalInstantbtn.Checked = true;
                            }
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x01) == 0x01)
                            {
                                chanCfg[k].digitalAverageBtn.Checked = true;
                            }
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x02) == 0x02)
                            {
                                chanCfg[k].digitalHiBtn.Checked = true;
                            }
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x03) == 0x03)
                            {
                                chanCfg[k].digitalLoBtn.Checked = true;
                            }
                        }
                        else
                        {
                            // External digital inputs record instant values. When channel 1 is
                            // external, it sets analog1LoStateEvent for channel 2's pass.
                            chanCfg[k].digitalExtBtn.Checked = true;
                            chanCfg[k].digitalChantypeLabel.Enabled = false;

                            chanCfg[k].digitalInstantbtn.Checked = true;

                            if (k == 0)
                            {
                                string sample2 = MainForm.m_LCDFunctions[7];
                                analog1LoStateEvent = true;
                            }

                            if (k == 1)
                            {
                                string sample2 = MainForm.m_LCDFunctions[8];
                            }
                            // Light inputs take state or event mode from the counter and rate
                            // flags found earlier: the rate flag selects state, and the counter
                            // flag selects event.
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == (byte)LightLoggerInputType.INPUT_FUNCTION_LIGHT)
                            {
                                if (ratebtnChecked)
                                {
                                    chanCfg[k].statebtn.Checked = true;
                                }
                                else if (counterbtnChecked)
                                {
                                    chanCfg[k].eventBtn.Checked = true;
                                }
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == (byte)LightLoggerInputType.INPUT_FUNCTION_FLOW)
                            {
                                // Flow inputs: a set reset bit, 0x1000 on channel 1 or 0x2000 on
                                // channel 2, means rate mode, where ctl 1 picks the last value and
                                // anything else picks real time. A clear bit means total mode,
                                // which also marks that counter for the button function list.
                                if (k == 0)
                                {
                                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[k].reset & 0x1000) == 0x1000)
                                    {
                                        chanCfg[k].ratebtn.Checked = true;
                                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[k].ctl == 1)
                                        {
                                            chanCfg[k].digitalLastBtn.Checked = true;
                                        }
                                        else
                                        {
                                            chanCfg[k].digitalRealTimeBtn.Checked = true;
                                        }
                                    }
                                    else
                                    {
                                        chanCfg[k].totalbtn.Checked = true;
                                        counterFactorZero = true;
                                        chanCfg[k].digitalRealTimeBtn.Checked = true;
                                    }
                                }
                                else
                                {
                                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[k].reset & 0x2000) == 0x2000)
                                    {
                                        chanCfg[k].ratebtn.Checked = true;
                                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[k].ctl == 1)
                                        {
                                            chanCfg[k].digitalLastBtn.Checked = true;
                                        }
                                        else
                                        {
                                            chanCfg[k].digitalRealTimeBtn.Checked = true;
                                        }
                                    }
                                    else
                                    {
                                        chanCfg[k].totalbtn.Checked = true;
                                        counter2FactorZero = true;
                                        chanCfg[k].digitalRealTimeBtn.Checked = true;
                                    }
                                }


                                // unitsscale is fixed point with 16 fraction bits, so 98304 /
                                // 65536 = 1.5. ToString uses the current culture, so the decimal
                                // separator follows the PC's settings.
                                chan1UnitScaleFactor = (double)(MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].unitsscale / (double)(Math.Pow(2, 16)));
                                chanCfg[k].digitalScaletextBox.Text = chan1UnitScaleFactor.ToString();
                            }

                            //+ Polarity (Bias)
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns & 0x01) == 0x01)
                            {
                                // Bit 0x01 of ext_dig_sns is shared by both channels.
                                chanCfg[k].digitalbiascheckBox.Checked = true;
                            }
                            else
                            {
                                chanCfg[k].digitalbiascheckBox.Checked = false;
                            }

                            //Eng Units

                            char[] ar;
                            // The engineering units are copied byte for byte into chars and cut at
                            // the first NUL, as with the state tags. An empty array leaves the
                            // text box unchanged.
                            ar = new char[MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[k].e_units.Length];
                            for (int ii = 0; ii < ar.Length; ii++)
                            {
                                ar[ii] = (char)MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[k].e_units[ii];
                            }

                            string eTag = new string(ar);
                            if (eTag.Length > 0)
                            {
                                i = eTag.IndexOf('\0');
                                if (i != -1) eTag = eTag.Substring(0, i);

                                chanCfg[k].digitalengunitstextBox.Text = eTag;
                            }

                            chanCfg[k].m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel;
                        }

                        //State TAgs
                        chanCfg[k].digitalhitagcomboBox.Items.Clear();
                        // Both tag combos are rebuilt from MainForm.m_StateTagList. The device's
                        // own tag is appended when it is not already listed, so an empty device
                        // tag adds an empty entry. The first item equal to the device tag is then
                        // selected.
                        chanCfg[k].digitallotagcomboBox.Items.Clear();

                        if (k == 0)
                        {
                            for (int ii = 0; ii < MainForm.m_StateTagList.ch1HiList.Count; ii++)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch1HiList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch1HiList.Contains(hiTag) == false)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add(hiTag);
                            }

                            if (chanCfg[k].digitalhitagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitalhitagcomboBox.Items.Count; ii++)
                                {
                                    if (hiTag == (string)chanCfg[k].digitalhitagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitalhitagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }
                            for (int ii = 0; ii < MainForm.m_StateTagList.ch1LoList.Count; ii++)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch1LoList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch1LoList.Contains(loTag) == false)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add(loTag);
                            }

                            if (chanCfg[k].digitallotagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitallotagcomboBox.Items.Count; ii++)
                                {
                                    if (loTag == (string)chanCfg[k].digitallotagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitallotagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Channel 2 uses the ch2 lists and the second tag pair.
                            for (int ii = 0; ii < MainForm.m_StateTagList.ch2HiList.Count; ii++)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch2HiList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch2HiList.Contains(hi2Tag) == false)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add(hi2Tag);
                            }

                            if (chanCfg[k].digitalhitagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitalhitagcomboBox.Items.Count; ii++)
                                {
                                    if (hi2Tag == (string)chanCfg[k].digitalhitagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitalhitagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }

                            for (int ii = 0; ii < MainForm.m_StateTagList.ch2LoList.Count; ii++)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch2LoList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch2LoList.Contains(lo2Tag) == false)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add(lo2Tag);
                            }

                            if (chanCfg[k].digitallotagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitallotagcomboBox.Items.Count; ii++)
                                {
                                    if (lo2Tag == (string)chanCfg[k].digitallotagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitallotagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                    {
                        // Event logger: the digital panel without invert or bias. The invert box
                        // is still set from the edge bit, then hidden at the end of this branch.
                        chanCfg[k].temppressurepanel.Visible = false;
                        chanCfg[k].digitalpanel.Visible = true;
                        chanCfg[k].digitalinvertcheckBox.Visible = false;
                        chanCfg[k].digitalbiascheckBox.Visible = false;


                        chanCfg[k].pressuredisplayunitspanel.Visible = false;

                        string chTag = MainForm.enc.GetString(MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_chtag);
                        i = chTag.IndexOf('\0');
                        if (i != -1) chTag = chTag.Substring(0, i).Trim();
                        chanCfg[k].chantagtextBox.Text = chTag;

                        chanCfg[k].UpdateDigiInternalChanTypeText(k);

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x80) == 0)
                        {
                            chanCfg[k].enabledcheckBox.Checked = true;
                            analogChanCnt++;
                        }
                        else
                        {
                            chanCfg[k].enabledcheckBox.Checked = false;
                        }

                        if (k == 0)
                        {
                            ch1inputlabel.Visible = true;
                            chan1enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;

                            //Edge
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns & 0x10) == 0x10) //Neg
                            {
                                chanCfg[k].digitalinvertcheckBox.Checked = true;
                            }
                            else
                            {
                                chanCfg[k].digitalinvertcheckBox.Checked = false;
                            }
                        }
                        else
                        {
                            ch2inputlabel.Visible = true;
                            chan2enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;

                            //Edge
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns & 0x20) == 0x20) //Neg
                            {
                                chanCfg[k].digitalinvertcheckBox.Checked = true;
                            }
                            else
                            {
                                chanCfg[k].digitalinvertcheckBox.Checked = false;
                            }
                        }


                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 254)
                        {
                            // An internal input keeps the sample rate panel enabled.
                            sampleratepanel.Enabled = true;
                            chanCfg[k].digitalIntBtn.Checked = true;
                            chanCfg[k].digitalChantypeLabel.Enabled = true;

                            chanCfg[k].digitalExtBtn.Checked = false;
                            if (k == 0)
                            {
                                analog1LoStateEvent = false;
                            }

                            //Analog type selection, avg, hi, lo or instant.
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x00) == 0x00)
                            {
                                chanCfg[k].digitalInstantbtn.Checked = true;
                            }
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x01) == 0x01)
                            {
                                chanCfg[k].digitalAverageBtn.Checked = true;
                            }
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x02) == 0x02)
                            {
                                chanCfg[k].digitalHiBtn.Checked = true;
                            }
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x03) == 0x03)
                            {
                                chanCfg[k].digitalLoBtn.Checked = true;
                            }
                        }
                        else
                        {
                            chanCfg[k].digitalExtBtn.Checked = true;
                            chanCfg[k].digitalIntBtn.Checked = false;
                            chanCfg[k].digitalChantypeLabel.Enabled = false;
                            chanCfg[k].digitalInstantbtn.Checked = true;

                            if (k == 0)
                            {
                                // An external channel 1 fixes the sample rate at two seconds and
                                // disables its panel. m_prevTimePicker is updated to match the new
                                // picker value.
                                string sample2 = MainForm.m_LCDFunctions[7];
                                analog1LoStateEvent = true;
                                sampleratepanel.Enabled = false;
                                sampleratepicker.Value = DTTime.AddSeconds(2);
                                m_prevTimePicker = sampleratepicker.Value;
                            }

                            if (k == 1) //Analog Chan 2
                            {
                                // Channel 2 follows channel 1: it is checked external and in state
                                // mode only when channel 1 is external.
                                string sample2 = MainForm.m_LCDFunctions[8];
                                chanCfg[k].digitalExtBtn.Checked = analog1LoStateEvent;
                                chanCfg[k].statebtn.Checked = analog1LoStateEvent;
                            }
                        }

                        //+ Polarity (Bias)
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns & 0x01) == 0x01)
                        {
                            chanCfg[k].digitalbiascheckBox.Checked = true;
                        }
                        else
                        {
                            chanCfg[k].digitalbiascheckBox.Checked = false;
                        }

                        //Eng Units

                        char[] ar;
                        ar = new char[MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[k].e_units.Length];
                        for (int ii = 0; ii < ar.Length; ii++)
                        {
                            ar[ii] = (char)MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[k].e_units[ii];
                        }

                        string eTag = new string(ar);
                        if (eTag.Length > 0)
                        {
                            i = eTag.IndexOf('\0');
                            if (i != -1) eTag = eTag.Substring(0, i);

                            chanCfg[k].digitalengunitstextBox.Text = eTag;
                        }
                        chanCfg[k].m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel;

                        //State TAgs
                        chanCfg[k].digitalhitagcomboBox.Items.Clear();
                        chanCfg[k].digitallotagcomboBox.Items.Clear();
                        if (k == 0)
                        {
                            for (int ii = 0; ii < MainForm.m_StateTagList.ch1HiList.Count; ii++)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch1HiList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch1HiList.Contains(hiTag) == false)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add(hiTag);
                            }

                            if (chanCfg[k].digitalhitagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitalhitagcomboBox.Items.Count; ii++)
                                {
                                    if (hiTag == (string)chanCfg[k].digitalhitagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitalhitagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }
                            for (int ii = 0; ii < MainForm.m_StateTagList.ch1LoList.Count; ii++)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch1LoList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch1LoList.Contains(loTag) == false)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add(loTag);
                            }

                            if (chanCfg[k].digitallotagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitallotagcomboBox.Items.Count; ii++)
                                {
                                    if (loTag == (string)chanCfg[k].digitallotagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitallotagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int ii = 0; ii < MainForm.m_StateTagList.ch2HiList.Count; ii++)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch2HiList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch2HiList.Contains(hi2Tag) == false)
                            {
                                chanCfg[k].digitalhitagcomboBox.Items.Add(hi2Tag);
                            }

                            if (chanCfg[k].digitalhitagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitalhitagcomboBox.Items.Count; ii++)
                                {
                                    if (hi2Tag == (string)chanCfg[k].digitalhitagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitalhitagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }

                            for (int ii = 0; ii < MainForm.m_StateTagList.ch2LoList.Count; ii++)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add((string)MainForm.m_StateTagList.ch2LoList[ii]);
                            }

                            if (MainForm.m_StateTagList.ch2LoList.Contains(lo2Tag) == false)
                            {
                                chanCfg[k].digitallotagcomboBox.Items.Add(lo2Tag);
                            }

                            if (chanCfg[k].digitallotagcomboBox.Items.Count > 0)
                            {
                                for (int ii = 0; ii < chanCfg[k].digitallotagcomboBox.Items.Count; ii++)
                                {
                                    if (lo2Tag == (string)chanCfg[k].digitallotagcomboBox.Items[ii])
                                    {
                                        chanCfg[k].digitallotagcomboBox.SelectedIndex = ii;
                                        break;
                                    }
                                }
                            }
                        }

                        // Event pages show the state/event tag panel and hide the edge, note and
                        // type boxes.
                        chanCfg[k].stateeventtagpanel.Visible = true;
                        chanCfg[k].digitaledgepanel.Visible = false;
                        chanCfg[k].digitalNoteBox.Visible = false;
                        chanCfg[k].digitalTypeBox.Visible = false;

                        // Channel 1 offers the reed switch choice and hides the counter mode
                        // buttons. Channel 2 has no choice and shows a label instead, marked
                        // unavailable when channel 1 is internal.
                        if (k == 0)
                        {
                            chanCfg[k].digitalExtBtn.Visible = true;
                            chanCfg[k].digitalExtBtn.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_REEDSWITCH]  + " " + MainForm.LangCVT[(int)LanguageTags.LTAG_EIB200] + "/" + MainForm.LangCVT[(int)LanguageTags.LTAG_EIB201];
                            chanCfg[k].statebtn.Visible = false;
                            chanCfg[k].eventBtn.Visible = false;
                            chanCfg[k].totalbtn.Visible = false;
                            chanCfg[k].ratebtn.Visible = false;

                            chanCfg[k].digitalexternallabel.Visible = false;
                        }

                        if (k == 1) //Analog Chan 2
                        {
                            chanCfg[k].digitalExtBtn.Visible = false;
                            chanCfg[k].digitalexternallabel.Visible = true;
                            chanCfg[k].digitalIntpanel.Visible = false;
                            chanCfg[k].digitalexternallabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_REEDSWITCH] + " " + MainForm.LangCVT[(int)LanguageTags.LTAG_EIB200] + "/" + MainForm.LangCVT[(int)LanguageTags.LTAG_EIB201];
                            if (chanCfg[0].digitalIntBtn.Checked)
                            {
                                chanCfg[k].digitalexternallabel.Text += " (" + MainForm.LangCVT[(int)LanguageTags.LTAG_UNAVAILABLE] + ")";
                            }
                        }

                        // External channels are checked on: channel 1 always, and channel 2 only
                        // with trigger bit 0x2000. Neither adds to analogChanCnt here.
                        if (chanCfg[k].digitalExtBtn.Checked)
                        {
                            if (k == 0)
                            {
                                chanCfg[k].enabledcheckBox.Checked = true;
                            }
                            else if ((k == 1) && ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x2000) == 0x2000))
                            {
                                chanCfg[k].enabledcheckBox.Checked = true;
                            }
                        }


                        if (k == 1) //Analog Chan 2
                        {
                            // UpdateChannel2Page receives whether channel 1 is external.
                            chanCfg[k].UpdateChannel2Page(analog1LoStateEvent);
                        }

                        chanCfg[k].digitalinvertcheckBox.Visible = false;

                        //digitalIcon 
                        chanCfg[k].digitaliconbtn.Visible = false;
                    }
                    else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                    {
                        // Barometer: channel 1 carries pressure with the unit icon panel, and
                        // channel 2 carries temperature with units.
                        chanCfg[k].temppressurepanel.Visible = true;
                        chanCfg[k].digitalpanel.Visible = false;
                        chanCfg[k].temphumpanel.Visible = true;
                        chanCfg[k].barometricinternaliconpanel.Visible = false;

                        chanCfg[k].pressuredisplayunitspanel.Visible = false;

                        chanCfg[k].temperatureunitspanel.Visible = false;
                        chanCfg[k].temperatureunitspanel.Enabled = false;

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x80) == 0)
                        {
                            chanCfg[k].enabledcheckBox.Checked = true;
                            analogChanCnt++;
                        }
                        else
                        {
                            chanCfg[k].enabledcheckBox.Checked = false;
                        }
                        if (k == 0)
                        {
                            chan1enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;

                            chanCfg[k].barometricinternaliconpanel.Visible = true;
                            chanCfg[k].chantype.Text = MainForm.m_PressureLable;

                        }
                        if (k == 1)
                        {
                            chan2enablecheckBox.Checked = chanCfg[k].enabledcheckBox.Checked;

                            chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE];
                            chanCfg[k].temperatureunitspanel.Visible = true;
                            chanCfg[k].temperatureunitspanel.Enabled = true;
                        }

                        //Analog Processing.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x00) == 0x00)
                        {
                            chanCfg[k].unprocbtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x01) == 0x01)
                        {
                            chanCfg[k].averagebtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x02) == 0x02)
                        {
                            chanCfg[k].hipeakbtn.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_proctyp & 0x03) == 0x03)
                        {
                            chanCfg[k].lopeakbtn.Checked = true;
                        }

                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 254)
                        {

                            chanCfg[k].internalbtn.Checked = true;

                            chanCfg[k].chantype.Enabled = true;

                            chanCfg[k].temperatureunitspanel.Enabled = true;
                            chanCfg[k].barometricinternaliconpanel.Enabled = true;
                            chanCfg[k].externalscalepanel.Enabled = false;


                            chanCfg[k].m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel;

                            if (k == 0)
                            {
                                ch1inputlabel.Visible = true;

                                string sampled;
                                sampled = MainForm.m_LCDFunctions[9];

                                chanCfg[k].barointernalScaleLable.Visible = false;
                                chanCfg[k].barointernalScaletextBox.Visible = false;
                                chanCfg[k].barointernalIconBtn.Visible = false;
                                // icon_sel picks the pressure unit button, and two codes map to
                                // kPa. The button text is kept in strZero for the LCD list. An
                                // unlisted code selects the other-unit button and shows the custom
                                // scale controls, and leaves chantype text unchanged.
                                if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0x1000)
                                {
                                    chanCfg[k].baroPSIBtn.Checked = true;
                                    strZero = chanCfg[k].baroPSIBtn.Text.Trim();
                                    chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_PRESSURE] + " " + chanCfg[k].baroPSIBtn.Text;
                                }
                                else if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0xC000) || (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0x8000))
                                {
                                    chanCfg[k].baroKPABtn.Checked = true;
                                    strZero = chanCfg[k].baroKPABtn.Text.Trim();
                                    chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_PRESSURE] + " " + chanCfg[k].baroKPABtn.Text;
                                }
                                else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0x0001)
                                {
                                    chanCfg[k].baroBarBtn.Checked = true;
                                    strZero = chanCfg[k].baroBarBtn.Text.Trim();
                                    chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_PRESSURE] + " " + chanCfg[k].baroBarBtn.Text;
                                }
                                else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0x0003)
                                {
                                    chanCfg[k].baromBarBtn.Checked = true;
                                    strZero = chanCfg[k].baromBarBtn.Text.Trim();
                                    chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_PRESSURE] + " " + chanCfg[k].baromBarBtn.Text;
                                }
                                else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0x0018)
                                {
                                    chanCfg[k].baroAtmBtn.Checked = true;
                                    strZero = chanCfg[k].baroAtmBtn.Text.Trim();
                                    chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_PRESSURE] + " " + chanCfg[k].baroAtmBtn.Text;
                                }
                                else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0x0080)
                                {
                                    chanCfg[k].baroinHgBtn.Checked = true;
                                    strZero = chanCfg[k].baroinHgBtn.Text.Trim();
                                    chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_PRESSURE] + " " + chanCfg[k].baroinHgBtn.Text;
                                }
                                else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel == 0x0800)
                                {
                                    chanCfg[k].barommHgBtn.Checked = true;
                                    strZero = chanCfg[k].barommHgBtn.Text.Trim();
                                    chanCfg[k].chantype.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_PRESSURE] + " " + chanCfg[k].barommHgBtn.Text;
                                }
                                else
                                {
                                    chanCfg[k].baroOtherBtn.Checked = true;
                                    strZero = chanCfg[k].baroOtherBtn.Text.Trim();

                                    chanCfg[k].barointernalScaleLable.Visible = true;
                                    chanCfg[k].barointernalScaletextBox.Visible = true;
                                    chanCfg[k].barointernalIconBtn.Visible = true;
                                }
                            }

                            if (k == 1)
                            {
                                ch2inputlabel.Visible = true;
                            }
                        }
                        else
                        {
                            // External barometer inputs disable the unit and icon choices and pick
                            // the input range the same way as the temperature branch.
                            chanCfg[k].externalbtn.Checked = true;
                            chanCfg[k].chantype.Enabled = false;
                            chanCfg[k].temperatureunitspanel.Enabled = false;
                            chanCfg[k].barometricinternaliconpanel.Enabled = false;
                            chanCfg[k].externalscalepanel.Enabled = true;

                            if (k == 0)
                            {
                                string sampled = MainForm.m_LCDFunctions[7];
                            }
                            if (k == 1)
                            {
                                string sampled = MainForm.m_LCDFunctions[8];
                            }

                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 0) //500mV External
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("500mV");

                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 1) //1V
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("1 V");

                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 2) //5v
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("5 V");

                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 3) //10V
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("10 V");

                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 17) // 0 - 20ma
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("0 - 20mA");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 16) // 4 - 20ma
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("4 - 20mA");
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 18) // 10 - 50ma
                            {
                                chanCfg[k].externInputTypecomboBox.SelectedIndex = chanCfg[k].externInputTypecomboBox.Items.IndexOf("10 - 50mA");
                            }

                            if (k == 0)
                            {
                                ch1inputlabel.Visible = true;
                            }
                            else
                            {
                                ch2inputlabel.Visible = true;
                            }
                            chanCfg[k].m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].icon_sel;
                        }


                        string chTag = MainForm.enc.GetString(MainForm.CDLAppConfig.m_Appl_Cfg.ch[k].b_chtag);
                        i = chTag.IndexOf('\0');
                        if (i != -1) chTag = chTag.Substring(0, i).Trim();
                        chanCfg[k].chantagtextBox.Text = chTag;

                    }

                    // The high-resolution controls start hidden and unchecked on every channel and
                    // are shown only for sensor type 0x0c.
                    chanCfg[k].hiresolutincheckBox.Visible = false;
                    chanCfg[k].hiresolutincheckBox.Checked = false;

                    chanCfg[k].digitalHiResolutioncheckBox.Visible = false;
                    chanCfg[k].digitalHiResolutioncheckBox.Checked = false;

                    if (MainForm.CDLStaticCfg.b_senstyp[k] == 0x0c)
                    {
                        // Pressure models never show the analog checkbox. The digital checkbox
                        // shows only while digital internal is selected, but its checked state
                        // follows input type 254 either way.
                        if (MainForm.m_LoggerName != MainForm.PRESSURELOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                        {
                            chanCfg[k].hiresolutincheckBox.Visible = true;
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 254)
                            {
                                chanCfg[k].hiresolutincheckBox.Checked = true;
                            }
                            else
                            {
                                chanCfg[k].hiresolutincheckBox.Checked = false;
                            }
                        }

                        if (chanCfg[k].digitalIntBtn.Checked)
                        {
                            chanCfg[k].digitalHiResolutioncheckBox.Visible = true;
                        }
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[k].inputtyp == 254)
                        {
                            chanCfg[k].digitalHiResolutioncheckBox.Checked = true;
                        }
                        else
                        {
                            chanCfg[k].digitalHiResolutioncheckBox.Checked = false;
                        }
                    }

                    // m_HumResolution is written on every pass, so the value left after the loop
                    // comes from the last channel built.
                    if (chanCfg[k].hiresolutincheckBox.Checked || chanCfg[k].digitalHiResolutioncheckBox.Checked)
                    {
                        MainForm.m_HumResolution = MainForm.HIRESOLUTION;
                    }
                    else
                    {
                        MainForm.m_HumResolution = MainForm.LORESOLUTION;
                    }

                    chanCfg[k].hiresolution1label.Visible = chanCfg[k].hiresolutincheckBox.Checked;
                    chanCfg[k].hiresolution2label.Visible = chanCfg[k].hiresolutincheckBox.Checked;

                    chanCfg[k].digitalHiResolution1label.Visible = chanCfg[k].digitalHiResolutioncheckBox.Checked;
                    chanCfg[k].digitalHiResolution2label.Visible = chanCfg[k].digitalHiResolutioncheckBox.Checked;


                    // The no-display and extreme models hide the temperature units and disable
                    // both buttons, overriding the choices made in the branches above.
                    if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                    {
                        chanCfg[k].temperatureunitspanel.Visible = false;
                        chanCfg[k].tempunitdegCbtn.Enabled = false;
                        chanCfg[k].tempunitdegFbtn.Enabled = false;
                    }

                    if (k == 1)
                    {
                        // The temperature-only models show channel 2 on the main page only when it
                        // is enabled.
                        if (MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY)
                        {
                            ch2inputlabel.Visible = chan2enablecheckBox.Checked;
                            chan2enablecheckBox.Visible = chan2enablecheckBox.Checked;
                            ch2typelabel.Visible = chan2enablecheckBox.Checked;
                        }
                    }
                    // m_Chans receives the controls in channel order, and later code reads it by
                    // index.
                    m_Chans.Add(chanCfg[k]);
                }

                sensorpanel.Enabled = true;
                sensorcomboBox.Items.Clear();
                // The scan rates come from CalculateScanRateList for the current sample rate and
                // are added in reverse order. Each entry is cast to long, so the list must hold
                // boxed longs. The last item equal to w_scanper times BASEPERIOD is selected, and
                // with no match the box has no selection.
                ArrayList numList = CalculateScanRateList(m_OldSampleRate);

                for (i = numList.Count - 1; i >= 0; i--)
                {
                    sensorcomboBox.Items.Add((long)numList[i]);
                }
                for (i = 0; i < sensorcomboBox.Items.Count; i++)
                {
                    if ((long)sensorcomboBox.Items[i] == ((MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD)))
                    {
                        sensorcomboBox.SelectedIndex = i;
                    }
                }

                int nonProcessedChannels = 0;
                for (int k = 0; k < m_Chans.Count; k++)
                {
                    if (((ChanConfig)m_Chans[k]).unprocbtn.Checked)
                    {
                        nonProcessedChannels++;
                    }
                }
                // With two or more channels in unprocessed mode, the scan rate is fixed at a
                // single entry of 2 and the panel is disabled.
                if (nonProcessedChannels > 1)
                {
                    sensorpanel.Enabled = false;
                    sensorcomboBox.Items.Clear();
                    sensorcomboBox.Items.Add(2L);
                    sensorcomboBox.SelectedIndex = 0;
                }

                float sampleRate = GetSampleRate();

                long days, hrs, mins, secs;
                // CalculateSampleTime splits the estimated duration for this rate and enabled
                // channel count into days, hours, minutes and seconds.
                CalculateSampleTime(sampleRate, analogChanCnt, out secs, out mins, out hrs, out days);

                string dayt = "";
                // Days are written only when above zero, and the h/m/s part only when any of it is
                // non-zero. So 3 days 4 h 5 m 6 s gives "3 Days 04h05m06s", exactly 2 days gives
                // "2 Days ", and all zeros leave the box empty.
                if (days > 0)
                {
                    dayt = days.ToString() + " Days ";
                }

                if ((hrs != 0) || (mins != 0) || (secs != 0))
                {
                    dayt += hrs.ToString("D2") + "h" + mins.ToString("D2") + "m" + secs.ToString("D2") + "s";
                }
                sampletimetextBox.Text = dayt;

                // The label text depends on cyclic mode. In both cases the label sits 5 pixels
                // right of cyclicbtn and the text box 2 pixels right of the label, so a longer
                // translation pushes the box further right.
                if (cyclicbtn.Checked == false)
                {
                    sampletimelabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_ESTIMATEDSAMPLETIME] + ":";
                    sampletimelabel.Location = new Point(cyclicbtn.Location.X + cyclicbtn.Width + 5, sampletimetextBox.Location.Y);
                    sampletimetextBox.Location = new Point(sampletimelabel.Location.X + sampletimelabel.Width + 2, sampletimetextBox.Location.Y);
                }
                else
                {
                    sampletimelabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_CYCLICSAMPLETIME];
                    sampletimelabel.Location = new Point(cyclicbtn.Location.X + cyclicbtn.Width + 5, sampletimetextBox.Location.Y);
                    sampletimetextBox.Location = new Point(sampletimelabel.Location.X + sampletimelabel.Width + 2, sampletimetextBox.Location.Y);
                }

                // full_scale and zero_scale hold the bits of a float. GetBytes followed by
                // ToSingle reinterprets those bits without a numeric conversion. Each value is
                // then taken to MPa with selector 1 and back out with defaultPresoolDecPlaces
                // before it is shown.
                if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER && configtabControl.TabPages.Contains(outputtabPage))
                {
                    float m_Scale = BitConverter.ToSingle(BitConverter.GetBytes(MainForm.CDLOutputScale.full_scale), 0);
                    m_Scale = MainForm.OtherScaleToMPA(m_Scale, 1);
                    m_Scale = MainForm.MPAToOtherScale(m_Scale, defaultPresoolDecPlaces);
                    MainForm.SetText(outputfullscaletextBox, m_Scale.ToString());

                    m_Scale = BitConverter.ToSingle(BitConverter.GetBytes(MainForm.CDLOutputScale.zero_scale), 0);
                    m_Scale = MainForm.OtherScaleToMPA(m_Scale, 1);
                    m_Scale = MainForm.MPAToOtherScale(m_Scale, defaultPresoolDecPlaces);
                    MainForm.SetText(outputloscaletextBox, m_Scale.ToString());
                }

                #endregion

                #region Triggers and timing

                // Builds one TimerConfig page per timer entry, sets its sample limit, days, start
                // and stop times, and stores it in m_Triggers.
                for (int k = 0; k < MainForm.CDLAppConfig.m_Appl_Cfg.timr.Length; k++)
                {
                    TimerConfig cfgx = new TimerConfig();

                    TabPage page = new TabPage("Trigger " + (k + 1).ToString());
                    page.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_TRIGGER] + " " + (k + 1).ToString();
                    page.Name = "Trigger " + (k + 1).ToString();

                    cfgx.Location = new Point(0, 0);
                    page.Controls.Add(cfgx);

                    timertabControl.Controls.Add(page);

                    cfgx.m_ChanCount = analogChanCnt;

                    // The sample limit depends on the memory size and on whether exactly one
                    // channel is enabled; zero or two enabled channels both use the two-channel
                    // limit. A memory size not listed here leaves the designer maximum.
                    if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY65K)
                    {
                        if (analogChanCnt == 1)
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample1Chan65K;
                        }
                        else
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample2Chan65K;
                        }

                    }
                    else if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY128K)
                    {
                        if (analogChanCnt == 1)
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample1Chan128K;
                        }
                        else
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample2Chan128K;
                        }
                    }
                    else if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY256K)
                    {
                        if (analogChanCnt == 1)
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample1Chan256K;
                        }
                        else
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample2Chan256K;
                        }

                    }
                    else if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY512K)
                    {
                        if (analogChanCnt == 1)
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample1Chan512K;
                        }
                        else
                        {
                            cfgx.numsamplesnumericUpDown.Maximum = (decimal)MainForm.m_MaxSample2Chan512K;
                        }

                    }

                    decimal numSamples;
                    numSamples = GetDisplayNumberOfSamplesFromLogger(MainForm.CDLStaticInfo.w_memsiz, MainForm.CDLAppConfig.m_Appl_Cfg.timr[k].w_holdper, MainForm.CDLAppConfig.m_Appl_Cfg.timr[k].b_ctl, 4, cfgx.numsamplesnumericUpDown.Maximum);
                    // A NumericUpDown throws when its Value is set above Maximum, so the count
                    // read from the device is clamped to the limit first.
                    if (numSamples >= cfgx.numsamplesnumericUpDown.Maximum)
                    {
                        cfgx.numsamplesnumericUpDown.Value = cfgx.numsamplesnumericUpDown.Maximum;
                    }
                    else
                    {
                        cfgx.numsamplesnumericUpDown.Value = numSamples;
                    }

                    bool foundTrigger = false;
                    // Days are read only when the timer has a day mask and its trigger bit is set:
                    // 0x0100 for timer 1 and 0x0200 for timer 2. Any later timer never matches.
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.timr[k].b_daysofwk & 0xFF) != 0)
                    {
                        if ((k == 0) && ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 0x0100) == 0x0100))
                        {
                            foundTrigger = true;
                        }
                        else if ((k == 1) && ((MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 0x0200) == 0x0200))
                        {
                            foundTrigger = true;
                        }
                        
                        if (foundTrigger)
                        {
                            //invert bits to reflect the check box binary
                            byte weekDays = (byte)(~MainForm.CDLAppConfig.m_Appl_Cfg.timr[k].b_daysofwk & 0xff);

                            // Bits 0 to 6 of the inverted mask stand for Sunday to Saturday. A
                            // stored 0xBE inverts to 0x41, which checks Sunday and Saturday. A
                            // stored 0xFF passes the non-zero test but checks no day.
                            if ((weekDays & 0x01) == 0x01)
                            {
                                cfgx.trigsuncheckBox.Checked = true;
                            }
                            if ((weekDays & 0x02) == 0x02)
                            {
                                cfgx.trigmoncheckBox.Checked = true;
                            }
                            if ((weekDays & 0x04) == 0x04)
                            {
                                cfgx.trigtuecheckBox.Checked = true;
                            }
                            if ((weekDays & 0x08) == 0x08)
                            {
                                cfgx.trigWedcheckBox.Checked = true;
                            }
                            if ((weekDays & 0x10) == 0x10)
                            {
                                cfgx.trigThucheckBox.Checked = true;
                            }
                            if ((weekDays & 0x20) == 0x20)
                            {
                                cfgx.trigfricheckBox.Checked = true;
                            }
                            if ((weekDays & 0x40) == 0x40)
                            {
                                cfgx.trigsatcheckBox.Checked = true;
                            }
                        }
                    }

                    // UpdateTriggerSourceCtl sets this timer's trigger controls, and the two
                    // record-alarm checkboxes are read right after. Each pass overwrites
                    // analog1HiStateEvent and analog1LoStateEvent, so the alarm stage sees the
                    // last timer's values.
                    UpdateTriggerSourceCtl(cfgx, k);

                    analog1HiStateEvent = cfgx.alarm1checkBox.Checked;
                    analog1LoStateEvent = cfgx.alarm2checkBox.Checked;
                    float persec = GetSampleRate();
                    // GetSampleRate gives seconds per sample, and m_SampleRate holds milliseconds.
                    // For example, 0.5 gives 500, with any fraction truncated.
                    cfgx.m_SampleRate = (long)(persec * 1000);

                    // l_starttime is doubled into seconds and added to DTTime.
                    DateTime dtx = DTTime.AddSeconds(MainForm.CDLAppConfig.m_Appl_Cfg.timr[k].l_starttime * 2d);

                    string dt = unittimetextBox.Text.Trim();
                    // The device time shown above is split back into year, month and day by
                    // GetCorrectDateFormat. It is rebuilt as year/month/day plus the time after
                    // the last space and parsed with MainForm.DefaultCulture. Text that does not
                    // parse throws, and the outer catch ends the load.
                    MainForm.GetCorrectDateFormat(dt, out yr, out month, out day);
                    dtStr = yr.ToString("D2") + "/" + month.ToString("D2") + "/" + day.ToString() + " " + dt.Substring(dt.LastIndexOf(' ') + 1);

                    DateTime dtxNew = DateTime.Parse(dtStr, MainForm.DefaultCulture);

                    cfgx.startdateTimePicker.CustomFormat = MainForm.m_DateFormat + " HH:mm:ss";
                    cfgx.stopdateTimePicker.CustomFormat = MainForm.m_DateFormat + " HH:mm:ss";
                    // With the trigger unchecked the start picker shows the device time; with it
                    // checked, it shows the stored start time.
                    if (k == 0)
                    {
                        if (cfgx.trigger1checkBox.Checked == false)
                        {
                            cfgx.startdateTimePicker.Value = dtxNew;
                        }
                        else
                        {
                            cfgx.startdateTimePicker.Value = dtx;
                        }
                    }
                    else
                    {
                        if (cfgx.trigger2checkBox.Checked == false)
                        {
                            cfgx.startdateTimePicker.Value = dtxNew;
                        }
                        else
                        {
                            cfgx.startdateTimePicker.Value = dtx;
                        }
                    }

                    // The stop time follows from the sample count, the sample period in
                    // milliseconds and the start time. It is shown in the picker and as text in
                    // the same date format as the device time.
                    dtx = CalculateStopTime(cfgx.numsamplesnumericUpDown.Value, cfgx.m_SampleRate, cfgx.startdateTimePicker.Value);
                    cfgx.stopdateTimePicker.Value = dtx;
                    dtStr = MainForm.ReturnCorrectDateFormat(dtx);
                    cfgx.stoptimetextBox.Text = dtStr + " " + dtx.Hour.ToString("D2") + ":" + dtx.Minute.ToString("D2") + ":" + dtx.Second.ToString("D2");

                    cfgx.cyclicbtn.Checked = cyclicbtn.Checked;

                    m_Triggers.Add(cfgx);

                    if (k == 0)
                    {
                        if (cfgx.trigger1checkBox.Checked == true)
                        {
                            trigger1yesnolabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_Y]; // Y
                        }
                        else
                        {
                            trigger1yesnolabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_N]; // N
                        }
                    }
                    else
                    {
                        if (cfgx.trigger2checkBox.Checked == true)
                        {
                            trigger2yesnolabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_Y]; // Y
                        }
                        else
                        {
                            trigger2yesnolabel.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_N]; // N
                        }
                    }

                    // The extended and extreme models cannot use the button-press trigger, so its
                    // box is disabled.
                    if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                    {
                        cfgx.btnpresscheckBox.Enabled = false;
                    }

                    // TriggerSourceChange takes the 1-based trigger number, and the page's second
                    // timer is started once the page is filled.
                    cfgx.TriggerSourceChange(k + 1);
                    cfgx.m_SecTimer.Enabled = true;

                    //Record Alarms
                    try
                    {
                        string version;
                        version = MainForm.enc.GetString(MainForm.CDLStaticInfo.b_FWrev);
                        i = version.IndexOf('\0');
                        if (i != -1) version = version.Substring(0, i);

                        // string.Compare orders the two strings as text under the current culture.
                        // The record-alarm boxes are enabled when the device revision sorts at or
                        // after m_RecordAlarmWorkingFWRevision, for example "1.10" sorts before
                        // "1.9". Any exception leaves the boxes in their designer state.
                        if (string.Compare(version, MainForm.m_RecordAlarmWorkingFWRevision) >= 0)
                        {
                            cfgx.alarm1checkBox.Enabled = true;
                            cfgx.alarm2checkBox.Enabled = true;
                        }
                        else
                        {
                            cfgx.alarm1checkBox.Enabled = false;
                            cfgx.alarm2checkBox.Enabled = false;
                        }
                    }
                    catch
                    {
                    }


                }

                #endregion
                #region Alarm Config

                // Builds one AlarmConfig page per alarm slot up to DEBUGNALMS, converts the set
                // point and deadband from device units, and stores the page in m_Alarms.
                for (int k = 0; k < MainForm.CDLAppConfig.MaxLimit.DEBUGNALMS; k++)
                {
                    almCfg[k] = new AlarmConfig();
                    TabPage page = new TabPage("Alarm " + (k + 1).ToString());
                    page.Text = MainForm.LangCVT[(int)LanguageTags.LTAG_ALARM] + " " + (k + 1).ToString();

                    almCfg[k].Location = new Point(0, 0);
                    // The record label gets the alarm number appended to its designer text.
                    almCfg[k].alarmrecordlabel.Text += " " + (k + 1).ToString();

                    page.Controls.Add(almCfg[k]);

                    alarmtabControl.Controls.Add(page);

                    almCfg[k].ch1inputlabel.Visible = true;
                    // The alarm page's channel labels copy the main page's input labels, which the
                    // channel loop has just set.
                    almCfg[k].ch1inputlabel.Text = ch1inputlabel.Text;
                    almCfg[k].ch2inputlabel.Visible = true;
                    almCfg[k].ch2inputlabel.Text = ch2inputlabel.Text;

                    // One alarm's values are all loaded inside this try. A conversion that lands
                    // outside a NumericUpDown range throws, and the empty catch skips the rest of
                    // that alarm's values, including direction, hold and lockout. The setup after
                    // the catch still runs.
                    try
                    {
                        double alarmsens = 0;
                        // Only bit 0 of b_ctl_ch picks the channel, so ch is always 0 or 1 and
                        // indexes b_senstyp with it.
                        int ch = MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].b_ctl_ch & 0x01;
                        byte snstyp;
                        snstyp = MainForm.CDLStaticCfg.b_senstyp[ch];
                        //chan 1
                        if (ch == 0)
                        {
                            almCfg[k].chan1btn.Checked = true;

                            if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                            {
                                // Pressure alarms only widen the set point range. The MainForm
                                // alarm limits go to MPa with selector 4 and back out with
                                // defaultPresoolDecPlaces; then 1 is taken off the minimum and 5
                                // added to the maximum. The stored set point is not loaded here.
                                float maxAlarmVal = MainForm.OtherScaleToMPA(MainForm.m_PressureLoggerAlarmMax, 4);
                                maxAlarmVal = MainForm.MPAToOtherScale((float)maxAlarmVal, defaultPresoolDecPlaces);
                                float minAlarmVal = MainForm.OtherScaleToMPA(MainForm.m_PressureLoggerAlarmMin, 4);
                                minAlarmVal = MainForm.MPAToOtherScale(minAlarmVal, defaultPresoolDecPlaces);

                                almCfg[k].setptnumericUpDown.Minimum = (decimal)(minAlarmVal - 1.0);
                                almCfg[k].setptnumericUpDown.Maximum = (decimal)(maxAlarmVal + 5.0);

                            }
                            else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                            {
                                // An internal barometer, code 255, only sets a range of -999.99 to
                                // 999.99. External inputs read through getExtData with channel
                                // index 0 and fall back to 0 when the value is outside the
                                // control's range.
                                if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                                {
                                    double lo = -999.99, hi = 999.99;
                                    almCfg[k].setptnumericUpDown.Minimum = (decimal)lo;
                                    almCfg[k].setptnumericUpDown.Maximum = (decimal)hi;
                                }
                                else
                                {
                                    alarmsens = MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, 0);
                                    if ((decimal)alarmsens > almCfg[k].setptnumericUpDown.Maximum || (decimal)alarmsens < almCfg[k].setptnumericUpDown.Minimum)
                                    {
                                        almCfg[k].setptnumericUpDown.Value = 0;
                                    }
                                    else
                                    {
                                        almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;
                                    }
                                    alarmsens = MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, 0);
                                    if ((decimal)alarmsens > almCfg[k].deadbandnumericUpDown.Maximum || (decimal)alarmsens < almCfg[k].deadbandnumericUpDown.Minimum)
                                    {
                                        almCfg[k].deadbandnumericUpDown.Value = 0;
                                    }
                                    else
                                    {
                                        almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                                    }
                                    almCfg[k].setptnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].decpt;
                                    almCfg[k].deadbandnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].decpt;

                                }
                            }
                            else if ((MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) || (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER))
                            {
                                // The set point and deadband go through the model's own
                                // conversion, then to Fahrenheit when m_Degree is "DegreeF". The
                                // values are assigned without a range check, so a result outside
                                // the control's range throws into this alarm's catch.
                                alarmsens = MainForm.ExtremLogger_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, ch, true);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }
                                almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;
                                alarmsens = MainForm.ExtremLogger_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, ch, true);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }
                                almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                                almCfg[k].setptnumericUpDown.DecimalPlaces = 1;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 1;
                            }
                            else if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
                            {
                                alarmsens = MainForm.XT_TemperatureChan_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }

                                almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;
                                alarmsens = MainForm.XT_TemperatureChan_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }

                                almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                                almCfg[k].setptnumericUpDown.DecimalPlaces = 1;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 1;
                            }
                            else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                            {
                                alarmsens = MainForm.ExtremTempPressureLogger_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, ch, true);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }

                                almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;
                                alarmsens = MainForm.ExtremTempPressureLogger_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, ch, true);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }

                                almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                                almCfg[k].setptnumericUpDown.DecimalPlaces = 1;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 1;
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
                            {
                                // The result of Sens_to_Temp is divided by 100, so 2350 becomes
                                // 23.5 before any Fahrenheit conversion. Both values use one
                                // decimal place.
                                alarmsens = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, snstyp) / 100d;
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }

                                almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;
                                alarmsens = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, snstyp) / 100d;
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }

                                almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                                almCfg[k].setptnumericUpDown.DecimalPlaces = 1;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 1;
                            }
                            else
                            {
                                // Other external inputs use getExtData for channel index 0 with
                                // the same range fallback, and the input's decpt sets the shown
                                // decimal places.
                                alarmsens = MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, 0);
                                if ((decimal)alarmsens > almCfg[k].setptnumericUpDown.Maximum || (decimal)alarmsens < almCfg[k].setptnumericUpDown.Minimum)
                                {
                                    almCfg[k].setptnumericUpDown.Value = 0;
                                }
                                else
                                {
                                    almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;
                                }
                                alarmsens = MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, 0);
                                if ((decimal)alarmsens > almCfg[k].deadbandnumericUpDown.Maximum || (decimal)alarmsens < almCfg[k].deadbandnumericUpDown.Minimum)
                                {
                                    almCfg[k].deadbandnumericUpDown.Value = 0;
                                }
                                else
                                {
                                    almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                                }
                                almCfg[k].setptnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].decpt;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].decpt;
                            }
                        }
                        //chan 2
                        if (ch == 1)
                        {
                            // On the single-channel models an alarm stored on channel 2 is still
                            // shown as a channel 1 alarm.
                            if (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER)
                            {
                                almCfg[k].chan1btn.Checked = true;
                            }
                            else
                            {
                                almCfg[k].chan2btn.Checked = true;
                            }

                            if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                            {
                                // On the pressure models channel 2 is temperature, converted with
                                // Sens_to_Temp for that channel's sensor type and shown with one
                                // decimal place.
                                almCfg[k].setptnumericUpDown.DecimalPlaces = 1;

                                alarmsens = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, snstyp) / 100d;
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }
                                almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;

                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 1;
                                alarmsens = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, snstyp) / 100d;
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }
                                almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                            }
                            //if Barometric
                            else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                            {
                                if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
                                {
                                    // A barometer with internal channel 2 uses
                                    // CPS120_Sens_to_Temp, divided by 100, with an optional
                                    // Fahrenheit conversion. An external input uses getExtData for
                                    // channel index 1.
                                    almCfg[k].setptnumericUpDown.DecimalPlaces = 1;
                                    alarmsens = MainForm.CPS120_Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint) / 100d;
                                    if (MainForm.m_Degree == "DegreeF")
                                    {
                                        alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                    }
                                    almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;

                                    almCfg[k].deadbandnumericUpDown.DecimalPlaces = 1;
                                    alarmsens = MainForm.CPS120_Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband) / 100d;
                                    if (MainForm.m_Degree == "DegreeF")
                                    {
                                        alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                    }
                                    almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;
                                }
                                else
                                {
                                    almCfg[k].setptnumericUpDown.Value = (decimal)MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, 1);
                                    almCfg[k].deadbandnumericUpDown.Value = (decimal)MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, 1);
                                    almCfg[k].setptnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].decpt;
                                    almCfg[k].deadbandnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].decpt;

                                }
                            }
                            else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                            {
                                alarmsens = MainForm.ExtremLogger_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, ch, true);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }
                                almCfg[k].setptnumericUpDown.Value = (decimal)alarmsens;
                                alarmsens = MainForm.ExtremLogger_Sense_to_Temp((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, ch, true);
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    alarmsens = MainForm.CelsiusToFarenheit(alarmsens);
                                }

                                almCfg[k].deadbandnumericUpDown.Value = (decimal)alarmsens;

                                almCfg[k].setptnumericUpDown.DecimalPlaces = 1;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 1;
                            }
                            else if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
                            {
                                // Humidity on the extended model uses its own conversion and is
                                // shown with no decimals.
                                almCfg[k].setptnumericUpDown.Value = (decimal)MainForm.XT_HumidityChan_Sense_to_Hum((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint);
                                almCfg[k].deadbandnumericUpDown.Value = (decimal)MainForm.XT_HumidityChan_Sense_to_Hum((UInt16)MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband);
                                almCfg[k].setptnumericUpDown.DecimalPlaces = 0;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 0;
                            }
                            else if(MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                            {
                                // Channel 2 of the extreme temperature/pressure model is pressure.
                                // The range is widened by 1 below and 2 above the converted
                                // limits, and the stored values are not loaded.
                                float maxAlarmVal = MainForm.MPAToOtherScale((float)MainForm.OtherScaleToMPA(MainForm.m_ExtremeTempPressureLoggerAlarmMax, 4), defaultPresoolDecPlaces);
                                float minAlarmVal = MainForm.MPAToOtherScale(MainForm.OtherScaleToMPA(MainForm.m_ExtremeTempPressureLoggerAlarmMin, 4), defaultPresoolDecPlaces);

                                almCfg[k].setptnumericUpDown.Minimum = (decimal)(minAlarmVal - 1.0);
                                almCfg[k].setptnumericUpDown.Maximum = (decimal)(maxAlarmVal + 2.0);
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                // Internal humidity divides the result of Sens_to_Humid by 100 and
                                // shows it with no decimals.
                                almCfg[k].setptnumericUpDown.Value = (decimal)(MainForm.Sens_to_Humid(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, snstyp) / 100d);
                                almCfg[k].deadbandnumericUpDown.Value = (decimal)(MainForm.Sens_to_Humid(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, snstyp) / 100d);

                                almCfg[k].setptnumericUpDown.DecimalPlaces = 0;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = 0;
                            }
                            else
                            {
                                almCfg[k].setptnumericUpDown.Value = (decimal)MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_setpoint, 1);
                                almCfg[k].deadbandnumericUpDown.Value = (decimal)MainForm.getExtData(MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_deadband, 1);

                                almCfg[k].setptnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].decpt;
                                almCfg[k].deadbandnumericUpDown.DecimalPlaces = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].decpt;

                            }
                        }


                        //alarm
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].b_ctl_ch & 0x80) == 0x00)
                        {
                            // A clear 0x80 bit in b_ctl_ch means a high alarm, whose deadband is
                            // capped at the set point. A set bit means a low alarm, whose deadband
                            // cannot go below it. Both bounds use the set point just loaded, so
                            // they must come after it.
                            almCfg[k].almhightbtn.Checked = true;
                            almCfg[k].deadbandnumericUpDown.Maximum = almCfg[k].setptnumericUpDown.Value;
                        }
                        else
                        {
                            almCfg[k].almlowbtn.Checked = true;
                            almCfg[k].deadbandnumericUpDown.Minimum = almCfg[k].setptnumericUpDown.Value;
                        }

                        // A hold period of 0 is shown as 1 in the box; the enable test below
                        // treats it as off.
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_holdper == 0x00) //forever
                        {
                            almCfg[k].onalmnumericUpDown.Value = 1;
                        }
                        else
                        {
                            almCfg[k].onalmnumericUpDown.Value = MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_holdper;
                        }


                        // A count of 1 selects duration mode, the control's maximum selects
                        // forever, and anything else selects a sample count. Only that last mode
                        // leaves the count editable, and forever is then shown with 1 in the box.
                        if (almCfg[k].onalmnumericUpDown.Value == 1)
                        {
                            almCfg[k].alarmdurationbtn.Checked = true;
                        }
                        else if (almCfg[k].onalmnumericUpDown.Value == almCfg[k].onalmnumericUpDown.Maximum)
                        {
                            almCfg[k].alarmforeverbtn.Checked = true;
                        }
                        else
                        {
                            almCfg[k].alarmsamplesbtn.Checked = true;
                        }

                        almCfg[k].onalmnumericUpDown.Enabled = almCfg[k].alarmsamplesbtn.Checked;
                        almCfg[k].sampleslabel.Enabled = almCfg[k].alarmsamplesbtn.Checked;

                        if (almCfg[k].alarmforeverbtn.Checked)
                        {
                            almCfg[k].onalmnumericUpDown.Value = 1;
                        }

                        // The record flags come from the last timer page: alarm 1 from its first
                        // record-alarm checkbox and alarm 2 from its second.
                        if (k == 0)
                        {
                            almCfg[k].recordenablecheckBox.Checked = analog1HiStateEvent;
                        }

                        if (k == 1)
                        {
                            almCfg[k].recordenablecheckBox.Checked = analog1LoStateEvent;
                        }

                        // Enable and lockout come from the same raw values: a hold of 0 disables
                        // the alarm, and bit 0x40 of b_ctl_ch sets lockout.
                        if (MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].w_holdper == 0) //hold 0 is off
                        {
                            almCfg[k].enablecheckBox.Checked = false;
                        }
                        else
                        {
                            almCfg[k].enablecheckBox.Checked = true;
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.alm[k].b_ctl_ch & 0x40) == 0x00)
                        {
                            almCfg[k].lockoutcheckBox.Checked = false;
                        }
                        else
                        {
                            almCfg[k].lockoutcheckBox.Checked = true;
                        }
                    }
                    catch
                    {
                    }

                    almCfg[k].setMinMax((double)almCfg[k].setptnumericUpDown.Value); //Initilizes Some Temporary Min Max Used During Calculations For This Alarm

                    // Both unit labels show getChanUnit's text for the channel chosen above.
                    string strUnit=almCfg[k].getChanUnit();
                    almCfg[k].setptunitlabel.Text = strUnit;
                    almCfg[k].deadbandunitlabel.Text = strUnit;

                    // The single-channel models hide the channel 2 choice on every alarm page.
                    if (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER)
                    {
                        almCfg[k].chan2btn.Visible = false;
                        almCfg[k].ch2inputlabel.Visible = false;
                    }

                    //Record Alarms
                    try
                    {
                        string version;
                        version = MainForm.enc.GetString(MainForm.CDLStaticInfo.b_FWrev);
                        i = version.IndexOf('\0');
                        if (i != -1) version = version.Substring(0, i);

                        if (string.Compare(version, MainForm.m_RecordAlarmWorkingFWRevision) >= 0)
                        {
                            almCfg[k].recordenablecheckBox.Enabled = true;
                        }
                        else
                        {
                            almCfg[k].recordenablecheckBox.Enabled = false;
                        }
                    }
                    catch
                    {
                    }

                    m_Alarms.Add(almCfg[k]);
                }
                // Digital and event loggers then update each channel's alarm settings. Alarms are
                // allowed when the channel is in state or event mode, and always on the event
                // logger. Controls[0] of each channel tab is the ChanConfig added when its page
                // was built.
                if (MainForm.m_LoggerName == "DIGITAL LOGGER" || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                {
                    for (int k = 0; k < chantabControl.TabPages.Count; k++)
                    {
                        ChanConfig tChanCfg = (ChanConfig)(chantabControl.TabPages[k].Controls[0]);
                        bool enableAl = false;
                        if ((tChanCfg.statebtn.Checked == true) || (tChanCfg.eventBtn.Checked == true))
                        {
                            enableAl = true;
                        }
                        if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                        {
                            enableAl = true;
                        }
                        tChanCfg.UpdateAlarmForDigitalLogger(k, tChanCfg.digitalIntBtn.Checked, enableAl, true);
                    }
                }
                #endregion
                #region LCD Functions

                // Index 0 is the fallback when the device timeout matches no item.
                lcdtimeoutcomboBox.SelectedIndex = 0;
                // Models not in this list, such as the plain pressure logger and the extended
                // temperature/humidity model, skip the whole LCD and LED setup and keep timeout
                // index 0.
                if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" ||
                    MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER ||
                    MainForm.m_LoggerName == "DIGITAL LOGGER" ||
                    MainForm.m_LoggerName == "TEMPERATURE LOGGER" ||
                    MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY ||
                    MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER ||
                    MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
                    MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER || MainForm.m_LoggerName == MainForm.EVENTLOGGER || MainForm.m_LoggerName == MainForm.BAROMETERLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER
                    )
                {
                    // b_LCDto is doubled into seconds, so 5 gives the item "10 Sec". Zero selects
                    // item 5, and a value with no matching item leaves index 0.
                    int seconds = MainForm.CDLAppConfig.m_Appl_Cfg.b_LCDto * 2;
                    if (seconds == 0)
                    {
                        lcdtimeoutcomboBox.SelectedIndex = 5;
                    }
                    else if (lcdtimeoutcomboBox.Items.Contains(seconds.ToString() + " Sec"))
                    {
                        lcdtimeoutcomboBox.SelectedIndex = lcdtimeoutcomboBox.Items.IndexOf(seconds.ToString() + " Sec");
                    }

                    // displaylistBox receives the functions this model and input mix can show,
                    // lcdlistBox below receives those the device has turned on, and both lists are
                    // then passed to ReorganizeList.
                    displaylistBox.Items.Clear();

                    if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER)
                    {
                        // Internal inputs list their sensor entries, 0 and 1, while external
                        // inputs list entries 7 and 8.
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                        }
                        else
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[7]);
                        }

                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[1]);
                        }
                        else
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[8]);
                        }

                    }
                    else if (MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER)
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                        }
                        else
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[7]);
                        }
                        displaylistBox.Items.Add(MainForm.m_LCDFunctions[8]);
                    }
                    else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[12]);
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[13]);
                        }
                        else
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[7]);
                        }
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                        }
                        else
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[8]);
                        }
                        // The zero-reference entry is listed only when a barometer unit text was
                        // found, but m_LCDFunction_Temp gets the combined text either way.
                        if (strZero != "")
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[15] + strZero);
                        }
                        MainForm.m_LCDFunction_Temp = MainForm.m_LCDFunctions[15] + strZero;
                    }
                    else if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[16]);
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[17]);
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[18]);
                        }
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[19]);
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[20]);
                        }
                        else
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[8]);
                        }
                    }
                    else if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                    {
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                            if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                            {
                                displaylistBox.Items.Add(MainForm.m_LCDFunctions[11]);
                            }
                        }
                        else
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[10]);
                        }
                        if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
                        {
                            displaylistBox.Items.Add(MainForm.m_LCDFunctions[11]);
                        }
                    }
                    // Entries 3 and 6 are offered on every model in this block.
                    displaylistBox.Items.Add(MainForm.m_LCDFunctions[3]);
                    displaylistBox.Items.Add(MainForm.m_LCDFunctions[6]);

                    lcdlistBox.Items.Clear();
                    // Bit 0 of w_LCDfunct turns on the channel 1 item and bit 1 the channel 2
                    // item. An internal channel 1 item also checks °C on channels whose type text
                    // contains the translated word and whose °C button is enabled.
                    if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER)
                    {
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
                            {
                                if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[0]) == false)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                                }

                                for (i = 0; i < chanCfg.Length; i++)
                                {
                                    if (chanCfg[i] != null && chanCfg[i].chantype.Text.Contains(MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE]) && chanCfg[i].tempunitdegCbtn.Enabled)
                                    {
                                        chanCfg[i].tempunitdegCbtn.Checked = true;
                                    }
                                }
                            }
                            else
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[7]);
                            }
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[1]);
                            }
                            else
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[8]);
                            }
                        }
                    }
                    else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                    {
                        // For barometers only one of bit 6, bit 0 and bit 2 counts, tested in that
                        // order. Bits 9 and 10 add the internal pressure extras, bit 1 adds the
                        // channel 2 item, and bit 3 adds the same item with °F checked.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 6 & 1) != 0)
                        {
                            lcdlistBox.Items.Add(MainForm.m_LCDFunctions[15] + strZero);
                        }
                        else if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[9]);
                            }
                            else
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[7]);
                            }
                        }
                        else if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 2 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[14]);
                            }
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 9 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[12]);
                            }
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 10 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[13]);
                            }
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
                            {
                                if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[0]) == false)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                                }

                                for (i = 0; i < chanCfg.Length; i++)
                                {
                                    if (chanCfg[i] != null && chanCfg[i].chantype.Text.Contains(MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE]) && chanCfg[i].tempunitdegCbtn.Enabled)
                                    {
                                        chanCfg[i].tempunitdegCbtn.Checked = true;
                                    }
                                }
                            }
                            else
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[8]);
                            }
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
                            {
                                if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[0]) == false)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                                }

                                for (i = 0; i < chanCfg.Length; i++)
                                {
                                    if (chanCfg[i] != null && chanCfg[i].tempunitdegFbtn.Enabled)
                                    {
                                        chanCfg[i].tempunitdegFbtn.Checked = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        // Pressure display models: bit 0 adds the pressure item; bits 1 and 3 add
                        // the temperature item with °C or °F checked; bits 8 to 11 add the further
                        // entries. Each one applies only to an internal input.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[16]);
                            }
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[0]) == false)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                                }

                                for (i = 0; i < chanCfg.Length; i++)
                                {
                                    if (chanCfg[i] != null && chanCfg[i].chantype.Text.Contains(MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE]) && chanCfg[i].tempunitdegCbtn.Enabled)
                                    {
                                        chanCfg[i].tempunitdegCbtn.Checked = true;
                                    }
                                }
                            }
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[0]) == false)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                                }

                                for (i = 0; i < chanCfg.Length; i++)
                                {
                                    if (chanCfg[i] != null && chanCfg[i].tempunitdegFbtn.Enabled)
                                    {
                                        chanCfg[i].tempunitdegFbtn.Checked = true;
                                    }
                                }
                            }
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 8 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[18]);
                            }
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 9 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[17]);
                            }
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 10 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[20]);
                            }
                        }

                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 11 & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[19]);
                            }
                        }

                    }
                    else if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                    {
                        // For digital and event loggers bit 0 adds the internal item. On the
                        // digital logger, bits 0 and 1 also add the counter items when that
                        // channel is in total or rate mode. chanCfg[1] is read here, so the
                        // digital logger needs both channel pages built.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 1) != 0)
                        {
                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                            {
                                if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[0]) == false)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                                }

                                for (i = 0; i < chanCfg.Length; i++)
                                {
                                    if (chanCfg[i] != null && chanCfg[i].chantype.Text.Contains(MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE]) && chanCfg[i].tempunitdegCbtn.Enabled)
                                    {
                                        chanCfg[i].tempunitdegCbtn.Checked = true;
                                    }
                                }
                            }
                            if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
                            {
                                if (chanCfg[0].totalbtn.Checked || chanCfg[0].ratebtn.Checked)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[10]);
                                }
                            }
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1 & 1) != 0)
                        {
                            if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
                            {
                                if (chanCfg[1].totalbtn.Checked || chanCfg[1].ratebtn.Checked)
                                {
                                    lcdlistBox.Items.Add(MainForm.m_LCDFunctions[11]);
                                }
                            }
                        }
                    }

                    // On the remaining models bit 2 adds the sensor item and checks °F. Unlike the
                    // Contains tests above, it applies only to channels whose type text is exactly
                    // the translated word.
                    if (MainForm.m_LoggerName != MainForm.BAROMETERLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 2 & 1) != 0)
                        {
                            if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[0]) == false)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[0]);
                            }

                            for (i = 0; i < chanCfg.Length; i++)
                            {
                                if (chanCfg[i] != null && chanCfg[i].chantype.Text == (MainForm.LangCVT[(int)LanguageTags.LTAG_TEMPERATURE]) && chanCfg[i].tempunitdegFbtn.Enabled)
                                {
                                    chanCfg[i].tempunitdegFbtn.Checked = true;
                                }
                            }
                        }
                    }

                    // Bits 0x1000 and 0x2000 both add entry 3 and select 24-hour or 12-hour time;
                    // if both are set, both buttons are set in turn. Bit 0x8000 adds entry 6.
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x1000) != 0)
                    {
                        if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[3]) == false)
                        {
                            lcdlistBox.Items.Add(MainForm.m_LCDFunctions[3]);
                        }
                        displaytime24hrbtn.Checked = true;
                    }
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x2000) != 0)
                    {
                        if (lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[3]) == false)
                        {
                            lcdlistBox.Items.Add(MainForm.m_LCDFunctions[3]);
                        }
                        displaytime12hrbtn.Checked = true;
                    }
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x8000) != 0)
                    {
                        lcdlistBox.Items.Add(MainForm.m_LCDFunctions[6]);
                    }

                    if (MainForm.m_LoggerName == "DIGITAL LOGGER" || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                    {
                        // Bits 0x0010 and 0x0020 add entries 10 and 11 for the digital and event
                        // loggers.
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x0010) != 0)
                        {
                            lcdlistBox.Items.Add(MainForm.m_LCDFunctions[10]);
                        }
                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x0020) != 0)
                        {
                            if ((MainForm.m_LoggerName == MainForm.DIGITALLOGGER) || (MainForm.m_LoggerName == MainForm.EVENTLOGGER))
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[11]);
                            }
                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                            {
                                lcdlistBox.Items.Add(MainForm.m_LCDFunctions[11]);
                            }
                            
                        }
                    }

                    ReorganizeList(displaylistBox, lcdlistBox);
                    // When neither time format bit is set, 24-hour time is the default.
                    if (displaytime24hrbtn.Checked == false && displaytime12hrbtn.Checked == false)
                    {
                        displaytime24hrbtn.Checked = true;
                    }

                    // A zero LED mask checks off. Bits 0x01, 0x02 and 0x04 check armed, recording
                    // and alarm, each independently.
                    if (MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDfunct == 0)
                    {
                        ledoffcheckBox.Checked = true;
                    }
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDfunct & 0x01) != 0)
                    {
                        ledarmedcheckBox.Checked = true;
                    }
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDfunct & 0x02) != 0)
                    {
                        ledrecordingcheckBox.Checked = true;
                    }
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDfunct & 0x04) != 0)
                    {
                        ledalarmcheckBox.Checked = true;
                    }

                    if (MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper == 0x00)
                    {
                        ledratecomboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        // The stored value minus one, times BASEPERIOD and truncated to a byte, is
                        // looked up as exact item text. A stored zero picks item 0.
                        ledratecomboBox.SelectedIndex = ledratecomboBox.FindStringExact(((byte)(((MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper - 1)) * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD)).ToString());
                        //Below code added for setting default ledratecomboBox value in case of 8 second configured in logger since the previous value 8 sec is renamed to 6 sec in 64015-5.
                        if (ledratecomboBox.SelectedIndex == -1)
                            ledratecomboBox.SelectedIndex = 0;
                    }

                    // The pressure display models have no armed LED option and show the lock admin
                    // box instead.
                    if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        ledarmedcheckBox.Visible = false;
                        ledarmedcheckBox.Checked = false;
                        lockadmincheckBox.Visible = true;
                    }
                    else
                    {
                        ledarmedcheckBox.Visible = true;
                        lockadmincheckBox.Visible = false;
                    }
                }

                // The first two button functions are always listed. Each is checked when its mask
                // bit is set in b_buttonfunct.
                btnfuncscheckedListBox.Items.Clear();
                for (i = 0; i < 2; i++)
                {
                    btnfuncscheckedListBox.Items.Add(MainForm.m_ButtonFunctions[i].name);
                    btnfuncscheckedListBox.SetItemChecked(i, false);
                }

                for (i = 0; i < 2; i++)
                {
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct & MainForm.m_ButtonFunctions[i].mask) != 0)
                    {
                        btnfuncscheckedListBox.SetItemChecked(i, true);
                    }
                    else
                    {
                        btnfuncscheckedListBox.SetItemChecked(i, false);
                    }
                }

                if (counterFactorZero == true)
                {
                    btnfuncscheckedListBox.Items.Add(MainForm.m_ButtonFunctions[2].name);
                    btnfuncscheckedListBox.SetItemChecked(btnfuncscheckedListBox.Items.Count - 1, false);


                    // The OR equals the mask only when reset has no bits outside the mask, so a
                    // reset of zero or any subset of the mask checks the item. The second counter
                    // follows the same rule.
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[0].reset | MainForm.m_ButtonFunctions[2].mask) == MainForm.m_ButtonFunctions[2].mask)
                    {
                        btnfuncscheckedListBox.SetItemChecked(btnfuncscheckedListBox.Items.Count - 1, true);
                    }
                }

                if (counter2FactorZero == true)
                {
                    btnfuncscheckedListBox.Items.Add(MainForm.m_ButtonFunctions[3].name);
                    btnfuncscheckedListBox.SetItemChecked(btnfuncscheckedListBox.Items.Count - 1, false);



                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[1].reset | MainForm.m_ButtonFunctions[3].mask) == MainForm.m_ButtonFunctions[3].mask)
                    {
                        btnfuncscheckedListBox.SetItemChecked(btnfuncscheckedListBox.Items.Count - 1, true);
                    }
                }
                #endregion
                #region Display and Menu Configurations

                // Decimal places, lock admin, date format, the menus and averaging apply only to
                // the pressure display models.
                decimalPlaceslabel.Visible = false;
                decimalplacescomboBox.Visible = false;
                if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    decimalPlaceslabel.Visible = true;
                    decimalplacescomboBox.Visible = true;

                    if ((MainForm.CDLAppCfgC.LockAdmin & 1) == 1)
                    {
                        lockadmincheckBox.Checked = true;
                    }
                    else
                    {
                        lockadmincheckBox.Checked = false;
                    }

                    if (MainForm.CDLAppCfgC.DateFormat == 1)
                    {
                        dateformatmmddbtn.Checked = true;
                    }
                    else
                    {
                        dateformatddmmbtn.Checked = true;
                    }

                    try
                    {
                        // An out-of-range DecimalPlaces makes SelectedIndex throw, and the catch
                        // falls back to the first item.
                        decimalplacescomboBox.SelectedIndex = (int)MainForm.CDLAppCfgC.DecimalPlaces;
                    }
                    catch
                    {
                        decimalplacescomboBox.SelectedIndex = 0;
                    }

                    // Each menu list is read until PRESSUREDISPLAYMENUENDFLAG. An index outside
                    // m_PressureDisplayMenuFunctions throws, and only that entry is skipped.
                    for (i = 0; i < MainForm.CDLAppCfgC.NormalMenuList.Length; i++)
                    {
                        if (MainForm.CDLAppCfgC.NormalMenuList[i] == MainForm.PRESSUREDISPLAYMENUENDFLAG)
                        {
                            break;
                        }
                        try
                        {
                            nomalmenulistBox.Items.Add(MainForm.m_PressureDisplayMenuFunctions[(int)MainForm.CDLAppCfgC.NormalMenuList[i]]);
                        }
                        catch
                        {
                        }
                    }

                    for (i = 0; i < MainForm.CDLAppCfgC.AdminMenuList.Length; i++)
                    {
                        if (MainForm.CDLAppCfgC.AdminMenuList[i] == MainForm.PRESSUREDISPLAYMENUENDFLAG)
                        {
                            break;
                        }
                        try
                        {
                            adminmenulistBox.Items.Add(MainForm.m_PressureDisplayMenuFunctions[(int)MainForm.CDLAppCfgC.AdminMenuList[i]]);
                        }
                        catch
                        {
                        }
                    }

                    // With BLE, menu entry 11 is always moved to the admin list, whichever list
                    // the device put it in.
                    if (MainForm.m_DeviceHasBLE)
                    {
                        if (nomalmenulistBox.Items.Contains(MainForm.m_PressureDisplayMenuFunctions[11]))
                        {
                            nomalmenulistBox.Items.Remove(MainForm.m_PressureDisplayMenuFunctions[11]);
                        }
                        if (adminmenulistBox.Items.Contains(MainForm.m_PressureDisplayMenuFunctions[11]) == false)
                        {
                            adminmenulistBox.Items.Add(MainForm.m_PressureDisplayMenuFunctions[11]);
                        }
                    }

                    // DisplayAverage shifted right by 2 equals 1 only for the values 4 to 7.
                    if (MainForm.CDLAppCfgC.DisplayAverage >> 2 == 1)
                    {
                        displayaveragecheckBox.Checked = true;
                    }
                    else
                    {
                        displayaveragecheckBox.Checked = false;
                    }
                }
                
                triggerinfopanel.Visible = advancedbtn.Checked;

                // Models without a display lose the display tab, and only the pressure display
                // models keep the menu tab. The date format panel shows only on those models, and
                // the averaging box stays hidden in both cases.
                if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                {
                    configtabControl.TabPages.Remove(displaytabPage);
                }

                if (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    configtabControl.TabPages.Remove(menutabPage);
                    dateformatpanel.Visible = false;
                    displayaveragecheckBox.Visible = false;
                }
                else
                {
                    dateformatpanel.Visible = true;
                    displayaveragecheckBox.Visible = false;
                }

                if (MainForm.m_DeviceHasBLE)
                {
                    // BLE settings: the MAC address, the wake period choices and the advertising
                    // state are filled only when the device has BLE.
                    macAddresslabel.Text = MainForm.mBLEAdvanceSettings.MACAddress;
                    wakeupcomboBox.Items.Clear();
                    foreach (KeyValuePair<string, int> kv in MainForm.m_BLE_WakePeriod_Choices)
                    {
                        wakeupcomboBox.Items.Add(kv.Key);
                    }

                    advertisingcomboBox.Items.Clear();
                    // Bit 0x8000 of BLE_Period turns advertising on, and only then is a wake
                    // period looked up. BLE_Period times BASEPERIOD is kept to 16 bits and
                    // compared with each choice's value; the first match is selected, and index 0
                    // is used when none matches.
                    if ((MainForm.CDLBLETiming.BLE_Period & 0x8000) == 0x0000)
                    {
                        enableAdvertisingcheckBox.Checked = false;
                    }
                    else
                    {
                        enableAdvertisingcheckBox.Checked = true;
                        UInt16 mask = (UInt16)(MainForm.CDLBLETiming.BLE_Period * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);

                        bool found = false;
                        string foundKey = "";
                        foreach (KeyValuePair<string, int> kv in MainForm.m_BLE_WakePeriod_Choices)
                        {
                            if (kv.Value == mask)
                            {
                                found = true;
                                foundKey = kv.Key;
                                break;
                            }
                        }
                        if (found)
                        {
                            this.wakeupcomboBox.SelectedItem = foundKey;
                        }
                        else
                        {
                            wakeupcomboBox.SelectedIndex = 0;
                        }
                    }

                    // The visibility of the BLE controls follows the advertising box.
                    if (enableAdvertisingcheckBox.Checked)
                    {
                        SetBLEControlsVisible(true);
                    }
                    else
                    {
                        SetBLEControlsVisible(false);
                    }

                    txPowerscomboBox.Items.Clear();
                    foreach (string kv in MainForm.mBLETXPowerChoices)
                    {
                        txPowerscomboBox.Items.Add(kv);
                    }
                    ShowTXPower(MainForm.mBLEAdvanceSettings.TXPower);
                }
                else
                {
                    // Without BLE the BLE tab is removed.
                    configtabControl.TabPages.Remove(bletabPage);
                }

                #endregion

                try
                {
                    // Users at level 0 get a read-only screen: setup buttons, send, save, the
                    // record controls and the editable tabs are all disabled.
                    if (MainForm.s_UserIndex >= 0 && ((S_Password)MainForm.s_UserList[MainForm.s_UserIndex]).Level == 0)
                    {
                        MainForm.SetEnable(advancedbtn, false);
                        MainForm.SetEnable(advancedsetupbtn, false);
                        MainForm.SetEnable(timepanel, false);
                        MainForm.SetEnable(inputsetupbtn, false);
                        MainForm.SetEnable(sendbtn, false);
                        MainForm.SetEnable(resumerecordbtn, false);
                        MainForm.SetEnable(stoprecordbtn, false);
                        MainForm.SetEnable(savebtn, false);
                        MainForm.SetEnable(inputtabPage, false);
                        MainForm.SetEnable(outputtabPage, false);
                        MainForm.SetEnable(triggertabPage, false);

                        MainForm.SetEnable(alarmtabPage, false);

                        MainForm.SetEnable(displaytabPage, false);
                        MainForm.SetEnable(menutabPage, false);
                    }
                }
                catch
                {
                    return; //return IF MainForm is not loaded yet.
                }

                //Hide Button Page since it is used as a timer.
                configtabControl.TabPages.Remove(buttontabPage);
                ChangeAlarmPage();
                // The box is checked here on every load, replacing the m_UsePCTime value set near
                // the start.
                usePCtimecheckBox.Checked = true;
                CalculateBatteryLoad();
                // secondtimer starts only after every page exists.
                secondtimer.Enabled = true;
            }
            catch (Exception exc)
            {
                // The message is shown and the remaining pages are left unbuilt; m_ConfigLoad is
                // still cleared below.
                MessageBox.Show(exc.Message);
            }
            MainForm.m_ConfigLoad = false; //Set Config Load to false to it is back to normal.

            // Only a battery-replace banner starts this timer.
            if (analog2LoStateEvent)
            {
                batteryreplacetimer.Enabled = true;
            }

        }
    }
}
