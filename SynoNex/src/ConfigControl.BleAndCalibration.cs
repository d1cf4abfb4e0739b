/*
 * Handles part of a WinForms configuration control: checking and rereading the output scale,
 * showing the BLE advertising and TX-power settings, working out sample counts and the scan
 * period, and running the calibration, default-config and BLE buttons. The reread and create-table
 * handlers open the virtual COM port, send one command and close the port again. Several other
 * handlers disable their button, hand the clicked button to MainForm.ConfigButtonCallBack, and
 * then re-enable it. Shared state is read from static MainForm members such as the device info
 * structures, the port name and the LangCVT text table, and from the m_SampleNumber and
 * m_ScanPeriod fields of this control.
 */
namespace SynoNex
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;
    using System.Windows.Forms;

    public partial class ConfigControl : UserControl
    {
        #region Methods

        /// <summary>
        /// The argument picks the text box: "FULL" gives the full-scale box and "ZERO" the
        /// low-scale box. Any other value leaves tb null, so tb.Text throws and the empty catch
        /// ends the method with no change.
        /// </summary>
        private void CheckEnteredValue(string fullOrZero)
        {
            try
            {
                // The serial bytes are cut at the first NUL, so only the characters before it are
                // used, and then trimmed before being passed to the range lookups.
                String strSerial = MainForm.enc.GetString(MainForm.CDLDynamicInfo.b_serial);
                int nIndex = strSerial.IndexOf('\0');
                if (nIndex != -1)
                {
                    strSerial = strSerial.Substring(0, nIndex);
                }
                strSerial = strSerial.Trim();
                TextBox tb = null;
                if (fullOrZero == "FULL")
                {
                    tb = outputfullscaletextBox;
                }
                else if (fullOrZero == "ZERO")
                {
                    tb = outputloscaletextBox;
                }

                float defaultFullScale = 0f;
                float defaultZeroScale = 0f;
                // The unit code comes from the low-scale unit label and is used for both boxes.
                int unitType = MainForm.GetPressureType(outputloscaleunitlabel.Text.Trim());
                // An empty box, or a value outside the serial's range, takes the serial's default
                // scale. Otherwise the text must parse as a float, and a parse failure ends in the
                // catch.
                if (tb.Text == "")
                {// empty string
                    MainForm.GetDefaultFullAndZeroScale(strSerial, unitType, out defaultFullScale, out defaultZeroScale);
                }
                else
                {
                    float tbvalue = float.Parse(tb.Text.Trim());
                    // A false result means the typed value is in range, so the text is left as
                    // typed. The out parameters come in zero-then-full order here, while
                    // GetDefaultFullAndZeroScale above takes them full-then-zero.
                    if (!MainForm.IsValueOutOfRange(strSerial, tbvalue, unitType, out defaultZeroScale, out defaultFullScale))
                    {
                        return;
                    }
                }
                // Only the default that matches the chosen box is written, with m_Decimals digits
                // after the point. For example, m_Decimals 2 gives format "F2", so 100 shows as
                // "100.00".
                MainForm.SetText(tb, (tb == outputfullscaletextBox ? defaultFullScale : defaultZeroScale).ToString("F" + MainForm.m_Decimals.ToString()));
            }
            catch
            {
            }
        }

        private void outputrereadbtn_Click(object sender, EventArgs e)
        {
            // Without a first channel config there are no unit buttons to read, so nothing is
            // done.
            if (chanCfg[0] == null)
            {
                return;
            }
            int unitType = 0;
            bool bDebug;
            // The message and early return happen only when bDebug is true. If the connect fails
            // with bDebug false, the method still sends the command and decodes.
            if (!MainForm.ConnectVCPort(MainForm.s_PortName, out bDebug))
            {
                if (bDebug)
                {
                    MessageBox.Show(MainForm.LangCVT[478] + ".");
                    MainForm.UpdateDeviceInforForXT();
                    return;
                }
            }

            // The port is closed only after the reply buffer is decoded, and the 10 ms wait sits
            // between sending and decoding.
            MainForm.SendGetOutputScaleCmd();
            Thread.Sleep(10);

            MainForm.DecodeReceiveBuffer(23);
            MainForm.CloseComPort();

            // The first checked unit button wins. If none is checked, unitType stays 0, the same
            // code the MPa button gives.
            if (chanCfg[0].pressuredisplaypsibtn.Checked)
            {
                unitType = 4;
            }
            else if (chanCfg[0].pressuredisplaykpabtn.Checked)
            {
                unitType = 1;
            }
            else if (chanCfg[0].pressuredisplaympabtn.Checked)
            {
                unitType = 0;
            }
            else if (chanCfg[0].pressuredisplaybarbtn.Checked)
            {
                unitType = 2;
            }
            else if (chanCfg[0].pressuredisplayatmbtn.Checked)
            {
                unitType = 3;
            }
            else if (chanCfg[0].pressuredisplaytorbtn.Checked)
            {
                unitType = 9;
            }
            else if (chanCfg[0].pressuredisplaymmhgbtn.Checked)
            {
                unitType = 8;
            }
            else if (chanCfg[0].pressuredisplaycmhgbtn.Checked)
            {
                unitType = 13;
            }
            else if (chanCfg[0].pressuredisplayinhgbtn.Checked)
            {
                unitType = 10;
            }
            else if (chanCfg[0].pressuredisplaymilibarbtn.Checked)
            {
                unitType = 6;
            }
            else if (chanCfg[0].pressuredisplayinchh2obtn.Checked)
            {
                unitType = 7;
            }

            // The stored full_scale bits are reinterpreted as a float, treated as unit code 1,
            // converted to MPa and then to the selected unit. The text uses the default ToString,
            // not the m_Decimals format.
            float fullScale = BitConverter.ToSingle(BitConverter.GetBytes(MainForm.CDLOutputScale.full_scale), 0);
            fullScale = MainForm.OtherScaleToMPA(fullScale, 1);
            fullScale = MainForm.MPAToOtherScale(fullScale, unitType);
            MainForm.SetText(outputfullscaletextBox, fullScale.ToString());
            float zeroScale = BitConverter.ToSingle(BitConverter.GetBytes(MainForm.CDLOutputScale.zero_scale), 0);
            zeroScale = MainForm.OtherScaleToMPA(zeroScale, 1);
            zeroScale = MainForm.MPAToOtherScale(zeroScale, unitType);
            MainForm.SetText(outputloscaletextBox, zeroScale.ToString());
        }

        /// <summary>
        /// Only the advertising period panel is toggled; the combo boxes stay as they are.
        /// </summary>
        private void SetBLEControlsVisible(bool enable)
        {
            advertisingPeriodpanel.Visible = enable;
        }

        private void enableAdvertisingcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!enableAdvertisingcheckBox.Checked)
            {
                SetBLEControlsVisible(false);
            }
            else
            {
                SetBLEControlsVisible(true);
                // Setting SelectedIndex from -1 raises wakeupcomboBox_SelectedIndexChanged, which
                // rebuilds the advertising list, so that list can already have a selection when
                // the next check runs.
                if (wakeupcomboBox.SelectedIndex == -1)
                {
                    wakeupcomboBox.SelectedIndex = 0;
                }
                if (advertisingcomboBox.SelectedIndex == -1)
                {
                    advertisingcomboBox.SelectedIndex = 0;
                }
            }            
        }

        /// <summary>
        /// Maps the enum to its combo-box string. Values other than the four named ones show the
        /// same item as pluse4_dBm.
        /// </summary>
        private void ShowTXPower(BLE_TX_Power_E txpower)
        {
            if (txpower == BLE_TX_Power_E.pluse4_dBm)
            {
                txPowerscomboBox.SelectedItem = MainForm.PLUSE4_DBM;
            }
            else if (txpower == BLE_TX_Power_E.pluse0_dBm)
            {
                txPowerscomboBox.SelectedItem = MainForm.PLUSE0_DBM;
            }
            else if (txpower == BLE_TX_Power_E.minus4_dBm)
            {
                txPowerscomboBox.SelectedItem = MainForm.MINUS4_DBM;
            }
            else if (txpower == BLE_TX_Power_E.minus8_dBm)
            {
                txPowerscomboBox.SelectedItem = MainForm.MINUS8_DBM;
            }
            else
            {
                txPowerscomboBox.SelectedItem = MainForm.PLUSE4_DBM;
            }
        }

        /// <summary>
        /// Reverse of ShowTXPower. A null selection matches no string and gives pluse4_dBm. A
        /// non-string item makes the cast throw, and the catch also gives pluse4_dBm.
        /// </summary>
        private BLE_TX_Power_E GetTXPowerFromCtl()
        {
            BLE_TX_Power_E txpower = BLE_TX_Power_E.pluse4_dBm;
            try
            {                
                if ((string)txPowerscomboBox.SelectedItem == MainForm.PLUSE4_DBM)
                {
                    txpower = BLE_TX_Power_E.pluse4_dBm;
                }
                else if ((string)txPowerscomboBox.SelectedItem == MainForm.PLUSE0_DBM)
                {
                    txpower = BLE_TX_Power_E.pluse0_dBm;
                }
                else if ((string)txPowerscomboBox.SelectedItem == MainForm.MINUS4_DBM)
                {
                    txpower = BLE_TX_Power_E.minus4_dBm;
                }
                else if ((string)txPowerscomboBox.SelectedItem == MainForm.MINUS8_DBM)
                {
                    txpower = BLE_TX_Power_E.minus8_dBm;
                }
                else
                {
                    txpower = BLE_TX_Power_E.pluse4_dBm;
                }
            }
            catch
            {
                txpower = BLE_TX_Power_E.pluse4_dBm;
            }
            return txpower;
        }

        /// <summary>
        /// The sample cap comes from the memory size and channel count. A w_memsiz of 256 uses the
        /// 65K caps and any other value the 128K caps. A chanCount other than 1 uses the
        /// two-channel cap.
        /// </summary>
        private ushort CalculateNumberOfSamples(DateTime startTime, DateTime stopTime, int chanCount)
        {
            ushort nCalculatedNumberofSamples = 0;
            int nMaxSample = 0;
            try
            {
                // Maximum number of samples
                if (MainForm.CDLStaticInfo.w_memsiz == 256)
                {//64KB
                    if (chanCount == 1)
                    {
                        nMaxSample = (int)MainForm.m_MaxSample1Chan65K;
                    }
                    else
                    {
                        nMaxSample = (int)MainForm.m_MaxSample2Chan65K;
                    }
                }
                else
                {//128KB
                    if (chanCount == 1)
                    {
                        nMaxSample = (int)MainForm.m_MaxSample1Chan128K;
                    }
                    else
                    {
                        nMaxSample = (int)MainForm.m_MaxSample2Chan128K;
                    }
                }

                TimeSpan ts = stopTime.Subtract(startTime);
                double dTotalMs = ts.TotalMilliseconds;

                // A zero span between start and stop gives zero samples.
                if (dTotalMs == 0)
                {
                    nCalculatedNumberofSamples = 0;
                }
                else
                {
                    // The rate is scaled by 1000 before it divides the millisecond span. For
                    // example, a 60000 ms span with GetSampleRate 10 gives 60000 / 10000 = 6, plus
                    // 1 for the first sample, so 7, which is then capped at nMaxSample.
                    long sampleRate = (long)GetSampleRate() * 1000;

                    int calculatedNumberofSample = 0;
                    calculatedNumberofSample = (int)(dTotalMs / sampleRate) + 1;

                    if (calculatedNumberofSample > nMaxSample)
                    {
                        calculatedNumberofSample = nMaxSample;
                    }
                    nCalculatedNumberofSamples = (ushort)calculatedNumberofSample;
                }
            }
            catch
            {
            }

            // Any exception inside the try leaves the result at 0.
            return nCalculatedNumberofSamples;
        }

        private void humidityresolutionchecktimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the modal message box opens, so later ticks can't stack
            // more boxes while it is shown; each start of the timer gives one message.
            humidityresolutionchecktimer.Enabled = false;
            MessageBox.Show(MainForm.LangCVT[442] + ", " + MainForm.LangCVT[443] + ".");
        }

        /// <param name="sampleRate">unit: mS</param>
        private void CalculateScanPeriod(long sampleRate)
        {
            try
            {
                // The result is at least 2, and above 2 it is rounded up to an even whole number.
                // Any exception sets m_ScanPeriod to 2.
                double d_ScanPeriod = sampleRate / m_SampleNumber;
                if (d_ScanPeriod <= 2)
                {
                    d_ScanPeriod = 2;
                }
                else
                {
                    // Fractions are rounded up first, so 7.3 becomes 8 and stays, while 8.5
                    // becomes 9 and then 10.
                    if (d_ScanPeriod % 1 != 0)
                    {
                        d_ScanPeriod = Math.Ceiling(d_ScanPeriod);
                    }

                    if (d_ScanPeriod % 2 != 0)
                    {
                        d_ScanPeriod = d_ScanPeriod + 1;
                    }
                }
                m_ScanPeriod = d_ScanPeriod;
            }
            catch
            {
                m_ScanPeriod = 2;
            }
        }

        /// <summary>
        /// Turns the user's sample count into the value stored on the logger. Below MEMORY512K the
        /// count is stored directly, truncated to ushort. Otherwise it is divided by divident with
        /// integer division, plus one, so 1000 with divident 10 gives 101. A divident of 0 throws,
        /// and nothing here catches it.
        /// </summary>
        private ushort GetNumberOfSamplesForLogger(ushort memorySize, uint userSetSamples, uint divident)
        {
            ushort numberoflogger = 0;
            if (memorySize < MainForm.MEMORY512K)
            {
                numberoflogger = (ushort)userSetSamples;
            }
            else
            {
                numberoflogger = (ushort)(userSetSamples / divident + 1);
            }

            return numberoflogger;
        }

        /// <summary>
        /// Turns a logger sample count back into the displayed value, then clamps it to the range 0
        /// to max.
        /// </summary>
        private decimal GetDisplayNumberOfSamplesFromLogger(ushort memorySize, ushort loggerSamples, byte ctlbyte, double divident, decimal max)
        {
            decimal decDispNumberofSamples = 0;
            if (memorySize < MainForm.MEMORY512K)
            {
                decDispNumberofSamples = loggerSamples;                
                if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
                {
                    // For the pressure display logger, the upper four bits of ctlbyte become bits
                    // 16 to 19 of the count. For example, ctlbyte 0x30 with loggerSamples 5 gives
                    // 3 << 16 | 5 = 196613.
                    uint value = ctlbyte;
                    value >>= (int)4;
                    value <<= (int)16;
                    decDispNumberofSamples = loggerSamples | value;
                }
            }
            else
            {
                // The large-memory path multiplies and subtracts one, so a stored 101 with
                // divident 10 shows 1009, and a stored 0 gives -1, which the check below clamps to
                // 0.
                decDispNumberofSamples = (decimal)(loggerSamples * divident - 1);
            }

            if (decDispNumberofSamples < 0)
            {
                decDispNumberofSamples = 0;
            }
            if (decDispNumberofSamples > max)
            {
                decDispNumberofSamples = max;
            }
            return decDispNumberofSamples;
        }

        private void extremeLoggerCreateCalTablebtn_Click(object sender, EventArgs e)
        {
            this.extremeLoggerCreateCalTablebtn.Enabled = false;
            bool bDebug;
            // If building the compensation table fails, nothing is sent and the button is enabled
            // again.
            if (!MainForm.CreateCompensationTable_UseAverage())
            {
                this.extremeLoggerCreateCalTablebtn.Enabled = true;
                return;
            }
            // As in the reread handler, a failed connect with bDebug false still goes on to send
            // the channel 1 temperature correction.
            if (!MainForm.ConnectVCPort(MainForm.s_PortName, out bDebug))
            {
                if (bDebug)
                {
                    this.extremeLoggerCreateCalTablebtn.Enabled = true;
                    MessageBox.Show(MainForm.LangCVT[478] + ".");
                    MainForm.UpdateDeviceInforForXT();
                    return;
                }
            }
            MainForm.SendWriteTemperatureCorrectionChan1Cmd();            
            MainForm.CloseComPort();
            this.extremeLoggerCreateCalTablebtn.Enabled = true;
        }

        private void extremeLoggerReadeCalTablebtn_Click(object sender, EventArgs e)
        {
            this.extremeLoggerReadeCalTablebtn.Enabled = false;
            // The clicked button is passed as sender so the shared callback can tell which action
            // to run. The button stays disabled until the callback returns.
            MainForm.ConfigButtonCallBack(sender);
            this.extremeLoggerReadeCalTablebtn.Enabled = true;
        }

        private void compareTempCorrectionBtn_Click(object sender, EventArgs e)
        {
            this.compareTempCorrectionBtn.Enabled = false;
            // Same pattern as the read-table button: the button is disabled while
            // ConfigButtonCallBack handles this sender.
            MainForm.ConfigButtonCallBack(sender);
            this.compareTempCorrectionBtn.Enabled = true;
        }

        private void defaultCfgBtn_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown along with the disabled button, and both are restored after
            // the callback returns.
            this.Cursor = Cursors.WaitCursor;
            this.defaultCfgBtn.Enabled = false;
            MainForm.ConfigButtonCallBack(sender);
            this.defaultCfgBtn.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void turnOnBLEBtn_Click(object sender, EventArgs e)
        {
            // The firmware revision is cut at its first NUL, as the serial is in
            // CheckEnteredValue.
            string fwrev = MainForm.enc.GetString(MainForm.CDLStaticInfo.b_FWrev);
            int nIndex = fwrev.IndexOf('\0');
            if (nIndex != -1)
            {
                fwrev = fwrev.Substring(0, nIndex);
            }

            // This is a text comparison of strings, not a numeric one. A revision that sorts
            // before m_AlwaysHasBLEFWRevision gets the two-line message, and nothing is sent.
            if (String.Compare(fwrev, MainForm.m_AlwaysHasBLEFWRevision) < 0)
            {
                MessageBox.Show(MainForm.LangCVT[548] + "\r\n" + MainForm.LangCVT[549]);
                return;
            }

            // The button's AccessibleName holds its current mode. In the turn-off mode the user
            // must confirm, and any answer other than Yes cancels.
            if (this.turnOnBLEBtn.AccessibleName == MainForm.TURNOFFBLEACCESSIBLENAME)
            {
                string messageBoxCaption = MainForm.LangCVT[551];
                MessageBoxButtons messageBoxButtons = MessageBoxButtons.YesNo;
                if (MessageBox.Show(MainForm.LangCVT[550], messageBoxCaption, messageBoxButtons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            this.turnOnBLEBtn.Enabled = false;
            MainForm.ConfigButtonCallBack(sender);
            this.turnOnBLEBtn.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void wakeupcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If nothing is selected or no key matches, the wake period stays 4.
                ushort wakeupTime = 4;
                if (wakeupcomboBox.SelectedItem != null)
                {
                    foreach (KeyValuePair<string, int> pair in MainForm.m_BLE_WakePeriod_Choices)
                    {
                        if (pair.Key == (string)wakeupcomboBox.SelectedItem)
                        {
                            wakeupTime = (ushort)pair.Value;
                            break;
                        }
                    }
                }

                // The list is rebuilt from scratch, which also drops the previous selection, so it
                // holds only advertise choices whose value is at most the wake period.
                advertisingcomboBox.Items.Clear();
                foreach (KeyValuePair<string, int> pair in MainForm.m_BLE_Advertise_Choices)
                {
                    if ((ushort)pair.Value <= wakeupTime)
                    {
                        advertisingcomboBox.Items.Add(pair.Key);
                    }
                }

                if (advertisingcomboBox.Items.Count > 0)
                {
                    if (MainForm.m_ConfigLoad)
                    {
                        // While a configuration is being loaded, the stored advertise time is
                        // BLE_Ad_Time times BASEPERIOD. For example, 3 and 2 give 6, which is
                        // looked up among the advertise choice values.
                        ushort adTime = (ushort)(MainForm.CDLBLETiming.BLE_Ad_Time * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);

                        bool bFound = false;
                        string key = "";
                        // The search covers every advertise choice, not only the ones just listed.
                        // When no value matches, the first listed item is chosen.
                        foreach (KeyValuePair<string, int> pair in MainForm.m_BLE_Advertise_Choices)
                        {
                            if (pair.Value == adTime)
                            {
                                bFound = true;
                                key = pair.Key;
                                break;
                            }
                        }

                        if (bFound)
                        {
                            advertisingcomboBox.SelectedItem = key;
                        }
                        else
                        {
                            advertisingcomboBox.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        advertisingcomboBox.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region IDisposable Support

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true, and base.Dispose runs
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
