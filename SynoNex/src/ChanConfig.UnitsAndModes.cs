/*
 * Event handlers for one channel's configuration page keep the surrounding configuration screen in
 * step with the channel's unit, resolution and digital-mode choices. Each handler finds its
 * channel number from the TabPage that hosts this control and finds the ConfigControl six parent
 * levels up. The number comes either from the page Name after its first space (1-based) or from
 * the page Text from index 5 on, minus one (0-based). Through the ConfigControl the handlers
 * rewrite alarm unit labels in the static ConfigControl.almCfg array, the general page's input and
 * type labels, the sample-rate panel, the sensor combo box and the display and LCD function lists.
 * For the first channel they also reach into the second channel's ChanConfig. Shared state lives
 * in static MainForm fields such as m_LoggerName and m_HumResolution, and most handlers swallow
 * exceptions in empty catch blocks, so a failed lookup stops the update at that point.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using System.Management;
using System.Configuration.Install;

namespace SynoNex
{
    public partial class ChanConfig : UserControl
    {
        /// <summary>
        /// Copies the engineering-units text onto the setpoint and deadband unit labels of every
        /// alarm bound to this channel; any failure in the parent lookup or parsing is absorbed by
        /// the empty catch at the end.
        /// </summary>
        private void engunitstextBox_TextChanged(object sender, EventArgs e)
        {
            // Returns at once when externalbtn is unchecked, so typing in the box then changes no
            // alarm labels.
            if (externalbtn.Checked != true)
                return;

            try
            {
                int i;
                Control obj = this.Parent;
                // A ChanConfig not hosted directly on a TabPage has no channel number to read, so
                // the handler stops here.
                if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }

                string sChannelTabNameStr = ((TabPage)obj).Name;
                // The channel number is the page Name after its first space, 1-based: a Name
                // ending in " 2" gives 2. With no space IndexOf returns -1, so the whole Name is
                // parsed, and a non-numeric result throws into the catch.
                short nUnitTabChan = short.Parse(sChannelTabNameStr.Substring(sChannelTabNameStr.IndexOf(' ') + 1));

                // The ConfigControl sits six parent levels above this control; a null anywhere
                // along that chain throws NullReferenceException, which the catch absorbs.
                obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    // The loop bound is the alarm tab count while entries are read from the static
                    // ConfigControl.almCfg array, so that array must hold at least as many entries
                    // as there are alarm tabs.
                    for (i = 0; i < ((ConfigControl)obj).alarmtabControl.TabPages.Count; i++)
                    {
                        // Channel 1 matches alarms whose chan1btn is checked; any other channel
                        // number is treated as the second channel and matches chan2btn.
                        if (nUnitTabChan == 1)
                        {
                            if (ConfigControl.almCfg[i].chan1btn.Checked == true)
                            {
                                MainForm.SetText(ConfigControl.almCfg[i].setptunitlabel, engunitstextBox.Text);
                                MainForm.SetText(ConfigControl.almCfg[i].deadbandunitlabel, engunitstextBox.Text);
                            }
                        }
                        else
                        {
                            if (ConfigControl.almCfg[i].chan2btn.Checked == true)
                            {
                                MainForm.SetText(ConfigControl.almCfg[i].setptunitlabel, engunitstextBox.Text);
                                MainForm.SetText(ConfigControl.almCfg[i].deadbandunitlabel, engunitstextBox.Text);
                            }
                        }
                    }
                }
            } catch { }
        }

        /// <summary>
        /// Maps the checkbox onto the shared MainForm.m_HumResolution value, HIRESOLUTION when
        /// checked and LORESOLUTION otherwise, and shows the two hi-resolution labels only while it
        /// is checked.
        /// </summary>
        private void hiresolutincheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (hiresolutincheckBox.Checked == true)
                MainForm.m_HumResolution = MainForm.HIRESOLUTION;
            else
                MainForm.m_HumResolution = MainForm.LORESOLUTION;

            hiresolution1label.Visible = hiresolutincheckBox.Checked;
            hiresolution2label.Visible = hiresolutincheckBox.Checked;
        }
        /// <summary>
        /// Shared handler for the temperature-unit radio buttons: when one becomes checked it
        /// relabels the first alarm bound to this channel with the new unit, converts that alarm's
        /// setpoint and deadband to the new scale, and refreshes the channel's input label on the
        /// ConfigControl.
        /// </summary>
        private void tempunitdegCbtn_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is used rather than a fixed field, so this one handler serves whichever
            // temperature button raised the event.
            RadioButton checkedButton = (RadioButton)sender;
            try
            {
                int j;
                Control obj = this.Parent;
                if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }

                string sChannelTabNameStr = ((TabPage)obj).Name;
                // Same Name-based, 1-based channel number as in engunitstextBox_TextChanged.
                short nUnitTabChan = short.Parse(sChannelTabNameStr.Substring(sChannelTabNameStr.IndexOf(' ') + 1));

                double setptvalue = 0.0;
                double deadbandvalue = 0.0;
                obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                // A radio button raises CheckedChanged both when it is checked and when it is
                // unchecked; returning on the unchecked event keeps the relabel and conversion
                // from running for both buttons of one switch.
                if (checkedButton.Checked == false)
                    return;

                if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    // Unlike the loop in engunitstextBox_TextChanged, this one stops at the first
                    // matching alarm, and j keeps that index for the value conversion below.
                    for (j = 0; j < ConfigControl.almCfg.Length; j++)
                    {
                        if (nUnitTabChan == 1)
                        {
                            if (ConfigControl.almCfg[j].chan1btn.Checked == true)
                            {
                                ConfigControl.almCfg[j].setptunitlabel.Text = checkedButton.Text;
                                ConfigControl.almCfg[j].deadbandunitlabel.Text = checkedButton.Text;
                                break;
                            }
                        }
                        else
                        {
                            if (ConfigControl.almCfg[j].chan2btn.Checked == true)
                            {
                                ConfigControl.almCfg[j].setptunitlabel.Text = checkedButton.Text;
                                ConfigControl.almCfg[j].deadbandunitlabel.Text = checkedButton.Text;
                                break;
                            }
                        }
                    }

                    // The values are read as double so the MainForm conversion helpers can be
                    // applied, then cast back to decimal for the NumericUpDown controls.
                    setptvalue = (double)ConfigControl.almCfg[j].setptnumericUpDown.Value;
                    deadbandvalue = (double)ConfigControl.almCfg[j].deadbandnumericUpDown.Value;

                    // The newly checked button decides the direction: tempunitdegCbtn converts
                    // with FarenheitToCelsius, tempunitdegFbtn with CelsiusToFarenheit; a button
                    // with any other name leaves both values as read, and they are written back
                    // unchanged.
                    if (checkedButton.Name == "tempunitdegCbtn")
                    {
                        setptvalue = MainForm.FarenheitToCelsius(setptvalue);
                        deadbandvalue = MainForm.FarenheitToCelsius(deadbandvalue);
                    }
                    else if (checkedButton.Name == "tempunitdegFbtn")
                    {
                        setptvalue = MainForm.CelsiusToFarenheit(setptvalue);
                        deadbandvalue = MainForm.CelsiusToFarenheit(deadbandvalue);
                    }

                    // Setting NumericUpDown.Value outside its Minimum..Maximum range throws
                    // ArgumentOutOfRangeException; the empty catch then skips the remaining
                    // assignment, so a setpoint that fails leaves the deadband unconverted as
                    // well.
                    try
                    {
                        ConfigControl.almCfg[j].setptnumericUpDown.Value = (decimal)setptvalue;
                        ConfigControl.almCfg[j].deadbandnumericUpDown.Value = (decimal)deadbandvalue;
                    }
                    catch
                    {
                    }

                    // GetInputLabel takes a 0-based index, so the 1-based tab number is shifted
                    // down: channel 2 becomes index 1 and updates ch2inputlabel.
                    short nChanIndex = (short)(nUnitTabChan - 1);
                    String sInputLabelStr = GetInputLabel(nChanIndex);
                    if (nChanIndex == 0)
                    {
                        ((ConfigControl)obj).ch1inputlabel.Text = sInputLabelStr;
                    }
                    else
                    {
                        ((ConfigControl)obj).ch2inputlabel.Text = sInputLabelStr;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shared handler for the pressure-unit radio buttons of pressure-display loggers. The
        /// newly checked button rewrites the unit part of chantype and the output scale unit
        /// labels, while the button being unchecked records its own scale code in
        /// m_PrevPressureScale.
        /// </summary>
        private void pressuredisplaypsibtn_CheckedChanged(object sender, EventArgs e)
        {
            // Every other logger type ignores these buttons entirely, including the unchecked-side
            // bookkeeping below.
            if (MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                return;
            }

            RadioButton checkedButton = (RadioButton)sender;

            if (checkedButton.Checked)
            {
                // chantype.Text must contain a space: its first word is kept and everything after
                // it is replaced by the checked button's text, so "A X" becomes "A Y" where Y is
                // that text. With no space, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException.
                String sType = chantype.Text.Substring(0, chantype.Text.IndexOf(" ")).Trim();
                chantype.Text = sType + " " + checkedButton.Text;
                Control obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    // Only when the output tab is currently in configtabControl: each output scale
                    // label's old unit is captured through GetPressureType into the matching
                    // BeforeChange field, and this must happen before SetText overwrites the
                    // label, since the old unit is read from the label text itself.
                    if (((ConfigControl)obj).configtabControl.Contains(((ConfigControl)obj).outputtabPage))
                    {
                        ((ConfigControl)obj).m_OutputFullScaleUnitBeforeChange = MainForm.GetPressureType(((ConfigControl)obj).outputfullscaleunitlabel.Text);
                        MainForm.SetText(((ConfigControl)obj).outputfullscaleunitlabel, checkedButton.Text);
                        ((ConfigControl)obj).m_OutputLoScaleUnitBeforeChange = MainForm.GetPressureType(((ConfigControl)obj).outputloscaleunitlabel.Text);
                        MainForm.SetText(((ConfigControl)obj).outputloscaleunitlabel, checkedButton.Text);
                    }
                }
            }
            else
            {
                // The unchecked button stores a fixed numeric code for the unit being left; a name
                // not in this chain leaves m_PrevPressureScale as it was.
                if (checkedButton.Name == "pressuredisplaypsibtn")
                {
                    m_PrevPressureScale = 4;
                }
                else if (checkedButton.Name == "pressuredisplaykpabtn")
                {
                    m_PrevPressureScale = 1;
                }
                else if (checkedButton.Name == "pressuredisplaympabtn")
                {
                    m_PrevPressureScale = 0;
                }
                else if (checkedButton.Name == "pressuredisplaybarbtn")
                {
                    m_PrevPressureScale = 2;
                }
                else if (checkedButton.Name == "pressuredisplayatmbtn")
                {
                    m_PrevPressureScale = 3;
                }
                else if (checkedButton.Name == "pressuredisplaytorbtn")
                {
                    m_PrevPressureScale = 9;
                }
                else if (checkedButton.Name == "pressuredisplaymmhgbtn")
                {
                    m_PrevPressureScale = 8;
                }
                else if (checkedButton.Name == "pressuredisplaycmhgbtn")
                {
                    m_PrevPressureScale = 13;
                }
                else if (checkedButton.Name == "pressuredisplayinhgbtn")
                {
                    m_PrevPressureScale = 10;
                }
                else if (checkedButton.Name == "pressuredisplaymilibarbtn")
                {
                    m_PrevPressureScale = 6;
                }
                else if (checkedButton.Name == "pressuredisplayinchh2obtn")
                {
                    m_PrevPressureScale = 7;
                }
            }
        }


        /// <summary>
        /// Switches this channel to an external digital input: enables the external controls, picks
        /// default modes, adjusts the sample-rate panel for event and digital loggers, rewrites the
        /// display and LCD function lists, and refreshes alarm settings. The two calls at the end
        /// run on both the checked and the unchecked event.
        /// </summary>
        public void digitalExtBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (digitalExtBtn.Checked == true)
            {
                // Each of the two digital buttons clears the other; clearing digitalIntBtn raises
                // its CheckedChanged event, whose handler on an unchecked event only runs its two
                // trailing refresh calls.
                digitalIntBtn.Checked = false;

                digitalChantypeLabel.Enabled = false;
                digitalmodepanel.Enabled = false;

                digitalTypeBox.Enabled = true;
                stateeventtagpanel.Enabled = true;
                digitalengunitlabel.Enabled = true;
                digitalengunitstextBox.Enabled = true;
                digitaledgepanel.Enabled = true;
                digitalinvertcheckBox.Enabled = true;
                digitalbiascheckBox.Enabled = true;

                // Instant becomes the default external mode; if it was not already checked, its
                // CheckedChanged handler runs and rebuilds the sensor combo box.
                digitalInstantbtn.Checked = true;

                // Outside event loggers, a channel with none of state, event, total or rate chosen
                // defaults to total, which raises that button's CheckedChanged event.
                if (MainForm.m_LoggerName != MainForm.EVENTLOGGER
                    && (!statebtn.Checked
                    && !eventBtn.Checked
                    && !totalbtn.Checked
                    && !ratebtn.Checked))
                {
                    totalbtn.Checked = true;
                }

                int nUnitTabChan = 0;
                Control obj = this.Parent;
                try
                {
                    // This channel index comes from the page Text, not the Name: the text from
                    // index 5 on is parsed and 1 subtracted, so a Text ending in "2" there gives
                    // 1. If parsing throws, nUnitTabChan stays 0 and every step after this try
                    // runs as for the first channel.
                    nUnitTabChan = short.Parse(((TabPage)obj).Text.Substring(5)) - 1;
                    if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                    {
                        return;
                    }
                    obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if (obj == null)
                    {
                        return;
                    }

                    // On an event logger the first channel locks the sample rate, disabling its
                    // panel and setting the picker two seconds past MainForm.s_DTTime, and the
                    // channel itself is forced into state mode.
                    if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                    {
                        if (obj.GetType().ToString() == "SynoNex.ConfigControl"
                            && nUnitTabChan == 0)
                        {
                            ((ConfigControl)obj).sampleratepanel.Enabled = false;
                            ((ConfigControl)obj).sampleratepicker.Value = MainForm.s_DTTime.AddSeconds(2);
                        }

                        statebtn.Checked = true;

                        // The first channel also drives the second: it fetches the ChanConfig
                        // hosted on chantabControl's second page, relabels its external option
                        // from LangCVT entries, and puts it in external state mode before
                        // UpdateChannel2Page(true).
                        if (nUnitTabChan == 0)
                        {
                            ChanConfig chanCfg2 = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[1].Controls[0];
                            chanCfg2.digitalexternallabel.Text = MainForm.LangCVT[185] + " " + MainForm.LangCVT[200] + "/" + MainForm.LangCVT[199];
                            // Each of these Checked changes raises CheckedChanged on the second
                            // ChanConfig's buttons when the value changes, so that control runs
                            // this same method with its own channel index.
                            chanCfg2.digitalExtBtn.Checked = true;
                            chanCfg2.statebtn.Checked = true;

                            chanCfg2.UpdateChannel2Page(true);
                        }
                    }

                    // On a digital logger event mode fixes the sample rate the same way, and any
                    // other mode re-enables the panel.
                    if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER
                        && obj.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        if (eventBtn.Checked)
                        {
                            ((ConfigControl)obj).sampleratepanel.Enabled = false;
                            ((ConfigControl)obj).sampleratepicker.Value = MainForm.s_DTTime.AddSeconds(2);
                        }
                        else
                        {
                            ((ConfigControl)obj).sampleratepanel.Enabled = true;
                        }
                    }
                } catch { }

                // The function lists are edited in a separate try so a failure above does not stop
                // them; nUnitTabChan is whatever the first try left, 0 if parsing failed.
                try
                {
                    obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        if (nUnitTabChan == 0)
                        {
                            int j;
                            for (j = 0; j < ((ConfigControl)obj).displaylistBox.Items.Count; j++)
                            {
                                string item = (string)((ConfigControl)obj).displaylistBox.Items[j];
                                if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER
                                    || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                                {
                                    // On digital and event loggers, the first channel's external
                                    // input swaps function 0 for function 10 at the same position;
                                    // when function 10 is already listed, function 0 is only
                                    // removed.
                                    if (item == MainForm.m_LCDFunctions[0])
                                    {
                                        ((ConfigControl)obj).displaylistBox.Items.RemoveAt(j);
                                        if (!((ConfigControl)obj).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[10]))
                                        {
                                            ((ConfigControl)obj).displaylistBox.Items.Insert(j, MainForm.m_LCDFunctions[10]);
                                        }
                                    }
                                    // Event loggers also drop function 11 from the display list; j
                                    // is decremented so the item that slides into slot j is
                                    // examined on the next pass.
                                    if (item == MainForm.m_LCDFunctions[11]
                                        && MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                                    {
                                        ((ConfigControl)obj).displaylistBox.Items.RemoveAt(j);
                                        j--;
                                    }
                                }
                            }

                            // The LCD list gets the same edits as the display list, with one
                            // difference in how the index is stepped back.
                            for (j = 0; j < ((ConfigControl)obj).lcdlistBox.Items.Count; j++)
                            {
                                string item = (string)((ConfigControl)obj).lcdlistBox.Items[j];
                                if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER
                                    || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                                {
                                    if (item == MainForm.m_LCDFunctions[0])
                                    {
                                        ((ConfigControl)obj).lcdlistBox.Items.RemoveAt(j);
                                        if (!((ConfigControl)obj).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[10]))
                                        {
                                            ((ConfigControl)obj).lcdlistBox.Items.Insert(j, MainForm.m_LCDFunctions[10]);
                                        }
                                        else
                                        {
                                            // When function 10 is already present nothing is
                                            // reinserted, so j steps back to re-examine the item
                                            // that shifted into slot j.
                                            j--;
                                        }
                                    }
                                    else if (item == MainForm.m_LCDFunctions[11]
                                        && MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                                    {
                                        ((ConfigControl)obj).lcdlistBox.Items.RemoveAt(j);
                                        j--;
                                    }
                                }
                            }

                            ((ConfigControl)obj).ReorganizeList(((ConfigControl)obj).displaylistBox, ((ConfigControl)obj).lcdlistBox);

                            // Once the first channel is external, the second channel's state and
                            // event buttons become available; the internal path disables them
                            // again.
                            ChanConfig chanCfg2 = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[1].Controls[0];
                            chanCfg2.statebtn.Enabled = true;
                            chanCfg2.eventBtn.Enabled = true;
                        }
                        else
                        {
                            // Any channel other than the first swaps the first occurrence of
                            // function 8 for function 11 in each list, keeping its position.
                            int j;
                            for (j = 0; j < ((ConfigControl)obj).displaylistBox.Items.Count; j++)
                            {
                                string item = (string)((ConfigControl)obj).displaylistBox.Items[j];
                                if (item == MainForm.m_LCDFunctions[8])
                                {
                                    ((ConfigControl)obj).displaylistBox.Items.RemoveAt(j);
                                    ((ConfigControl)obj).displaylistBox.Items.Insert(j, MainForm.m_LCDFunctions[11]);
                                    break;
                                }
                            }

                            for (j = 0; j < ((ConfigControl)obj).lcdlistBox.Items.Count; j++)
                            {
                                string item = (string)((ConfigControl)obj).lcdlistBox.Items[j];
                                if (item == MainForm.m_LCDFunctions[8])
                                {
                                    ((ConfigControl)obj).lcdlistBox.Items.RemoveAt(j);
                                    ((ConfigControl)obj).lcdlistBox.Items.Insert(j, MainForm.m_LCDFunctions[11]);
                                    break;
                                }
                            }
                        }

                        ((ConfigControl)obj).ReorganizeList(((ConfigControl)obj).displaylistBox, ((ConfigControl)obj).lcdlistBox);
                    }
                } catch { }

                // Alarm process settings are refreshed only when the channel ends up in state or
                // event mode; bias and duration are not refreshed on this path.
                bool bUpdateProcess = false;
                if (statebtn.Checked || eventBtn.Checked)
                    bUpdateProcess = true;

                UpdateAlarmForDigitalLogger(nUnitTabChan, false/*bUpdateBias*/, bUpdateProcess, false/*bUpdateDuration*/);

                // Hi-resolution options are hidden for external inputs; the checkbox's checked
                // state is left as it is.
                if (digitalHiResolutioncheckBox.Visible)
                {
                    digitalHiResolutioncheckBox.Visible = false;
                    digitalHiResolution1label.Visible = false;
                    digitalHiResolution2label.Visible = false;
                }
            }

            // These run even when the button was just unchecked, so the general-page labels and
            // the external controls follow both transitions.
            UpdateChanInforInGeneralForDigital();
            UpdateDigitalExtControls();
        }
        /// <summary>
        /// Counterpart of digitalExtBtn_CheckedChanged for an internal digital input: enables the
        /// internal mode controls, disables the external ones, reverses the event-logger and
        /// function-list changes the external path makes, and sets up hi-resolution for the
        /// channel.
        /// </summary>
        public void digitalIntBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (digitalIntBtn.Checked == true)
            {
                // Clearing digitalExtBtn runs that handler's unchecked path, which only performs
                // its two trailing refresh calls.
                digitalExtBtn.Checked = false;

                digitalChantypeLabel.Enabled = true;
                digitalmodepanel.Enabled = true;

                digitalTypeBox.Enabled = false;
                stateeventtagpanel.Enabled = false;
                digitalengunitlabel.Enabled = false;
                digitalengunitstextBox.Enabled = false;
                digitaledgepanel.Enabled = false;
                digitalinvertcheckBox.Enabled = false;
                digitalbiascheckBox.Enabled = false;

                int nUnitTabChan = 0;
                Control obj = this.Parent;
                try
                {
                    // Same Text-based, 0-based channel index as in the external path; a parse
                    // failure leaves it at 0.
                    nUnitTabChan = short.Parse(((TabPage)obj).Text.Substring(5)) - 1;
                    if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                    {
                        return;
                    }
                    obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if (obj == null)
                    {
                        return;
                    }

                    // On an event logger the sample rate becomes editable again, and state mode
                    // and invert are cleared for this channel.
                    if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                    {
                        if (obj.GetType().ToString() == "SynoNex.ConfigControl")
                        {
                            ((ConfigControl)obj).sampleratepanel.Enabled = true;
                        }

                        statebtn.Checked = false;
                        digitalinvertcheckBox.Checked = false;
                        // For the first channel, the second ChanConfig gets its external label
                        // with an extra bracketed LangCVT text, is taken out of external and state
                        // mode, shows its tag panel, hides its edge panel and calls
                        // UpdateChannel2Page(false); each Checked change raises that control's
                        // CheckedChanged event.
                        if (nUnitTabChan == 0)
                        {
                            ChanConfig chanCfg2 = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[1].Controls[0];
                            chanCfg2.digitalexternallabel.Text = MainForm.LangCVT[185] + " " + MainForm.LangCVT[200] + "/" + MainForm.LangCVT[199] + " (" + MainForm.LangCVT[357] + ")";
                            chanCfg2.digitalExtBtn.Checked = false;
                            chanCfg2.statebtn.Checked = false;
                            chanCfg2.stateeventtagpanel.Visible = true;
                            chanCfg2.digitaledgepanel.Visible = false;

                            chanCfg2.UpdateChannel2Page(false);
                        }
                    }

                    if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER
                        && obj.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        ((ConfigControl)obj).sampleratepanel.Enabled = true;
                    }
                } catch { }

                // List edits for the internal case, again in their own try with nUnitTabChan from
                // above.
                try
                {
                    obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        if (nUnitTabChan == 0)
                        {
                            int j;
                            for (j = 0; j < ((ConfigControl)obj).displaylistBox.Items.Count; j++)
                            {
                                string item = (string)((ConfigControl)obj).displaylistBox.Items[j];
                                // The first occurrence of function 10 is removed and, on digital
                                // and event loggers, function 0 is put back in the same slot; the
                                // break means only that first match is handled.
                                if (item == MainForm.m_LCDFunctions[10])
                                {
                                    ((ConfigControl)obj).displaylistBox.Items.RemoveAt(j);
                                    if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER
                                        || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                                    {
                                        ((ConfigControl)obj).displaylistBox.Items.Insert(j, MainForm.m_LCDFunctions[0]);
                                    }
                                    break;
                                }
                            }

                            // On an event logger, function 11 is appended to the LCD list when the
                            // 128 bit of ch[1].b_proctyp in the application configuration is clear
                            // and the list does not already hold it.
                            if (MainForm.m_LoggerName == MainForm.EVENTLOGGER
                                && (MainForm.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp & 128) == 0
                                && !((ConfigControl)obj).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[11]))
                            {
                                ((ConfigControl)obj).lcdlistBox.Items.Add(MainForm.m_LCDFunctions[11]);
                            }

                            // The LCD list gets the same single swap of function 10 back to
                            // function 0.
                            for (j = 0; j < ((ConfigControl)obj).lcdlistBox.Items.Count; j++)
                            {
                                string item = (string)((ConfigControl)obj).lcdlistBox.Items[j];
                                if (item == MainForm.m_LCDFunctions[10])
                                {
                                    ((ConfigControl)obj).lcdlistBox.Items.RemoveAt(j);
                                    if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER
                                        || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                                    {
                                        ((ConfigControl)obj).lcdlistBox.Items.Insert(j, MainForm.m_LCDFunctions[0]);
                                    }
                                    break;
                                }
                            }

                            ((ConfigControl)obj).ReorganizeList(((ConfigControl)obj).displaylistBox, ((ConfigControl)obj).lcdlistBox);

                            // An internal first channel disables the second channel's state and
                            // event buttons.
                            ChanConfig chanCfg2 = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[1].Controls[0];
                            chanCfg2.statebtn.Enabled = false;
                            chanCfg2.eventBtn.Enabled = false;
                        }
                        else
                        {
                            int j;
                            for (j = 0; j < ((ConfigControl)obj).displaylistBox.Items.Count; j++)
                            {
                                string item = (string)((ConfigControl)obj).displaylistBox.Items[j];
                                // For any other channel, the first function 11 in the display list
                                // is removed and, on event loggers only, replaced by function 8 in
                                // the same slot; the LCD list is left as is.
                                if (item == MainForm.m_LCDFunctions[11])
                                {
                                    ((ConfigControl)obj).displaylistBox.Items.RemoveAt(j);
                                    if (MainForm.m_LoggerName == MainForm.EVENTLOGGER)
                                    {
                                        ((ConfigControl)obj).displaylistBox.Items.Insert(j, MainForm.m_LCDFunctions[8]);
                                    }
                                    break;
                                }
                            }

                            ((ConfigControl)obj).ReorganizeList(((ConfigControl)obj).displaylistBox, ((ConfigControl)obj).lcdlistBox);
                        }
                    }
                } catch { }

                // Unlike the external path, bias is refreshed here and process settings are not.
                UpdateAlarmForDigitalLogger(nUnitTabChan, true/*bUpdateBias*/, false/*bUpdateProcess*/, false/*bUpdateDuration*/);

                // The hi-resolution checkbox is offered only when the static configuration's
                // sensor type for this channel is 12; it starts checked when the channel's ext_inp
                // inputtyp is 254 or the shared resolution is already high.
                if (MainForm.CDLStaticCfg.b_senstyp[nUnitTabChan] == 12)
                {
                    digitalHiResolutioncheckBox.Visible = true;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[nUnitTabChan].inputtyp == 254 ||
                        MainForm.m_HumResolution == MainForm.HIRESOLUTION)
                        digitalHiResolutioncheckBox.Checked = true;
                    else
                        digitalHiResolutioncheckBox.Checked = false;
                }

                // The shared resolution follows the checkbox even when it was not made visible
                // above, so its current checked state decides m_HumResolution on every internal
                // selection.
                if (digitalHiResolutioncheckBox.Checked == true)
                    MainForm.m_HumResolution = MainForm.HIRESOLUTION;
                else
                    MainForm.m_HumResolution = MainForm.LORESOLUTION;

                // The two hi-resolution labels are shown only while the checkbox is checked, as in
                // hiresolutincheckBox_CheckedChanged.
                digitalHiResolution1label.Visible = digitalHiResolutioncheckBox.Checked;
                digitalHiResolution2label.Visible = digitalHiResolutioncheckBox.Checked;
            }

            UpdateChanInforInGeneralForDigital();
            UpdateDigitalExtControls();
        }
        /// <summary>
        /// Makes instant exclusive with average, hi and lo, then rebuilds the ConfigControl's
        /// sensor combo box from how many channels use instant mode. The rebuild runs on both
        /// checked and unchecked events, so a channel leaving instant mode is reflected too.
        /// </summary>
        private void digitalInstantbtn_CheckedChanged(object sender, EventArgs e)
        {
            if (digitalInstantbtn.Checked)
            {
                digitalAverageBtn.Checked = false;
                digitalHiBtn.Checked = false;
                digitalLoBtn.Checked = false;
            }

            Control obj = this.Parent;
            if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
            {
                return;
            }

            string sChannelTabNameStr = ((TabPage)obj).Name;
            // Same Name-based, 1-based channel number as in the analog handlers above; there is no
            // catch here, so a parse failure propagates.
            int nUnitTabChan = short.Parse(sChannelTabNameStr.Substring(sChannelTabNameStr.IndexOf(' ') + 1));

            int i, j;
            int nExternalCountInst = 0;
            obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
            if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
            {
                // Counts every page of chantabControl whose hosted ChanConfig has instant checked;
                // each page must hold a ChanConfig as its first control or the cast throws.
                for (i = 0; i < ((ConfigControl)obj).chantabControl.Controls.Count; i++)
                {
                    if (((ChanConfig)((ConfigControl)obj).chantabControl.Controls[i].Controls[0]).digitalInstantbtn.Checked)
                        nExternalCountInst++;
                }

                ((ConfigControl)obj).sensorcomboBox.Items.Clear();
                // With more than one channel in instant mode the sensor rate is fixed: the panel
                // is disabled and the only entry is the value 2, boxed as Int64 and selected.
                if (nExternalCountInst > 1)
                {
                    ((ConfigControl)obj).sensorpanel.Enabled = false;
                    ((ConfigControl)obj).sensorcomboBox.Items.Add((Int64)2);
                    ((ConfigControl)obj).sensorcomboBox.SelectedIndex = 0;
                }
                else
                {
                    // Otherwise the entries come from CalculateScanRateList for the previous
                    // sample rate and are added in reverse, so a list [a, b, c] appears as c, b,
                    // a.
                    ArrayList timeList = ((ConfigControl)obj).CalculateScanRateList(((ConfigControl)obj).m_OldSampleRate);

                    ((ConfigControl)obj).sensorpanel.Enabled = true;
                    for (i = timeList.Count - 1; i >= 0; i--)
                    {
                        ((ConfigControl)obj).sensorcomboBox.Items.Add((Int64)timeList[i]);
                    }

                    // The entry equal to w_scanper times BASEPERIOD is selected; entries are boxed
                    // Int64, so unboxing as long works. If several match the last wins, and if
                    // none does the cleared box keeps SelectedIndex -1.
                    for (i = 0; i < ((ConfigControl)obj).sensorcomboBox.Items.Count; i++)
                    {
                        if ((long)((ConfigControl)obj).sensorcomboBox.Items[i] == MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper *
                            MainForm.CDLAppConfig.MaxLimit.BASEPERIOD)
                            ((ConfigControl)obj).sensorcomboBox.SelectedIndex = i;
                    }
                }

                // The general page's type label for channel 1 or 2 shows the instant button's
                // text; any other channel number changes nothing.
                if (digitalInstantbtn.Checked)
                {
                    if (nUnitTabChan == 1)
                        MainForm.SetText(((ConfigControl)obj).ch1typelabel, digitalInstantbtn.Text);
                    if (nUnitTabChan == 2)
                        MainForm.SetText(((ConfigControl)obj).ch2typelabel, digitalInstantbtn.Text);
                }
            }
        }
        /// <summary>
        /// Handler keyed on the sender button: when it becomes checked it clears instant mode,
        /// which raises digitalInstantbtn's CheckedChanged and rebuilds the sensor list, and it
        /// copies the button's text to the channel's type label.
        /// </summary>
        private void digitalAverageBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton checkedRadioBtn = (RadioButton)sender;
            if (checkedRadioBtn.Checked == true)
                digitalInstantbtn.Checked = false;

            Control obj = this.Parent;
            if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
            {
                return;
            }

            string sChannelTabNameStr = ((TabPage)obj).Name;
            int nUnitTabChan = short.Parse(sChannelTabNameStr.Substring(sChannelTabNameStr.IndexOf(' ') + 1));

            obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
            // CalculateBatteryLoad runs on both the checked and the unchecked event, whenever the
            // ConfigControl is found.
            if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
            {
                ((ConfigControl)obj).CalculateBatteryLoad();
                if (checkedRadioBtn.Checked)
                {
                    if (nUnitTabChan == 1)
                        MainForm.SetText(((ConfigControl)obj).ch1typelabel, checkedRadioBtn.Text);
                    if (nUnitTabChan == 2)
                        MainForm.SetText(((ConfigControl)obj).ch2typelabel, checkedRadioBtn.Text);
                }
            }
        }

        /// <summary>
        /// Puts the channel into state mode: shows the state/event tag panel, hides the edge and
        /// total/rate panels and refreshes process alarm settings; outside event loggers the
        /// channel is also enabled and invert is shown.
        /// </summary>
        private void statebtn_CheckedChanged(object sender, EventArgs e)
        {
            if (statebtn.Checked)
            {
                if (MainForm.m_LoggerName != MainForm.EVENTLOGGER)
                {
                    enabledcheckBox.Checked = true;
                    digitalinvertcheckBox.Visible = true;
                }

                stateeventtagpanel.Visible = true;
                digitaledgepanel.Visible = false;
                digitalExtTotalRatepanel.Visible = false;

                int nUnitTabChan = 0;
                Control obj = this.Parent;
                try
                {
                    // 0-based index from the page Text; a return inside this try leaves the whole
                    // method, skipping the refresh calls after the if.
                    nUnitTabChan = short.Parse(((TabPage)obj).Text.Substring(5)) - 1;
                    if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                    {
                        return;
                    }
                    obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if (obj == null)
                    {
                        return;
                    }
                }
                catch { }

                UpdateAlarmForDigitalLogger(nUnitTabChan, false/*bUpdateBias*/, true/*bUpdateProcess*/, false/*bUpdateDuration*/);
            }

            // These refresh calls run on both checked and unchecked events.
            UpdateChanInforInGeneralForDigital();
            UpdateDigitalExtControls();
            UpdateDigitalNoteBox();
        }
        /// <summary>
        /// Puts the channel into event mode; the sample-rate panel is re-enabled first on every
        /// call, so leaving event mode frees it, and on a digital logger entering event mode locks
        /// it again below.
        /// </summary>
        private void eventBtn_CheckedChanged(object sender, EventArgs e)
        {
            Control obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
            if (obj != null && obj.GetType().ToString() == "SynoNex.ConfigControl")
            {
                ((ConfigControl)obj).sampleratepanel.Enabled = true;
            }

            if (eventBtn.Checked)
            {
                // Outside event loggers invert is hidden and the channel enabled; event mode then
                // shows both the tag panel and the edge panel.
                if (MainForm.m_LoggerName != MainForm.EVENTLOGGER)
                {
                    digitalinvertcheckBox.Visible = false;
                    enabledcheckBox.Checked = true;
                }
                stateeventtagpanel.Visible = true;
                digitaledgepanel.Visible = true;
                digitalExtTotalRatepanel.Visible = false;

                int nUnitTabChan = 0;
                obj = this.Parent;
                try
                {
                    nUnitTabChan = short.Parse(((TabPage)obj).Text.Substring(5)) - 1;
                    if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                    {
                        return;
                    }
                    obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if (obj == null)
                    {
                        return;
                    }

                    // Here the picker is set two seconds past the ConfigControl's own DTTime
                    // rather than MainForm.s_DTTime as in the external-input handler.
                    if (obj.GetType().ToString() == "SynoNex.ConfigControl"
                        && MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
                    {
                        ((ConfigControl)obj).sampleratepanel.Enabled = false;
                        ((ConfigControl)obj).sampleratepicker.Value = ((ConfigControl)obj).DTTime.AddSeconds(2);
                    }
                } catch { }

                UpdateAlarmForDigitalLogger(nUnitTabChan, false/*bUpdateBias*/, true/*bUpdateProcess*/, false/*bUpdateDuration*/);
            }

            UpdateChanInforInGeneralForDigital();
            UpdateDigitalExtControls();
            UpdateDigitalNoteBox();
        }
        /// <summary>
        /// Puts the channel into total mode, sets up the edge and scale controls, refreshes alarm
        /// settings, and then tells UpdateButtonListBox which channel pages are in total mode.
        /// </summary>
        private void totalbtn_CheckedChanged(object sender, EventArgs e)
        {
            int nUnitCount;
            int nUnitTabChan = 0;
            try
            {
                Control obj = this.Parent;
                if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }

                // A non-TabPage parent returns; a parse failure leaves nUnitTabChan at 0 and the
                // method carries on as for the first channel.
                nUnitTabChan = short.Parse(((TabPage)obj).Text.Substring(5)) - 1;
            }
            catch
            {
            }

            if (totalbtn.Checked)
            {
                digitalinvertcheckBox.Visible = false;
                stateeventtagpanel.Visible = false;
                digitaledgepanel.Visible = true;
                digitalExtTotalRatepanel.Visible = true;
                // Total mode hides the last and real-time choices but shows the scale controls.
                digitalLastBtn.Visible = false;
                digitalRealTimeBtn.Visible = false;
                digitalScaleLabel.Visible = true;
                digitalScaletextBox.Visible = true;
                // On a digital logger the hidden real-time button is still checked.
                if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
                    digitalRealTimeBtn.Checked = true;

                // Scale controls are refreshed before alarm settings; all three alarm flags are
                // false here.
                UpdateDigitalScaleControls(nUnitTabChan);
                UpdateAlarmForDigitalLogger(nUnitTabChan, false/*bUpdateBias*/, false/*bUpdateProcess*/, false/*bUpdateDuration*/);
            }

            // Run on both checked and unchecked events, before the total flags are gathered below.
            UpdateChanInforInGeneralForDigital();
            UpdateDigitalExtControls();

            try
            {
                bool sampleChannelTotal = false;
                bool resetChannelTotal = false;
                Control obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if (obj == null)
                {
                    return;
                }
                if (obj.GetType().ToString() != "SynoNex.ConfigControl")
                {
                    return;
                }

                // The first page gives the sample channel's total flag; every later page
                // overwrites the reset flag, so with more than two pages the last one wins.
                // Example: page 0 in total mode and page 1 in rate mode gives (true, false).
                for (nUnitCount = 0; nUnitCount < ((ConfigControl)obj).chantabControl.TabPages.Count; nUnitCount++)
                {
                    ChanConfig chanCfg = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[nUnitCount].Controls[0];
                    if (nUnitCount == 0)
                    {
                        sampleChannelTotal = chanCfg.totalbtn.Checked;
                    }
                    else
                    {
                        resetChannelTotal = chanCfg.totalbtn.Checked;
                    }
                }

                UpdateButtonListBox(sampleChannelTotal, resetChannelTotal);
                UpdateDigitalNoteBox();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a failure here is reported in a message box instead
                // of being swallowed.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same steps as totalbtn_CheckedChanged for rate mode, except that the last and real-time
        /// choices stay visible, no real-time default is set, and no total flags are passed to
        /// UpdateButtonListBox.
        /// </summary>
        private void ratebtn_CheckedChanged(object sender, EventArgs e)
        {
            int nUnitTabChan = 0;
            try
            {
                Control obj = this.Parent;
                if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }

                nUnitTabChan = short.Parse(((TabPage)obj).Text.Substring(5)) - 1;
            }
            catch
            {
            }

            if (ratebtn.Checked)
            {
                digitalinvertcheckBox.Visible = false;
                stateeventtagpanel.Visible = false;
                digitaledgepanel.Visible = true;
                digitalExtTotalRatepanel.Visible = true;
                digitalLastBtn.Visible = true;
                digitalRealTimeBtn.Visible = true;
                digitalScaleLabel.Visible = true;
                digitalScaletextBox.Visible = true;

                UpdateDigitalScaleControls(nUnitTabChan);
                UpdateAlarmForDigitalLogger(nUnitTabChan, false/*bUpdateBias*/, false/*bUpdateProcess*/, false/*bUpdateDuration*/);
            }

            UpdateChanInforInGeneralForDigital();
            UpdateDigitalExtControls();
            UpdateDigitalNoteBox();
        }
        /// <summary>
        /// The edge panel is usable only while numerical state is not selected; selecting it also
        /// enables the channel and shows the tag panel, and unchecking changes nothing else.
        /// </summary>
        private void numericalStateBtn_CheckedChanged(object sender, EventArgs e)
        {
            digitaledgepanel.Enabled = !numericalStateBtn.Checked;
            if (numericalStateBtn.Checked)
            {
                enabledcheckBox.Checked = true;
                stateeventtagpanel.Visible = true;
            }
        }

        /// <summary>
        /// Writes this channel's input label onto the ConfigControl's general page and shows the
        /// channel's type label only for internal inputs; index 0 updates the ch1 labels and any
        /// other index the ch2 labels.
        /// </summary>
        private void UpdateChanInforInGeneralForDigital()
        {
            int nUnitTabChan = 0;
            Control obj = this.Parent;
            try
            {
                // Same Text-based, 0-based index as the digital handlers; a failure anywhere is
                // absorbed by the empty catch and leaves the labels unchanged.
                nUnitTabChan = short.Parse(((TabPage)obj).Text.Substring(5)) - 1;
                if (obj.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }
                obj = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if (obj == null)
                {
                    return;
                }

                if (obj.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    string sInputLabelStr = GetInputLabel(nUnitTabChan);
                    if (nUnitTabChan == 0)
                    {
                        ((ConfigControl)obj).ch1inputlabel.Text = sInputLabelStr;
                        // When neither digital button is checked, the type label's visibility is
                        // left as it was.
                        if (digitalExtBtn.Checked)
                            ((ConfigControl)obj).ch1typelabel.Visible = false;
                        else if (digitalIntBtn.Checked)
                            ((ConfigControl)obj).ch1typelabel.Visible = true;
                    }
                    else
                    {
                        ((ConfigControl)obj).ch2inputlabel.Text = sInputLabelStr;
                        if (digitalExtBtn.Checked)
                            ((ConfigControl)obj).ch2typelabel.Visible = false;
                        else if (digitalIntBtn.Checked)
                            ((ConfigControl)obj).ch2typelabel.Visible = true;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
