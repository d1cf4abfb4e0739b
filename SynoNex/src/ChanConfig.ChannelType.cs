/*
 * Re-expresses the alarm setpoints and deadbands tied to one input channel in the unit now chosen
 * for that channel, whenever the channel-type text changes. The handler runs only when this
 * control sits directly in a TabPage whose name ends in the channel number, and it climbs to the
 * ConfigControl that owns the static almCfg alarm editors. MainForm.m_LoggerName picks a branch:
 * temperature channels swap between °C and °F, and pressure channels convert between pressure
 * scale codes. Each branch takes its value either from the stored raw alarm words (when
 * MainForm.m_ConfigLoad is set) or from the numbers shown now, passing them through MainForm's
 * sensor-code and scale conversions. It then rewrites the editors' values, ranges, decimal places
 * and unit labels, and the channel input label. Any exception ends the handler silently, leaving
 * whatever it had already changed in place.
 */
using System;
using System.Windows.Forms;

namespace SynoNex
{
    public partial class ChanConfig : UserControl
    {
        /// <summary>
        /// Event handler for chantype's text. It reads and writes shared state: MainForm statics,
        /// ConfigControl.almCfg, MainForm.CDLAppConfig alarm words and MainForm.m_ViewConfig. It is
        /// also a public method, so other code can call it directly to redo the conversion. The
        /// outer try has an empty catch. A bad tab name, a missing ancestor, an index past an array
        /// end or a value a NumericUpDown rejects all stop the handler part-way, with no message
        /// and no rollback.
        /// </summary>
        public void chantype_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                // almcnt indexes the alarm tab pages, ConfigControl.almCfg and
                // MainForm.CDLAppConfig.m_Appl_Cfg.alm together. Each loop therefore requires both
                // arrays to hold at least as many entries as alarmtabControl has pages; if one
                // holds fewer, the index throws and the outer catch ends the handler.
                int almcnt;
                // pctab first holds the immediate parent, used only for the TabPage check and the
                // tab name. Each branch later points it at the ancestor six levels up, which is
                // expected to be the ConfigControl.
                Object pctab = this.Parent;
                string suffix = "";
                string inputlabel = "";
                // Channel number parsed from the tab name. It stays -1 until a branch parses it.
                int instcnt = -1;
                int sp;
                // These doubles are reused with different meanings per branch. In the temperature
                // paths they hold converted setpoint and deadband values. In the pressure paths
                // setptscalchg and dbtemp hold the upper and lower alarm limits, sitempchg and
                // sitempdisplay hold the shown setpoint and deadband, and setptscaldis holds a
                // fallback value.
                double sitempchg = 0;
                double sitempdisplay = 0;
                double setptscalchg = 0;
                double setptscaldis = 0;
                double dbtemp = 0;
                double dbtempdis = 0;
                byte sensortype = 0;
                ushort spn = 0;
                // In the display and barometer paths this is overwritten from this control's radio
                // buttons. The extreme temperature-pressure path keeps MainForm.m_PressureScale as
                // the target scale.
                int selectedpressurescale = MainForm.m_PressureScale;
                // This is the scale the shown pressure values are in now; it is the source side of
                // every pressure conversion. Paths that read radio buttons replace it with this
                // control's m_PrevPressureScale field.
                int prepressurescale = MainForm.m_PrevPressurScale;
                string pressurescaletype = "";
                bool isDegF = false;
                bool isalarmunitDegF = false;
                // Starts true, so paths that never compare units still go on to convert. Where a
                // comparison runs, true means the chosen unit differs from the unit already on the
                // alarm's label, so a conversion is due.
                bool isalmtempskip = true;

                // The check compares the runtime type's full name, so a subclass of TabPage would
                // fail it. While the control is not hosted directly in a tab page, the handler
                // does nothing.
                if (pctab.GetType().ToString() != "System.Windows.Forms.TabPage") return;

                // Dispatch by logger model. The branches are: digital or event loggers; the
                // pressure family including the barometer; the extreme temperature models; the
                // extreme temperature-pressure model; and every other model.
                if ((MainForm.m_LoggerName == MainForm.DIGITALLOGGER) || ((MainForm.m_LoggerName == MainForm.EVENTLOGGER)))
                {
                    // In this branch work is done only while digitalIntBtn is checked.
                    if (!digitalIntBtn.Checked) return;

                    string txtnm = ((TabPage)pctab).Name;
                    // For a tab named "Channel 2", IndexOf(' ') + 1 points at "2", so instcnt
                    // becomes 2. A name with no space gives IndexOf -1, so the whole name is
                    // parsed. If the text is not a number, Convert throws and the outer catch ends
                    // the handler.
                    instcnt = Convert.ToInt16(txtnm.Substring(txtnm.IndexOf(' ') + 1));
                    // Only channel 1 is converted for these models.
                    if (instcnt == 2) return;

                    // Each Parent may be null. Reading .Parent on a null throws
                    // NullReferenceException, which the outer catch swallows. The null test below
                    // only covers the last step.
                    pctab = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    // Same full-name type test as for the tab page. The casts to ConfigControl
                    // below depend on it.
                    if (pctab != null && pctab.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                        {
                            // Only alarms assigned to channel 1 are touched; the rest keep their
                            // values and labels.
                            if (ConfigControl.almCfg[almcnt].chan1btn.Checked)
                            {
                                // This branch takes the unit from MainForm.m_Degree, not from this
                                // control's °F button.
                                if (MainForm.m_Degree == "DegreeF") isDegF = true;
                                else isDegF = false;

                                if (!isalmtempskip) return;

                                // Channel 1's sensor type is at index 0 of b_senstyp. The encode
                                // and decode calls below take it to choose the sensor's code.
                                sensortype = MainForm.CDLStaticCfg.b_senstyp[0];
                                // The stored raw setpoint word is the source when a configuration
                                // is being loaded. Otherwise it is replaced by re-encoding the
                                // shown value.
                                spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint;
                                setptscalchg = 0;
                                // The setpoint as shown before any change made here.
                                setptscaldis = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);

                                // When not loading, the shown number becomes the source. Under °F
                                // it is passed on unchanged; under °C it is first put through
                                // FarenheitToCelsius.
                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (isDegF)
                                        setptscalchg = setptscaldis;
                                    else
                                        setptscalchg = MainForm.FarenheitToCelsius(setptscaldis);

                                    // Celsius goes in as hundredths of a degree, truncated by the
                                    // cast, so 25.379 °C becomes 2537. The value passes through
                                    // int, so values below 0 keep their 16-bit two's complement
                                    // form in the ushort.
                                    // The trip to the sensor code and back leaves only a value the
                                    // sensor code can hold.
                                    spn = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(setptscalchg * 100), sensortype);
                                }

                                // The raw code is decoded back to a temperature and divided by
                                // 100, which undoes the hundredths scale used when encoding. Both
                                // the load path and the edit path end here, so the displayed
                                // setpoint always comes from a sensor code.
                                sitempchg = MainForm.Sens_to_Temp(spn, sensortype)/100;

                                // The decoded value is Celsius, so it is converted only when °F is
                                // chosen. The two unit labels take the radio button's own text.
                                if (isDegF)
                                {
                                    sitempchg = MainForm.CelsiusToFarenheit(sitempchg);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegFbtn.Text);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegFbtn.Text);
                                }
                                else
                                {
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegCbtn.Text);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegCbtn.Text);
                                }

                                // The deadband follows the same raw-word, encode and decode path
                                // as the setpoint, with the same unit test.
                                spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband;
                                dbtemp = 0;
                                dbtempdis = Convert.ToDouble(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value);

                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (isDegF)
                                        dbtemp = dbtempdis;
                                    else
                                        dbtemp = MainForm.FarenheitToCelsius(dbtempdis);

                                    // Same hundredths encoding as the setpoint, so the deadband is
                                    // also truncated to hundredths before it goes to the sensor
                                    // code.
                                    spn = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(dbtemp * 100), sensortype);
                                }

                                // Decoded in Celsius. It is converted to °F only after setMinMax,
                                // which receives the setpoint alone.
                                dbtempdis = MainForm.Sens_to_Temp(spn, sensortype)/100;

                                // setMinMax gets the converted setpoint before the Value writes
                                // below, so any bounds it sets are in place when those writes are
                                // range-checked.
                                ConfigControl.almCfg[almcnt].setMinMax(sitempchg);

                                if (isDegF)
                                    dbtempdis = MainForm.CelsiusToFarenheit(dbtempdis);

                                // NumericUpDown.Value throws when a value lies outside
                                // Minimum..Maximum. If the setpoint write throws, the deadband
                                // write is skipped too, and both keep their old numbers even
                                // though the labels may already show the new unit.
                                try
                                {
                                    ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(sitempchg);
                                    ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(dbtempdis);
                                }
                                catch
                                {
                                }

                                // The labels are shown even when the writes above failed.
                                ConfigControl.almCfg[almcnt].setptunitlabel.Visible = true;
                                ConfigControl.almCfg[almcnt].deadbandunitlabel.Visible = true;
                                // GetInputLabel is called with channel index 0, and its text goes
                                // to the ConfigControl's channel 1 label.
                                inputlabel = GetInputLabel(0);
                                ((ConfigControl)pctab).ch1inputlabel.Text = inputlabel;
                            }
                        }
                    }
                }
                else if (MainForm.m_LoggerName == MainForm.PRESSURELOGGER || (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                    || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                {
                    // Pressure-family models act only while internalbtn is checked.
                    if (!internalbtn.Checked) return;

                    string txtnm = ((TabPage)pctab).Name;

                    // No early return on channel 2 here. Channel 1 is handled as pressure, and any
                    // other number is handled as temperature.
                    instcnt = Convert.ToInt16(txtnm.Substring(txtnm.IndexOf(' ') + 1));

                    pctab = this.Parent.Parent.Parent.Parent.Parent.Parent;

                    if (pctab != null && pctab.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        // Channel 1 path: convert pressure setpoints and deadbands to the newly
                        // chosen scale.
                        if (instcnt == 1)
                        {
                            for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                            {
                                sensortype = MainForm.CDLStaticCfg.b_senstyp[0];
                                // spm holds the converted value for the current alarm. It is reset
                                // for each alarm so a value cannot carry over from the alarm
                                // before.
                                double spm = 0;

                                if (ConfigControl.almCfg[almcnt].chan1btn.Checked)
                                {
                                    // The shown setpoint and deadband are read before the range
                                    // and DecimalPlaces are changed below. A later rounding or
                                    // range clamp therefore cannot alter the source numbers.
                                    sitempchg = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);
                                    sitempdisplay = Convert.ToDouble(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value);

                                    if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                    {
                                        // Display models read the target scale from this control's
                                        // buttons. The first checked button in this order wins;
                                        // with none checked, the value from
                                        // MainForm.m_PressureScale stays.
                                        if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                        {
                                            if (pressuredisplaypsibtn.Checked)
                                                selectedpressurescale = 4;
                                            else if (pressuredisplaykpabtn.Checked)
                                                selectedpressurescale = 1;
                                            else if (pressuredisplaympabtn.Checked)
                                                selectedpressurescale = 0;
                                            else if (pressuredisplaybarbtn.Checked)
                                                selectedpressurescale = 2;
                                            else if (pressuredisplayatmbtn.Checked)
                                                selectedpressurescale = 3;
                                            else if (pressuredisplaytorbtn.Checked)
                                                selectedpressurescale = 9;
                                            else if (pressuredisplaymmhgbtn.Checked)
                                                selectedpressurescale = 8;
                                            else if (pressuredisplaycmhgbtn.Checked)
                                                selectedpressurescale = 13;
                                            else if (pressuredisplayinhgbtn.Checked)
                                                selectedpressurescale = 10;
                                            else if (pressuredisplaymilibarbtn.Checked)
                                                selectedpressurescale = 6;
                                            else if (pressuredisplayinchh2obtn.Checked)
                                                selectedpressurescale = 7;


                                            // The source scale comes from this control's
                                            // m_PrevPressureScale field, which replaces the
                                            // MainForm value read at the top.
                                            prepressurescale = m_PrevPressureScale;
                                        }

                                        // The alarm limits m_PressureLoggerAlarmMax and
                                        // m_PressureLoggerAlarmMin are read as scale code 4, the
                                        // code the psi button selects above. Each limit goes to
                                        // MPA and then to the target scale, so setptscalchg ends
                                        // as the upper limit and dbtemp as the lower limit in the
                                        // new unit.
                                        setptscalchg = MainForm.OtherScaleToMPA(MainForm.m_PressureLoggerAlarmMax, 4);
                                        setptscalchg = MainForm.MPAToOtherScale((float)setptscalchg, selectedpressurescale);
                                        dbtemp = MainForm.OtherScaleToMPA(MainForm.m_PressureLoggerAlarmMin, 4);
                                        dbtemp = MainForm.MPAToOtherScale((float)dbtemp, selectedpressurescale);
                                    }
                                    else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        // The barometer uses fixed setpoint bounds of -999.99 and
                                        // 999.99. They are applied at once, ahead of any scale
                                        // choice.
                                        dbtemp = -999.99;
                                        setptscalchg = 999.99;

                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Minimum = Convert.ToDecimal(dbtemp);
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Maximum = Convert.ToDecimal(setptscalchg);

                                        // The barometer offers fewer scales than the display
                                        // models. With no button checked, the target stays
                                        // MainForm.m_PressureScale.
                                        if (baroPSIBtn.Checked)
                                            selectedpressurescale = 4;
                                        else if (baroKPABtn.Checked)
                                            selectedpressurescale = 1;
                                        else if (baroBarBtn.Checked)
                                            selectedpressurescale = 2;
                                        else if (baromBarBtn.Checked)
                                            selectedpressurescale = 6;
                                        else if (baroAtmBtn.Checked)
                                            selectedpressurescale = 3;
                                        else if (baroinHgBtn.Checked)
                                            selectedpressurescale = 10;
                                        else if (barommHgBtn.Checked)
                                            selectedpressurescale = 8;

                                        // As for the display models, the source scale comes from
                                        // this control's own field.
                                        prepressurescale = m_PrevPressureScale;
                                    }

                                    // Non-barometer setpoint bounds are the converted limits
                                    // widened by 1 below and 5 above. For example, limits of 0 and
                                    // 100 give a range of -1 to 105.
                                    if (MainForm.m_LoggerName != MainForm.BAROMETERLOGGER)
                                    {
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Minimum = Convert.ToDecimal(dbtemp - 1);
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Maximum = Convert.ToDecimal(setptscalchg + 5);
                                    }

                                    // setptscaldis is a fallback used only when the converted
                                    // value is rejected. It starts at 1.25 and, for most codes, is
                                    // passed through ConvertToScale into the target scale. A code
                                    // with no case below, such as 10 from the inHg buttons, leaves
                                    // it at 1.25 and leaves viewPressure.scale as it was.
                                    setptscaldis = 1.25;

                                    if (selectedpressurescale == 0)
                                    {
                                        setptscaldis = 1.25;
                                        // MainForm.m_ViewConfig.viewPressure.scale is shared
                                        // state. Each case stores a text name for the chosen code,
                                        // for use outside this handler.
                                        MainForm.m_ViewConfig.viewPressure.scale = "MPA";
                                    }
                                    else if (selectedpressurescale == 1)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "kPA";
                                    }
                                    else if (selectedpressurescale == 2)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Bar";
                                    }
                                    else if (selectedpressurescale == 3)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Atm";
                                    }
                                    else if (selectedpressurescale == 4)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "PSI";
                                    }
                                    else if (selectedpressurescale == 5)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "pascal";
                                    }
                                    else if (selectedpressurescale == 6)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "milliBar";
                                    }
                                    else if (selectedpressurescale == 7)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "inH20";
                                    }
                                    else if (selectedpressurescale == 8)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "mmHG";
                                    }
                                    else if (selectedpressurescale == 9)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "torr";
                                    }
                                    else if (selectedpressurescale == 13)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "cmHg";
                                    }
                                    else if (selectedpressurescale == 11)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Feet";
                                    }
                                    else if (selectedpressurescale == 12)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Meter";
                                    }

                                    // One decimal place for both editors. decimal.Round rounds
                                    // halves to even, so 12.25 becomes 12.2 and 12.35 becomes
                                    // 12.4.
                                    int decpts = 1;
                                    ConfigControl.almCfg[almcnt].setptnumericUpDown.DecimalPlaces = decpts;
                                    ConfigControl.almCfg[almcnt].deadbandnumericUpDown.DecimalPlaces = decpts;
                                    sitempchg = Convert.ToDouble(decimal.Round((decimal)(sitempchg), decpts));
                                    sitempdisplay = Convert.ToDouble(decimal.Round((decimal)(sitempdisplay), decpts));
                                    // When m_ConfigFromPC is set, both maxima become 999999,
                                    // replacing the limit-derived setpoint maximum set above. The
                                    // minimum keeps the limit-derived value.
                                    if (MainForm.m_ConfigFromPC == true)
                                    {
                                        if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER) || 
                                            (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                        {
                                            ConfigControl.almCfg[almcnt].setptnumericUpDown.Maximum = 999999;
                                            ConfigControl.almCfg[almcnt].setptnumericUpDown.DecimalPlaces = decpts;
                                            ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Maximum = 999999;
                                            ConfigControl.almCfg[almcnt].deadbandnumericUpDown.DecimalPlaces = decpts;
                                        }
                                    }

                                    // The stored raw setpoint word is used only on the load path
                                    // below.
                                    spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint;

                                    if (!MainForm.m_ConfigLoad)
                                    {
                                        // If gauge/absolute mode changed, the shown value is first
                                        // moved to the new mode, still in the previous scale,
                                        // before any scale conversion.
                                        if(MainForm.m_PreGauge!=MainForm.m_Gauge)
                                        {
                                            if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                                sitempchg = MainForm.SwitchBetweenGaugeAndAbsolute((float)(sitempchg), (int)prepressurescale);
                                        }

                                        // Edit path: pressure models convert the shown value from
                                        // the previous scale to MPA and then to the target scale.
                                        // The barometer instead encodes the shown value to a
                                        // sensor code in the previous scale and decodes that code
                                        // in the target scale, so the result is limited to what
                                        // the sensor code can hold.
                                        if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                            spm = MainForm.MPAToOtherScale(MainForm.OtherScaleToMPA((float)(sitempchg), (int)prepressurescale), selectedpressurescale);

                                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                            spm = MainForm.CPS120_Sens_to_Pressure((ushort)MainForm.Pressure_to_Sens_binary(sitempchg, MainForm.CDLStaticCfg.b_senstyp[0], prepressurescale, MainForm.m_Gauge, 0, true), 0, selectedpressurescale);

                                    }
                                    else
                                    {
                                        // Load path: the stored raw word is decoded straight into
                                        // the target scale. The pressure models use the
                                        // configuration revision, sensor type and gauge mode; the
                                        // barometer uses its own decoder.
                                        if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                            spm = MainForm.Sens_to_Pressure_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, spn, MainForm.CDLStaticCfg.b_senstyp[0], selectedpressurescale, MainForm.m_Gauge, 0, true);

                                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                            spm = MainForm.CPS120_Sens_to_Pressure(spn, 0, selectedpressurescale);
                                    }

                                    // First choice is the converted value. If the editor rejects
                                    // it as out of range, the fallback value is tried, and if that
                                    // is rejected too, Minimum is used. The setpoint is always
                                    // left with some value the editor accepts.
                                    try
                                    {
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(spm);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(setptscaldis);
                                        }
                                        catch
                                        {
                                            ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = ConfigControl.almCfg[almcnt].setptnumericUpDown.Minimum;
                                        }
                                    }

                                    // The deadband goes through the same gauge, scale and load
                                    // steps as the setpoint, using the stored deadband word.
                                    spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband;

                                    if (!MainForm.m_ConfigLoad)
                                    {
                                        if (MainForm.m_PreGauge != MainForm.m_Gauge)
                                        {
                                            if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                                sitempdisplay = MainForm.SwitchBetweenGaugeAndAbsolute((float)(sitempdisplay), (int)prepressurescale);
                                        }

                                        if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                            spm = MainForm.MPAToOtherScale(MainForm.OtherScaleToMPA((float)sitempdisplay, (int)prepressurescale), selectedpressurescale);

                                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                            spm = MainForm.CPS120_Sens_to_Pressure((ushort)MainForm.Pressure_to_Sens_binary(sitempdisplay, MainForm.CDLStaticCfg.b_senstyp[0], prepressurescale, MainForm.m_Gauge, 0, true), 0, selectedpressurescale);
                                    }
                                    else
                                    {
                                        if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                            spm = MainForm.Sens_to_Pressure_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, spn, MainForm.CDLStaticCfg.b_senstyp[0], selectedpressurescale, MainForm.m_Gauge, 0, true);

                                        else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                            spm = MainForm.CPS120_Sens_to_Pressure(spn, 0, selectedpressurescale);
                                    }

                                    // Same three-step fallback as the setpoint. In the last step
                                    // the deadband is set to its Minimum and then copied from the
                                    // setpoint. That copy can itself throw if the setpoint lies
                                    // outside the deadband's range, which ends the handler.
                                    try
                                    {
                                        ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(spm);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(setptscaldis);
                                        }
                                        catch
                                        {
                                            ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Minimum;

                                            // The two tests together are true whenever the values
                                            // differ, so after this block the deadband equals the
                                            // setpoint.
                                            if (ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value > ConfigControl.almCfg[almcnt].setptnumericUpDown.Value ||
                                                ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value < ConfigControl.almCfg[almcnt].setptnumericUpDown.Value)
                                            {
                                                ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = ConfigControl.almCfg[almcnt].setptnumericUpDown.Value;
                                            }
                                        }
                                    }

                                    // The unit label is the chantype text from its first space
                                    // onward. "Pressure psi" gives " psi", leading space kept.
                                    // Text with no space is used whole.
                                    pressurescaletype = chantype.Text;
                                    sp = pressurescaletype.IndexOf(' ');
                                    suffix = pressurescaletype;
                                    if (sp != -1)
                                        suffix = pressurescaletype.Substring(sp);

                                    ConfigControl.almCfg[almcnt].setptunitlabel.Visible = true;
                                    ConfigControl.almCfg[almcnt].setptunitlabel.Text = suffix;
                                    ConfigControl.almCfg[almcnt].deadbandunitlabel.Visible = true;
                                    ConfigControl.almCfg[almcnt].deadbandunitlabel.Text = suffix;
                                    // GetInputLabel with index 0 fills the channel 1 input label,
                                    // as in the other channel 1 paths.
                                    inputlabel = GetInputLabel(0);
                                    ((ConfigControl)pctab).ch1inputlabel.Text = inputlabel;
                                }
                            }
                        }
                        else
                        {
                            // On the temperature channel, the °F button decides the unit when it
                            // is enabled. Otherwise MainForm.m_Degree decides.
                            if (tempunitdegFbtn.Enabled)
                            {
                                if (tempunitdegFbtn.Checked) isDegF = true;
                                else isDegF = false;
                            }
                            else
                            {
                                if (MainForm.m_Degree == "DegreeF") isDegF = true;
                                else isDegF = false;
                            }

                            // Only for the listed models is the alarm label's unit compared with
                            // the chosen unit. Among the pressure family only PRESSURELOGGER is
                            // listed, so for the others the flag keeps its initial true and the
                            // conversion goes ahead.
                            if (
                                (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) ||
                                (MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY) ||
                                (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER) ||
                                (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) ||
                                (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER) ||
                                (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER) ||
                                (MainForm.m_LoggerName == MainForm.PRESSURELOGGER)
                                )
                            {
                                for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                                {
                                    // Each channel 2 alarm overwrites the flag, so the last
                                    // channel 2 alarm in tab order decides for all of them.
                                    if (ConfigControl.almCfg[almcnt].chan2btn.Checked)
                                    {
                                        if (ConfigControl.almCfg[almcnt].setptunitlabel.Text.Contains("°F")) isalarmunitDegF = true;
                                        else isalarmunitDegF = false;

                                        if (isDegF != isalarmunitDegF) isalmtempskip = true;
                                        else isalmtempskip = false;
                                    }
                                }
                            }

				            // When the labels already show the chosen unit, nothing is converted
				            // and the handler ends.
				            if (!isalmtempskip) return;

                            // Channel 2's sensor type is at index 1 of b_senstyp.
                            sensortype = MainForm.CDLStaticCfg.b_senstyp[1];
                            for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                            {
                                if (ConfigControl.almCfg[almcnt].chan2btn.Checked)
                                {
                                    // The stored setpoint word is decoded and divided by 100, as
                                    // the channel 1 temperature path does. The barometer uses its
                                    // own temperature decoder. For a model in neither test,
                                    // sitempchg keeps its previous value.
                                    if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                        sitempchg = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint, sensortype) / 100;

                                    else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        sitempchg = MainForm.CPS120_Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint);
                                        sitempchg /= 100;
                                    }
                                    

                                    // Unit labels are set here, before the values are written.
                                    if (isDegF)
                                    {
                                        sitempchg = MainForm.CelsiusToFarenheit(sitempchg);
                                        MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegFbtn.Text);
                                        MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegFbtn.Text);
                                    }
                                    else
                                    {
                                        MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegCbtn.Text);
                                        MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegCbtn.Text);
                                    }

                                    // When not loading, the decoded value is discarded: the shown
                                    // number is converted toward the chosen unit, Celsius to
                                    // Fahrenheit for °F and Fahrenheit to Celsius for °C. The
                                    // stored word therefore matters only on the load path.
                                    setptscaldis = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);
                                    if (!MainForm.m_ConfigLoad)
                                    {
                                        if (isDegF)
                                            sitempchg = MainForm.CelsiusToFarenheit(setptscaldis);
                                        else
                                            sitempchg = MainForm.FarenheitToCelsius(setptscaldis);
                                    }

                                    // The deadband is decoded the same way as the setpoint, and
                                    // then converted to °F when that unit is chosen.
                                    if ((MainForm.m_LoggerName == MainForm.PRESSURELOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER) || (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER))
                                        sitempdisplay = MainForm.Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband, sensortype) / 100;

                                    else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                                    {
                                        sitempdisplay = MainForm.CPS120_Sens_to_Temp(MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband);
                                        sitempdisplay /= 100;
                                    }

                                    if (isDegF)
                                        sitempdisplay = MainForm.CelsiusToFarenheit(sitempdisplay);

                                    // As with the setpoint, the edit path replaces the decoded
                                    // deadband with a conversion of the number shown now.
                                    setptscaldis = Convert.ToDouble(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value);
                                    if (!MainForm.m_ConfigLoad)
                                    {
                                        if (isDegF)
                                            sitempdisplay = MainForm.CelsiusToFarenheit(setptscaldis);
                                        else
                                            sitempdisplay = MainForm.FarenheitToCelsius(setptscaldis);
                                    }

                                    // Here out-of-range values are clamped by hand rather than
                                    // caught. With a Maximum of 100 and a converted 122, the
                                    // setpoint becomes 100.
                                    if ((decimal)sitempchg > ConfigControl.almCfg[almcnt].setptnumericUpDown.Maximum)
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(ConfigControl.almCfg[almcnt].setptnumericUpDown.Maximum);
                                    else if ((decimal)sitempchg < ConfigControl.almCfg[almcnt].setptnumericUpDown.Minimum)
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(ConfigControl.almCfg[almcnt].setptnumericUpDown.Minimum);
                                    else
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(sitempchg);

                                    // The deadband is clamped against its own Minimum and Maximum
                                    // in the same way.
                                    if ((decimal)sitempdisplay > ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Maximum)
                                        ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Maximum);
                                    else if ((decimal)sitempdisplay < ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Minimum)
                                        ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Minimum);
                                    else
                                        ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(sitempdisplay);

                                    // The setpoint is read back after clamping, so setMinMax
                                    // receives the value actually stored. Unlike the other paths,
                                    // it runs after the writes here.
                                    sitempchg = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);
                                    ConfigControl.almCfg[almcnt].setMinMax(sitempchg);
                                    ConfigControl.almCfg[almcnt].setptunitlabel.Visible = true;
                                    ConfigControl.almCfg[almcnt].deadbandunitlabel.Visible = true;
                                    // GetInputLabel with index 1 fills the ConfigControl's channel
                                    // 2 label.
                                    inputlabel = GetInputLabel(1);
                                    ((ConfigControl)pctab).ch2inputlabel.Text = inputlabel;
                                }
                            }
                        }
                    }
                }
                else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    // Extreme temperature models act only while internalbtn is checked.
                    if (!internalbtn.Checked) return;

                    string txtnm = ((TabPage)pctab).Name;
                    instcnt = Convert.ToInt16(txtnm.Substring(txtnm.IndexOf(' ') + 1));

                    // The single-channel model stops on channel 2. The two-channel model handles
                    // either channel.
                    if (instcnt == 2)
                    {
                        if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) return;
                    }

                    pctab = this.Parent.Parent.Parent.Parent.Parent.Parent;

                    if (pctab != null && pctab.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                        {
                            // Only alarms assigned to this channel are converted (the single-channel
                            // model has channel 1 alone).
                            if ((instcnt == 1 ? ConfigControl.almCfg[almcnt].chan1btn : ConfigControl.almCfg[almcnt].chan2btn).Checked == false)
                                continue;

                            // The unit is read inside the loop, but it comes from the same
                            // controls each time, so it is the same for every alarm.
                            if (tempunitdegFbtn.Enabled)
                            {
                                if (tempunitdegFbtn.Checked) isDegF = true;
                                else isDegF = false;
                            }
                            else
                            {
                                if (MainForm.m_Degree == "DegreeF") isDegF = true;
                                else isDegF = false;
                            }

                            // The alarm's current unit is taken from its setpoint label: "°F" in
                            // the text means Fahrenheit, anything else Celsius.
                            if (ConfigControl.almCfg[almcnt].setptunitlabel.Text.Contains("°F")) isalarmunitDegF = true;
                            else isalarmunitDegF = false;

                            if (isDegF != isalarmunitDegF) isalmtempskip = true;
                            else isalmtempskip = false;

                            // The first alarm on this channel whose label already shows the chosen
                            // unit ends the whole handler, so alarms after it in tab order are not
                            // visited.
                            if (!isalmtempskip) return;

                            // Load path source: the stored raw setpoint word.
                            spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint;
                            setptscalchg = 0;
                            setptscaldis = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);

                            if (!MainForm.m_ConfigLoad)
                            {
                                if (isDegF)
                                    setptscalchg = setptscaldis;
                                else
                                    setptscalchg = MainForm.FarenheitToCelsius(setptscaldis);

                                // This encoder takes the temperature as a double, with no
                                // hundredths scaling. It gets the zero-based channel index instcnt
                                // - 1, so channel 1 passes 0 and channel 2 passes 1.
                                spn = (ushort)MainForm.ExtremLogger_Temp_to_Sens_Binary(setptscalchg, instcnt - 1, true);
                            }

                            // The decoder returns degrees directly, so there is no division by 100
                            // here, unlike the Temp_to_Sens_Binary paths.
                            sitempchg = MainForm.ExtremLogger_Sense_to_Temp(spn, (instcnt - 1), true);

                            if (isDegF)
                            {
                                sitempchg = MainForm.CelsiusToFarenheit(sitempchg);
                                MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegFbtn.Text);
                                MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegFbtn.Text);
                            }
                            else
                            {
                                MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegCbtn.Text);
                                MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegCbtn.Text);
                            }

                            // The deadband follows the same encode and decode path with the same
                            // channel index.
                            spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband;
                            dbtemp = 0;
                            dbtempdis = Convert.ToDouble(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value);

                            if (!MainForm.m_ConfigLoad)
                            {
                                if (isDegF)
                                    dbtemp = dbtempdis;
                                else
                                    dbtemp = MainForm.FarenheitToCelsius(dbtempdis);

                                spn = (ushort)MainForm.ExtremLogger_Temp_to_Sens_Binary(dbtemp, instcnt - 1, true);
                            }

                            dbtempdis = MainForm.ExtremLogger_Sense_to_Temp(spn, (instcnt - 1), true);

                            // setMinMax gets the setpoint before the writes below, and before the
                            // deadband is converted to °F.
                            ConfigControl.almCfg[almcnt].setMinMax(sitempchg);

                            if (isDegF)
                                dbtempdis = MainForm.CelsiusToFarenheit(dbtempdis);

                            // An out-of-range write throws into the empty catch. A failing
                            // setpoint write also skips the deadband write.
                            try
                            {
                                ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(sitempchg);
                                ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(dbtempdis);
                            }
                            catch
                            {
                            }

                            ConfigControl.almCfg[almcnt].setptunitlabel.Visible = true;
                            ConfigControl.almCfg[almcnt].deadbandunitlabel.Visible = true;
                            // The label index is zero-based, and the ternary picks the matching
                            // ConfigControl label for channel 1 or 2.
                            inputlabel = GetInputLabel(instcnt - 1);
                            (instcnt == 1 ? ((ConfigControl)pctab).ch1inputlabel : ((ConfigControl)pctab).ch2inputlabel).Text = inputlabel;
                        }
                    }
                }
                else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
                {
                    // The extreme temperature-pressure model acts only while internalbtn is
                    // checked.
                    if (!internalbtn.Checked) return;

                    string txtnm = ((TabPage)pctab).Name;

                    instcnt = Convert.ToInt16(txtnm.Substring(txtnm.IndexOf(' ') + 1));

                    // The ConfigControl type check is repeated inside each channel path below
                    // rather than once here.
                    pctab = this.Parent.Parent.Parent.Parent.Parent.Parent;

                    // Channel 1 is temperature on this model; any other number is pressure.
                    if (instcnt == 1)
                    {
                        if (pctab != null && pctab.GetType().ToString() == "SynoNex.ConfigControl")
                        {
                            for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                            {
                                // Alarms not assigned to channel 1 are skipped.
                                if ((MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER) && ConfigControl.almCfg[almcnt].chan1btn.Checked == false)
                                    continue;

                                if (tempunitdegFbtn.Enabled)
                                {
                                    if (tempunitdegFbtn.Checked) isDegF = true;
                                    else isDegF = false;
                                }
                                else
                                {
                                    if (MainForm.m_Degree == "DegreeF") isDegF = true;
                                    else isDegF = false;
                                }

                                if (ConfigControl.almCfg[almcnt].setptunitlabel.Text.Contains("°F")) isalarmunitDegF = true;
                                else isalarmunitDegF = false;

                                // As in the extreme temperature branch, a match between label unit
                                // and chosen unit returns from the handler, ending the loop for
                                // the remaining alarms.
                                if (isDegF != isalarmunitDegF) isalmtempskip = true;
                                else isalmtempskip = false;

                                if (!isalmtempskip) return;

                                spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint;
                                setptscalchg = 0;
                                setptscaldis = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);

                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (isDegF)
                                        setptscalchg = setptscaldis;
                                    else
                                        setptscalchg = MainForm.FarenheitToCelsius(setptscaldis);

                                    // This model's own encoder gets the Celsius or unchanged value
                                    // as a double, with channel index 0 for channel 1.
                                    spn = (ushort)MainForm.ExtremTempPressureLogger_Temp_to_Sens_Binary(setptscalchg, instcnt - 1, true);
                                }

                                // The decoded value comes back in degrees Celsius with no scaling
                                // and is converted only when °F is chosen.
                                sitempchg = MainForm.ExtremTempPressureLogger_Sense_to_Temp(spn, (instcnt - 1), true);

                                if (isDegF)
                                {
                                    sitempchg = MainForm.CelsiusToFarenheit(sitempchg);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegFbtn.Text);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegFbtn.Text);
                                }
                                else
                                {
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegCbtn.Text);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegCbtn.Text);
                                }

                                spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband;
                                dbtemp = 0;
                                dbtempdis = Convert.ToDouble(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value);

                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (isDegF)
                                        dbtemp = dbtempdis;
                                    else
                                        dbtemp = MainForm.FarenheitToCelsius(dbtempdis);

                                    // The deadband uses the same encoder and channel index as the
                                    // setpoint.
                                    spn = (ushort)MainForm.ExtremTempPressureLogger_Temp_to_Sens_Binary(dbtemp, instcnt - 1, true);
                                }

                                dbtempdis = MainForm.ExtremTempPressureLogger_Sense_to_Temp(spn, (instcnt - 1), true);

                                // setMinMax receives the converted setpoint before the values are
                                // written.
                                ConfigControl.almCfg[almcnt].setMinMax(sitempchg);

                                if (isDegF)
                                    dbtempdis = MainForm.CelsiusToFarenheit(dbtempdis);

                                // A rejected write leaves the old values in place, and a failing
                                // setpoint write also skips the deadband write.
                                try
                                {
                                    ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(sitempchg);
                                    ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(dbtempdis);
                                }
                                catch
                                {
                                }

                                ConfigControl.almCfg[almcnt].setptunitlabel.Visible = true;
                                ConfigControl.almCfg[almcnt].deadbandunitlabel.Visible = true;
                                // GetInputLabel with index 0 fills the channel 1 label.
                                inputlabel = GetInputLabel(0);
                                ((ConfigControl)pctab).ch1inputlabel.Text = inputlabel;
                            }
                        }
                    }
                    else
                    {
                        if (pctab != null && pctab.GetType().ToString() == "SynoNex.ConfigControl")
                        {
                            // Channel 2 pressure path. The target scale is
                            // MainForm.m_PressureScale and the source is
                            // MainForm.m_PrevPressurScale, because this path reads no scale
                            // buttons.
                            for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                            {
                                sensortype = MainForm.CDLStaticCfg.b_senstyp[0];
                                double spm = 0;

                                if (ConfigControl.almCfg[almcnt].chan2btn.Checked)
                                {
                                    // The shown setpoint and deadband are read before the range
                                    // and decimal changes below.
                                    sitempchg = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);
                                    sitempdisplay = Convert.ToDouble(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value);

                                    // This model's alarm limits are read as scale code 4,
                                    // converted through MPA to the target scale, and widened by 1
                                    // below and 2 above for the setpoint range.
                                    setptscalchg = MainForm.OtherScaleToMPA(MainForm.m_ExtremeTempPressureLoggerAlarmMax, 4);
                                    setptscalchg = MainForm.MPAToOtherScale((float)setptscalchg, selectedpressurescale);
                                    dbtemp = MainForm.OtherScaleToMPA(MainForm.m_ExtremeTempPressureLoggerAlarmMin, 4);
                                    dbtemp = MainForm.MPAToOtherScale((float)dbtemp, selectedpressurescale);

                                    ConfigControl.almCfg[almcnt].setptnumericUpDown.Minimum = Convert.ToDecimal(dbtemp - 1);
                                    ConfigControl.almCfg[almcnt].setptnumericUpDown.Maximum = Convert.ToDecimal(setptscalchg + 2);
                                    
                                    // The fallback value here starts at 0 rather than 1.25. It is
                                    // then run through ConvertToScale for the chosen code, as in
                                    // the pressure-family path.
                                    setptscaldis = 0;

                                    if (selectedpressurescale == 0)
                                    {
                                        setptscaldis = 0;
                                        MainForm.m_ViewConfig.viewPressure.scale = "MPA";
                                    }
                                    else if (selectedpressurescale == 1)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "kPA";
                                    }
                                    else if (selectedpressurescale == 2)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Bar";
                                    }
                                    else if (selectedpressurescale == 3)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Atm";
                                    }
                                    else if (selectedpressurescale == 4)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "PSI";
                                    }
                                    else if (selectedpressurescale == 5)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "pascal";
                                    }
                                    else if (selectedpressurescale == 6)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "milliBar";
                                    }
                                    else if (selectedpressurescale == 7)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "inH20";
                                    }
                                    else if (selectedpressurescale == 8)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "mmHG";
                                    }
                                    else if (selectedpressurescale == 9)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "torr";
                                    }
                                    else if (selectedpressurescale == 13)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "cmHg";
                                    }
                                    else if (selectedpressurescale == 11)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Feet";
                                    }
                                    else if (selectedpressurescale == 12)
                                    {
                                        setptscaldis = MainForm.ConvertToScale(setptscaldis, selectedpressurescale);
                                        MainForm.m_ViewConfig.viewPressure.scale = "Meter";
                                    }

                                    // One decimal place, with half-to-even rounding: 12.25 becomes
                                    // 12.2.
                                    int decpts = 1;
                                    ConfigControl.almCfg[almcnt].setptnumericUpDown.DecimalPlaces = decpts;
                                    ConfigControl.almCfg[almcnt].deadbandnumericUpDown.DecimalPlaces = decpts;
                                    sitempchg = Convert.ToDouble(decimal.Round((decimal)(sitempchg), decpts));
                                    sitempdisplay = Convert.ToDouble(decimal.Round((decimal)(sitempdisplay), decpts));
                                    // When m_ConfigFromPC is set, both maxima become 30 with no
                                    // decimal places, overriding the limit-derived maximum and the
                                    // one decimal place set just above.
                                    if (MainForm.m_ConfigFromPC == true)
                                    {
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Maximum = 30;
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.DecimalPlaces = 0;
                                        ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Maximum = 30;
                                        ConfigControl.almCfg[almcnt].deadbandnumericUpDown.DecimalPlaces = 0;
                                    }

                                    spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint;

                                    // Edit path: the value is moved across gauge/absolute when the
                                    // mode changed, then converted from the source scale to the
                                    // target scale through MPA. Load path: the stored word is
                                    // decoded by this model's pressure decoder straight into the
                                    // target scale.
                                    if (!MainForm.m_ConfigLoad)
                                    {
                                        if (MainForm.m_PreGauge != MainForm.m_Gauge)
                                        {
                                            sitempchg = MainForm.SwitchBetweenGaugeAndAbsolute((float)(sitempchg), (int)prepressurescale);
                                        }

                                        spm = MainForm.MPAToOtherScale(MainForm.OtherScaleToMPA((float)(sitempchg), (int)prepressurescale), selectedpressurescale);
                                    }
                                    else
                                        spm = MainForm.ExtremTempPressureLogger_Sense_to_Pressure(spn, 0, 50, selectedpressurescale, true);

                                    // The write tries the converted value first, then the
                                    // fallback, then Minimum.
                                    try
                                    {
                                        ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(spm);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(setptscaldis);
                                        }
                                        catch
                                        {
                                            ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = ConfigControl.almCfg[almcnt].setptnumericUpDown.Minimum;
                                        }
                                    }

                                    // The deadband uses the same edit and load steps with its own
                                    // stored word.
                                    spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband;

                                    if (!MainForm.m_ConfigLoad)
                                    {
                                        if (MainForm.m_PreGauge != MainForm.m_Gauge)
                                        {
                                            sitempdisplay = MainForm.SwitchBetweenGaugeAndAbsolute((float)(sitempdisplay), (int)prepressurescale);
                                        }

                                        spm = MainForm.MPAToOtherScale(MainForm.OtherScaleToMPA((float)sitempdisplay, (int)prepressurescale), selectedpressurescale);
                                    }
                                    else
                                        spm = MainForm.ExtremTempPressureLogger_Sense_to_Pressure(spn, 0, 50, selectedpressurescale, true);

                                    // In the last fallback the deadband is set to Minimum and then
                                    // made equal to the setpoint; that copy can throw and end the
                                    // handler.
                                    try
                                    {
                                        ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(spm);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(setptscaldis);
                                        }
                                        catch
                                        {
                                            ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Minimum;

                                            if (ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value > ConfigControl.almCfg[almcnt].setptnumericUpDown.Value ||
                                                ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value < ConfigControl.almCfg[almcnt].setptnumericUpDown.Value)
                                            {
                                                ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = ConfigControl.almCfg[almcnt].setptnumericUpDown.Value;
                                            }
                                        }
                                    }

                                    // The unit suffix is taken from the chantype text from its
                                    // first space, the same way as in the pressure-family path.
                                    pressurescaletype = chantype.Text;
                                    sp = pressurescaletype.IndexOf(' ');
                                    suffix = pressurescaletype;
                                    if (sp != -1)
                                        suffix = pressurescaletype.Substring(sp);

                                    ConfigControl.almCfg[almcnt].setptunitlabel.Visible = true;
                                    ConfigControl.almCfg[almcnt].setptunitlabel.Text = suffix;
                                    ConfigControl.almCfg[almcnt].deadbandunitlabel.Visible = true;
                                    ConfigControl.almCfg[almcnt].deadbandunitlabel.Text = suffix;
                                    // GetInputLabel with index 1 fills the channel 2 label.
                                    inputlabel = GetInputLabel(1);
                                    ((ConfigControl)pctab).ch2inputlabel.Text = inputlabel;
                                }
                            }
                        }
                    }
                }

                else
                {
                    // All remaining models: temperature on channel 1 only, gated on internalbtn.
                    if (!internalbtn.Checked) return;

                    string txtnmd = ((TabPage)pctab).Name;
                    instcnt = Convert.ToInt16(txtnmd.Substring(txtnmd.IndexOf(' ') + 1));
                    // Channel 2 is ignored for these models.
                    if (instcnt == 2) return;

                    pctab = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if (pctab != null && pctab.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        for (almcnt = 0; almcnt < ((ConfigControl)pctab).alarmtabControl.TabPages.Count; almcnt++)
                        {
                            // Only alarms assigned to channel 1 are converted.
                            if (ConfigControl.almCfg[almcnt].chan1btn.Checked)
                            {
                                if (tempunitdegFbtn.Enabled)
                                {
                                    if (tempunitdegFbtn.Checked) isDegF = true;
                                    else isDegF = false;
                                }
                                else
                                {
                                    if (MainForm.m_Degree == "DegreeF") isDegF = true;
                                    else isDegF = false;
                                }

                                // For the listed models the alarm label's unit is compared with
                                // the chosen unit. For any other model the flag stays true and
                                // every channel 1 alarm is converted.
                                if (
                                    (MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER) ||
                                    (MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY) ||
                                    (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER) ||
                                    (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER) ||
                                    (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER) ||
                                    (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER) ||
                                    (MainForm.m_LoggerName == MainForm.PRESSURELOGGER)
                                    )
                                {
                                    if (ConfigControl.almCfg[almcnt].setptunitlabel.Text.Contains("°F")) isalarmunitDegF = true;
                                    else isalarmunitDegF = false;

                                    if (isDegF != isalarmunitDegF) isalmtempskip = true;
                                    else isalmtempskip = false;
                                }

                                // A matching unit on any channel 1 alarm ends the handler, so
                                // later alarms are left as they are.
                                if (!isalmtempskip) return;

                                // Channel 1 sensor type, index 0.
                                sensortype = MainForm.CDLStaticCfg.b_senstyp[0];
                                spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_setpoint;
                                setptscalchg = 0;
                                setptscaldis = Convert.ToDouble(ConfigControl.almCfg[almcnt].setptnumericUpDown.Value);

                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (isDegF)
                                        setptscalchg = setptscaldis;
                                    else
                                        setptscalchg = MainForm.FarenheitToCelsius(setptscaldis);

                                    // Same hundredths truncation and 16-bit form as the digital
                                    // branch before encoding.
                                    spn = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(setptscalchg * 100), sensortype);
                                }

                                // The decode divides by 100 to undo the hundredths scale, giving
                                // Celsius before any °F conversion.
                                sitempchg = MainForm.Sens_to_Temp(spn, sensortype) / 100;

                                if (isDegF)
                                {
                                    sitempchg = MainForm.CelsiusToFarenheit(sitempchg);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegFbtn.Text);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegFbtn.Text);
                                }
                                else
                                {
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].setptunitlabel, tempunitdegCbtn.Text);
                                    MainForm.SetText(ConfigControl.almCfg[almcnt].deadbandunitlabel, tempunitdegCbtn.Text);
                                }

                                spn = MainForm.CDLAppConfig.m_Appl_Cfg.alm[almcnt].w_deadband;
                                dbtemp = 0;
                                dbtempdis = Convert.ToDouble(ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value);

                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (isDegF)
                                        dbtemp = dbtempdis;
                                    else
                                        dbtemp = MainForm.FarenheitToCelsius(dbtempdis);

                                    // The deadband is encoded with the same hundredths scaling and
                                    // sensor type.
                                    spn = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(dbtemp * 100), sensortype);
                                }

                                dbtempdis = MainForm.Sens_to_Temp(spn, sensortype) / 100;

                                // setMinMax receives the converted setpoint ahead of the writes.
                                ConfigControl.almCfg[almcnt].setMinMax(sitempchg);

                                if (isDegF)
                                    dbtempdis = MainForm.CelsiusToFarenheit(dbtempdis);

                                // The writes are range-checked by the editors; on a throw both
                                // keep their earlier values.
                                try
                                {
                                    ConfigControl.almCfg[almcnt].setptnumericUpDown.Value = Convert.ToDecimal(sitempchg);
                                    ConfigControl.almCfg[almcnt].deadbandnumericUpDown.Value = Convert.ToDecimal(dbtempdis);
                                }
                                catch
                                {
                                }

                                ConfigControl.almCfg[almcnt].setptunitlabel.Visible = true;
                                ConfigControl.almCfg[almcnt].deadbandunitlabel.Visible = true;
                                // GetInputLabel with index 0 fills the channel 1 input label.
                                inputlabel = GetInputLabel(0);
                                ((ConfigControl)pctab).ch1inputlabel.Text = inputlabel;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
