/*
 * Handles the events of the logger configuration control: the sampling and timing settings, the
 * trigger labels, the device and battery information buttons, the LCD and admin menu lists, the
 * LED options and the analogue output scale fields. Most handlers read and write the shared static
 * state on MainForm, such as the config structures, the language string table LangCVT and the
 * serial port helpers. Changes to the sample rate, channel count or LED options feed into
 * CalculateSampleTime, CalculateBatteryLoad and CalculateScanPeriod, so the summary fields stay
 * current. Most handlers catch every exception and carry on silently, so a failed step leaves the
 * rest of the form as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SynoNex
{
    public partial class ConfigControl : UserControl
    {

        /// <summary>
        /// Opens the calibration mode dialog as a modal window. The calibration flag is copied back
        /// only when the user closes it with OK; Cancel leaves m_CalibrateEnabled unchanged. The
        /// dialog is disposed in both cases.
        /// </summary>
        private void btnfunadvancedbtn_Click(object sender, EventArgs args)
        {
            CalibrationModeDlg dlg = new CalibrationModeDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_CalibrateEnabled = dlg.m_CalibrateEnabled;
            }
            dlg.Dispose();
            dlg = null;
        }

        private void cyclicbtn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the cyclic state to the cyclic button on every timer tab. Each tab's
                // first control is cast to TimerConfig, so a tab whose first control is anything
                // else throws and ends up in the outer catch.
                for (int i = 0; i < timertabControl.TabPages.Count; i++)
                {
                    //only one timer
                    ((TimerConfig)(timertabControl.TabPages[i].Controls[0])).cyclicbtn.Checked = cyclicbtn.Checked;
                }
                // Errors while computing the sample time are swallowed here, so the label layout
                // and the free memory text below are still updated.
                try
                {
                    int chanCount = 0;
                    // With a loaded configuration, channels are counted from the config array. A
                    // channel counts when b_proctyp shifted right by SHIFT_SEVEN is not 1.
                    // Otherwise the enabled check boxes on the channel tabs are counted.
                    if (MainForm.m_ConfigLoad)
                    {
                        for (int i = 0; i < MainForm.CDLAppConfig.m_Appl_Cfg.ch.Length; i++)
                        {
                            if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp >> MainForm.SHIFT_SEVEN) != 1)
                            {
                                chanCount++;
                            }
                        }
                    }
                    else
                    {
                        if( chantabControl != null)
                        {
                            for (int i = 0; i < chantabControl.TabPages.Count; i++)
                            {
                                if (((ChanConfig)(chantabControl.TabPages[i].Controls[0])).enabledcheckBox.Checked)
                                {
                                    chanCount++;
                                }
                            }
                        }                 
                    }
                    // Turns the sample interval and channel count into a duration split into days,
                    // hours, minutes and seconds. For example, 1 day, 2 h, 3 m and 4 s shows as "1
                    // Days 02h03m04s".
                    long secs, mins, hours, days;
                    float sampleRate = GetSampleRate();
                    CalculateSampleTime(sampleRate, chanCount, out secs, out mins, out hours, out days);
                    string strDays = "";
                    if (days > 0)
                    {
                        strDays = days.ToString() + " Days ";
                    }
                    // When the duration is zero the text box is left empty. A whole number of days
                    // gives "N Days " with a trailing space and no time part.
                    if ((hours != 0) || (mins != 0) || (secs != 0))
                    {
                        strDays += hours.ToString("D2") + "h" + mins.ToString("D2") + "m" + secs.ToString("D2") + "s";
                    }
                    sampletimetextBox.Text = strDays;
                }
                catch { }
                if (cyclicbtn.Checked == false)
                {
                    sampletimelabel.Text = MainForm.LangCVT[2] + ":"; //Total time
                    // The label is placed first and the text box is then placed from the label's
                    // new position and width. Swapping these two lines would place the box against
                    // the old label.
                    sampletimelabel.Location = new Point(cyclicbtn.Location.X + cyclicbtn.Width + 5, sampletimetextBox.Location.Y);
                    sampletimetextBox.Location = new Point(sampletimelabel.Location.X + sampletimelabel.Width + 2, sampletimetextBox.Location.Y);

                    //update freemem status
                    try
                    {
                        // Free memory percentage. Example: w_memsiz 1024 and rec_wr_pt 65536 give
                        // 1 - 131072/262144 = 0.5, shown as "50%". A negative result is clamped to
                        // 0, so the text never goes below "0%".
                        float value = (float)1 - (float)((uint)(MainForm.CDLRecordStatus.rec_wr_pt) * 2) / (MainForm.CDLStaticInfo.w_memsiz * 256);
                        if (value < 0) value = 0;
                        value *= 100;
                        freememstatuslabel.Text = value.ToString("F0") + "%";
                    }
                    catch { }
                }
                else
                {
                    // In cyclic mode the label changes text and layout, and free memory is not
                    // computed.
                    sampletimelabel.Text = MainForm.LangCVT[3];//First Pre-Trig Sample Time:
                    sampletimelabel.Location = new Point(cyclicbtn.Location.X + cyclicbtn.Width + 5, sampletimetextBox.Location.Y);
                    sampletimetextBox.Location = new Point(sampletimelabel.Location.X + sampletimelabel.Width + 2, sampletimetextBox.Location.Y);
                    freememstatuslabel.Text = MainForm.LangCVT[470];//"N/A";
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Toggles the one-per-day sample rate. It enables or disables the time picker and the
        /// millisecond choices, then recomputes the sample rate labels on both triggers, the total
        /// sample time, the battery load and the scan period. Any exception stops the remaining
        /// updates without a message.
        /// </summary>
        private void onedaycheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            int chanCount = 0;
            long secs, mins, hours, days;
            long sampleRate = 0;
            try
            {
                for (i = 0; i < chantabControl.TabPages.Count; i++)
                {
                    if (((ChanConfig)(chantabControl.TabPages[i].Controls[0])).enabledcheckBox.Checked)
                    {
                        chanCount++;
                    }
                }
                // The one-day text box is shown only in one-day mode, and the time picker can be
                // edited only outside it.
                onedaytextBox.Visible = onedaycheckBox.Checked;
                sampleratepicker.Enabled = !onedaycheckBox.Checked;
                MakeSampleRateMilliSecondVisible();

                // On leaving one-day mode, the picker is set to two seconds past DTTime unless its
                // time already adds up to exactly 2 seconds. m_prevTimePicker is kept in step with
                // it.
                if (!onedaycheckBox.Checked)
                {
                    int newSec = sampleratepicker.Value.Hour * 3600 +
                            sampleratepicker.Value.Minute * 60 + sampleratepicker.Value.Second;
                    if (newSec != 2)    //needs restore
                    {
                        sampleratepicker.Value = DTTime.AddSeconds(2);
                        m_prevTimePicker = sampleratepicker.Value;
                    }
                }
                else
                {
                    // In one-day mode the millisecond combo box is reduced to its single non-valid
                    // entry.
                    UpdateItemsInFastSampleRateBox(false);
                }
                // Casting to long drops fractions, so sub-second rates of 0.5, 0.2 or 0.1 become 0
                // here. That 0 is what gets stored, converted and passed on.
                sampleRate = (long)GetSampleRate();
                int sampleHour, sampleMin, sampleSec, sampleMillSec;
                // The rate is scaled by 1000 before conversion. The parts returned are joined
                // below.
                MainForm.ConvertSecToHourMinSec(sampleRate * 1000, out sampleHour, out sampleMin, out sampleSec, out sampleMillSec);
                string strSampleRate = "";
                // Only non-zero parts are included, separated by single spaces. For example, parts
                // of 1 h, 0 min, 5 s and 0 ms give "1 Hr 5 Sec". When all parts are zero the label
                // is empty.
                if (sampleHour != 0)
                {
                    strSampleRate = sampleHour.ToString() + " Hr";
                }
                if (sampleMin != 0)
                {
                    if (strSampleRate != "")
                    {
                        strSampleRate += " ";
                    }
                    strSampleRate = strSampleRate + sampleMin.ToString() + " Min";
                }
                if (sampleSec != 0)
                {
                    if (strSampleRate != "")
                    {
                        strSampleRate += " ";
                    }
                    strSampleRate = strSampleRate + sampleSec.ToString() + " Sec";
                }
                if (sampleMillSec != 0)
                {
                    if (strSampleRate != "")
                    {
                        strSampleRate += " ";
                    }
                    strSampleRate = strSampleRate + sampleMillSec.ToString() + " ms";
                }
                trigger1ratelabel.Text = strSampleRate;
                trigger2ratelabel.Text = strSampleRate;
                // m_OldSampleRate keeps the truncated whole-second value. CalculateScanPeriod
                // below is given that value.
                m_OldSampleRate = sampleRate;

                CalculateSampleTime(sampleRate, chanCount, out secs, out mins, out hours, out days);
                string strDays = "";
                if (days > 0)
                {
                    strDays = days.ToString() + " Days ";
                }
                if ((hours != 0) || (mins != 0) || (secs != 0))
                {
                    strDays += hours.ToString("D2") + "h" + mins.ToString("D2") + "m" + secs.ToString("D2") + "s";
                }
                sampletimetextBox.Text = strDays;

                CalculateBatteryLoad();
                CalculateScanPeriod(m_OldSampleRate);

            }
            catch { }
        }
        /// <summary>
        /// The millisecond panel is enabled only outside one-day mode and only when the picker
        /// reads under two seconds in total. For example, 00:00:01 enables it and 00:00:02 disables
        /// it.
        /// </summary>
        public void MakeSampleRateMilliSecondVisible()
        {
            if (onedaycheckBox.Checked)
            {
                MainForm.SetEnable(samplerateMilliSecpanel, false);
                return;
            }
            if (sampleratepicker.Value.Hour == 0)
            {
                if (sampleratepicker.Value.Minute == 0)
                {
                    if (sampleratepicker.Value.Second < 2)
                    {
                        MainForm.SetEnable(samplerateMilliSecpanel, true);
                        return;
                    }
                }
            }
            MainForm.SetEnable(samplerateMilliSecpanel, false);
        }
        /// <summary>
        /// Returns the sample interval in seconds. One-day mode gives SECOND_PER_DAY. Otherwise the
        /// picker's hours, minutes and seconds are added up, for example 01:02:03 gives 3723.
        /// </summary>
        public float GetSampleRate()
        {
            float sampleRate = 0;
            try
            {
                if (onedaycheckBox.Checked)
                {
                    sampleRate = (float)MainForm.SECOND_PER_DAY;
                }
                else
                {
                    sampleRate = sampleratepicker.Value.Hour * 3600 +
                            sampleratepicker.Value.Minute * 60 + sampleratepicker.Value.Second;
                    // A total under one second falls back to the millisecond combo box. "500",
                    // "200" and "100" give 0.5, 0.2 and 0.1; any other or missing selection gives
                    // 1.
                    if (sampleRate < 1)
                    {
                        string strSelect = (string)samplerateMilliSeccomboBox.SelectedItem;
                        if (strSelect == "500")
                        {
                            sampleRate = (float)5 / 10;
                        }
                        else if (strSelect == "200")
                        {
                            sampleRate = (float)2 / 10;
                        }
                        else if (strSelect == "100")
                        {
                            sampleRate = (float)1 / 10;
                        }
                        else
                        {
                            sampleRate = 1;
                        }
                    }
                }
            }
            catch
            {
            }
            // If reading a control throws, the value reached so far is returned, which is 0 when
            // nothing was read.
            return sampleRate;
        }
        /// <summary>
        /// Blinks the battery status label. The timer is stopped while the label is updated and
        /// restarted at the end.
        /// </summary>
        private void batteryreplacetimer_Tick(object sender, EventArgs e)
        {
            batteryreplacetimer.Enabled = false;
            // The counter grows by 1000 per tick. Values above 10000 go back to 1000. The label is
            // visible on even thousands, so it alternates on each tick. For example, 10000 is
            // shown, the next tick wraps 11000 to 1000 and hides it, and 2000 shows it again.
            if (batteryCount > 10000)
                batteryCount = 1000;

	    if ((batteryCount % 2000) == 0)
	    {
	       batterystatuslabel.Visible = true;
	    }
	    else
	    {
	       batterystatuslabel.Visible = false;
	    }
	    batteryCount += 1000;
	    batteryreplacetimer.Enabled = true;
        }

        /// <summary>
        /// Shared TextChanged handler for the trigger yes/no labels. The sender's parent group box
        /// decides which trigger's labels change. A group box whose caption contains "1" is treated
        /// as trigger 1; any other group box is treated as trigger 2.
        /// </summary>
        private void trigger1yesnolabel_TextChanged(object sender, EventArgs e)
        {
            Control parent = ((Label)sender).Parent; //get trigger1groupbox or trigger2groupbox
            string currentValue = ((Label)sender).Text;
            string disableValuebtn = onsendbtn.Text;
            string disableValuebtn1 = btnpressbtn.Text;
            // A label without a parent, or one whose parent's type name does not contain
            // "GroupBox", changes nothing.
            if (parent == null)
            {
                return;
            }
            if (parent.GetType().ToString().Contains("GroupBox"))
            {
                if (((GroupBox)parent).Text.Contains("1"))
                {
                    trigger1enabledlabel.Visible = true;
                    // For trigger 1 only, a value equal to the on-send or button-press button text
                    // also hides the enabled label.
                    if ((currentValue == disableValuebtn) || (currentValue == disableValuebtn1))
                    {
                        trigger1enabledlabel.Visible = false;
                        trigger1sampleratelabel.Visible = false;
                        trigger1ratelabel.Visible = false;
                        trigger1startlabel.Visible = false;
                        trigger1starttimelabel.Visible = false;
                        trigger1endlabel.Visible = false;
                        trigger1endtimelabel.Visible = false;
                        trigger1sampleratelabel.Visible = false;
                        trigger1numofsampleslabel.Visible = false;
                        trigger1sampleslabel.Visible = false;
                    }
                    else if (currentValue == MainForm.LangCVT[92])//yes
                    {
                        trigger1sampleratelabel.Visible = true;
                        trigger1ratelabel.Visible = true;
                        trigger1startlabel.Visible = true;
                        trigger1starttimelabel.Visible = true;
                        trigger1endlabel.Visible = true;
                        trigger1endtimelabel.Visible = true;
                        trigger1sampleratelabel.Visible = true;
                        trigger1numofsampleslabel.Visible = true;
                        trigger1sampleslabel.Visible = true;
                    }
                    else
                    {
                        trigger1sampleratelabel.Visible = false;
                        trigger1ratelabel.Visible = false;
                        trigger1startlabel.Visible = false;
                        trigger1starttimelabel.Visible = false;
                        trigger1endlabel.Visible = false;
                        trigger1endtimelabel.Visible = false;
                        trigger1sampleratelabel.Visible = false;
                        trigger1numofsampleslabel.Visible = false;
                        trigger1sampleslabel.Visible = false;
                    }
                }
                else //timer 2
                {
                    // Trigger 2 has no button-text check and never changes an enabled label; only
                    // the yes text shows its details.
                    if (currentValue == MainForm.LangCVT[92])//yes
                    {
                        trigger2sampleratelabel.Visible = true;
                        trigger2ratelabel.Visible = true;
                        trigger2startlabel.Visible = true;
                        trigger2starttimelabel.Visible = true;
                        trigger2endlabel.Visible = true;
                        trigger2endtimelabel.Visible = true;
                        trigger2sampleratelabel.Visible = true;
                        trigger2numbersamplelabel.Visible = true;
                        trigger2samplelabel.Visible = true;
                    }
                    else
                    {
                        trigger2sampleratelabel.Visible = false;
                        trigger2ratelabel.Visible = false;
                        trigger2startlabel.Visible = false;
                        trigger2starttimelabel.Visible = false;
                        trigger2endlabel.Visible = false;
                        trigger2endtimelabel.Visible = false;
                        trigger2sampleratelabel.Visible = false;
                        trigger2numbersamplelabel.Visible = false;
                        trigger2samplelabel.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Calls each channel config's chantype_TextChanged directly so that every channel's alarm
        /// page is rebuilt. chanCfg must hold at least one entry per channel tab. The first
        /// exception stops the loop, and the channels after it are not updated.
        /// </summary>
        private void ChangeAlarmPage()
        {
            try
            {
                EventArgs args = new EventArgs();
                for (int i = 0; i < chantabControl.TabPages.Count; i++)
                {
                    chanCfg[i].chantype_TextChanged(chanCfg[i].chantype, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// When the mouse moves over the area around the sample rate picker, with 2 pixels of
        /// vertical margin, the picker gets focus. Anywhere else, focus moves to the sample rate
        /// label.
        /// </summary>
        private void sampleratepanel_MouseMove(object sender, MouseEventArgs e)
        {
            bool sendkey = false;
            int ex = e.X;
            int ey = e.Y;
            int pickerx = sampleratepicker.Location.X;
            int pickerx1 = sampleratepicker.Location.X + sampleratepicker.Size.Width;
            int pickery = sampleratepicker.Location.Y - 2;
            int pickery1 = sampleratepicker.Location.Y + sampleratepicker.Size.Height + 2;
            try
            {
                if ((ex >= pickerx) && (ex <= pickerx1))
                {
                    if ((ey >= pickery) && (ey <= pickery1))
                    {
                        sendkey = true;
                    }
                }
                if (sendkey)
                {
                    sampleratepicker.Focus();
                    // Right arrow is sent twice only while sendKeyDone is false. This method sets
                    // the flag and never clears it.
                    if (sendKeyDone == false)
                    {
                        System.Windows.Forms.SendKeys.Send("{RIGHT 2}");
                        sendKeyDone = true;
                    }
                }
                else
                {
                    sampleratelabel.Focus();
                }
            }
            catch { }
        }


        /// <summary>
        /// Builds a tag buffer of ST_TAGSZ + 1 bytes. The low byte of each character is copied in,
        /// and the last slot is set to 0 as a terminator.
        /// </summary>
        private byte[] SetStateTag(string tagText)
        {
            int i;
            byte[] buf = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            // Unwritten bytes stay 0. A string of exactly ST_TAGSZ + 1 characters has its last
            // character overwritten by the terminator. A longer string throws
            // IndexOutOfRangeException, which is not caught here.
            for (i = 0; i < tagText.Length; i++)
            {
                buf[i] = (byte)tagText[i];
            }
            buf[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ] = 0;
            return buf;
        }

        private void SetNumOfSamplesCtlToMax()
        {
            try
            {
                // The loop visits every trigger, but only the first one, if it is not null, has
                // its sample count set to the control's maximum.
                for (int i = 0; i < m_Triggers.Count; i++)
                {
                    if (m_Triggers[i] != null)
                    {
                        TimerConfig config = (TimerConfig)m_Triggers[i];
                        if (i == 0)
                        {
                            config.numsamplesnumericUpDown.Value = config.numsamplesnumericUpDown.Maximum;
                        }    
                    }
                }
            }
            catch { }
        }
        //show logger device configuration information
        private void deviceInfoBtn_Click(object sender, EventArgs e)
        {
            // Connects to the logger, reads its record status and closes the port, then shows the
            // device information dialog filled from MainForm's static and dynamic info. The
            // re-initialize command is sent and the cursor reset both after the dialog and when
            // the connection fails.
            string recstatusFlagStr = "";
            string recordstatusStr = "";
            bool isSameVCPort;
            bool connectFailed = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // When the port cannot be opened because the same virtual port is in use, a
                // message is shown, the device information is updated, and the method returns
                // early, skipping the rest of this method. Any other connect failure goes on to
                // the connection check below.
                if (!MainForm.ConnectVCPort(MainForm.s_PortName, out isSameVCPort))
                {
                    if (isSameVCPort)
                    {
                        MessageBox.Show(MainForm.LangCVT[478] + ".");
                        MainForm.UpdateDeviceInforForXT();
                        return;
                    }
                }

                // If no data connection exists and continuing the connection fails, the port is
                // closed and the record status and dialog are skipped.
                if (!MainForm.IsDataChartConnected())
                {
                    if (!MainForm.ContinueConnectAVCP())
                    {
                        this.Cursor = Cursors.Default;
                        MainForm.CloseComPort();
                        connectFailed = true;
                    }
                }

                if (!connectFailed)
                {
                    // Sends the status command, waits briefly and then decodes the reply with
                    // message type 7. The REC_ENB bit of rec_fl then chooses the recording status
                    // text.
                    MainForm.SendGetRecordStatusCmd();
                    System.Threading.Thread.Sleep(5);            //Note: This may not work at some case. when record status is big.
                    MainForm.DecodeReceiveBuffer(7);
                    if ((MainForm.CDLRecordStatus.rec_fl & MainForm.REC_ENB) == 0)
                    {
                        recordstatusStr = MainForm.LangCVT[339];//"Not Recording";
                    }
                    else
                    {
                        recordstatusStr = MainForm.LangCVT[176];
                    }
                    MainForm.CloseComPort();
                }
            }
            catch { }

            if (!connectFailed)
            {
                try
                {
                    DeviceInfoDlg dlg = new DeviceInfoDlg();
                    // Memory size is shown as w_memsiz divided by 4 with a "k" suffix, for example
                    // 2048 gives "512k". Free memory uses the same formula as the cyclic handler.
                    dlg.memoinfolabel.Text = ((uint)MainForm.CDLStaticInfo.w_memsiz / 4).ToString() + "k";
                    float value = (float)1 - (float)((uint)(MainForm.CDLRecordStatus.rec_wr_pt) * 2) / (MainForm.CDLStaticInfo.w_memsiz * 256);
                    if (value < 0) value = 0;
                    value *= 100;
                    dlg.freeMemVallabel.Text = value.ToString("F0") + "%";

                    dlg.recordinglabel.Visible = false;
                    dlg.recordinginforlabel.Visible = false;
                    // The recording flag row is shown only for the two extreme temperature logger
                    // models. Bit 2 of rec_fl, read through SHIFT_TWO, gives Yes or No.
                    if ((MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) || (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER))
                    {
                        dlg.recordinglabel.Visible = true;
                        dlg.recordinginforlabel.Visible = true;
                        if (((MainForm.CDLRecordStatus.rec_fl >> MainForm.SHIFT_TWO) & 1) == 1)
                        {
                            recstatusFlagStr = MainForm.LangCVT[92];//"Yes";
                        }
                        else
                        {
                            recstatusFlagStr = MainForm.LangCVT[93];//"No"
                        }
                        dlg.recordinginforlabel.Text = recstatusFlagStr;
                    }

                    dlg.modelinfolabel.Text = MainForm.m_LoggerName;
                    dlg.fwinfolabel.Text = MainForm.enc.GetString(MainForm.CDLStaticInfo.b_FWrev);
                    dlg.hwvaluelabel.Text = MainForm.enc.GetString(MainForm.CDLStaticInfo.b_HWrev);
                    // The serial number is cut at its first NUL. It is then cut again just before
                    // any code that GetCodeFromSerialNumber finds in it, so only the part before
                    // that code is shown.
                    string serialNumStr = MainForm.enc.GetString(MainForm.CDLDynamicInfo.b_serial);
                    int index = serialNumStr.IndexOf('\0');
                    if (index != -1)
                    {
                        serialNumStr = serialNumStr.Substring(0, index);
                    }
                    string code = MainForm.GetCodeFromSerialNumber(serialNumStr, true);
                    if (code != "")
                    {
                        serialNumStr = serialNumStr.Substring(0, serialNumStr.IndexOf(code));
                    }
                    dlg.serialNumInfolabel.Text = serialNumStr;
                    dlg.recordstatusinfolabel.Text = recordstatusStr;
                    dlg.ShowDialog();

                    MainForm.WriteToLogFile("Displayed logger information");
                }
                catch { }
            }

            //see if we need to re-initialize
            MainForm.ReInitializeCmd();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows a fixed informational message box about the battery indication. The message is not
        /// taken from the language table.
        /// </summary>
        private void batteryInforBtn_Click(object sender, EventArgs e)
        {
            string message = "Note: ???\r\nRemove the USB connectionfor 60 seconds, replace and READ CONFIG again. If you continue to get the ??? indication, replace the battery, remove the USB connector for 60 seconds and READ CONFIG again.";
            string caption = "";
            MessageBoxButtons btns = MessageBoxButtons.OK;
            MessageBox.Show(message, caption, btns, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Rebuilds the millisecond rate combo box. The current selection is saved before the list
        /// is cleared. With choices, every valid rate is added and the old selection is put back.
        /// Without choices, the box holds and selects only the single non-valid entry, as in
        /// one-day mode.
        /// </summary>
        private void UpdateItemsInFastSampleRateBox(bool hasChoices)
        {
            int i;
            object obj = samplerateMilliSeccomboBox.SelectedItem;
            samplerateMilliSeccomboBox.Items.Clear();
            try
            {

                if (hasChoices)
                {
                    for (i = 0; i < m_ValidFastSampleRateChoices.Length; i++)
                    {
                        samplerateMilliSeccomboBox.Items.Add(m_ValidFastSampleRateChoices[i]);
                    }
                    if (obj != null)
                    {
                        samplerateMilliSeccomboBox.SelectedItem = obj;
                    }
                }
                else
                {
                    samplerateMilliSeccomboBox.Items.Add(m_NonValidFastSampleRateChoice);
                    samplerateMilliSeccomboBox.SelectedItem = m_NonValidFastSampleRateChoice;
                }
            }
            catch { }
        }
        /// <summary>
        /// Keeps the time format hint in step with the millisecond panel: the milliseconds part is
        /// shown only while the panel is visible.
        /// </summary>
        private void samplerateMilliSecpanel_VisibleChanged(object sender, EventArgs e)
        {
            if (samplerateMilliSecpanel.Visible)
                timelabel.Text = "HH:MM:SS:ms";
            else
                timelabel.Text = "HH:MM:SS";
        }

        #region "LCD Menu"
        /// <summary>
        /// Moves every available display item into the LCD list in order, then empties the
        /// available list.
        /// </summary>
        private void addallbtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < displaylistBox.Items.Count; i++)
            {
                lcdlistBox.Items.Add(displaylistBox.Items[i]);
            }
            displaylistBox.Items.Clear();
        }

        private void clearallbtn_Click(object sender, EventArgs e)
        {
            // Moves LCD items back to the available list. On pressure display loggers,
            // m_LCDFunctions[16] stays in place. The index only advances past items that are kept,
            // because RemoveAt shifts the next item into the current slot.
            int i = 0;
            while (i < lcdlistBox.Items.Count)
            {
                string str = (string)lcdlistBox.Items[i];
                bool isDisplayLogger = (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER);
                if (str != MainForm.m_LCDFunctions[16] || !isDisplayLogger)
                {
                    displaylistBox.Items.Add(lcdlistBox.Items[i]);
                    lcdlistBox.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Moves the selected available item into the LCD list. It refuses, with a message, when
        /// the LCD list already holds that same object, because == on object items compares
        /// references.
        /// </summary>
        private void addbtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (displaylistBox.SelectedItem == null) return;
                for (int i = 0; i < lcdlistBox.Items.Count; i++)
                {
                    if (lcdlistBox.Items[i] == displaylistBox.SelectedItem)
                    {
                        MessageBox.Show(displaylistBox.SelectedItem.ToString() + " " + MainForm.LangCVT[332] + ".");
                        return;
                    }
                }
                string str = (string)displaylistBox.SelectedItem;
                lcdlistBox.Items.Add(displaylistBox.SelectedItem);
                displaylistBox.Items.Remove(str);
            }
            catch { }
        }

        /// <summary>
        /// Returns the selected LCD item to the available list. On pressure display loggers,
        /// m_LCDFunctions[16] cannot be removed.
        /// </summary>
        private void deletebtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (lcdlistBox.SelectedItem == null) return;
                string str = (string)lcdlistBox.SelectedItem;
                bool isDisplayLogger = (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER);
                if (str != MainForm.m_LCDFunctions[16] || !isDisplayLogger)
                {
                    lcdlistBox.Items.Remove(str);
                    displaylistBox.Items.Add(str);
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the selected LCD item up one place and keeps it selected. The top item stays where
        /// it is; unlike the admin menu lists, there is no wrap to the bottom.
        /// </summary>
        private void moveupbtn_Click(object sender, EventArgs e)
        {
            if (lcdlistBox.SelectedItem == null) return;
            try
            {
                string str = lcdlistBox.SelectedItem.ToString();
                int index = lcdlistBox.SelectedIndex;
                if (index == 0) return;
                lcdlistBox.Items.Remove(str);
                lcdlistBox.Items.Insert(index - 1, str);
                lcdlistBox.SelectedItem = str;
            }
            catch { }
        }

        /// <summary>
        /// LED off and the three LED modes exclude each other. Checking off clears the modes and
        /// disables the rate controls. Unchecking off runs AdjustLedOffBtn, which checks it again
        /// at once when no mode is selected, so off cannot be cleared on its own.
        /// </summary>
        private void ledoffcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ledoffcheckBox.Checked)
            {
                ledarmedcheckBox.Checked = false;
                ledrecordingcheckBox.Checked = false;
                ledalarmcheckBox.Checked = false;
                ledratelabel.Enabled = false;
                ledratecomboBox.Enabled = false;
            }
            else
            {
                AdjustLedOffBtn();
            }
            // Battery load is recalculated here and by the rate and timeout combo boxes. A mode
            // check box changes it only through this handler, when clearing the off box actually
            // changes its state.
            CalculateBatteryLoad();
        }

        private void ledarmedcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting a mode clears the LED off box and enables the rate controls. Clearing a
            // mode may turn LED off back on.
            if (ledarmedcheckBox.Checked)
            {
                ledoffcheckBox.Checked = false;
                ledratelabel.Enabled = true;
                ledratecomboBox.Enabled = true;
            }
            else
            {
                AdjustLedOffBtn();
            }
        }

        private void ledrecordingcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ledrecordingcheckBox.Checked)
            {
                ledoffcheckBox.Checked = false;
                ledratelabel.Enabled = true;
                ledratecomboBox.Enabled = true;
            }
            else
            {
                AdjustLedOffBtn();
            }
        }

        private void ledalarmcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ledalarmcheckBox.Checked)
            {
                ledoffcheckBox.Checked = false;
                ledratelabel.Enabled = true;
                ledratecomboBox.Enabled = true;
            }
            else
            {
                AdjustLedOffBtn();
            }
        }

        //turn the LED off option on when no LED option is selected
        private void AdjustLedOffBtn()
        {
            // Called after any LED mode is cleared. Setting the off box here fires its handler,
            // which then disables the rate controls and recalculates the battery load.
            if (!ledarmedcheckBox.Checked && !ledrecordingcheckBox.Checked && !ledalarmcheckBox.Checked)
            {
                ledoffcheckBox.Checked = true;
            }
        }

        private void ledratecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateBatteryLoad();
        }

        private void lcdtimeoutcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateBatteryLoad();
        }

        /// <summary>
        /// Owner-draw handler for the LCD list. Entries equal to m_LCDFunctions[16] are drawn in
        /// red on every logger type, and the rest in black.
        /// </summary>
        private void lcdlistBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            Brush brush = Brushes.Black;
            string str1 = MainForm.m_LCDFunctions[16];
            if (lcdlistBox.Items[e.Index].ToString() == str1)
            {
                brush = Brushes.Red;
            }
            e.Graphics.DrawString(lcdlistBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }
        #endregion

        #region "AdminMenu"
        /// <summary>
        /// Moves every normal menu item to the admin menu and empties the normal menu.
        /// </summary>
        private void addAllToAdminbtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < nomalmenulistBox.Items.Count; i++)
            {
                adminmenulistBox.Items.Add(nomalmenulistBox.Items[i]);
            }
            nomalmenulistBox.Items.Clear();
        }
        private void addAllToNormalbtn_Click(object sender, EventArgs e)
        {
            int i = 0;
            // Moves admin items back to the normal menu, keeping entries 2 and 11 of the pressure
            // display menu. RemoveAt(i--) followed by i++ leaves the index unchanged after a
            // removal, so the item that shifts into that slot is checked next.
            while (i < adminmenulistBox.Items.Count)
            {
                string str = (string)adminmenulistBox.Items[i];
                if (str != MainForm.m_PressureDisplayMenuFunctions[2] && str != MainForm.m_PressureDisplayMenuFunctions[11])
                {
                    nomalmenulistBox.Items.Add(adminmenulistBox.Items[i]);
                    adminmenulistBox.Items.RemoveAt(i--);
                }
                i++;
            }
        }

        /// <summary>
        /// Moves the selected normal menu item to the end of the admin menu.
        /// </summary>
        private void addToAdminBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (nomalmenulistBox.SelectedItem == null) return;
                string str = (string)nomalmenulistBox.SelectedItem;
                adminmenulistBox.Items.Add(str);
                nomalmenulistBox.Items.Remove(str);
            }
            catch { }
        }

        private void addToNormalBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (adminmenulistBox.SelectedItem == null) return;
                string str = (string)adminmenulistBox.SelectedItem;
                //these two items stay in the admin column
                if (str == MainForm.m_PressureDisplayMenuFunctions[2] || str == MainForm.m_PressureDisplayMenuFunctions[11])
                {
                    return;
                }
                nomalmenulistBox.Items.Add(str);
                adminmenulistBox.Items.Remove(str);
            }
            catch { }

        }

        /// <summary>
        /// Moves the selected normal menu item up, wrapping from the top to the bottom. For
        /// example, in a list of 4, index 0 moves to index 3. The item is removed before it is
        /// inserted, so the target index refers to the shortened list.
        /// </summary>
        private void normalmenumoveupbtn_Click(object sender, EventArgs e)
        {
            if (nomalmenulistBox.SelectedItem == null) return;
            try
            {
                string str = nomalmenulistBox.SelectedItem.ToString();
                int index = nomalmenulistBox.SelectedIndex;
                int moveToIndex;
                if (index == 0)
                    moveToIndex = nomalmenulistBox.Items.Count - 1;
                else
                    moveToIndex = index - 1;
                nomalmenulistBox.Items.Remove(str);
                nomalmenulistBox.Items.Insert(moveToIndex, str);
                nomalmenulistBox.SelectedItem = str;
            }
            catch { }
        }

        /// <summary>
        /// Moves the selected normal menu item down, wrapping from the bottom to the top. For
        /// example, in a list of 4, index 3 moves to index 0.
        /// </summary>
        private void normalmenumovedownbtn_Click(object sender, EventArgs e)
        {
            if (nomalmenulistBox.SelectedItem == null) return;
            try
            {
                string str = nomalmenulistBox.SelectedItem.ToString();
                int index = nomalmenulistBox.SelectedIndex;
                int moveToIndex;
                if (index == nomalmenulistBox.Items.Count - 1)
                    moveToIndex = 0;
                else
                    moveToIndex = index + 1;
                nomalmenulistBox.Items.Remove(str);
                nomalmenulistBox.Items.Insert(moveToIndex, str);
                nomalmenulistBox.SelectedItem = str;
            }
            catch { }
        }

        /// <summary>
        /// Same wrap-around move up as in the normal menu, applied to the admin list.
        /// </summary>
        private void adminmenumoveupbtn_Click(object sender, EventArgs e)
        {
            if (adminmenulistBox.SelectedItem == null) return;
            try
            {
                string str = adminmenulistBox.SelectedItem.ToString();
                int index = adminmenulistBox.SelectedIndex;
                int moveToIndex;
                if (index == 0)
                    moveToIndex = adminmenulistBox.Items.Count - 1;
                else
                    moveToIndex = index - 1;
                adminmenulistBox.Items.Remove(str);
                adminmenulistBox.Items.Insert(moveToIndex, str);
                adminmenulistBox.SelectedItem = str;
            }
            catch { }
        }

        /// <summary>
        /// Same wrap-around move down as in the normal menu, applied to the admin list.
        /// </summary>
        private void adminmenumovedownbtn_Click(object sender, EventArgs e)
        {
            if (adminmenulistBox.SelectedItem == null) return;
            try
            {
                string str = adminmenulistBox.SelectedItem.ToString();
                int index = adminmenulistBox.SelectedIndex;
                int moveToIndex;
                if (index == adminmenulistBox.Items.Count - 1)
                    moveToIndex = 0;
                else
                    moveToIndex = index + 1;
                adminmenulistBox.Items.Remove(str);
                adminmenulistBox.Items.Insert(moveToIndex, str);
                adminmenulistBox.SelectedItem = str;
            }
            catch { }
        }
        /// <summary>
        /// Owner-draw handler for the admin list. The two entries that cannot leave the admin
        /// column are drawn in red.
        /// </summary>
        private void adminmenulistBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            Brush brush = Brushes.Black;
            string str1 = MainForm.m_PressureDisplayMenuFunctions[2];
            string str2 = MainForm.m_PressureDisplayMenuFunctions[11];
            if (adminmenulistBox.Items[e.Index].ToString() == str1 || adminmenulistBox.Items[e.Index].ToString() == str2)
            {
                brush = Brushes.Red;
            }
            e.Graphics.DrawString(adminmenulistBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// When admin lock is checked, pressure display menu entry 4 moves from the normal menu to
        /// the admin menu if it is there. The loop stops after that one move, and unchecking does
        /// not move it back.
        /// </summary>
        private void lockadmincheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lockadmincheckBox.Checked)
                {
                    for (int i = 0; i < nomalmenulistBox.Items.Count; i++)
                    {
                        string str = (string)nomalmenulistBox.Items[i];
                        if (str == MainForm.m_PressureDisplayMenuFunctions[4])
                        {
                            adminmenulistBox.Items.Add(str);
                            nomalmenulistBox.Items.Remove(str);
                            break;
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        #region "Output Settings"
        /// <summary>
        /// Checking default locks the output scale fields and the re-read button. The fields are
        /// filled with the default full and zero scale for this logger's serial number, cut at its
        /// first NUL and trimmed, in the unit shown on the full scale label.
        /// </summary>
        private void outputdefaultcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (outputdefaultcheckBox.Checked)
            {
                outputrereadbtn.Enabled = false;
                outputfullscaletextBox.Enabled = false;
                outputloscaletextBox.Enabled = false;
                int pressureType = MainForm.GetPressureType(outputfullscaleunitlabel.Text.Trim());
                float fullScalePressure = 0;
                float zeroScalePressure = 0;
                string serialNumStr = MainForm.enc.GetString(MainForm.CDLDynamicInfo.b_serial);
                int index = serialNumStr.IndexOf('\0');
                if (index != -1)
                {
                    serialNumStr = serialNumStr.Substring(0, index);
                }
                serialNumStr = serialNumStr.Trim();
                MainForm.GetDefaultFullAndZeroScale(serialNumStr, pressureType, out fullScalePressure, out zeroScalePressure);
                // Values are formatted with m_Decimals decimal places, for example 10 with 2
                // decimals becomes "10.00".
                MainForm.SetText(outputfullscaletextBox, fullScalePressure.ToString("F" + MainForm.m_Decimals.ToString()));
                MainForm.SetText(outputloscaletextBox, zeroScalePressure.ToString("F" + MainForm.m_Decimals.ToString()));
            }
            else
            {
                outputrereadbtn.Enabled = true;
                outputfullscaletextBox.Enabled = true;
                outputloscaletextBox.Enabled = true;
            }
        }
        /// <summary>
        /// When the full scale unit label changes, the entered value is converted from the previous
        /// unit to MPa and then into the new unit. The field is rewritten only when the unit
        /// actually differs, and nothing happens while the field is empty.
        /// </summary>
        private void outputfullscaleunitlabel_TextChanged(object sender, EventArgs e)
        {
            if (outputfullscaletextBox.Text == "")
            {
                return;
            }
            try
            {
                int outputFullScaleNewUnit = MainForm.GetPressureType(outputfullscaleunitlabel.Text);
                if (outputFullScaleNewUnit != m_OutputFullScaleUnitBeforeChange)
                {
                    // m_OutputFullScaleUnitBeforeChange is read here but not updated. Text that is
                    // not a number makes float.Parse throw, and the catch leaves the field
                    // unchanged.
                    float value = MainForm.OtherScaleToMPA(float.Parse(outputfullscaletextBox.Text.Trim()), m_OutputFullScaleUnitBeforeChange);
                    value = MainForm.MPAToOtherScale(value, outputFullScaleNewUnit);
                    MainForm.SetText(outputfullscaletextBox, value.ToString("F" + MainForm.m_Decimals.ToString()));
                }
            }
            catch { }
        }
        /// <summary>
        /// Same unit conversion for the low scale field. This handler returns when the unit label
        /// is empty; an empty low scale text box makes the parse throw, which the catch swallows.
        /// </summary>
        private void outputloscaleunitlabel_TextChanged(object sender, EventArgs e)
        {
            if (outputloscaleunitlabel.Text == "")
            {
                return;
            }
            try
            {
                int outputLoScaleNewUnit = MainForm.GetPressureType(outputloscaleunitlabel.Text);
                if (outputLoScaleNewUnit != m_OutputLoScaleUnitBeforeChange)
                {
                    float value = MainForm.OtherScaleToMPA(float.Parse(outputloscaletextBox.Text.Trim()), m_OutputLoScaleUnitBeforeChange);
                    value = MainForm.MPAToOtherScale(value, outputLoScaleNewUnit);
                    MainForm.SetText(outputloscaletextBox, value.ToString("F" + MainForm.m_Decimals.ToString()));
                }
            }
            catch { }
        }

        /// <summary>
        /// Filters keys typed into the scale text boxes. Digits and Backspace pass. A point is
        /// refused when the text already has one, because "1.5" splits into 2 parts while "15"
        /// gives 1. A minus sign is accepted only while the trimmed text is empty. Every other key
        /// is blocked.
        /// </summary>
        private void outputfullscaletextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '.')
                {
                    if (((TextBox)sender).Text.Trim().Split('.').GetLength(0) >= 2)
                    {
                        e.Handled = true;
                    }
                    return;
                }
                if (e.KeyChar == '-')
                {
                    if (((TextBox)sender).Text.Trim().Length >= 1)
                    {
                        e.Handled = true;
                    }
                    return;
                }
                if (!Char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar != (char)(Keys.Back))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// The full scale value is checked when Enter is released and again when the box loses
        /// focus.
        /// </summary>
        private void outputfullscaletextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CheckEnteredValue("FULL");
            }
        }
        private void outputfullscaletextBox_Leave(object sender, EventArgs e)
        {
            CheckEnteredValue("FULL");
        }
        /// <summary>
        /// The low scale box is checked the same way, with "ZERO" as the argument.
        /// </summary>
        private void outputloscaletextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CheckEnteredValue("ZERO");
            }
        }
        private void outputloscaletextBox_Leave(object sender, EventArgs e)
        {
            CheckEnteredValue("ZERO");
        }
        #endregion
    }
}
