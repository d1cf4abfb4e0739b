/*
 * Handlers that keep the sample-rate picker, start-mode buttons, trigger pages and channel and
 * alarm labels in step with each other. The sample-rate picker holds the rate as a time of day:
 * its hours, minutes and seconds add up to the rate in seconds. Its handler first snaps that value
 * to even seconds and enables the millisecond box only at 00:00:00. It then recomputes the
 * sample-time text, the rate labels, each trigger's stop time and the scan-period list; the
 * millisecond combo handler repeats that recomputation without snapping. Start-mode handlers
 * rewrite the check boxes of every TimerConfig in m_Triggers, and channel handlers copy check
 * states and label text into the channel and alarm tab pages.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace SynoNex
{
    public partial class ConfigControl : UserControl
    {
        /// <summary>
        /// Enables the start-time controls. When checked, each trigger is reduced to its first
        /// trigger check box only, and the first trigger's start becomes the later of the two
        /// pickers, written back to both. For example, a control time of 10:00 and a trigger time
        /// of 10:30 give 10:30 on both, while 11:00 and 10:30 give 11:00 on both.
        /// </summary>
        private void starttimebtn_CheckedChanged(object sender, System.EventArgs e)
        {
            startTimepicker.Enabled = starttimebtn.Checked;
            setupstartTimeBtn.Enabled = starttimebtn.Checked;
            try
            {
                if (starttimebtn.Checked)
                {
                    for (int i = 0; i < m_Triggers.Count; i++)
                    {
                        TimerConfig myTimerconfig = (TimerConfig)m_Triggers[i];
                        // If Starting Relative to a Time, the BTN and Alarms should be off 
                        myTimerconfig.trigger1checkBox.Checked = true;
                        myTimerconfig.trigger2checkBox.Checked = false;
                        myTimerconfig.alarm1checkBox.Checked = false;
                        myTimerconfig.alarm2checkBox.Checked = false;
                        myTimerconfig.btnpresscheckBox.Checked = false;
                        if (i == 0)
                        {
                            if (DateTime.Compare(startTimepicker.Value, myTimerconfig.startdateTimePicker.Value) <= 0)
                            {
                                myTimerconfig.startdateTimePicker.Value = myTimerconfig.startdateTimePicker.Value;
                            }
                            else
                            {
                                myTimerconfig.startdateTimePicker.Value = startTimepicker.Value;
                            }
                            startTimepicker.Value = myTimerconfig.startdateTimePicker.Value;
                        }
                    }
                    // Called only after every trigger has been reset, so it sees the new check
                    // states.
                    SetNumOfSamplesCtlToMax();
                }
            }
            catch (Exception ex)
            {
                // Failures while setting trigger controls are shown to the user instead of
                // propagating out of the event.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Ties the advanced setup button and the trigger info panel to the check state, then
        /// re-runs the same sample-count step as the other start-mode handlers.
        /// </summary>
        private void advancedbtn_CheckedChanged(object sender, System.EventArgs e)
        {
            advancedsetupbtn.Enabled = advancedbtn.Checked;
            triggerinfopanel.Visible = advancedbtn.Checked;
            SetNumOfSamplesCtlToMax();
        }        
        private void sampleratepicker_ValueChanged(object sender, System.EventArgs e)
        {
            DateTimePicker senderPicker = (DateTimePicker)sender;
            // The humidity resolution timer is switched off at the start of every rate change and
            // is not switched back on in this method.
            humidityresolutionchecktimer.Enabled = false;
            // Any exception below is swallowed by the empty catch, so the updates after the
            // failing step are skipped for this change.
            try
            {
                string strdateFormat = "";
                long NewSampleRate;
                int i;

                if (m_navigatingDateTimePicker == false)
                {// this condition prevents recursive calling of the same function when time is automatically changed
                    // in a program and value changed event is called
                    m_navigatingDateTimePicker = true;
                    // The time-of-day part is the sample rate in seconds, e.g. 00:01:30 gives 90.
                    TimeSpan timeOfDaySpan = sampleratepicker.Value - sampleratepicker.Value.Date;

                    TimeSpan dist = sampleratepicker.Value - m_prevTimePicker;
                    // A jump of exactly +59 s is handled as a downward step whose seconds field
                    // wrapped without borrowing a minute. For example, a previous value of
                    // 00:01:00 and a new value of 00:01:59 give (119−60)/2 = 29.5, floored to 29,
                    // so 58 s (00:00:58). The Max keeps a wrap from 00:00:00 at 0 instead of −2.
                    if (dist.TotalSeconds == 59)
                    {
                        TimeSpan givenSeconds = TimeSpan.FromSeconds(Math.Max(0.0, 2.0 * Math.Floor((timeOfDaySpan.TotalSeconds - 60) / 2.0)));
                        sampleratepicker.Value = sampleratepicker.Value.Date + givenSeconds;
                    }
                    else if (sampleratepicker.Value > m_prevTimePicker)
                    {
                        // In the mode where w_base_per differs from the normal-speed number, 1 s
                        // is left as it is. Any other rate is rounded up to an even number of
                        // seconds, e.g. 3 → ceiling(1.5) = 2 → 4 s.
                        if (MainForm.CDLStaticInfo.w_base_per != MainForm.m_Number_For_NormalNonFastSpeed)
                        {
                            if (timeOfDaySpan.TotalSeconds != 1)
                            {// only 1 second is allowed as samplerate value
                                TimeSpan givenSeconds = TimeSpan.FromSeconds(2.0 * Math.Ceiling(timeOfDaySpan.TotalSeconds / 2.0));
                                sampleratepicker.Value = sampleratepicker.Value.Date + givenSeconds;
                            }
                        }
                        else
                        {
                            // In normal-speed mode every upward value is rounded up to even, so 1
                            // s becomes 2 s.
                            TimeSpan givenSeconds = TimeSpan.FromSeconds(2.0 * Math.Ceiling(timeOfDaySpan.TotalSeconds / 2.0));
                            sampleratepicker.Value = sampleratepicker.Value.Date + givenSeconds;
                        }
                    }
                    else if (sampleratepicker.Value < m_prevTimePicker)
                    {
                        if (MainForm.CDLStaticInfo.w_base_per != MainForm.m_Number_For_NormalNonFastSpeed)
                        {
                            if ((timeOfDaySpan.TotalSeconds != 0) && (timeOfDaySpan.TotalSeconds != 1))
                            {
                                MainForm.SetEnable(samplerateMilliSecpanel, false);
                                TimeSpan givenSeconds = TimeSpan.FromSeconds(2.0 * Math.Floor(timeOfDaySpan.TotalSeconds / 2.0));
                                // All three totals are zero only for a zero span, so a floor to 0
                                // becomes 2 s instead. For example, 3 → floor(1.5) = 1 → 2 s,
                                // while 1 → floor(0.5) = 0 → 2 s.
                                if (givenSeconds.TotalSeconds == 0 && givenSeconds.TotalMinutes == 0 && givenSeconds.TotalHours == 0) givenSeconds = TimeSpan.FromSeconds(2);
                                sampleratepicker.Value = sampleratepicker.Value.Date + givenSeconds;
                            }
                        }
                        else
                        {
                            TimeSpan givenSeconds = TimeSpan.FromSeconds(2.0 * Math.Floor(timeOfDaySpan.TotalSeconds / 2.0));
                            if (givenSeconds.TotalSeconds == 0 && givenSeconds.TotalMinutes == 0 && givenSeconds.TotalHours == 0) givenSeconds = TimeSpan.FromSeconds(2);
                            sampleratepicker.Value = sampleratepicker.Value.Date + givenSeconds;
                        }
                    }
                    m_navigatingDateTimePicker = false;
                }
                // Enable samplerateMilliSeccomboBox at 00:00:00
                if (sampleratepicker.Value.Hour == 0)
                    if (sampleratepicker.Value.Minute == 0)
                        if (sampleratepicker.Value.Second == 0)
                        {
                            UpdateItemsInFastSampleRateBox(true);
                            MainForm.SetEnable(samplerateMilliSecpanel, true);
                            if (samplerateMilliSeccomboBox.SelectedIndex == -1)
                                samplerateMilliSeccomboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateItemsInFastSampleRateBox(false);
                            MainForm.SetEnable(samplerateMilliSecpanel, false);
                        }
                    else
                    {
                        UpdateItemsInFastSampleRateBox(false);
                        MainForm.SetEnable(samplerateMilliSecpanel, false);
                    }
                else
                {
                    UpdateItemsInFastSampleRateBox(false);
                    MainForm.SetEnable(samplerateMilliSecpanel, false);
                }
                // Stored for the next call's direction test. m_OldSampleRate and NewSampleRate are
                // whole seconds from the time fields, e.g. 01:30:00 → 5400; the millisecond part
                // is not included.
                m_prevTimePicker = sampleratepicker.Value;
                m_OldSampleRate = m_prevTimePicker.Hour * 3600 + m_prevTimePicker.Minute * 60 + m_prevTimePicker.Second;
                NewSampleRate = senderPicker.Value.Hour * 3600 + senderPicker.Value.Minute * 60 + senderPicker.Value.Second;

                // Counts channels whose tab page's first control, cast to ChanConfig, has its
                // enabled box checked; CalculateSampleTime receives this count.
                int actchancount = 0;
                for (i = 0; i < chantabControl.TabPages.Count; i++)
                {
                    if (((ChanConfig)chantabControl.TabPages[i].Controls[0]).enabledcheckBox.Checked)
                        actchancount++;
                }
                CalculateBatteryLoad();
                long wholeseconds;
                long wholeminutes, wholehours, fractionalseconds;
                string str;
                float myTimerSampleRate = GetSampleRate();
                // The text is built from the out values as the code orders them. wholehours is
                // followed by " Days ", then wholeminutes, wholeseconds and fractionalseconds
                // appear as two-digit fields with h, m and s after them. For example, 0, 5, 30, 0
                // give "05h30m00s", and all zeros give an empty box.
                CalculateSampleTime(myTimerSampleRate, actchancount, out fractionalseconds, out wholeseconds, out wholeminutes, out wholehours);
                str = "";
                if (wholehours > 0)
                {
                    str = wholehours.ToString() + " Days ";
                }
                if (wholeminutes != 0 || wholeseconds != 0 || fractionalseconds != 0)
                {
                    str = str + wholeminutes.ToString("D2") + "h" + wholeseconds.ToString("D2") + "m" + fractionalseconds.ToString("D2") + "s";
                }
                sampletimetextBox.Text = str;

                int HourRate, MinRate, SecRate, MiliSecRate;
                // The rate is converted to milliseconds and truncated, e.g. 2.5 s → 2500; this
                // value is used for the labels, the stop times and each trigger's m_SampleRate.
                long TimerSampleRate = (long)(myTimerSampleRate * 1000);
                MainForm.ConvertSecToHourMinSec(TimerSampleRate, out HourRate, out MinRate, out SecRate, out MiliSecRate);
                // Only nonzero parts are added, joined by single spaces, so parts 0, 2, 0, 500
                // give "2 Min 500 ms" and all zeros give an empty label.
                string sampleRate = "";
                if (HourRate != 0)
                    sampleRate = HourRate + " Hr";

                if (MinRate != 0)
                {
                    if (sampleRate != "")
                        sampleRate += " ";

                    sampleRate += MinRate + " Min";
                }
                if (SecRate != 0)
                {
                    if (sampleRate != "")
                        sampleRate += " ";

                    sampleRate += SecRate + " Sec";
                }
                if (MiliSecRate != 0)
                {
                    if (sampleRate != "")
                        sampleRate += " ";

                    sampleRate += MiliSecRate + " ms"; ;
                }
                trigger1ratelabel.Text = sampleRate;
                trigger2ratelabel.Text = sampleRate;

                // Each trigger's stop time comes from its own sample count and start time at the
                // shared millisecond rate. It is shown to whole seconds after the date text from
                // ReturnCorrectDateFormat.
                for (i = 0; i < m_Triggers.Count; i++)
                {
                    var myTargetDateTime = CalculateStopTime(((TimerConfig)m_Triggers[i]).numsamplesnumericUpDown.Value, TimerSampleRate, ((TimerConfig)m_Triggers[i]).startdateTimePicker.Value);
                    strdateFormat = MainForm.ReturnCorrectDateFormat(myTargetDateTime);
                    ((TimerConfig)m_Triggers[i]).stoptimetextBox.Text = strdateFormat + " " + myTargetDateTime.Hour.ToString("D2") + ":" + myTargetDateTime.Minute.ToString("D2") + ":" + myTargetDateTime.Second.ToString("D2");
                    ((TimerConfig)m_Triggers[i]).m_SampleRate = TimerSampleRate;
                }
                CalculateScanPeriod(m_OldSampleRate);
                int ActiveInputCounter = 0;
                // Example: a rate of 12 gives [6, 4, 2]. A sub-second rate (0 whole seconds) gives
                // an empty list, so the combo is left empty in the single-input case.
                var ValidScanRate = CalculateScanRateList(NewSampleRate);
                for (i = 0; i < m_Chans.Count; i++)
                {
                    if (((ChanConfig)m_Chans[i]).unprocbtn.Checked)
                        ActiveInputCounter++;
                }
                sensorcomboBox.Items.Clear();
                // With more than one unprocessed input checked, the scan period is fixed at 2 and
                // the panel is locked. Otherwise the list is added in reverse, so it is ascending,
                // and the entry equal to w_scanper × BASEPERIOD is selected; if none matches, no
                // item is selected here.
                if (ActiveInputCounter > 1)
                {
                    sensorpanel.Enabled = false;
                    sensorcomboBox.Items.Add((long)2);
                    sensorcomboBox.SelectedIndex = 0;
                }
                else
                {
                    sensorpanel.Enabled = true;
                    for (i = ValidScanRate.Count - 1; i >= 0; i--)
                    {
                        sensorcomboBox.Items.Add((long)ValidScanRate[i]);
                    }
                    for (i = 0; i < sensorcomboBox.Items.Count; i++)
                    {
                        if ((long)sensorcomboBox.Items[i] == MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD)
                        {
                            sensorcomboBox.SelectedIndex = i;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the same recomputation as the picker handler when a millisecond rate is chosen, but
        /// it does not snap the picker, recompute battery load or update m_prevTimePicker and
        /// m_OldSampleRate. CalculateScanPeriod therefore gets the value stored by the last picker
        /// change.
        /// </summary>
        private void samplerateMilliSeccomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i;
            int actchancount = 0;
            try
            {
                for (i = 0; i < chantabControl.TabPages.Count; i++)
                {
                    if (((ChanConfig)chantabControl.TabPages[i].Controls[0]).enabledcheckBox.Checked)
                        actchancount++;
                }

                long wholeseconds;
                long wholeminutes, wholehours, fractionalseconds;
                string str;
                float myTimerSampleRate = GetSampleRate();
                CalculateSampleTime(myTimerSampleRate, actchancount, out fractionalseconds, out wholeseconds, out wholeminutes, out wholehours);
                str = "";
                if (wholehours > 0)
                {
                    str = wholehours.ToString() + " Days ";
                }
                if (wholeminutes != 0 || wholeseconds != 0 || fractionalseconds != 0)
                {
                    str = str + wholeminutes.ToString("D2") + "h" + wholeseconds.ToString("D2") + "m" + fractionalseconds.ToString("D2") + "s";
                }
                sampletimetextBox.Text = str;

                int HourRate, MinRate, SecRate, MiliSecRate;
                long TimerSampleRate = (long)(myTimerSampleRate * 1000);
                MainForm.ConvertSecToHourMinSec(TimerSampleRate, out HourRate, out MinRate, out SecRate, out MiliSecRate);
                string sampleRate = "";
                if (HourRate != 0)
                    sampleRate = HourRate + " Hr";

                if (MinRate != 0)
                {
                    if (sampleRate != "")
                        sampleRate += " ";

                    sampleRate += MinRate + " Min";
                }
                if (SecRate != 0)
                {
                    if (sampleRate != "")
                        sampleRate += " ";

                    sampleRate += SecRate + " Sec";
                }
                if (MiliSecRate != 0)
                {
                    if (sampleRate != "")
                        sampleRate += " ";

                    sampleRate += MiliSecRate + " ms"; ;
                }
                trigger1ratelabel.Text = sampleRate;
                trigger2ratelabel.Text = sampleRate;

                for (i = 0; i < m_Triggers.Count; i++)
                {
                    var myTargetDateTime = CalculateStopTime(((TimerConfig)m_Triggers[i]).numsamplesnumericUpDown.Value, TimerSampleRate, ((TimerConfig)m_Triggers[i]).startdateTimePicker.Value);
                    string strdateFormat = MainForm.ReturnCorrectDateFormat(myTargetDateTime);
                    ((TimerConfig)m_Triggers[i]).stoptimetextBox.Text = strdateFormat + " " + myTargetDateTime.Hour.ToString("D2") + ":" + myTargetDateTime.Minute.ToString("D2") + ":" + myTargetDateTime.Second.ToString("D2");
                    ((TimerConfig)m_Triggers[i]).m_SampleRate = TimerSampleRate;
                }
                CalculateScanPeriod(m_OldSampleRate);
                // The scan list is still built from the picker's whole seconds, which are 0
                // whenever this combo is enabled, so the list is empty in that case.
                long NewSampleRate = sampleratepicker.Value.Hour * 3600 + sampleratepicker.Value.Minute * 60 + sampleratepicker.Value.Second;
                int ActiveInputCounter = 0;
                var ValidScanRate = CalculateScanRateList(NewSampleRate);
                for (i = 0; i < m_Chans.Count; i++)
                {
                    if (((ChanConfig)m_Chans[i]).unprocbtn.Checked)
                        ActiveInputCounter++;
                }
                sensorcomboBox.Items.Clear();
                if (ActiveInputCounter > 1)
                {
                    sensorpanel.Enabled = false;
                    sensorcomboBox.Items.Add((long)2);
                    sensorcomboBox.SelectedIndex = 0;
                }
                else
                {
                    sensorpanel.Enabled = true;
                    for (i = ValidScanRate.Count - 1; i >= 0; i--)
                    {
                        sensorcomboBox.Items.Add((long)ValidScanRate[i]);
                    }
                    for (i = 0; i < sensorcomboBox.Items.Count; i++)
                    {
                        if ((long)sensorcomboBox.Items[i] == MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD)
                        {
                            sensorcomboBox.SelectedIndex = i;
                        }
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Steps the rate by one second in the chosen direction until it divides the 86400 seconds
        /// of a day, e.g. 7 goes up to 8 or down to 6. A starting value that already divides, such
        /// as 1, is returned unchanged, and 0 makes the modulo throw DivideByZeroException.
        /// </summary>
        public long GetClosestValidSampleRate(long sampleRate, bool goingUp)
        {
            while ((86400 % sampleRate) != 0)
            {
                if (goingUp)
                {
                    sampleRate++;
                }
                else
                sampleRate--;
            }
                return sampleRate;
        }
        /// <summary>
        /// Collects every even divisor of samplerate from samplerate/2 down to 2, in descending
        /// order. Rates below 4 give an empty list, and the rate itself is never included.
        /// </summary>
        public ArrayList CalculateScanRateList(long samplerate)
        {
            ArrayList arrayList = new ArrayList();
            try
            {
                for (long i = samplerate / 2; i > 1; i--)
                {
                    if (samplerate % i == 0 && i % 2 == 0)
                        arrayList.Add(i);
                }
            }
            catch
            {
            }
            return arrayList;
        }

        /// <summary>
        /// Brings the input tab to the front of the configuration tabs.
        /// </summary>
        private void inputsetupbtn_Click(object sender, System.EventArgs e)
        {
            configtabControl.SelectedTab = inputtabPage;
        }

        /// <summary>
        /// When checked, every trigger has all its trigger, alarm and button boxes cleared and its
        /// clear-all handler run. The first trigger also takes the button's text as its label and
        /// the largest allowed sample count. When unchecked, the label shows Yes or No from the
        /// first trigger's first trigger box.
        /// </summary>
        private void onsendbtn_CheckedChanged(object sender, System.EventArgs e)
        {
            string myCtlText = onsendbtn.Text;
            try
            {
                if (onsendbtn.Checked)
                {
                    for (int i = 0; i < m_Triggers.Count; i++)
                    {
                        TimerConfig myTimerconfig = (TimerConfig)m_Triggers[i];
                        myTimerconfig.trigger1checkBox.Checked = false;
                        myTimerconfig.trigger2checkBox.Checked = false;
                        myTimerconfig.alarm1checkBox.Checked = false;
                        myTimerconfig.alarm2checkBox.Checked = false;
                        myTimerconfig.btnpresscheckBox.Checked = false;
                        if (i == 0)
                        {
                            trigger1yesnolabel.Text = myCtlText;
                            myTimerconfig.numsamplesnumericUpDown.Value = myTimerconfig.numsamplesnumericUpDown.Maximum;
                        }
                        myTimerconfig.clearallbtn_Click(myTimerconfig.clearallbtn, e);
                    }
                }                
                else
                {
                    for (int i = 0; i < m_Triggers.Count; i++)
                    {
                        TimerConfig myTimerconfig = (TimerConfig)m_Triggers[i];
                        if (i == 0)
                        {
                            if (myTimerconfig.trigger1checkBox.Checked == false)
                                trigger1yesnolabel.Text = MainForm.LangCVT[93];//"No";
                            else
                                trigger1yesnolabel.Text = MainForm.LangCVT[92];//"Yes";
                        }
                    }
                }
            }
            catch
            {
            }
        }
       
        /// <summary>
        /// Keeps the first trigger's start in step with the control-level picker; with no triggers,
        /// or a null first entry, nothing is copied.
        /// </summary>
        private void startTimepicker_ValueChanged(object sender, System.EventArgs e)
        {

            if (this.m_Triggers.Count > 0 && this.m_Triggers[0] != null)
            {
                ((TimerConfig)this.m_Triggers[0]).startdateTimePicker.Value = this.startTimepicker.Value;
            }
        }

        /// <summary>
        /// Works like the on-send handler, but each trigger gets its button-press box checked
        /// instead of everything cleared, no clear-all runs, and the sample-count step runs after
        /// all triggers are set.
        /// </summary>
        private void btnpressbtn_CheckedChanged(object sender, EventArgs e)
        {
            string myCtlText = btnpressbtn.Text;
            try
            {
                if (btnpressbtn.Checked)
                {
                    for (int i = 0; i < m_Triggers.Count; i++)
                    {
                        TimerConfig myTimerconfig = (TimerConfig)m_Triggers[i];
                        myTimerconfig.trigger1checkBox.Checked = false;
                        myTimerconfig.trigger2checkBox.Checked = false;
                        myTimerconfig.alarm1checkBox.Checked = false;
                        myTimerconfig.alarm2checkBox.Checked = false;
                        myTimerconfig.btnpresscheckBox.Checked = true;
                        if (i == 0)
                        {
                            trigger1yesnolabel.Text = myCtlText;
                        }
                    }
                    SetNumOfSamplesCtlToMax();
                }
                else
                {
                    for (int i = 0; i < m_Triggers.Count; i++)
                    {
                        TimerConfig myTimerconfig = (TimerConfig)m_Triggers[i];
                        if (i == 0)
                        {
                            if (myTimerconfig.trigger1checkBox.Checked == false)
                                trigger1yesnolabel.Text = MainForm.LangCVT[93];//"No";
                            else
                                trigger1yesnolabel.Text = MainForm.LangCVT[92];//"Yes";
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the first channel page is written, because the loop breaks at index 0; with no
        /// pages nothing happens, and a first control that is not a ChanConfig raises an error that
        /// is shown in a message box.
        /// </summary>
        private void chan1enablecheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < chantabControl.TabPages.Count; i++)
                {
                    if (i == 0)
                    {
                        ((ChanConfig)chantabControl.TabPages[i].Controls[0]).enabledcheckBox.Checked = chan1enablecheckBox.Checked;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the state to the second channel page only. For the two temperature-only logger
        /// types, the channel 2 label, type label and this check box itself are hidden when
        /// unchecked, so once hidden it cannot be re-checked from here.
        /// </summary>
        private void chan2enablecheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < chantabControl.TabPages.Count; i++)
                {
                    if (i == 1)
                    {
                        ((ChanConfig)chantabControl.TabPages[i].Controls[0]).enabledcheckBox.Checked = chan2enablecheckBox.Checked;
                        if (MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY)
                        {
                            ch2inputlabel.Visible = chan2enablecheckBox.Checked;
                            chan2enablecheckBox.Visible = chan2enablecheckBox.Checked;
                            ch2typelabel.Visible = chan2enablecheckBox.Checked;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the channel 1 input label text to the matching label on every alarm page, so all
        /// alarm pages show the same channel name.
        /// </summary>
        private void ch1inputlabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < alarmtabControl.TabPages.Count; i++)
                {
                    ((AlarmConfig)alarmtabControl.TabPages[i].Controls[0]).ch1inputlabel.Text = ch1inputlabel.Text;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does the same for channel 2, so the alarm pages keep both channel names in step with the
        /// configuration page.
        /// </summary>
        private void ch2inputlabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < alarmtabControl.TabPages.Count; i++)
                {
                    ((AlarmConfig)alarmtabControl.TabPages[i].Controls[0]).ch2inputlabel.Text = ch2inputlabel.Text;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
    }
}
