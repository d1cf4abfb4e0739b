/*
 * Two handlers keep a channel's internal and external input source buttons exclusive and update
 * the surrounding configuration screen when the source changes. Each one gets the channel index
 * from the enclosing tab page's text and climbs six parent levels to the ConfigControl. On that
 * control it edits the display and LCD list boxes, resets setpoint and deadband ranges on the
 * alarm tabs bound to this channel, and sets the channel's input label. The handlers share the
 * static state on MainForm and do nothing to the lists or alarms while MainForm.m_ConfigLoad is
 * set. Exceptions from a control tree that is not fully built are swallowed.
 */
using System;
using System.Windows.Forms;

namespace SynoNex
{
    public partial class ChanConfig
    {
        /// <summary>
        /// Runs when internalbtn changes. It first refreshes the channel's input label. It then
        /// enables or disables the internal-only controls. When the button becomes checked, it
        /// clears externalbtn and rewrites the lists, alarm limits and resolution settings for the
        /// chosen channel. start and p are declared outside both try blocks because the second
        /// block reuses the values the first one found.
        /// </summary>
        private void internalbtn_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            // buf receives the unit text for the alarm tab labels. idx holds the position of the
            // first space in the channel type text.
            string buf = "";
            int idx = 0;
            int start = 0;
            // p should begin as the TabPage that hosts this control. It is replaced with the
            // ConfigControl further up the tree, and the second try block tests p again before
            // using it.
            var p = Parent;

            // An exception anywhere in this block is swallowed, so start and p keep whatever
            // values they held when it was thrown. This can happen on the TabPage cast, on a tab
            // text too short or not numeric for Int16.Parse, or on a null hop in the parent chain.
            try
            {
                // CQ37164 v1.1.1 - change input label based on info in Ch1 or Ch2 tab, one of which will get
                //  passed as Parent
                start = Int16.Parse(((TabPage)p).Text.Substring(5)) - 1;
                // By this point start holds the tab text from its sixth character onward, parsed
                // and reduced by one. For example, a tab titled "Chan 2" gives Substring(5) = "2",
                // and 2 - 1 = 1, which selects the second channel and its ch2inputlabel.
                if(p.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }
                // Climbs six levels from this control. If any level before the last is null, the
                // next .Parent access throws and the catch ends the block. Only a null at the
                // sixth level reaches the explicit check below.
                p = Parent.Parent.Parent.Parent.Parent.Parent;
                // Returning here also skips the m_ConfigLoad test and every enable, list and alarm
                // step that follows.
                if(p == null)  // not yet created, return, input labels will be set elsewhere
                {
                     return;
                }
                else if(p.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    // The label text from GetInputLabel for this channel index goes to
                    // ch1inputlabel when start is 0 and to ch2inputlabel for any other index.
                    var label = GetInputLabel(start);
                    if(start == 0)
                    {
                        ((ConfigControl)p).ch1inputlabel.Text = label;
                    }
                    else
                    {
                        ((ConfigControl)p).ch2inputlabel.Text = label;
                    }
                }
            }
            catch
            {
                // do nothing, parent not visible
            }

            // While a configuration is loading, the handler stops after the label update. The
            // enables, lists and alarm limits then stay as the load sets them.
            if (MainForm.m_ConfigLoad)
            {
                return;
            }

            // The channel type selector is usable only while the internal source is selected.
            chantype.Enabled = internalbtn.Checked;

            // Compares against the localized string in LangCVT[89]. The temperature unit panel is
            // enabled only when that type is shown and the internal source is checked.
            if (chantype.Text == MainForm.LangCVT[89]) //Temperature
            {
                MainForm.SetEnable(temperatureunitspanel, internalbtn.Checked);
                // When the unit panel is enabled and neither unit is chosen, Fahrenheit becomes
                // the default. This guarantees the unit text read later for the alarm labels comes
                // from a checked button.
                if (temperatureunitspanel.Enabled && 
                    !tempunitdegCbtn.Checked && !tempunitdegFbtn.Checked)
                {
                    tempunitdegFbtn.Checked = true;
                }
            }

            // Unchecking internalbtn only disables these controls. All the list and alarm work
            // below runs only on the transition to checked.
            barometricinternaliconpanel.Enabled = internalbtn.Checked;
            if (internalbtn.Checked)
            {
                // Clears the external source so only one of the two buttons stays checked.
                externalbtn.Checked = false;
                // Errors here are swallowed for the same reason as in the first try block. Any
                // failure partway through leaves the lists and alarm tabs partly updated.
                try
                {
                    // p holds the ConfigControl only if the first block got through the parent
                    // climb without throwing.
                    if (p != null && p.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        // start 0 selects the first channel's handling. Any other index takes the
                        // second channel's branch.
                        if(start == 0)
                        {
                            // On the barometer logger with no pressure unit button checked, kPa
                            // becomes the default. m_LCDFunction_Temp is rebuilt as
                            // m_LCDFunctions[15] followed by the trimmed kPa button text. It is
                            // built first because the list insertions below use that string.
                            if(MainForm.m_LoggerName == MainForm.BAROMETERLOGGER &&
                               !baroPSIBtn.Checked && !baroKPABtn.Checked && !baroBarBtn.Checked &&
                               !baromBarBtn.Checked && !baroAtmBtn.Checked && !baroinHgBtn.Checked && !barommHgBtn.Checked)
                            {
                                var s = baroKPABtn.Text.Trim();
                                MainForm.m_LCDFunction_Temp = MainForm.m_LCDFunctions[15] + s;
                                baroKPABtn.Checked = true;
                            }

                            // Replaces only the first occurrence of entry 7 in the display list.
                            // If entry 7 is absent, nothing is removed here. On the barometer
                            // logger, the three inserts go to index 0 in turn, so the final top
                            // order is the temperature combination, then entry 13, then entry 12.
                            for (i = 0; i < ((ConfigControl)p).displaylistBox.Items.Count; i++)
                            {
                                if ((string)((ConfigControl)p).displaylistBox.Items[i] == MainForm.m_LCDFunctions[7])
                                {
                                    ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                    if(MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        ((ConfigControl)p).displaylistBox.Items.Insert(0, MainForm.m_LCDFunctions[12]);
                                        ((ConfigControl)p).displaylistBox.Items.Insert(0, MainForm.m_LCDFunctions[13]);
                                        ((ConfigControl)p).displaylistBox.Items.Insert(0, MainForm.m_LCDFunction_Temp);

                                    }
                                    else
                                    {
                                        ((ConfigControl)p).displaylistBox.Items.Insert(0, MainForm.m_LCDFunctions[0]);
                                    }
                                    // The list has just changed under index i, so scanning stops
                                    // at the first replacement.
                                    break;
                                }
                            }
                            // These Contains checks append any of the three barometer entries
                            // still missing, even when entry 7 was never in the list. Entries
                            // inserted above are found, so none are added twice.
                            if(MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                            {
                                if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[12]))
                                {
                                    ((ConfigControl)p).displaylistBox.Items.Add(MainForm.m_LCDFunctions[12]);
                                }
                                if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[13]))
                                {
                                    ((ConfigControl)p).displaylistBox.Items.Add(MainForm.m_LCDFunctions[13]);
                                }
                                if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunction_Temp))
                                {
                                    ((ConfigControl)p).displaylistBox.Items.Add(MainForm.m_LCDFunction_Temp);
                                }
                                
                            }

                            // Same replacement of entry 7 in the LCD list, but on the barometer
                            // logger the bits of w_LCDfunct decide what returns. Each insert goes
                            // to index 0, so a later match ends up above an earlier one. For
                            // example, w_LCDfunct = 0x0005 (bits 0 and 2) leaves entry 14 above
                            // entry 9 and checks both kPa and PSI. Other loggers put entry 0 back
                            // at slot i, the removed item's own position.
                            for (i = 0; i < ((ConfigControl)p).lcdlistBox.Items.Count; i++)
                            {
                                if ((string)((ConfigControl)p).lcdlistBox.Items[i] == MainForm.m_LCDFunctions[7])
                                {
                                    ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                    if(MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        // Bit 0 restores entry 9 and checks kPa.
                                        if ((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x0001) != 0)
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.Insert(0, MainForm.m_LCDFunctions[9]);
                                            baroKPABtn.Checked = true;
                                        }
                                        // Bit 2 restores entry 14 and checks PSI.
                                        if (((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 2) & 0x0001) != 0)
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.Insert(0, MainForm.m_LCDFunctions[14]);
                                            baroPSIBtn.Checked = true;
                                        }
                                        // Bit 9 restores entry 12.
                                        if (((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 9) & 0x0001) != 0)
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.Insert(0, MainForm.m_LCDFunctions[12]);
                                        }
                                        // Bit 10 restores entry 13.
                                        if (((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 10) & 0x0001) != 0)
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.Insert(0, MainForm.m_LCDFunctions[13]);
                                        }
                                        // Bit 6 restores the temperature combination string. This
                                        // channel's icon_sel then picks a unit button: 0x0001
                                        // checks Bar, 0x0003 mBar, 0x0018 Atm, 0x0080 inHg and
                                        // 0x0800 mmHg. Any other value checks none. For example,
                                        // w_LCDfunct = 0x0041 inserts the combination above entry
                                        // 9.
                                        if (((MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 6) & 0x0001) != 0)
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.Insert(0, MainForm.m_LCDFunction_Temp);
                                            if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[start].icon_sel == 0x0001)
                                            {
                                                baroBarBtn.Checked = true;
                                            }
                                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[start].icon_sel == 0x0003)
                                            {
                                                baromBarBtn.Checked = true;
                                            }
                                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[start].icon_sel == 0x0018)
                                            {
                                                baroAtmBtn.Checked = true;
                                            }
                                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[start].icon_sel == 0x0080)
                                            {
                                                baroinHgBtn.Checked = true;
                                            }
                                            else if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[start].icon_sel == 0x0800)
                                            {
                                                barommHgBtn.Checked = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[0]);
                                    }
                                    // Stops after the first replacement, as in the display list
                                    // scan.
                                    break;
                                }
                            }

                            ((ConfigControl)p).ReorganizeList(((ConfigControl)p).displaylistBox, ((ConfigControl)p).lcdlistBox);

                            // ReorganizeList has just run on both lists. Each alarm tab's first
                            // control is cast to AlarmConfig; if a cast fails, the catch ends the
                            // loop for the remaining tabs. Only tabs bound to channel 1 through
                            // chan1btn are reset.
                            for (i = 0; i < ((ConfigControl)p).alarmtabControl.TabPages.Count; i++)
                            {
                                var m_tab = (AlarmConfig)((ConfigControl)p).alarmtabControl.TabPages[i].Controls[0];

                                if (m_tab.chan1btn.Checked)
                                {
                                    m_tab.setptnumericUpDown.DecimalPlaces = 0;
                                    // The setpoint range becomes the channel's fixed limits with
                                    // no decimals, and the value starts at the low limit. For
                                    // example, limits of -40 and 85 give a range of -40 to 85 with
                                    // the value at -40.
                                    m_tab.setptnumericUpDown.Minimum = (decimal)MainForm.m_ChanLimits[0].low;
                                    m_tab.setptnumericUpDown.Maximum = (decimal)MainForm.m_ChanLimits[0].high;
                                    m_tab.setptnumericUpDown.Value = (decimal)MainForm.m_ChanLimits[0].low;

                                    // For a high alarm, the deadband runs from the low limit up to
                                    // the setpoint. With the example above, that is -40 to -40.
                                    if (m_tab.almhightbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Maximum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Minimum = (decimal)MainForm.m_ChanLimits[0].low;
                                    }
                                    // For a low alarm, the deadband runs from the setpoint up to
                                    // the high limit, which is -40 to 85 in the example.
                                    if (m_tab.almlowbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Minimum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Maximum = (decimal)MainForm.m_ChanLimits[0].high;
                                    }
                                    m_tab.deadbandnumericUpDown.DecimalPlaces = 0;
                                    // Setting the deadband to the setpoint keeps it inside the
                                    // range chosen above in either alarm direction.
                                    m_tab.deadbandnumericUpDown.Value = m_tab.setptnumericUpDown.Value;
                                    
                                    // For a temperature channel, the unit is the text of the
                                    // checked Celsius button, or the Fahrenheit text otherwise.
                                    // For other types, the unit is the channel type text from its
                                    // first space onward, keeping that space: "Pressure psi" gives
                                    // " psi". Text without a space is used whole.
                                    if (chantype.Text == MainForm.LangCVT[89]) //Temperature
                                    {
                                        if (tempunitdegCbtn.Checked)
                                        {
                                            buf = tempunitdegCbtn.Text;
                                        }
                                        else
                                        {
                                            buf = tempunitdegFbtn.Text;
                                        }

                                    }
                                    else
                                    {
                                        buf = chantype.Text;
                                        idx = buf.IndexOf(' ');
                                        if (idx != -1)
                                        {
                                            buf = buf.Substring(idx);

                                        }
                                    }
                                    // Both the setpoint and deadband unit labels show the same
                                    // unit text.
                                    m_tab.setptunitlabel.Text = buf;
                                    m_tab.deadbandunitlabel.Text = buf;
                                }
                            }
                        }
                        else
                        {
                            // Second channel: the first entry 8 in the display list is removed. It
                            // is replaced at the top by entry 0 on the barometer logger or entry 1
                            // on the temperature and humidity logger. Other loggers only lose the
                            // entry.
                            for (i = 0; i < ((ConfigControl)p).displaylistBox.Items.Count; i++)
                            {
                                if ((string)((ConfigControl)p).displaylistBox.Items[i] == MainForm.m_LCDFunctions[8])
                                {
                                    ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                    if(MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        ((ConfigControl)p).displaylistBox.Items.Insert(0, MainForm.m_LCDFunctions[0]);
                                    }
                                    else if(MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER)
                                    {
                                        ((ConfigControl)p).displaylistBox.Items.Insert(0, MainForm.m_LCDFunctions[1]);
                                    }
                                    break;
                                }
                            }
                            // Same swap in the LCD list, but the replacement keeps slot i instead
                            // of moving to the top.
                            for (i = 0; i < ((ConfigControl)p).lcdlistBox.Items.Count; i++)
                            {
                                if ((string)((ConfigControl)p).lcdlistBox.Items[i] == MainForm.m_LCDFunctions[8])
                                {
                                    ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                    if(MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[0]);
                                    }
                                    else if(MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER)
                                    {
                                        ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[1]);
                                    }
                                    break;
                                }
                            }

                            ((ConfigControl)p).ReorganizeList(((ConfigControl)p).displaylistBox, ((ConfigControl)p).lcdlistBox);

                            // Alarm tabs bound to channel 2 get the same reset as channel 1, using
                            // m_ChanLimits[1].
                            for (i = 0; i < ((ConfigControl)p).alarmtabControl.TabPages.Count; i++)
                            {
                                var m_tab = (AlarmConfig)((ConfigControl)p).alarmtabControl.TabPages[i].Controls[0];

                                if (m_tab.chan2btn.Checked)
                                {
                                    m_tab.setptnumericUpDown.DecimalPlaces = 0;
                                    m_tab.setptnumericUpDown.Minimum = (decimal)MainForm.m_ChanLimits[1].low;
                                    m_tab.setptnumericUpDown.Maximum = (decimal)MainForm.m_ChanLimits[1].high;
                                    m_tab.setptnumericUpDown.Value = (decimal)MainForm.m_ChanLimits[1].low;

                                    if (m_tab.almhightbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Maximum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Minimum = (decimal)MainForm.m_ChanLimits[1].low;
                                    }
                                    if (m_tab.almlowbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Minimum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Maximum = (decimal)MainForm.m_ChanLimits[1].high;
                                    }
                                    m_tab.deadbandnumericUpDown.DecimalPlaces = 0;
                                    m_tab.deadbandnumericUpDown.Value = m_tab.setptnumericUpDown.Value;

                                    if (chantype.Text == MainForm.LangCVT[89]) //Temperature
                                    {
                                        if (tempunitdegCbtn.Checked)
                                        {
                                            buf = tempunitdegCbtn.Text;
                                        }
                                        else
                                        {
                                            buf = tempunitdegFbtn.Text;
                                        }
                                    }
                                    else
                                    {
                                        buf = chantype.Text;
                                        idx = buf.IndexOf(' ');
                                        if (idx != -1)
                                        {
                                            buf = buf.Substring(idx);

                                        }
                                    }

                                    m_tab.setptunitlabel.Text = buf;
                                    m_tab.deadbandunitlabel.Text = buf;
                                }

                            }

                            // On both temperature and humidity logger variants, an internal second
                            // channel forces the first channel tab's ChanConfig to the internal
                            // source and disables its external panel. This changes another
                            // instance's buttons, not this one's.
                            if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER || 
                                MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER)
                            {
                                var m_tab = (ChanConfig)((ConfigControl)p).chantabControl.TabPages[0].Controls[0];
                                m_tab.externalpanel.Enabled = false;
                                m_tab.internalbtn.Checked = true;
                            }

                        }
                    }

                    // Runs for either channel. A sensor type of 12 outside the three pressure
                    // loggers shows the high-resolution option. The option is checked when this
                    // channel's inputtyp is 0xFE or the resolution is already high.
                    if (MainForm.CDLStaticCfg.b_senstyp[start] == 12 && 
                        MainForm.m_LoggerName != MainForm.PRESSURELOGGER && 
                        MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER &&
                        MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        hiresolutincheckBox.Visible = true;
                        if (MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[start].inputtyp == 0xFE ||
                            MainForm.m_HumResolution == MainForm.HIRESOLUTION)
                        {
                            hiresolutincheckBox.Checked = true;
                        }
                        else
                        {
                            hiresolutincheckBox.Checked = false;
                        }
                    }

                    // The shared resolution setting follows the checkbox on every pass through
                    // this block, including when the checkbox was not shown above. In that case
                    // its earlier Checked state decides.
                    if (hiresolutincheckBox.Checked)
                    {
                        MainForm.m_HumResolution = MainForm.HIRESOLUTION;
                    }
                    else
                    {
                        MainForm.m_HumResolution = MainForm.LORESOLUTION;
                    }

                    // The two resolution labels are visible exactly when the option is checked.
                    hiresolution1label.Visible = hiresolutincheckBox.Checked;
                    hiresolution2label.Visible = hiresolutincheckBox.Checked;

                }
                catch
                {
                    // do nothing, parent not visible
                }
            }
        }

        /// <summary>
        /// Runs when externalbtn changes. When it becomes checked, it clears internalbtn, swaps
        /// list entries back, and sets the channel's alarm ranges from this control's scaling
        /// fields. In every case that gets past the load check, it finally refreshes the channel's
        /// input label.
        /// </summary>
        private void externalbtn_CheckedChanged(object sender, EventArgs e)
        {
            int i;

            // Unlike the internal handler, this one stops before any work during a load, including
            // the label update and the scale panel enable.
            if (MainForm.m_ConfigLoad)
            {
                return;
            }

            // The scaling panel is usable only while the external source is selected.
            externalscalepanel.Enabled = externalbtn.Checked;
            try
            {
                var p = Parent;
                // Here the parent type is checked before the tab text is parsed. start is then
                // derived the same way, so "Chan 1" gives 0.
                if (p.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }

                int start = Int16.Parse(((TabPage)p).Text.Substring(5)) - 1;

                // The same six-level climb as the internal handler. A null hop partway up throws
                // into the empty catch.
                p = Parent.Parent.Parent.Parent.Parent.Parent;
                if (p != null && p.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    string buf;

                    // Unchecking skips straight to the label update at the end.
                    if (externalbtn.Checked)
                    {
                        // Clears the internal source so only one of the two buttons stays checked.
                        internalbtn.Checked = false;

                        if (start == 0)
                        {
                            // First channel: each barometer entry (9, 14, 12, 13 and the
                            // temperature combination) is removed and replaced in place by entry
                            // 7. If entry 7 already exists, i is stepped back instead so the item
                            // that slid into slot i is read next. For example, [9, 14, C]: i=0
                            // gives [7, 14, C]; i=1 removes 14 and steps back, so the next pass
                            // reads C at index 1.
                            if (((ConfigControl)p).displaylistBox.Items.Count > 0)
                            {
                                for (i = 0; i < ((ConfigControl)p).displaylistBox.Items.Count; i++)
                                {
                                    var s = (string)((ConfigControl)p).displaylistBox.Items[i];
                                    if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        if (s == MainForm.m_LCDFunctions[9])  // KPa option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                            // Only one copy of entry 7 is kept. Every later match
                                            // is just removed.
                                            if(!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }
                                        }
                                        if (s == MainForm.m_LCDFunctions[14])  // PSI option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }

                                        }
                                        if (s == MainForm.m_LCDFunctions[12])  // "Hg option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else 
                                            {
                                                i--;
                                            }
                                        }
                                        if (s == MainForm.m_LCDFunctions[13])  // "mHg option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }
                                        }
                                        if (s == MainForm.m_LCDFunction_Temp)  // Barometer + Temp option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else 
                                            {
                                                i--;
                                            }
                                        }
                                    }
                                    else if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER ||
                                      MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER) //CQ39294
                                    {

                                        // On temperature and humidity or temperature-only loggers,
                                        // entry 0 is removed. Entry 7 goes into its slot if entry
                                        // 7 is not already present.
                                        if (s == MainForm.m_LCDFunctions[0])  // External option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                        }
                                    }
                                }
                            }
                            // The same pass over the LCD list, with the same in-place replacement
                            // and stepping back.
                            if (((ConfigControl)p).lcdlistBox.Items.Count > 0)
                            {
                                for (i = 0; i < ((ConfigControl)p).lcdlistBox.Items.Count; i++)
                                {
                                    var s = (string)((ConfigControl)p).lcdlistBox.Items[i];
                                    if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        if (s == MainForm.m_LCDFunctions[9])  // KPa option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }
                                        }
                                        if (s == MainForm.m_LCDFunctions[14])  // PSI option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }

                                        }
                                        if (s == MainForm.m_LCDFunctions[12])  // "Hg option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }
                                        }
                                        if (s == MainForm.m_LCDFunctions[13])  // "mHg option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }
                                        }
                                        if (s == MainForm.m_LCDFunction_Temp)  // Barometer + Temp option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                            else
                                            {
                                                i--;
                                            }
                                        }
                                    }
                                    else if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER ||
                                      MainForm.m_LoggerName == MainForm.TEMPONLYLOGGER) //CQ39294
                                    {

                                        if (s == MainForm.m_LCDFunctions[0])  // External option was chosen, restore water depth option
                                        {
                                            ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                            if (!((ConfigControl)p).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[7]))
                                            {
                                                ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[7]);
                                            }
                                        }

                                    }
                                }
                            }

                            ((ConfigControl)p).ReorganizeList(((ConfigControl)p).displaylistBox, ((ConfigControl)p).lcdlistBox);

                            // Alarm tabs bound to channel 1 take their range and decimals from
                            // this control's scaling fields, and the unit labels take the
                            // engineering units text. For example, zero 0 and full scale 100 give
                            // a setpoint of 0. A high alarm then gets a deadband range of 0 to 0,
                            // and a low alarm gets 0 to 100.
                            for (i = 0; i < ((ConfigControl)p).alarmtabControl.TabPages.Count; i++)
                            {
                                var m_tab = (AlarmConfig)((ConfigControl)p).alarmtabControl.TabPages[i].Controls[0];

                                if (m_tab.chan1btn.Checked)
                                {
                                    m_tab.setptnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    // Maximum is set before Minimum here, the reverse of the
                                    // internal handler's order.
                                    m_tab.setptnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    m_tab.setptnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    m_tab.setptnumericUpDown.Value = zeroscalenumericUpDown.Value;

                                    if (m_tab.almhightbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Maximum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    }
                                    if (m_tab.almlowbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Minimum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    }
                                    m_tab.deadbandnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    m_tab.deadbandnumericUpDown.Value = zeroscalenumericUpDown.Value;
                                    m_tab.setptunitlabel.Text = engunitstextBox.Text;
                                    m_tab.deadbandunitlabel.Text = engunitstextBox.Text;

                                }

                            }
                        }
                        else
                        {
                            // Second channel: the first entry 1 found is swapped in place for
                            // entry 8 and the scan stops. On the barometer logger, any entry 0 is
                            // removed and replaced by entry 8 unless entry 8 is already present,
                            // and the scan continues.
                            for (i = 0; i < ((ConfigControl)p).displaylistBox.Items.Count; i++)
                            {
                                var s = (string)((ConfigControl)p).displaylistBox.Items[i];
                                if (s == MainForm.m_LCDFunctions[1])  // Temp only option was chosen, restore temp + humidity option
                                {
                                    ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                    ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[8]);
                                    break;
                                }
                                else if (s == MainForm.m_LCDFunctions[0] && MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                {
                                    ((ConfigControl)p).displaylistBox.Items.RemoveAt(i);
                                    if (!((ConfigControl)p).displaylistBox.Items.Contains(MainForm.m_LCDFunctions[8]))
                                    {
                                        ((ConfigControl)p).displaylistBox.Items.Insert(i, MainForm.m_LCDFunctions[8]);
                                    }
                                }

                            }
                            // The same swaps in the LCD list.
                            for (i = 0; i < ((ConfigControl)p).lcdlistBox.Items.Count; i++)
                            {
                                if ((string)((ConfigControl)p).lcdlistBox.Items[i] == MainForm.m_LCDFunctions[1])  // Temp only option was chosen, restore temp + humidity option
                                {
                                    ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                    ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[8]);
                                    break;
                                }
                                else if ((string)((ConfigControl)p).lcdlistBox.Items[i] == MainForm.m_LCDFunctions[0] && MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                {
                                    ((ConfigControl)p).lcdlistBox.Items.RemoveAt(i);
                                    if (!((ConfigControl)p).lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[8]))
                                    {
                                        ((ConfigControl)p).lcdlistBox.Items.Insert(i, MainForm.m_LCDFunctions[8]);
                                    }
                                }

                            }


                            ((ConfigControl)p).ReorganizeList(((ConfigControl)p).displaylistBox, ((ConfigControl)p).lcdlistBox);

                            // Alarm tabs bound to channel 2 get the same scale-based reset as
                            // channel 1.
                            for (i = 0; i < ((ConfigControl)p).alarmtabControl.TabPages.Count; i++)
                            {
                                var m_tab = (AlarmConfig)((ConfigControl)p).alarmtabControl.TabPages[i].Controls[0];

                                if (m_tab.chan2btn.Checked)
                                {
                                    m_tab.setptnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    m_tab.setptnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    m_tab.setptnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    m_tab.setptnumericUpDown.Value = zeroscalenumericUpDown.Value;

                                    if (m_tab.almhightbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Maximum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Minimum = zeroscalenumericUpDown.Value;
                                    }
                                    if (m_tab.almlowbtn.Checked)
                                    {
                                        m_tab.deadbandnumericUpDown.Minimum = m_tab.setptnumericUpDown.Value;
                                        m_tab.deadbandnumericUpDown.Maximum = fullscalenumericUpDown.Value;
                                    }
                                    m_tab.deadbandnumericUpDown.DecimalPlaces = (int)decimalPTnumericUpDown.Value;
                                    m_tab.deadbandnumericUpDown.Value = zeroscalenumericUpDown.Value;
                                    m_tab.setptunitlabel.Text = engunitstextBox.Text;
                                    m_tab.deadbandunitlabel.Text = engunitstextBox.Text;

                                }

                            }


                            // Undoes the lock set by the internal handler on temperature and
                            // humidity loggers. The first channel's external panel and the
                            // ConfigControl's one-day checkbox are enabled again.
                            if (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER ||
                                MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER)
                            {
                                var m_tab = (ChanConfig)((ConfigControl)p).chantabControl.TabPages[0].Controls[0];
                                m_tab.externalpanel.Enabled = true;
                                ((ConfigControl)p).onedaycheckBox.Enabled = true;

                            }
                        }

                        // An external source never shows the high-resolution option, whichever
                        // channel this is. m_HumResolution is not changed here.
                        if(hiresolutincheckBox.Visible)
                        {
                            hiresolutincheckBox.Visible = false;
                            hiresolution1label.Visible = false;
                            hiresolution2label.Visible = false;
                        }
                    }

                    // Reached for both checked and unchecked changes, so the input label tracks
                    // the current source either way.
                    buf = GetInputLabel(start);
                    if (start == 0)
                    {
                        ((ConfigControl)p).ch1inputlabel.Text = buf;
                    }
                    else
                    {
                        ((ConfigControl)p).ch2inputlabel.Text = buf;
                    }
                }
            }
            catch
            {
            }
        }

    }
}
