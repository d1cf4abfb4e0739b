/*
 * Drives the digital-channel part of a per-channel configuration page, keeping the page and its
 * sibling pages consistent with the logger configuration held in static MainForm fields. Each
 * instance sits on a TabPage whose text yields a 1-based channel number from its sixth character
 * onward, and reaches the enclosing ConfigControl six Parent levels up to read or change the other
 * channel tabs, alarm tabs, timer tab and button-function list. MainForm.CDLAppConfig and
 * MainForm.CDLStaticCfg supply bit flags, input types, scale values and sensor types that decide
 * which controls are enabled and what values they show. Many handlers catch exceptions and either
 * discard them or fall back to zero, so a missing parent, a bad cast or an out-of-range index
 * usually leaves the UI partly updated rather than failing. UpdateDigitalExtControls does nothing
 * while MainForm.m_ConfigLoad is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SynoNex
{
    public partial class ChanConfig : UserControl
    {
        /// <summary>
        /// Rebuilds the note text from scratch: the caption of the first checked mode button, a
        /// CRLF, then the matching static note from MainForm. The checks run in a fixed order,
        /// state or numerical state first, then event, total and rate. If no mode button is
        /// checked, the box is left empty.
        /// </summary>
        private void UpdateDigitalNoteBox()
        {
            // Clearing first keeps the AppendText calls below from stacking onto the previous
            // note.
            digitalNoteBox.Text = "";
            if (statebtn.Checked || numericalStateBtn.Checked)
            {
                // Numerical-state mode reuses the state button's caption and the state note rather
                // than text of its own.
                digitalNoteBox.AppendText(statebtn.Text + ":");
                digitalNoteBox.AppendText("\r\n");
                digitalNoteBox.AppendText(MainForm.s_StateNote);
            }
            else if (eventBtn.Checked)
            {
                digitalNoteBox.AppendText(eventBtn.Text + ":");
                digitalNoteBox.AppendText("\r\n");
                digitalNoteBox.AppendText(MainForm.s_EventNote);
            }
            else if (totalbtn.Checked)
            {
                digitalNoteBox.AppendText(totalbtn.Text + ":");
                digitalNoteBox.AppendText("\r\n");
                digitalNoteBox.AppendText(MainForm.s_TotalNote);
            }
            else if (ratebtn.Checked)
            {
                digitalNoteBox.AppendText(ratebtn.Text + ":");
                digitalNoteBox.AppendText("\r\n");
                digitalNoteBox.AppendText(MainForm.s_RateNote);
            }
        }

        /// <summary>
        /// Copies this page's bias checkbox value to the bias checkbox on every other channel page,
        /// then has the ConfigControl recalculate battery load. Any exception, such as a
        /// non-numeric tab caption or a broken parent chain, is swallowed and ends the handler
        /// without further changes.
        /// </summary>
        private void digitalbiascheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            bool state = digitalbiascheckBox.Checked;

            try
            {
                Object obj = (Object)Parent;
                // The tab caption from its sixth character onward is the 1-based channel number; a
                // caption ending in "2" gives ch = 1. Text that Int16.Parse rejects throws and
                // stops the handler here.
                int ch = Int16.Parse(((TabPage)obj).Text.Substring(5)) - 1;
                
                // Six Parent steps lead to the ConfigControl. The null test covers only the last
                // step; a null earlier in the chain throws and is caught below.
                obj = (Object)Parent.Parent.Parent.Parent.Parent.Parent;
                if (obj != null)
                {
                    // Comparing the full type name means any other container is skipped silently
                    // instead of throwing on a cast.
                    if (obj.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        for (i = 0; i < ((ConfigControl)obj).chantabControl.TabPages.Count; i++)
                        {
                            // The page that raised the event is skipped, since it already holds
                            // the new value.
                            if (i!= ch)
                            {
                                object status1 = ((ConfigControl)obj).chantabControl.TabPages[i];
                                // Each channel tab is expected to hold a ChanConfig as its first
                                // control; otherwise the cast throws, the loop stops partway and
                                // the battery load is not recalculated.
                                ChanConfig cc = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[i].Controls[0];


                                // A checkbox that already has the target value is not assigned, so
                                // no CheckedChanged event is raised for it.
                                if (cc.digitalbiascheckBox.Checked != state)
                                {
                                    cc.digitalbiascheckBox.Checked = state;
                                }
                            }
                            
                        }
                        ((ConfigControl)obj).CalculateBatteryLoad();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the general-tab channel info first, then forwards to the chantype TextChanged
        /// handler, passing chantype as the sender so that handler sees its own control.
        /// </summary>
        private void digitalChantypeLabel_TextChanged(object sender, EventArgs e)
        {
            UpdateChanInforInGeneralForDigital();
            chantype_TextChanged(chantype, e); 
        }

        /// <summary>
        /// Chooses the digital type label text and whether the internal-input panel is enabled from
        /// the static sensor type byte of channel ch. Codes with an empty case, and codes not
        /// listed, leave both the label and the panel as they were. An out-of-range ch throws and
        /// is swallowed.
        /// </summary>
        public void UpdateDigiInternalChanTypeText(int ch)
        {
            try
            {
                switch (MainForm.CDLStaticCfg.b_senstyp[ch])
                {
                    case Firmware.SENS_TSMP:   //#define SENS_TSMP       0x01
                    case Firmware.SENS_TTMP:
                    case Firmware.SENS_RTD2: // type 48				
                        // For these sensor types the panel is enabled on every channel.
                        digitalChantypeLabel.Text = MainForm.m_TemperatureLable;
                        digitalIntpanel.Enabled = true;
                        break;
                    case Firmware.SENS_DIG1:   //#define SENS_DIG1       0x03    // on/off, and increments totalizer
                    case 10:
                    case 11:
                    case 12:
                    case Firmware.SENS_TC2: // type 15
                        // This group also shows the temperature label, but the panel's state
                        // depends on the channel.
                        digitalChantypeLabel.Text = MainForm.m_TemperatureLable;
                        // Only the second channel (ch 1) disables the panel; for example ch 0 with
                        // SENS_TC2 keeps it enabled.
                        if (ch == 1)
                        {
                            digitalIntpanel.Enabled = false;
                        }
                        else
                        {
                            digitalIntpanel.Enabled = true;
                        }
                        break;
                    case Firmware.SENS_HUMID:   //#define SENS_HUMID      0x02
                    case Firmware.SENS_HUMID2: // type 49
                        // UpdateAlarmForDigitalLogger later takes this text from its first space
                        // onward as the alarm unit, so with a one-word localized prefix the alarm
                        // unit becomes " %RH".
                        digitalChantypeLabel.Text = MainForm.LangCVT[195] + " %RH";
                        digitalIntpanel.Enabled = true;
                        break;
                        
                    // These explicit cases change nothing, with the same effect as an unlisted
                    // code.
                    case 4:
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                    case 7:
                        break;
                    case 9:
                        break;
                    case Firmware.SENS_TYPE_J:  //13
                        break;
                    case Firmware.SENS_E_THER: // 14
                        break;
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens the unit icon dialog with the channel number, the stored icon, an input type code,
        /// and a flag telling whether the stored configuration matches the mode selected on this
        /// page. Only an OK result copies the chosen icon into m_UnitIcon.
        /// </summary>
        private void digitaliconbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts as a match and is cleared by any of the mode checks below.
                bool configtype = true;
                Object obj = (Object)Parent;
                byte m_input_type = 0xFF;
                // Without a TabPage parent there is no channel number to parse, so no dialog is
                // shown.
                if ((obj).GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }
                int ch = Int16.Parse(((TabPage)obj).Text.Substring(5)) - 1;
                bool trigcfg = false;
                bool modcfg = false;
                // Channel 0 tests bit 0x1000 and every other channel tests bit 0x2000. The mod
                // flag is checked first, so when both bits are set only modcfg becomes true: ch 1
                // with rec_dig_mod = 0x2000 and rec_dig_trig = 0x2000 gives modcfg true and
                // trigcfg false.
                if (ch == 0)
                {
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod & 0x1000) == 0x1000)
                    {
                        modcfg = true;
                    }
                    else if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x1000) == 0x1000)
                    {
                        trigcfg = true;
                    }
                    else
                    {
                        trigcfg = false;
                        modcfg = false;
                    }
                }
                else
                {
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod & 0x2000) == 0x2000)
                    {
                        modcfg = true;
                    }
                    else if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x2000) == 0x2000)
                    {
                        trigcfg = true;
                    }
                    else
                    {
                        trigcfg = false;
                        modcfg = false;
                    }
                }
                // Internal mode does not match when bit 0x80 of the channel's b_proctyp is set.
                if (digitalIntBtn.Checked == true)
                {
                    m_input_type = 0xFF;
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg.ch[ch].b_proctyp & 0x80) != 0) 
                        // channel configured as state counter
                    {
                        configtype = false;
                    }
                        
                }
                else if (statebtn.Checked == true)
                {
                    // State mode matches only when the trigger bit was set; event mode below
                    // matches only when the mod bit was set.
                    m_input_type = 0xFF;
                    if (trigcfg == false)
                    {
                        configtype = false;
                    }
                }
                else if (eventBtn.Checked == true) 
                {
                    m_input_type = 0xFF;
                    if (modcfg == false)
                    {
                        configtype = false;
                    }
                }
                else if (totalbtn.Checked == true)
                {
                    // Totalizer and rate modes pass input type 0xB0 and match only when ext_inp
                    // holds 0xB0. The other modes pass 0xFF, and with no mode button checked the
                    // dialog gets 0xFF and a match.
                    m_input_type = 0xB0;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[ch].inputtyp != 0xB0)
                    {
                        configtype = false;
                    }
                }
                else if (ratebtn.Checked == true)
                {
                    m_input_type = 0xB0;
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[ch].inputtyp != 0xB0)
                    {
                        configtype = false;
                    }
                    else if (trigcfg | modcfg)
                    {
                        configtype = false;
                    }
                }
                UnitIconDlg myDlg = new UnitIconDlg();

                
                // The dialog's fields must be set before ShowDialog so it opens with this
                // channel's state.
                myDlg.m_ChanNum = ch;
                myDlg.m_UnitIcon = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[ch].icon_sel;
                myDlg.m_ConfiguredType = configtype;
                myDlg.m_InputType = m_input_type;
                
                
                // Cancel leaves m_UnitIcon unchanged.
                if (myDlg.ShowDialog() == DialogResult.OK)
                {
                    m_UnitIcon = myDlg.m_UnitIcon;
                }
                myDlg.Close();
                myDlg.Dispose();
                myDlg = null;
            }
            catch { }
        }

        /// <summary>
        /// Keeps the ConfigControl's button-function list in step with the two flags: the entry
        /// named by m_ButtonFunctions[2] is present only while chan1ResetCount is true, and the one
        /// named by m_ButtonFunctions[3] only while chan2ResetCount is true. Scanning first means
        /// an entry is never added twice.
        /// </summary>
        private void UpdateButtonListBox(bool chan1ResetCount, bool chan2ResetCount)
        {
            try
            {
                int i;
                bool chan1btn = false;
                bool chan2btn = false;

                Object obj = (Object)Parent.Parent.Parent.Parent.Parent.Parent;
                if (obj != null)
                {
                    if (obj.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        // Items are compared by string equality with the function names; an item
                        // that is not a string fails the cast, and the catch leaves the list
                        // unchanged.
                        for (i = 0; i < ((ConfigControl)obj).btnfuncscheckedListBox.Items.Count; i++)
                        {
                            if ((String)((ConfigControl)obj).btnfuncscheckedListBox.Items[i] == MainForm.m_ButtonFunctions[2].name)
                            {
                                chan1btn = true;
                            }
                            if ((String)((ConfigControl)obj).btnfuncscheckedListBox.Items[i] == MainForm.m_ButtonFunctions[3].name)
                            {
                                chan2btn = true;
                            }
                        }

                        if (chan1ResetCount)
                        {
                            // Missing entries are appended unchecked at the end of the list.
                            if (chan1btn == false)
                            {
                                ((ConfigControl)obj).btnfuncscheckedListBox.Items.Add(MainForm.m_ButtonFunctions[2].name, 
                                    false);
                            }
                        }
                        else
                        {
                            // Existing entries are removed by name when their flag is false.
                            if (chan1btn == true)
                            {
                                ((ConfigControl)obj).btnfuncscheckedListBox.Items.Remove(MainForm.m_ButtonFunctions[2].name);
                            }
                        }
                        if (chan2ResetCount)
                        {
                            if (chan2btn == false )
                            {
                                ((ConfigControl)obj).btnfuncscheckedListBox.Items.Add(MainForm.m_ButtonFunctions[3].name, 
                                    false);
                            }
                        }
                        else
                        {
                            if (chan2btn == true)
                            {
                                ((ConfigControl)obj).btnfuncscheckedListBox.Items.Remove(MainForm.m_ButtonFunctions[3].name);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        

        /// <summary>
        /// Scans every channel page, then forces page 1 into a mode that fits the external inputs
        /// and adjusts the timer tab when page 0 is an external state or event channel.
        /// </summary>
        public void UpdateDigitalExtControls()
        { 
            // update state and event btn, and calculate battery load, also rate accuracy
            // whenever a change has been made involving external digital 

            if (MainForm.m_ConfigLoad == true)
            {
                // While MainForm.m_ConfigLoad is set the method does nothing, so control values
                // set during loading are not rewritten here.
                return;
            }

            try
            {
                bool ch1ext = false;
                bool ch1state = false;
                bool ch2ext = false;
                int i;

                Object obj = (Object)this.Parent.Parent.Parent.Parent.Parent.Parent;
                
                if (obj == null) { return; }

                if (obj.GetType().ToString() != "SynoNex.ConfigControl")
                {
                    return;
                }

                // Page 0 sets ch1state when it is external and in state or event mode. Any other
                // page sets ch1ext when it is external, and ch2ext when it is also in state or
                // event mode.
                for (i = 0; i < ((ConfigControl)obj).chantabControl.TabPages.Count; i++)
                {
                    ChanConfig cc = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[i].Controls[0];

                    // For example, page 0 external in event mode and page 1 external in rate mode
                    // give ch1state true, ch1ext true and ch2ext false, so page 1 is switched to
                    // state mode and its input buttons are left alone.
                    if (i == 0)
                    {
                        if ((cc.digitalExtBtn.Checked == true) && ((cc.statebtn.Checked == true) || (cc.eventBtn.Checked == true)))
                        {
                            ch1state = true;
                        }
                    }
                    else
                    {
                        if (cc.digitalExtBtn.Checked == true)
                        {
                            ch1ext = true;
                            if ((cc.statebtn.Checked == true) || (cc.eventBtn.Checked == true))
                            {
                                ch2ext = true;
                            }
                        }
                    }
                }
                // When page 0 is an external state or event channel and no later page already is,
                // page 1 is moved to state mode and, if no later page is external, to the external
                // input as well.
                if (ch1state == true)
                {
                    if (ch2ext == false)
                    {
                        // Tab index 1 must exist; with fewer than two channel tabs this throws and
                        // the message box below reports it.
                        ChanConfig cc2 = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[1].Controls[0];

                        cc2.statebtn.Checked = true;
                        if (ch1ext == false)
                        {
                            // The internal button is cleared before the external one is set.
                            cc2.digitalIntBtn.Checked = false;
                            cc2.digitalExtBtn.Checked = true;
                        }
                    }
                    if (((ConfigControl)obj).timertabControl.TabPages[0].Controls[0] != null)
                    {
                        TimerConfig tc = (TimerConfig)((ConfigControl)obj).timertabControl.TabPages[0].Controls[0];


                        // This branch runs only when ch1state is true, so all four expressions
                        // evaluate to false and every trigger and alarm checkbox on the first
                        // timer tab is cleared.
                        tc.trigger1checkBox.Checked = ch1state ? false : true;
                        tc.trigger2checkBox.Checked = ch1state ? false : true;
                        tc.alarm1checkBox.Checked = ch1state ? false : true;
                        tc.alarm2checkBox.Checked = ch1state ? false : true;
                    }
                }
                else if (ch2ext ==true)
                // ok for the new unit only have one external input, we need 
                // to manually change the mode to Rate
                {
                    // When only a later page is an external state or event channel, page 1 is
                    // forced into rate mode instead.
                    ChanConfig cc2 = (ChanConfig)((ConfigControl)obj).chantabControl.TabPages[1].Controls[0];
                    cc2.ratebtn.Checked = true;
                    if (ch1ext == false)
                    {
                        cc2.digitalIntBtn.Checked = false;
                        cc2.digitalExtBtn.Checked = true;
                    }
                    
                }
            }
            catch (Exception e)
            {
                // Unlike most handlers here, failures in this method are shown to the user.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Loads the scale factor, decimal places and offset of a digital channel from
        /// ext_inp[chan] into this page's controls, but only when the stored input fits the
        /// selected mode. Total and rate modes require input type 0xB0, and rate also requires that
        /// neither trigger nor mod bit is set. Any other mode leaves valid true. A mismatch resets
        /// the controls to scale 1, offset "0" and 0 decimals.
        /// </summary>
        private void UpdateDigitalScaleControls(int chan)
        {
            bool valid = true;

            try
            {
                if (this.Parent.GetType().ToString() != "System.Windows.Forms.TabPage") { return; }

                bool trigcfg = false;
                bool modcfg = false;

                // Same channel-bit test as in the icon handler: 0x1000 for channel 0, 0x2000
                // otherwise, with the mod bit taking precedence.
                if (chan == 0)
                {
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod & 0x1000) == 0x1000)
                    {
                        modcfg = true;
                    }
                    else if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x1000) == 0x1000)
                    {
                        trigcfg = true;
                    }
                    else
                    {
                        trigcfg = false;
                        modcfg = false;
                    }
                }
                else
                {
                    if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod & 0x2000) == 0x2000)
                    {
                        modcfg = true;
                    }
                    else if ((MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig & 0x2000) == 0x2000)
                    {
                        trigcfg = true;
                    }
                    else
                    {
                        trigcfg = false;
                        modcfg = false;
                    }
                }
                if (totalbtn.Checked == true)
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan].inputtyp != 0xB0)
                    {
                        valid = false;
                    }
                }
                else if (ratebtn.Checked == true)
                {
                    if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan].inputtyp != 0xB0)
                    {
                        valid = false;
                    }
                    else if (trigcfg | modcfg)
                    {
                        valid = false;
                    }
                }
                
                if (valid == true)
                {
                    DCConfig.CData.EXT_INP_PARAMS par = MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan];

                    // unitsscale holds the factor with 16 fractional bits, so it is divided by
                    // 2^16: 131072 gives 2 and 32768 gives 0.5. A stored zero is shown as 1.
                    decimal scale = (decimal)(par.unitsscale / (Math.Pow(2, (double)16)));
                    if (scale == 0)
                    {
                        scale = 1;
                    }
                    // Assigning a value outside the control's Minimum..Maximum throws
                    // ArgumentOutOfRangeException; the catch then leaves the remaining controls as
                    // they were.
                    digitalscalefactornumericUpDown.Value = scale;
                    
                    digitaldecptnumericUpDown.Value = (decimal)(par.decpt);
                   
                    // The offset is stored in scale units and shown multiplied by the scale:
                    // unitsoffset 10 with scale 0.5 shows "5.0".
                    decimal m_offset = (decimal)(par.unitsoffset) * scale;
                    digitaloffsetbox.Text = m_offset.ToString();
                   
                }
                else
                {
                    digitalscalefactornumericUpDown.Value = 1;
                    digitaloffsetbox.Text = "0";
                   
                    digitaldecptnumericUpDown.Value = 0;
                   
                }
            }
            catch { }
        }

        /// <summary>
        /// Snaps the offset up-down to the nearest multiple of the scale factor. With scale 2 and
        /// offset 7: 7 % 2 is 1, 7 / 2 = 3.5 formats as "3.50", the first fraction digit 5 rounds
        /// up, giving (3 + 1) × 2 = 8. Offset 6.5 gives 3.25, digit 2, so 3 × 2 = 6. A scale of 0
        /// throws on the modulo and the catch sets the value to 0.
        /// </summary>
        private void digitaloffsetnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal scale = digitalscalefactornumericUpDown.Value;
                decimal deczero = 0.0M;
                
                decimal tempoffset = digitaloffsetnumericUpDown.Value;
                if ((tempoffset % scale) != 0)
                {
                    deczero = ((decimal)tempoffset / scale);
                    string m_str = deczero.ToString("F2");
                    // Only the first digit after the decimal point of the two-decimal text decides
                    // rounding; the integer part comes from truncating the quotient.
                    Int16 dec = Int16.Parse(m_str.Substring((m_str.IndexOf('.') + 1), 1));
                    int rounded = (int)(deczero);
                    if (dec >= 5)
                    {
                        tempoffset = (rounded + 1) * scale;
                    }
                    else
                    {
                        tempoffset = rounded * scale;
                    }
                    // This assignment raises ValueChanged again, but the new value is an exact
                    // multiple of the scale, so the nested call changes nothing.
                    digitaloffsetnumericUpDown.Value = tempoffset;
                }
            }
            catch
            {
                digitaloffsetnumericUpDown.Value = 0;
            }
        }

        private void digitaloffsetbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only characters that char.IsNumber accepts and backspace (0x08) get through;
                // marking the rest handled makes the box drop them, so a minus sign or a decimal
                // point cannot be typed.
                if ((char.IsNumber(e.KeyChar) == false) && (e.KeyChar != 0x08))
                {
                    e.Handled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies the same snapping as the up-down handler when focus leaves the text box, showing
        /// the localized message LangCVT[335] before rounding. With scale 2, typing "7" shows the
        /// message and leaves "8". Text that decimal.Parse rejects, such as blank input, becomes
        /// "0".
        /// </summary>
        private void digitaloffsetbox_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal scale = digitalscalefactornumericUpDown.Value;
                decimal deczero = 0.0M;

                decimal tempoffset = decimal.Parse(digitaloffsetbox.Text.Trim());
                if ((tempoffset % scale) != 0)
                {
                    MessageBox.Show(MainForm.LangCVT[335] + ".");
                    deczero = ((decimal)tempoffset / scale);
                    string m_str = deczero.ToString("F2");
                    Int16 dec = Int16.Parse(m_str.Substring((m_str.IndexOf('.') + 1), 1));
                    int rounded = (int)(deczero);
                    if (dec >= 5)
                    {
                        tempoffset = (rounded + 1) * scale;
                    }
                    else
                    {
                        tempoffset = rounded * scale;
                    }
                    digitaloffsetbox.Text = tempoffset.ToString();
                }
            }
            catch
            {
                digitaloffsetbox.Text = "0";
            }
        }
       
        /// <summary>
        /// Every alarm tab whose channel button matches chan (chan1btn for 0, chan2btn for any
        /// other value) is reset. For an internal channel all alarm inputs are enabled with limits
        /// from m_ChanLimits, and stored values are converted by sensor type. For an external
        /// channel, state or event mode disables every alarm input; otherwise only the setpoint is
        /// enabled, ranging up to the scale factor × 65536.
        /// </summary>
        public void UpdateAlarmForDigitalLogger(int chan, bool isInternal, bool isStateEvent, bool isConfigured)
        {
            // reset alarm panel based on by the on off state of the channel control
            // or whether it is external legacy or internal
            try
            {
                
                int i;

                // There is no type check here: a parent that is not a ConfigControl makes the cast
                // below throw, and the catch at the end discards the error.
                Object obj = (Object)this.Parent.Parent.Parent.Parent.Parent.Parent;

                if (isInternal)
                {
                    if (chan == 0)
                    {
                        // The alarm tab index i also indexes m_Appl_Cfg.alm below, so tab order
                        // must follow the alarm array order.
                        for (i = 0; i < ((ConfigControl)obj).alarmtabControl.TabPages.Count; i++)
                        {
                            AlarmConfig ac = (AlarmConfig)((ConfigControl)obj).alarmtabControl.TabPages[i].Controls[0];
                            if (ac.chan1btn.Checked)
                            {
                                
                                ac.setptlabel.Enabled = true;
                                ac.setptnumericUpDown.Enabled = true;

                                
                                
                                ac.deadbandlabel.Enabled = true;
                                ac.deadbandnumericUpDown.Enabled = true;
                                ac.setptunitlabel.Enabled = true;
                                ac.deadbandunitlabel.Enabled = true;
                                ac.alarmlabel.Enabled = true;
                                ac.almtypegroupBox.Enabled = true;
                                
                                // Minimum and Maximum are set before Value so the default, the
                                // channel's low limit, always fits the range.
                                ac.setptnumericUpDown.DecimalPlaces = 0;
                                ac.setptnumericUpDown.Minimum = (decimal)(MainForm.m_ChanLimits[0].low);
                                ac.setptnumericUpDown.Maximum = (decimal)(MainForm.m_ChanLimits[0].high);
                                ac.setptnumericUpDown.Value = (decimal)(MainForm.m_ChanLimits[0].low);
                                
                                // A high alarm lets the deadband range from the channel's low
                                // limit up to the setpoint; a low alarm, from the setpoint up to
                                // the high limit. Since the setpoint was just set to the low
                                // limit, a high alarm's deadband range is low..low until the
                                // setpoint changes.
                                if (ac.almhightbtn.Checked)
                                {
                                    ac.deadbandnumericUpDown.Maximum = ac.setptnumericUpDown.Value;
                                    ac.deadbandnumericUpDown.Minimum = (decimal)(MainForm.m_ChanLimits[0].low);
                                }
                                if (ac.almlowbtn.Checked)
                                {
                                    ac.deadbandnumericUpDown.Minimum = ac.setptnumericUpDown.Value;
                                    ac.deadbandnumericUpDown.Maximum = (decimal)(MainForm.m_ChanLimits[0].high);
                                }
                                
                                ac.deadbandnumericUpDown.DecimalPlaces = 0;
                                // The deadband starts equal to the setpoint, which lies inside
                                // either range above.
                                ac.deadbandnumericUpDown.Value = ac.setptnumericUpDown.Value;

                                // Stored values must fit the ranges set above; a value outside
                                // them throws, and the outer catch ends the method for all
                                // remaining tabs.
                                if (isConfigured)
                                {
                                    byte sensortype = MainForm.CDLStaticCfg.b_senstyp[chan];
                                    switch (sensortype)
                                    {
                                        case Firmware.SENS_TSMP: //0x01
                                        case Firmware.SENS_TTMP: //0x08
                                        case Firmware.SENS_RTD2: // type 48	
                                        case Firmware.SENS_DIG1:   //#define SENS_DIG1       0x03    // pulse/increments totalizer
                                        case 10:
                                        case 11:
                                        case 12:
                                        case Firmware.SENS_TC2: // type 15

                                            // The converted value is divided by 100 before
                                            // display, so 2150 becomes 21.5, and converted to
                                            // Fahrenheit when MainForm.m_Degree is "DegreeF".
                                            double valc = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint, sensortype) / 100.0;
                                            if (MainForm.m_Degree == "DegreeF")
                                            {
                                                valc = MainForm.CelsiusToFarenheit(valc);
                                            }
                                            ac.setptnumericUpDown.Value = (decimal)valc;

                                            valc = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband, sensortype) / 100.0;
                                            if (MainForm.m_Degree == "DegreeF")
                                            {
                                                valc = MainForm.CelsiusToFarenheit(valc);
                                            }
                                            ac.deadbandnumericUpDown.Value = (decimal)valc;

                                            // Temperature values show one decimal place; humidity
                                            // values below show none.
                                            ac.setptnumericUpDown.DecimalPlaces = 1;
                                            ac.deadbandnumericUpDown.DecimalPlaces = 1;
                                            break;

                                        case Firmware.SENS_HUMID:   //#define SENS_HUMID      0x02
                                        case Firmware.SENS_HUMID2: // type 49

                                            // Humidity is written twice: first the converted value
                                            // divided by 100, then MakeLowHumidCorrection applied
                                            // to the value just read back from the control.
                                            ac.setptnumericUpDown.Value = (decimal)(MainForm.Sens_to_Humid(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint, sensortype) / 100.0);
                                            ac.setptnumericUpDown.Value = (decimal)(MainForm.MakeLowHumidCorrection((double)(ac.setptnumericUpDown.Value), 
                                                                                    sensortype));

                                            ac.deadbandnumericUpDown.Value = (decimal)(MainForm.Sens_to_Humid(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband, sensortype) / 100.0);
                                            ac.deadbandnumericUpDown.Value = (decimal)(MainForm.MakeLowHumidCorrection
                                                                                        ((double)(ac.deadbandnumericUpDown.Value), sensortype));
                                            ac.setptnumericUpDown.DecimalPlaces = 0;
                                            ac.deadbandnumericUpDown.DecimalPlaces = 0;
                                            break;

                                        default:
                                            break;
                                    }
                                }

                                // The alarm unit is the type label from its first space onward,
                                // space included; a label without a space is used whole.
                                String s = digitalChantypeLabel.Text;
                                int index = s.IndexOf(' ');
                                if (index != (-1))
                                {
                                    s = s.Substring(index);
                                }
                                
                                ac.setptunitlabel.Text = s;
                                ac.deadbandunitlabel.Text = s;
                            }

                        }
                    }
                    else
                    {
                        // Same steps as the first-channel branch, but matched on chan2btn and
                        // limited by m_ChanLimits[1].
                        for (i = 0; i < ((ConfigControl)obj).alarmtabControl.TabPages.Count; i++)
                        {
                            AlarmConfig ac = (AlarmConfig)((ConfigControl)obj).alarmtabControl.TabPages[i].Controls[0];
                            if (ac.chan2btn.Checked)
                            {
                                
                                ac.setptlabel.Enabled = true;
                                ac.setptnumericUpDown.Enabled = true;

                                ac.deadbandlabel.Enabled = true;
                                ac.deadbandnumericUpDown.Enabled = true;
                                ac.setptunitlabel.Enabled = true;
                                ac.deadbandunitlabel.Enabled = true;
                                ac.alarmlabel.Enabled = true;
                                ac.almtypegroupBox.Enabled = true;

                                ac.setptnumericUpDown.DecimalPlaces = 0;

                                ac.setptnumericUpDown.Minimum = (decimal)MainForm.m_ChanLimits[1].low;
                                ac.setptnumericUpDown.Maximum = (decimal)MainForm.m_ChanLimits[1].high;
                                ac.setptnumericUpDown.Value = (decimal)MainForm.m_ChanLimits[1].low;
                                if (ac.almhightbtn.Checked)
                                {
                                    ac.deadbandnumericUpDown.Maximum = ac.setptnumericUpDown.Value;
                                    ac.deadbandnumericUpDown.Minimum = (decimal)MainForm.m_ChanLimits[1].low;
                                }
                                if (ac.almlowbtn.Checked)
                                {
                                    ac.deadbandnumericUpDown.Minimum = ac.setptnumericUpDown.Value;
                                    ac.deadbandnumericUpDown.Maximum = (decimal)MainForm.m_ChanLimits[1].high;
                                }

                                ac.deadbandnumericUpDown.DecimalPlaces = 0;
                                ac.deadbandnumericUpDown.Value = ac.setptnumericUpDown.Value;

       
                                if (isConfigured)
                                {
                                    byte sensortype = MainForm.CDLStaticCfg.b_senstyp[chan];
                                    switch (sensortype)
                                    {
                                        case Firmware.SENS_TSMP: //0x01
                                        case Firmware.SENS_TTMP: //0x08
                                        case Firmware.SENS_RTD2: // type 48	
                                        case Firmware.SENS_DIG1:   //#define SENS_DIG1       0x03    // pulse/increments totalizer
                                        case 10:
                                        case 11:
                                        case 12:
                                        case Firmware.SENS_TC2: // type 15

                                            double valc = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint, sensortype) / 100.0;
                                            if (MainForm.m_Degree == "DegreeF")
                                            {
                                                valc = MainForm.CelsiusToFarenheit(valc);
                                            }
                                            ac.setptnumericUpDown.Value = (decimal)valc;

                                            valc = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband, sensortype) / 100.0;
                                            if (MainForm.m_Degree == "DegreeF")
                                            {
                                                valc = MainForm.CelsiusToFarenheit(valc);
                                            }
                                            ac.deadbandnumericUpDown.Value = (decimal)valc;

                                            ac.setptnumericUpDown.DecimalPlaces = 1;
                                            ac.deadbandnumericUpDown.DecimalPlaces = 1;
                                            break;

                                        case Firmware.SENS_HUMID:   //#define SENS_HUMID      0x02
                                        case Firmware.SENS_HUMID2: // type 49

                                            ac.setptnumericUpDown.Value = (decimal)(MainForm.Sens_to_Humid(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint, sensortype) / 100.0);
                                            ac.setptnumericUpDown.Value = (decimal)(MainForm.MakeLowHumidCorrection((double)(ac.setptnumericUpDown.Value),
                                                                                    sensortype));

                                            ac.deadbandnumericUpDown.Value = (decimal)(MainForm.Sens_to_Humid(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband, sensortype) / 100.0);
                                            ac.deadbandnumericUpDown.Value = (decimal)(MainForm.MakeLowHumidCorrection
                                                                                        ((double)(ac.deadbandnumericUpDown.Value), sensortype));
                                            ac.setptnumericUpDown.DecimalPlaces = 0;
                                            ac.deadbandnumericUpDown.DecimalPlaces = 0;
                                            break;

                                        default:
                                            break;
                                    }
                                }

                                String s = digitalChantypeLabel.Text;
                                int index = s.IndexOf(' ');
                                if (index != (-1))
                                {
                                    s = s.Substring(index);
                                }
                                
                                ac.setptunitlabel.Text = s;
                                ac.deadbandunitlabel.Text = s;
                            }
                        }
                    }
                }
                else
                {
                    if (chan == 0)
                    {
                        for (i = 0; i < ((ConfigControl)obj).alarmtabControl.TabPages.Count; i++)
                        {
                            AlarmConfig ac = (AlarmConfig)((ConfigControl)obj).alarmtabControl.TabPages[i].Controls[0];
                            if (ac.chan1btn.Checked)
                            {
                                // An external state or event input has no setpoint: every alarm
                                // input is disabled and both ranges are pinned to 0..0.
                                if (isStateEvent)
                                {
                                    ac.setptlabel.Enabled = false;
                                    ac.setptnumericUpDown.Enabled = false;
                                    ac.setptnumericUpDown.Maximum = 0;
                                    ac.setptnumericUpDown.Minimum = 0;
                                    ac.setptnumericUpDown.Value = 0;

                                    ac.deadbandlabel.Enabled = false;
                                    ac.deadbandnumericUpDown.Enabled = false;
                                    ac.deadbandnumericUpDown.Maximum = 0;
                                    ac.deadbandnumericUpDown.Minimum = 0;
                                    ac.deadbandnumericUpDown.Value = 0;
                                    ac.setptunitlabel.Enabled = false;
                                    ac.deadbandunitlabel.Enabled = false;
                                    ac.alarmlabel.Enabled = false;
                                    ac.almtypegroupBox.Enabled = false;
                                }
                                else
                                {
                                    // A counting input uses only the setpoint; the deadband and
                                    // the alarm-type group are disabled.
                                    ac.setptlabel.Enabled = true;
                                    ac.setptnumericUpDown.Enabled = true;

                                    ac.deadbandlabel.Enabled = false;
                                    ac.deadbandnumericUpDown.Enabled = false;
                                    ac.setptunitlabel.Enabled = false;
                                    ac.deadbandunitlabel.Enabled = false;
                                    ac.alarmlabel.Enabled = false;
                                    ac.almtypegroupBox.Enabled = false;

                                    ac.setptnumericUpDown.Minimum = 0;
                                    // The upper bound is the page's scale factor × 2^16; a scale
                                    // factor of 0.5 gives 32768.
                                    ac.setptnumericUpDown.Maximum = (decimal)((double)digitalscalefactornumericUpDown.Value *
                                                                                    Math.Pow(2, (double)16));
                                    ac.setptnumericUpDown.Value = 0;

                                    ac.deadbandnumericUpDown.Minimum = 0;
                                    ac.deadbandnumericUpDown.Maximum = (decimal)((double)digitalscalefactornumericUpDown.Value *
                                                                                    Math.Pow(2, (double)16));
                                    ac.deadbandnumericUpDown.Value = 0;

                                    if (isConfigured)
                                    {
                                        
                                        // The stored setpoint is multiplied by
                                        // ext_inp[chan].unitsscale / 2^16, so w_setpoint 100 with
                                        // unitsscale 98304 (1.5) gives 150. A result above the
                                        // setpoint's Maximum, which comes from the page's scale
                                        // control rather than ext_inp, falls back to 0.
                                        decimal scale = (decimal)(MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan].unitsscale / 
                                                                    (Math.Pow(2, (double)16)));
                                        decimal tempvalue = (((decimal)(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint)) * scale);
                                        if (tempvalue > ac.setptnumericUpDown.Maximum)
                                        {
                                            tempvalue = 0;
                                        }
                                        
                                        ac.setptnumericUpDown.DecimalPlaces = 0;
                                        ac.setptnumericUpDown.Value = tempvalue;

                                        
                                        ac.deadbandnumericUpDown.DecimalPlaces = 0;
                                        ac.setptnumericUpDown.Value = tempvalue;
                                    }
                                }
                                // External inputs show no unit text on the alarm tab.
                                ac.setptunitlabel.Text = "";
                                ac.deadbandunitlabel.Text = "";
                            }
                        }
                    }
                    else
                    {
                        for (i = 0; i < ((ConfigControl)obj).alarmtabControl.TabPages.Count; i++)
                        {
                            AlarmConfig ac = (AlarmConfig)((ConfigControl)obj).alarmtabControl.TabPages[i].Controls[0];
                            if (ac.chan2btn.Checked)
                            {
                                // Besides isStateEvent, the second channel is also treated as
                                // state or event when this page's own state or event button is
                                // checked.
                                if ((statebtn.Checked | eventBtn.Checked) | isStateEvent)
                                {
                                    ac.setptlabel.Enabled = false;
                                    ac.setptnumericUpDown.Enabled = false;
                                    ac.setptnumericUpDown.Maximum = 0;
                                    ac.setptnumericUpDown.Minimum = 0;
                                    ac.setptnumericUpDown.Value = 0;

                                    ac.deadbandlabel.Enabled = false;
                                    ac.deadbandnumericUpDown.Enabled = false;
                                    ac.deadbandnumericUpDown.Maximum = 0;
                                    ac.deadbandnumericUpDown.Minimum = 0;
                                    ac.deadbandnumericUpDown.Value = 0;
                                    ac.setptunitlabel.Enabled = false;
                                    ac.deadbandunitlabel.Enabled = false;
                                    ac.alarmlabel.Enabled = false;
                                    ac.almtypegroupBox.Enabled = false;
                                }
                                else
                                {
                                    ac.setptlabel.Enabled = true;
                                    ac.setptnumericUpDown.Enabled = true;

                                    ac.deadbandlabel.Enabled = false;
                                    ac.deadbandnumericUpDown.Enabled = false;
                                    ac.setptunitlabel.Enabled = false;
                                    ac.deadbandunitlabel.Enabled = false;
                                    ac.alarmlabel.Enabled = false;
                                    ac.almtypegroupBox.Enabled = false;

                                    ac.setptnumericUpDown.Minimum = 0;
                                    ac.setptnumericUpDown.Maximum = (decimal)((double)digitalscalefactornumericUpDown.Value *
                                                                                    Math.Pow(2, (double)16));
                                    ac.setptnumericUpDown.Value = 0;

                                    ac.deadbandnumericUpDown.Minimum = 0;
                                    ac.deadbandnumericUpDown.Maximum = (decimal)((double)digitalscalefactornumericUpDown.Value *
                                                                                    Math.Pow(2, (double)16));
                                    ac.deadbandnumericUpDown.Value = 0;

                                    if (isConfigured)
                                    {
                                        // Same scaling as for the first channel: unitsscale / 2^16
                                        // times the stored setpoint, reset to 0 if above the
                                        // setpoint's Maximum.
                                        decimal scale = (decimal)(MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan].unitsscale / 
                                                                    (Math.Pow(2, (double)16)));
                                        decimal tempvalue = (((decimal)(MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint)) * scale);
                                        if (tempvalue > ac.setptnumericUpDown.Maximum)
                                        {
                                            tempvalue = 0;
                                        }

                                        ac.setptnumericUpDown.DecimalPlaces = 0;
                                        ac.setptnumericUpDown.Value = tempvalue;

                                        ac.deadbandnumericUpDown.DecimalPlaces = 0;
                                        ac.setptnumericUpDown.Value = tempvalue;
                                    }

                                }
                                ac.setptunitlabel.Text = "";
                                ac.deadbandunitlabel.Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ee) { String s = ee.Message; }
        }

        /// <summary>
        /// MainForm.m_HumResolution is static, so the most recent toggle on any page decides the
        /// humidity resolution used elsewhere.
        /// </summary>
        private void digitalHiResolutioncheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
            if (digitalHiResolutioncheckBox.Checked)
            {
                MainForm.m_HumResolution = MainForm.HIRESOLUTION;
            }
            else
            {
                MainForm.m_HumResolution = MainForm.LORESOLUTION;
            }
            
            // The two resolution labels are visible only while high resolution is selected.
            digitalHiResolution1label.Visible = digitalHiResolutioncheckBox.Checked;
            digitalHiResolution2label.Visible = digitalHiResolutioncheckBox.Checked;

        }

        /// <summary>
        /// When chan1IsState is true, unchecks this page's enabled box, disables its tab page, and
        /// on the ConfigControl hides the sample-time label and box and disables the sample-rate
        /// panel and ch2panel. When false, those controls are shown and enabled again, but the
        /// enabled box is left as it is. There is no try block, so a broken parent chain throws to
        /// the caller.
        /// </summary>
        public void UpdateChannel2Page(bool chan1IsState)
        {
            Object obj = (Object)this.Parent;
            
            if (chan1IsState)
            {
                enabledcheckBox.Checked = false;
            }
            
            if (obj != null)
            {
                if (obj.GetType().ToString() == "System.Windows.Forms.TabPage")
                {
                    ((TabPage)obj).Enabled = (chan1IsState ? false : true);
                }
            }

            // Any null along the six-step Parent chain before the last one throws
            // NullReferenceException here rather than yielding null.
            obj = (Object)this.Parent.Parent.Parent.Parent.Parent.Parent;

            if (obj != null)
            {
                if (obj.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    MainForm.SetVisible(((ConfigControl)obj).sampletimelabel, (chan1IsState ? false : true));
                    MainForm.SetVisible(((ConfigControl)obj).sampletimetextBox, (chan1IsState ? false : true));
                    MainForm.SetEnable(((ConfigControl)obj).sampleratepanel, (chan1IsState ? false : true));
                    MainForm.SetEnable(((ConfigControl)obj).ch2panel, (chan1IsState ? false : true));
                }
            }
        }
    }
}
