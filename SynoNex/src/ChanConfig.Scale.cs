/*
 * Keeps one channel's scale, decimal-place, unit, label and alarm-limit controls consistent with
 * each other and with the saved configuration. Changing the input type either reloads the saved
 * zero/full scale (when the selection matches the stored inputtyp) or loads defaults from
 * MainForm.m_ChanSetup. It then pushes the range and decimal places into the alarm tabs bound to
 * this channel and copies the selection to the other channel's control. The shared flag
 * m_EnteredScaleValue tells decimalPTnumericUpDown_ValueChanged whether to shift existing values
 * to the new decimal places or leave them as they are. The two scale handlers cut any value longer
 * than m_ScaleTotalDigit digits.
 */
using System;
using System.Windows.Forms;

namespace SynoNex
{
    public partial class ChanConfig : UserControl
    {
        /// <summary>
        /// listen the eng change,we need get from-to value for future use automantically
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void externInputTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception in the handler is caught and discarded, so a failure part way leaves
            // the controls already set as they are and skips the later steps.
            try
            {
                int i;
                bool bChanged = true;
                // The control must sit directly in a TabPage; otherwise the handler returns before
                // changing anything.
                object parent = Parent;
                //parent
                if (parent.GetType().ToString() != "System.Windows.Forms.TabPage") return;
                // The tab text from index 5 on is parsed as a one-based channel number, so a
                // five-character prefix followed by "2" gives chanIdx 1; 0 is the first channel
                // and any other value is treated as the second channel further down.
                int chanIdx = Int16.Parse(((TabPage)parent).Text.Substring(5)) - 1;
                string engUnits = "";
                //get m_ScaleTotalDigit,fullscalenumericUpDown maxvalue
                m_ScaleTotalDigit = 4;
                // This four-digit maximum matches m_ScaleTotalDigit = 4 just set above, which the
                // two scale ValueChanged handlers use to cut longer entries.
                fullscalenumericUpDown.Maximum = 9999;
                zeroscalenumericUpDown.Maximum = 9999;
                //set zeroscalenumericUpDown enable
                zeroscalenumericUpDown.Enabled = true;
                zeroscalelabel.Enabled = true;
                // Each combo text maps to one stored inputtyp code (500mV 0, 1 V 1, 5 V 2, 10 V 3,
                // 0 - 20mA 17, 4 - 20mA 16, 10 - 50mA 18). bChanged stays true only when the saved
                // code equals the code of the selected text, meaning the saved scale belongs to
                // this selection. An item matching no branch leaves bChanged true and engUnits
                // empty.
                if ((string)externInputTypecomboBox.SelectedItem == "500mV")
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 0)
                    {
                        bChanged = false;
                    }
                    engUnits = "mV";
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "1 V")
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 1)
                    {
                        bChanged = false;
                    }
                    engUnits = "V";
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "5 V")
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 2)
                    {
                        bChanged = false;
                    }
                    engUnits = "V";
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "10 V")
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 3)
                    {
                        bChanged = false;
                    }
                    engUnits = "V";
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "0 - 20mA")
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 17)
                    {
                        bChanged = false;
                    }
                    engUnits = "mA";
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "4 - 20mA")
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 16)
                    {
                        bChanged = false;
                    }
                    engUnits = "mA";
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "10 - 50mA")
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 18)
                    {
                        bChanged = false;
                    }
                    engUnits = "mA";
                }
                // Set before decimalPTnumericUpDown.Value is assigned below, so that control's
                // ValueChanged handler keeps the scale values being loaded here instead of
                // shifting their decimal point; that handler clears the flag again.
                m_EnteredScaleValue = true;
                if (bChanged)
                {
                    // Saved parameters for this channel, read when the selection matches the
                    // stored input type.
                    DCConfig.CData.EXT_INP_PARAMS extInpParam = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx];
                    //gain data
                    decimal gain = (decimal)((double)MainForm.CDLAppConfigSp.SCALE_AD(extInpParam.unitsscale) / Math.Pow(10, ((double)decimalPTnumericUpDown.Value))) + zeroscalenumericUpDown.Value;

                    /////////////////////
                    decimalPTnumericUpDown.Value = (decimal)extInpParam.decpt;
                    // Decimal places follow the saved decpt and the step is 10^-decpt, e.g. decpt
                    // 2 gives an increment of 0.01.
                    zeroscalenumericUpDown.DecimalPlaces = (int)extInpParam.decpt;
                    zeroscalenumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-extInpParam.decpt));
                    // The stored offset is an integer scaled by 10^decpt: unitsoffset 150 with
                    // decpt 2 gives a zero scale of 1.50.
                    decimal zeroScaleValue = (decimal)((double)extInpParam.unitsoffset / Math.Pow(10, (double)(decimalPTnumericUpDown.Value)));
                    // Full scale is the span returned by SCALE_AD, brought to decimal units the
                    // same way, plus the zero offset; a span of 1000 with decpt 1 and zero 1.5
                    // gives 101.5.
                    decimal fullScaleValue = (decimal)((double)MainForm.CDLAppConfigSp.SCALE_AD(extInpParam.unitsscale) / Math.Pow(10, (double)(decimalPTnumericUpDown.Value))) + zeroScaleValue;

                    // For code 16 (4-20mA) the zero shown is full minus four fifths of the span:
                    // zero 0 and full 100 give mV = 80 and a zero of 20.
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp == 16) //4-20mA
                    {
                        decimal mV = (fullScaleValue - zeroScaleValue) * 4 / 5;
                        zeroScaleValue = fullScaleValue - mV;
                        zeroscalenumericUpDown.Value = zeroScaleValue;
                    }
                    else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp == 144)//High-bridge -17.5mV~+17.5mV
                    {
                        // For code 144 full scale is rebuilt from the raw unitsscale without
                        // SCALE_AD or the offset: unitsscale 65536 with decpt 0 gives 65536 /
                        // 65536 * 32767 = 32767. The zero-scale box is not updated in this branch.
                        fullScaleValue = (decimal)(extInpParam.unitsscale / Math.Pow(10, (double)(decimalPTnumericUpDown.Value)) / Math.Pow(2, 16) * 32767);
                    }
                    else
                    {
                        // All other types show the computed zero scale directly.
                        zeroscalenumericUpDown.Value = zeroScaleValue;
                    }

                    /////////////////////

                    fullscalenumericUpDown.DecimalPlaces = (int)extInpParam.decpt;
                    // Same decimal-place and step rule as the zero-scale box, applied to full
                    // scale.
                    fullscalenumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-extInpParam.decpt));
                    // Assigning Value raises fullscalenumericUpDown_ValueChanged, which sets the
                    // zero scale's Maximum to this value when it fits in four digits; a value
                    // outside Minimum..Maximum makes the setter throw and ends the handler.
                    fullscalenumericUpDown.Value = fullScaleValue;

                }
                else
                {
                    // When the selection differs from the saved type, defaults come from the first
                    // m_ChanSetup entry whose str equals the selected text; with no match the
                    // scale controls keep their current values.
                    for (i = 0; i < MainForm.m_ChanSetup.Length; i++)
                    {
                        if (MainForm.m_ChanSetup[i].str == (string)externInputTypecomboBox.SelectedItem)
                        {
                            decimalPTnumericUpDown.Value = (decimal)MainForm.m_ChanSetup[i].decpt;
                            zeroscalenumericUpDown.DecimalPlaces = (int)MainForm.m_ChanSetup[i].decpt;
                            zeroscalenumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                            // unitslo and unitshi are stored scaled by 10^decpt, so unitslo 400
                            // with decpt 2 shows as 4.00.
                            zeroscalenumericUpDown.Value = (decimal)(MainForm.m_ChanSetup[i].unitslo / Math.Pow(10, (double)(decimalPTnumericUpDown.Value)));
                            fullscalenumericUpDown.DecimalPlaces = (int)MainForm.m_ChanSetup[i].decpt;
                            fullscalenumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                            fullscalenumericUpDown.Value = (decimal)(MainForm.m_ChanSetup[i].unitshi / Math.Pow(10, (double)(decimalPTnumericUpDown.Value)));
                            // Only the first matching entry is used.
                            break;
                        }
                    }
                }
                //eng units
                char[] charList = new char[MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[chanIdx].e_units.Length];
                // Builds the stored engineering-unit text one element at a time, converting each
                // element to a char.
                for (int j = 0; j < charList.Length; j++)
                {
                    charList[j] = (char)(MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[chanIdx].e_units[j]);
                }
                string units = new string(charList);
                if (units.Length > 0)
                {
                    // The stored text ends at its first NUL character.
                    int index = units.IndexOf('\0');
                    if (index != -1)
                    {
                        units = units.Substring(0, index);
                    }
                    // Stored units take priority over the default chosen by input type above.
                    engunitstextBox.Text = units;
                }
                // The default unit (mV, V or mA) is used only when no stored unit text remains,
                // e.g. when the stored text starts with NUL.
                if (engunitstextBox.Text == "")
                {
                    engunitstextBox.Text = engUnits;
                }
                // The grandparent is expected to be the TabControl holding one TabPage per
                // channel.
                object par = this.Parent.Parent;
                ChanConfig otherChanConfig = null;
                if (par.GetType().ToString() == "System.Windows.Forms.TabControl")
                {
                    TabControl tabControl = (TabControl)par;
                    // The first page whose text differs from this control's page is taken as the
                    // other channel, and its first child is cast to ChanConfig; a different child
                    // type throws and ends the handler.
                    for (i = 0; i < tabControl.TabPages.Count; i++)
                    {
                        TabPage tp = tabControl.TabPages[i];
                        if (tp.Text != ((TabPage)parent).Text)
                        {
                            otherChanConfig = (ChanConfig)tp.Controls[0];
                            break;
                        }
                    }
                }
                ////
                parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                // Walks six levels up to reach the ConfigControl that shows the channel labels and
                // alarm tabs; the null check covers only the result of the last step.
                if (parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    // Label text depends on logger type and the current radio selections; see
                    // GetInputLabel.
                    string str = GetInputLabel(chanIdx);
                    if (chanIdx == 0)
                    {
                        ((ConfigControl)parent).ch1inputlabel.Text = str;
                        // Only with the external input selected do alarm tabs whose chan1btn is
                        // checked take this channel's range and decimal places. Maximum and
                        // Minimum are set before Value so the new zero scale falls inside the
                        // range.
                        if (externalbtn.Checked)
                        {
                            for (i = 0; i < ((ConfigControl)parent).alarmtabControl.TabPages.Count; i++)
                            {
                                // Each alarm tab's first child is expected to be an AlarmConfig.
                                AlarmConfig ai = (AlarmConfig)((ConfigControl)parent).alarmtabControl.TabPages[i].Controls[0];
                                if (ai.chan1btn.Checked)
                                {
                                    ai.setptnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    ai.setptnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    ai.setptnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    ai.setptnumericUpDown.Value = zeroscalenumericUpDown.Value;
                                    // For a high alarm the deadband runs from zero scale to the
                                    // set point; since the set point was just reset to zero scale,
                                    // this range is zero to zero.
                                    if (ai.almhightbtn.Checked)
                                    {
                                        ai.deadbandnumericUpDown.Maximum = ai.setptnumericUpDown.Value;
                                        ai.deadbandnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    }
                                    // For a low alarm the deadband runs from the set point to full
                                    // scale; if both alarm buttons are checked this range is the
                                    // one left in place.
                                    if (ai.almlowbtn.Checked)
                                    {
                                        ai.deadbandnumericUpDown.Minimum = ai.setptnumericUpDown.Value;
                                        ai.deadbandnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    }
                                    ai.deadbandnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    // The deadband is reset to zero scale after its range is set.
                                    ai.deadbandnumericUpDown.Value = zeroscalenumericUpDown.Value;
                                }
                            }
                        }
                    }
                    else
                    {
                        ((ConfigControl)parent).ch2inputlabel.Text = str;
                        // Same alarm update as channel 1, for tabs whose chan2btn is checked.
                        if (externalbtn.Checked)
                        {
                            for (i = 0; i < ((ConfigControl)parent).alarmtabControl.TabPages.Count; i++)
                            {
                                AlarmConfig ai = (AlarmConfig)((ConfigControl)parent).alarmtabControl.TabPages[i].Controls[0];
                                if (ai.chan2btn.Checked)
                                {
                                    ai.setptnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    ai.setptnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    ai.setptnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    ai.setptnumericUpDown.Value = zeroscalenumericUpDown.Value;
                                    if (ai.almhightbtn.Checked)
                                    {
                                        ai.deadbandnumericUpDown.Maximum = ai.setptnumericUpDown.Value;
                                        ai.deadbandnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    }
                                    if (ai.almlowbtn.Checked)
                                    {
                                        ai.deadbandnumericUpDown.Minimum = ai.setptnumericUpDown.Value;
                                        ai.deadbandnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    }
                                    ai.deadbandnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    ai.deadbandnumericUpDown.Value = zeroscalenumericUpDown.Value;
                                }
                            }
                        }
                    }
                }
                // Copies the selection to the other channel; this raises that control's
                // SelectedIndexChanged, which runs this handler there when its index actually
                // changes.
                if (otherChanConfig != null)
                {
                    //set the other chan same type with input
                    otherChanConfig.externInputTypecomboBox.SelectedIndex = externInputTypecomboBox.SelectedIndex;
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the text shown in ConfigControl's channel label from m_LoggerName, the channel
        /// number and the checked radio buttons, then appends a space and the trimmed tag. Pressure
        /// loggers use chantype for channel 1 and a temperature text for channel 2; barometer and
        /// temperature loggers with the external input selected use only the combo text, with no
        /// "CH n" prefix; unlisted logger types describe the digital input. Example: chanNum 0 on
        /// "PRESSURE LOGGER" with chantype "P" and tag " T1 " gives "CH 1 P T1".
        /// </summary>
        private string GetInputLabel(int chanNum)
        {
            string str = "";
            string igit = "";
            if ( MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                if (chanNum == 0)
                {
                    str = "CH 1 " + chantype.Text;
                }
                else
                {
                    str = "CH 2 " + MainForm.LangCVT[89];// TEMP
                    // When the unit panel is enabled the checked °C/°F radio text is appended
                    // after a space; otherwise m_Degree picks °F only for "DegreeF" and °C for any
                    // other value, with no space before it.
                    if (temperatureunitspanel.Enabled)
                    {
                        if (tempunitdegCbtn.Checked)
                        {
                            str += " " + tempunitdegCbtn.Text;
                        }
                        else
                        {
                            str += " " + tempunitdegFbtn.Text;
                        }
                    }
                    else
                    {
                        if (MainForm.m_Degree == "DegreeF")
                        {
                            str += "°F";
                        }
                        else
                        {
                            str += "°C";
                        }
                    }
                }
            }
            else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
            {
                // Barometer loggers with the internal input use chantype for both channels;
                // channel 2 appends the radio unit text whether or not the unit panel is enabled.
                if (internalbtn.Checked)
                {
                    if (chanNum == 0)
                    {
                        str = "CH 1 " + chantype.Text;
                    }
                    else
                    {
                        str = "CH 2 " + chantype.Text;
                        if (tempunitdegCbtn.Checked)
                        {
                            str += " " + tempunitdegCbtn.Text;
                        }
                        else
                        {
                            str += " " + tempunitdegFbtn.Text;
                        }
                    }
                }
                else
                {
                    // With the external input selected the label is only the selected combo text;
                    // no selection leaves just the tag appended at the end.
                    igit = (string)externInputTypecomboBox.SelectedItem;
                    if (igit != null)
                    {
                        str += igit;
                    }
                }
            }
            else if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
            {
                // Temperature and temperature/humidity loggers: channel 1 is always the
                // temperature text with its unit.
                if (internalbtn.Checked)
                {
                    if (chanNum == 0)
                    {
                        str = "CH 1 " + MainForm.LangCVT[89];// TEMP
                        if (temperatureunitspanel.Enabled)
                        {
                            if (tempunitdegCbtn.Checked)
                            {
                                str += " " + tempunitdegCbtn.Text;
                            }
                            else
                            {
                                str += " " + tempunitdegFbtn.Text;
                            }
                        }
                        else
                        {
                            if (MainForm.m_Degree == "DegreeF")
                            {
                                str += "°F";
                            }
                            else
                            {
                                str += "°C";
                            }
                        }
                    }
                    else
                    {
                        // Channel 2 is a second temperature for the two-channel logger, chantype
                        // for the temperature/pressure logger and relative humidity for the rest
                        // of this group.
                        if (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER) // add two channel temperature//
                        {

                            str = "CH 2 " + MainForm.LangCVT[89];// TEMP
                            if (temperatureunitspanel.Enabled)
                            {
                                if (tempunitdegCbtn.Checked)
                                {
                                    str += " " + tempunitdegCbtn.Text;
                                }
                                else
                                {
                                    str += " " + tempunitdegFbtn.Text;
                                }
                            }
                            else
                            {
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    str += "°F";
                                }
                                else
                                {
                                    str += "°C";
                                }
                            }
                        }
                        else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                        {
                            str = "CH 2 " + chantype.Text;
                        }
                        else
                        {
                            // Unlike the other branches this text ends with a space, so the joined
                            // label has two spaces before the tag.
                            str = "CH 2 " + MainForm.LangCVT[195] + " %RH ";// RH
                        }
                    }
                }
                else
                {
                    igit = (string)externInputTypecomboBox.SelectedItem;
                    if (igit != null)
                    {
                        str += igit;
                    }
                }
            }
            else
            {
                // Unlisted logger types start with the channel prefix and add a digital-input
                // description.
                if (chanNum == 0)
                {
                    str = "CH 1 ";
                }
                else
                {
                    str = "CH 2 ";
                }
                if (digitalExtBtn.Checked) //extbutton checked
                {
                    if (chanNum == 0)
                    {
                        str = "CH 1 ";
                    }
                    else
                    {
                        str = "CH 2 ";
                    }
                    // The first checked mode is used, in the order state, event, total, rate,
                    // numerical state; if none is checked only the prefix remains.
                    if (statebtn.Checked)
                    {
                        str += statebtn.Text;
                    }
                    else if (eventBtn.Checked)
                    {
                        str += eventBtn.Text;
                    }
                    else if (totalbtn.Checked)
                    {
                        str += totalbtn.Text;
                    }
                    else if (ratebtn.Checked)
                    {
                        str += ratebtn.Text;
                    }
                    else if (numericalStateBtn.Checked)
                    {
                        str += numericalStateBtn.Text;
                    }
                }
                else if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                {
                    // Event loggers label channel 1 with the digital channel type and channel 2
                    // with the text at LangCVT[357].
                    if (chanNum == 0)
                    {
                        str += digitalChantypeLabel.Text;
                    }
                    else
                    {
                        str += MainForm.LangCVT[357];// RPM
                    }
                }
                else
                {
                    str += digitalChantypeLabel.Text;
                }
            }
            // The tag is always appended, even when empty, leaving a trailing space.
            str = str + " " + chantagtextBox.Text.Trim();
            return str;
        }
        /// <summary>
        /// listen the ption change in gui,we will adjust other related
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void decimalPTnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Exceptions are caught and discarded, so a failed step leaves later controls and
            // alarm tabs unchanged.
            try
            {
                int i;
                //zero scale
                int oldDecPlaces = zeroscalenumericUpDown.DecimalPlaces;
                // Zero scale takes the new decimal places and a step of 10^-n, e.g. 3 places give
                // 0.001.
                zeroscalenumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                zeroscalenumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                // When the selection equals m_ChanSetup entry 13 the zero scale's maximum is that
                // entry's unitshi as stored, without the 10^decpt scaling used elsewhere; all
                // other selections use 9999.
                if ((string)externInputTypecomboBox.SelectedItem == MainForm.m_ChanSetup[13].str)
                {
                    zeroscalenumericUpDown.Maximum = (decimal)MainForm.m_ChanSetup[13].unitshi;
                }
                else
                {
                    zeroscalenumericUpDown.Maximum = 9999;
                }
                // When the user changes decimal places directly the flag is false and the digits
                // stay while the point moves: 1234 with old 0 and new 2 places becomes 12.34. When
                // values were just loaded or typed the flag is true and they are kept as they are.
                if (!m_EnteredScaleValue)
                {
                    zeroscalenumericUpDown.Value = (decimal)((double)zeroscalenumericUpDown.Value * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                }
                //full scale
                oldDecPlaces = fullscalenumericUpDown.DecimalPlaces;
                // Full scale follows the same decimal and step rule as zero scale.
                fullscalenumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                fullscalenumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                if (!m_EnteredScaleValue)
                {
                    // Same decimal-point shift as zero scale, using full scale's own old decimal
                    // places.
                    fullscalenumericUpDown.Value = (decimal)((double)fullscalenumericUpDown.Value * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                }
                //
                m_EnteredScaleValue = false;
                //
                object parent = Parent;
                //parent
                if (parent.GetType().ToString() != "System.Windows.Forms.TabPage") return;
                // Channel index parsed from the tab text as in
                // externInputTypecomboBox_SelectedIndexChanged.
                int chanIdx = Int16.Parse(((TabPage)parent).Text.Substring(5)) - 1;
                //
                parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                // Alarm tabs are updated only with the external input selected and the
                // ConfigControl found six levels up.
                if (parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl" && externalbtn.Checked)
                {
                    if (chanIdx == 0)//ch1
                    {
                        for (i = 0; i < ((ConfigControl)parent).alarmtabControl.TabPages.Count; i++)
                        {
                            // Each alarm tab's first child is expected to be an AlarmConfig; only
                            // tabs with chan1btn checked are changed.
                            AlarmConfig ai = (AlarmConfig)((ConfigControl)parent).alarmtabControl.TabPages[i].Controls[0];
                            if (ai.chan1btn.Checked)
                            {
                                //deadband
                                oldDecPlaces = ai.deadbandnumericUpDown.DecimalPlaces;
                                // The deadband limits are shifted by the deadband control's own
                                // old decimal places; its old value is kept and reassigned after
                                // the set point.
                                ai.deadbandnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                ai.deadbandnumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                                decimal oldDeadBandValue = ai.deadbandnumericUpDown.Value;
                                ai.deadbandnumericUpDown.Minimum = (decimal)((double)ai.deadbandnumericUpDown.Minimum * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                                ai.deadbandnumericUpDown.Maximum = (decimal)((double)ai.deadbandnumericUpDown.Maximum * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                                //set point
                                oldDecPlaces = ai.setptnumericUpDown.DecimalPlaces;
                                // The set point range is replaced by this channel's zero and full
                                // scale before its old value, shifted the same way, is reassigned:
                                // 500 with old 0 and new 1 place becomes 50.0.
                                ai.setptnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                ai.setptnumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                                decimal oldSetPtValue = ai.setptnumericUpDown.Value;
                                ai.setptnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                ai.setptnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                ai.setptnumericUpDown.Value = (decimal)((double)oldSetPtValue * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                                // A shifted value outside its new range makes the setter throw,
                                // which ends the handler and skips any remaining alarm tabs.
                                ai.deadbandnumericUpDown.Value = (decimal)((double)oldDeadBandValue * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                            }
                        }
                    }
                    else
                    {
                        // Same update as channel 1, for tabs whose chan2btn is checked.
                        for (i = 0; i < ((ConfigControl)parent).alarmtabControl.TabPages.Count; i++)
                        {
                            AlarmConfig ai = (AlarmConfig)((ConfigControl)parent).alarmtabControl.TabPages[i].Controls[0];
                            if (ai.chan2btn.Checked)
                            {
                                //deadband
                                oldDecPlaces = ai.deadbandnumericUpDown.DecimalPlaces;
                                ai.deadbandnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                ai.deadbandnumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                                decimal oldDeadBandValue = ai.deadbandnumericUpDown.Value;
                                ai.deadbandnumericUpDown.Minimum = (decimal)((double)ai.deadbandnumericUpDown.Minimum * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                                ai.deadbandnumericUpDown.Maximum = (decimal)((double)ai.deadbandnumericUpDown.Maximum * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                                //set point
                                oldDecPlaces = ai.setptnumericUpDown.DecimalPlaces;
                                ai.setptnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                ai.setptnumericUpDown.Increment = (decimal)Math.Pow(10.0, (double)(-decimalPTnumericUpDown.Value));
                                decimal oldSetPtValue = ai.setptnumericUpDown.Value;
                                ai.setptnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                ai.setptnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                ai.setptnumericUpDown.Value = (decimal)((double)oldSetPtValue * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                                ai.deadbandnumericUpDown.Value = (decimal)((double)oldDeadBandValue * Math.Pow(10, oldDecPlaces) / Math.Pow(10, (double)decimalPTnumericUpDown.Value));
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// listen the ption change in gui,we will adjust the decimal place
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fullscalenumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the full-scale value within m_ScaleTotalDigit digits and the zero scale's
            // maximum tied to it.
            try
            {
                int i;
                int totalDigit = 0;//number of digit
                string prevStr;
                // Formats with the current decimal places, so trailing zeros count as digits: 12.5
                // with 3 places becomes "12.500", five digits.
                prevStr = fullscalenumericUpDown.Value.ToString("F" + fullscalenumericUpDown.DecimalPlaces);
                string newStr = "";
                // Counts digits only, skipping sign and point, and stops at the index of the first
                // digit beyond the limit, leaving i there.
                for (i = 0; i < prevStr.Length; i++)
                {
                    //count the upper digit and current digit
                    if (char.IsDigit(prevStr[i])) //digit 
                        totalDigit += 1;
                    //count total digit
                    if (totalDigit > m_ScaleTotalDigit)  //exceed maximum
                        break;
                }
                //normal case:0~9999
                if (totalDigit <= m_ScaleTotalDigit)
                {
                    // Within the limit, zero scale may not exceed full scale.
                    zeroscalenumericUpDown.Maximum = fullscalenumericUpDown.Value;
                    m_EnteredScaleValue = false;
                    return;
                }
                //abnormal case ,0~19999 

                newStr = prevStr.Substring(0, i); //total digt less m_ScaleTotalDigit
                // Keeps every character before the extra digit, so "12.345" becomes "12.34" and
                // "1234.5" becomes "1234.".
                int pStr = newStr.IndexOf('.');
                //set scale value
                fullscalenumericUpDown.Value = Decimal.Parse(newStr);
                if (pStr == -1)
                {
                    decimalPTnumericUpDown.Value = Decimal.Zero;
                }
                else
                {
                    string subStr = newStr.Substring(pStr + 1);
                    // The new decimal places are the digits left after the point: "12.34" gives 2,
                    // and "1234." or a text without a point gives 0. With the flag still true from
                    // fullscalenumericUpDown_Enter the decimal handler does not shift the value
                    // just set.
                    decimalPTnumericUpDown.Value = (decimal)subStr.Length;
                }
                //
                m_EnteredScaleValue = false;
            }
            catch { }
        }
        /// <summary>
        /// listen the ption change in gui,we will adjust the decimal place
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zeroscalenumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same digit limit as the full-scale handler, without the Maximum update.
            try
            {
                int i;
                int totalDigit = 0;//number of digit
                string prevStr;
                // Formatted with the current decimal places, so trailing zeros count toward the
                // limit.
                prevStr = zeroscalenumericUpDown.Value.ToString("F" + zeroscalenumericUpDown.DecimalPlaces);
                string newStr = "";
                // Stops at the index of the first digit past m_ScaleTotalDigit; signs and points
                // are not counted.
                for (i = 0; i < prevStr.Length; i++)
                {
                    //count the upper digit and current digit
                    if (char.IsDigit(prevStr[i])) //digit 
                        totalDigit += 1;
                    //count total digit
                    if (totalDigit > m_ScaleTotalDigit)  //exceed maximum
                        break;
                }
                //normal case:0~9999
                if (totalDigit <= m_ScaleTotalDigit)
                {
                    m_EnteredScaleValue = false;
                    return;
                }
                    
                //abnormal case ,0~19999 
                
                newStr = prevStr.Substring(0, i); //total digt less m_ScaleTotalDigit
                // Position of the point in the kept text decides the new decimal places below.
                int pStr = newStr.IndexOf('.');
                //set scale value
                zeroscalenumericUpDown.Value = Decimal.Parse(newStr);
                if (pStr == -1)
                {
                    decimalPTnumericUpDown.Value = Decimal.Zero;
                }
                else
                {
                    string subStr = newStr.Substring(pStr + 1);
                    // The number of digits left after the point becomes the decimal places, e.g.
                    // "0.123" kept from "0.1234" gives 3.
                    decimalPTnumericUpDown.Value = (decimal)subStr.Length;
                }
                //
                m_EnteredScaleValue = false;
            }
            catch { }
        }
        /// <summary>
        /// icon btn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iconbtn_Click(object sender, System.EventArgs e)
        {
            // Opens the unit icon dialog for this channel and keeps the chosen icon in m_UnitIcon
            // only when the dialog returns OK.
            try
            {
                bool bChanged = true;
                object parent = Parent;
                // The combo text is mapped to the same input type codes as in
                // externInputTypecomboBox_SelectedIndexChanged; an unmatched item leaves inputType
                // 0 and bChanged true.
                byte inputType = 0;
                //parent
                if (parent.GetType().ToString() != "System.Windows.Forms.TabPage") return;
                int chanIdx = Int16.Parse(((TabPage)parent).Text.Substring(5)) - 1;
                if ((string)externInputTypecomboBox.SelectedItem == "500mV")
                {
                    inputType = 0;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 0)
                        bChanged = false;
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "1 V")
                {
                    inputType = 1;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 1)
                        bChanged = false;
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "5 V")
                {
                    inputType = 2;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 2)
                        bChanged = false;
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "10 V")
                {
                    inputType = 3;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 3)
                        bChanged = false;
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "0 - 20mA")
                {
                    inputType = 17;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 17)
                        bChanged = false;
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "4 - 20mA")
                {
                    inputType = 16;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 16)
                        bChanged = false;
                }
                else if ((string)externInputTypecomboBox.SelectedItem == "10 - 50mA")
                {
                    inputType = 18;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].inputtyp != 18)
                        bChanged = false;
                }
                //show unit icon dialog
                UnitIconDlg uiDlg = new UnitIconDlg();
                // The dialog gets the channel, the saved icon, whether the selection matches the
                // saved input type and the selected type code.
                uiDlg.m_ChanNum = chanIdx;
                uiDlg.m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanIdx].icon_sel;
                uiDlg.m_ConfiguredType = bChanged;
                uiDlg.m_InputType = inputType;
                if (uiDlg.ShowDialog() == DialogResult.OK)
                {
                    m_UnitIcon = uiDlg.m_UnitIcon;					
				}

                // The dialog is closed and disposed on both OK and cancel paths.
                uiDlg.Close();
                uiDlg.Dispose();
                uiDlg = null;
            }
            catch { }
        }
        /// <summary>
        /// listen to the tag change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chantagtextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the channel label in ConfigControl whenever the tag text changes,
                // since GetInputLabel appends the tag.
                object parent = Parent;
                //parent
                if (parent.GetType().ToString() != "System.Windows.Forms.TabPage") return;
                int chanIdx = Int16.Parse(((TabPage)parent).Text.Substring(5)) - 1;
                //
                parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                //ConfigControl 
                if (parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    string str = GetInputLabel(chanIdx);
                    if (chanIdx == 0)
                    {
                        ((ConfigControl)parent).ch1inputlabel.Text = str;
                    }
                    else
                    {
                        ((ConfigControl)parent).ch2inputlabel.Text = str;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// update the m_EnteredScaleValue True
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fullscalenumericUpDown_Enter(object sender, EventArgs e)
        {
            // Entering full scale marks its value as entered, so a decimal change caused by
            // cutting it to four digits keeps the value instead of shifting it.
            m_EnteredScaleValue = true;
        }
        /// <summary>
        /// update the m_EnteredScaleValue false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void decimalPTnumericUpDown_Enter(object sender, EventArgs e)
        {
            // Entering the decimal box clears the flag so a user change there shifts the scale
            // values' decimal point.
            m_EnteredScaleValue = false;
        }

        /// <summary>
        /// Returns how many decimal places are left for maxDigital digits after the integer part of
        /// numS. "12" with 4 gives 2, "12345" gives 0 and "123.4" gives 1. The integer part counts
        /// every character before the point, including a sign, and in that case the result can go
        /// negative: "12345.6" gives -1.
        /// </summary>
        private int GetDecimalPlaces(string numS, int maxDigital)
        {
            int n = 0;
            try
            {
                // A null numS throws here; the exception is caught and 0 is returned.
                int pIndex = numS.IndexOf('.');
                int digitals = 0;
                if (pIndex == -1)
                {
                    //integer
                    digitals = numS.Length;
                    if (digitals >= maxDigital)
                    {
                        n = 0;
                    }
                    else
                    {
                        n = maxDigital - digitals;
                    }
                }
                else
                {
                    //float
                    int digitals_1 = numS.Split('.')[0].Length;
                    n = maxDigital - digitals_1;
                }
            }
            catch { }
            return n;
        }
    }
}
