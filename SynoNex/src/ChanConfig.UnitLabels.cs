/*
 * Two TextChanged handlers refresh the alarm setup controls for a channel: the pressure handler
 * serves channel one and the temperature handler serves channel two. Each walks six parent levels
 * up to the ConfigControl and loops over its alarm tabs. For every alarm bound to that channel, it
 * recomputes the setpoint and deadband in the current unit, then updates the unit labels and the
 * channel input label. MainForm.m_ConfigLoad picks the source: the raw sensor words stored in
 * CDLAppConfig while loading, otherwise the values already shown in the controls. State is shared
 * through static MainForm fields and ConfigControl.almCfg, and any exception silently ends the
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElneRel;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime;
using Point = System.Drawing.Point;

namespace SynoNex
{
    public partial class ChanConfig : System.Windows.Forms.UserControl
    {
        #region RD Channel

        #region Configure the Pressure Input
        /// <summary>
        /// Rebuilds the pressure alarm fields for every alarm whose channel-one button is checked,
        /// using the pressure scale held in MainForm.m_PressureScale.
        /// </summary>
        public void pressurelabel_TextChanged(object sender, EventArgs e)
        {
            // The outer catch swallows every failure, including a missing ancestor or a cast to
            // the wrong type. Once it fires, the alarms not yet processed keep their old values.
            try
            {
                int i;
                double F1;
                // F1 is a fallback value of 1.25 MPa, re-expressed in the current scale by the
                // branches below. It is used only when the computed value cannot be put into a
                // control.
                const double TWOPTTOMPA = 1.25;
                F1 = TWOPTTOMPA;
                // The control must sit exactly six levels below the ConfigControl. If any parent
                // is null, the access throws. If the sixth ancestor is another type, the cast
                // throws. Either way the outer catch ends the handler.
                ConfigControl msInt = (ConfigControl)this.Parent.Parent.Parent.Parent.Parent.Parent;
                double SetpointValue, DeadbandValue, dval;
                // These start at zero and are overwritten for each alarm that is processed.
                SetpointValue = DeadbandValue = dval = 0;
                if (msInt != null)
                {
                    if (msInt.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        // almCfg is indexed in step with the tab pages, so it must hold at least
                        // as many entries as there are tabs.
                        for (i = 0; i < msInt.alarmtabControl.TabPages.Count; i++)
                        {
                            double n;
                            if (ConfigControl.almCfg[i].chan1btn.Checked == true)
                            {
                                // These are read before any limits or decimal places change, so
                                // they hold the values as they were shown in the previous unit.
                                SetpointValue = Convert.ToDouble(ConfigControl.almCfg[i].setptnumericUpDown.Value);
                                DeadbandValue = Convert.ToDouble(ConfigControl.almCfg[i].deadbandnumericUpDown.Value);

                                // n is the logger's pressure alarm limit, converted into the
                                // current scale and gauge mode. It sets the upper bound of the
                                // setpoint control.
                                n = MainForm.Sens_to_Pressure_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, MainForm.m_PressureLoggerAlarmLimit, MainForm.CDLStaticCfg.b_senstyp[0], MainForm.m_PressureScale, MainForm.m_Gauge, 0, true);


                                ConfigControl.almCfg[i].setptnumericUpDown.Minimum = 0;
                                // The margin of 5 is added in whatever unit is now shown.
                                ConfigControl.almCfg[i].setptnumericUpDown.Maximum = Convert.ToDecimal(n + 5);
                                // Each known scale code sets F1 and the unit name stored in the
                                // view settings. For an unlisted code, F1 stays 1.25 and the unit
                                // name is left unchanged.
                                if (MainForm.m_PressureScale == 0)
                                {
                                    F1 = TWOPTTOMPA;
                                    MainForm.m_ViewConfig.viewPressure.scale = "MPA";
                                }
                                else if (MainForm.m_PressureScale == 1)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "kPA";
                                }
                                else if (MainForm.m_PressureScale == 2)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "Bar";
                                }
                                else if (MainForm.m_PressureScale == 3)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "Atm";
                                }
                                else if (MainForm.m_PressureScale == 4)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "PSI";
                                }
                                else if (MainForm.m_PressureScale == 5)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "pascal";
                                }
                                else if (MainForm.m_PressureScale == 6)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "milliBar";
                                }
                                else if (MainForm.m_PressureScale == 7)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "inH20";
                                }
                                else if (MainForm.m_PressureScale == 8)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "mmHG";
                                }
                                else if (MainForm.m_PressureScale == 9)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "torr";
                                }
                                else if (MainForm.m_PressureScale == 13)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "cmHg";
                                }
                                else if (MainForm.m_PressureScale == 11)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "Feet";
                                }
                                else if (MainForm.m_PressureScale == 12)
                                {
                                    F1 = MainForm.ConvertToScale(TWOPTTOMPA, MainForm.m_PressureScale);
                                    MainForm.m_ViewConfig.viewPressure.scale = "Meter";
                                }
                                // The number of decimal places is set so the limit shows about
                                // four significant digits, based on the length of its integer
                                // part. For example, n = 123.45 gives "123", which is 3
                                // characters, so 1 decimal. n = 2.5 gives 3 decimals, and n = 1500
                                // gives 0.
                                int decimalvalue = 0;
                                string str = n.ToString();
                                int dotIndex = str.IndexOf('.');
                                string number1 = dotIndex >= 0 ? str.Substring(0, dotIndex) : str;
                                if (number1.Length >= 4)
                                {
                                    decimalvalue = 0;
                                }
                                else
                                {
                                    decimalvalue = 4 - number1.Length;
                                }

                                ConfigControl.almCfg[i].setptnumericUpDown.DecimalPlaces = decimalvalue;
                                ConfigControl.almCfg[i].deadbandnumericUpDown.DecimalPlaces = decimalvalue;

                                // When the configuration comes from the PC, the limit-based
                                // settings are replaced by a fixed range up to 999999 with whole
                                // numbers only, for both controls.
                                if (MainForm.m_ConfigFromPC)
                                {
                                    ConfigControl.almCfg[i].setptnumericUpDown.Maximum = new Decimal(999999);
                                    ConfigControl.almCfg[i].setptnumericUpDown.DecimalPlaces = 0;
                                    ConfigControl.almCfg[i].deadbandnumericUpDown.Maximum = new Decimal(999999);
                                    ConfigControl.almCfg[i].deadbandnumericUpDown.DecimalPlaces = 0;
                                }

                                // This is the stored raw sensor word for this alarm. It is used
                                // only in the loading branch.
                                UInt16 w_pressure_setpoint_sens = MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;
                                // While editing, the shown value is switched between gauge and
                                // absolute first if that mode changed, in the previous scale. It
                                // is then taken to MPa from the previous scale and out to the
                                // current one.
                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (MainForm.m_PreGauge != MainForm.m_Gauge)
                                    {
                                        SetpointValue = MainForm.SwitchBetweenGaugeAndAbsolute((float)SetpointValue, MainForm.m_PrevPressurScale);
                                    }

                                    dval = MainForm.MPAToOtherScale(MainForm.OtherScaleToMPA((float)SetpointValue, MainForm.m_PrevPressurScale), MainForm.m_PressureScale);
                                }
                                else
                                {
                                    // While a configuration is loading, the setpoint is decoded
                                    // directly from the stored sensor word into the current scale
                                    // and gauge mode.
                                    dval = MainForm.Sens_to_Pressure_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, w_pressure_setpoint_sens, MainForm.CDLStaticCfg.b_senstyp[0], MainForm.m_PressureScale, MainForm.m_Gauge, 0, true);
                                }

                                // Setting Value outside Minimum..Maximum throws, as does
                                // converting a non-finite double to decimal. The value then falls
                                // back to F1, and finally to the control's Minimum.
                                try
                                {
                                    ConfigControl.almCfg[i].setptnumericUpDown.Value = Convert.ToDecimal(dval);
                                }
                                catch
                                {
                                    try
                                    {
                                        ConfigControl.almCfg[i].setptnumericUpDown.Value = Convert.ToDecimal(F1);
                                    }
                                    catch
                                    {
                                        ConfigControl.almCfg[i].setptnumericUpDown.Value = ConfigControl.almCfg[i].setptnumericUpDown.Minimum;
                                    }
                                }

                                // The deadband follows the same two paths as the setpoint: the
                                // stored raw word while loading, otherwise the shown value
                                // rescaled.
                                UInt16 w_deadband_sens = MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband;
                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (MainForm.m_PreGauge != MainForm.m_Gauge)
                                    {
                                        DeadbandValue = MainForm.SwitchBetweenGaugeAndAbsolute((float)DeadbandValue, MainForm.m_PrevPressurScale);
                                    }
                                    dval = MainForm.MPAToOtherScale(MainForm.OtherScaleToMPA((float)DeadbandValue, MainForm.m_PrevPressurScale), MainForm.m_PressureScale);
                                }
                                else
                                {
                                    dval = MainForm.Sens_to_Pressure_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, w_deadband_sens, MainForm.CDLStaticCfg.b_senstyp[0], MainForm.m_PressureScale, MainForm.m_Gauge, 0, true);
                                }

                                try
                                {
                                    ConfigControl.almCfg[i].deadbandnumericUpDown.Value = Convert.ToDecimal(dval);
                                }
                                catch
                                {
                                    try
                                    {
                                        ConfigControl.almCfg[i].deadbandnumericUpDown.Value = Convert.ToDecimal(F1);
                                    }
                                    catch
                                    {
                                        ConfigControl.almCfg[i].deadbandnumericUpDown.Value = ConfigControl.almCfg[i].deadbandnumericUpDown.Minimum;
                                        if ((ConfigControl.almCfg[i].deadbandnumericUpDown.Value > ConfigControl.almCfg[i].setptnumericUpDown.Value) || (ConfigControl.almCfg[i].deadbandnumericUpDown.Value < ConfigControl.almCfg[i].setptnumericUpDown.Value))
                                        {
                                            ConfigControl.almCfg[i].deadbandnumericUpDown.Value = ConfigControl.almCfg[i].setptnumericUpDown.Value;
                                        }
                                    }
                                }

                                // The unit text is everything from the first space of the pressure
                                // label onward, space included. For example, "Pressure kPa" gives
                                // " kPa". A label with no space is used whole.
                                var myindex = MainForm.m_PressureLable.IndexOf(' ');
                                String modifiedString = MainForm.m_PressureLable;
                                if (myindex != -1)
                                {
                                    modifiedString = MainForm.m_PressureLable.Substring(myindex);
                                }

                                ConfigControl.almCfg[i].setptunitlabel.Visible = true;
                                ConfigControl.almCfg[i].setptunitlabel.Text = modifiedString;
                                ConfigControl.almCfg[i].deadbandunitlabel.Visible = true;
                                ConfigControl.almCfg[i].deadbandunitlabel.Text = modifiedString;

                                // Channel index 0 supplies the text for the channel-one input
                                // label on the ConfigControl.
                                String modifiedunitstr = GetInputLabel(0);
                                msInt.ch1inputlabel.Text = modifiedunitstr;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        #region Configure the Temperature Input
        /// <summary>
        /// Rebuilds the temperature alarm fields for every alarm whose channel-two button is
        /// checked, in the unit named by MainForm.m_Degree.
        /// </summary>
        public void ch2templabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int i;
                ConfigControl msInt = (ConfigControl)this.Parent.Parent.Parent.Parent.Parent.Parent;
                if (msInt != null)
                {
                    if (msInt.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        for (i = 0; i < msInt.alarmtabControl.TabPages.Count; i++)
                        {
                            // Channel two's sensor type decides how the raw words are encoded and
                            // decoded.
                            if (ConfigControl.almCfg[i].chan2btn.Checked == true)
                            {
                                byte b_type = MainForm.CDLStaticCfg.b_senstyp[1];
                                // The stored setpoint word is used as-is while loading. Otherwise
                                // it is replaced by the word rebuilt from the shown value.
                                UInt16 var = MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;
                                double dtemp;
                                // The shown value is read before this alarm's controls are
                                // changed.
                                double temperature_value = (double)ConfigControl.almCfg[i].setptnumericUpDown.Value;

                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (MainForm.m_Degree == "DegreeF")
                                    {
                                        dtemp = temperature_value;
                                    }
                                    else
                                    {
                                        dtemp = MainForm.FarenheitToCelsius(temperature_value);
                                    }
                                    // The UInt16 cast holds hundredths of a degree Celsius; through
                                    // int, values below 0 keep their 16-bit two's complement form.
                                    // For example, 25.5 °C becomes 2550 before the conversion to
                                    // the raw sensor word.
                                    var = (UInt16)MainForm.Temp_to_Sens_Binary((UInt16)(int)(dtemp * 100), b_type);
                                }

                                // Sens_to_Temp yields hundredths of a degree Celsius, so dividing
                                // by 100 gives degrees. Because the value goes through the raw
                                // word, the shown value is rounded to whatever step the sensor
                                // encoding allows.
                                double dval = MainForm.Sens_to_Temp(var, b_type) / 100.0;
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    dval = MainForm.CelsiusToFarenheit(dval);
                                }

                                // The deadband repeats the setpoint steps, starting from its own
                                // stored word.
                                var = MainForm.CDLAppConfig.m_Appl_Cfg.alm[i].w_deadband;

                                // dtemp is cleared before reuse. The deadband's result goes into
                                // ddval so dval still holds the setpoint.
                                dtemp = 0;
                                temperature_value = (double)ConfigControl.almCfg[i].deadbandnumericUpDown.Value;

                                if (!MainForm.m_ConfigLoad)
                                {
                                    if (MainForm.m_Degree == "DegreeF")
                                    {
                                        dtemp = temperature_value;
                                    }
                                    else
                                    {
                                        dtemp = MainForm.FarenheitToCelsius(temperature_value);
                                    }
                                    var = (UInt16)MainForm.Temp_to_Sens_Binary((UInt16)(int)(dtemp * 100), b_type);
                                }

                                double ddval = MainForm.Sens_to_Temp(var, b_type) / 100.0;
                                if (MainForm.m_Degree == "DegreeF")
                                {
                                    ddval = MainForm.CelsiusToFarenheit(ddval);
                                }


                                // Unlike the pressure handler, this one clamps to the control's
                                // range instead of catching the exception. A value above Maximum
                                // becomes Maximum, and one below Minimum becomes Minimum.
                                if (Convert.ToDecimal(dval) > ConfigControl.almCfg[i].setptnumericUpDown.Maximum)
                                {
                                    ConfigControl.almCfg[i].setptnumericUpDown.Value = ConfigControl.almCfg[i].setptnumericUpDown.Maximum;
                                }
                                else if (Convert.ToDecimal(dval) < ConfigControl.almCfg[i].setptnumericUpDown.Minimum)
                                {
                                    ConfigControl.almCfg[i].setptnumericUpDown.Value = ConfigControl.almCfg[i].setptnumericUpDown.Minimum;
                                }
                                else
                                {
                                    ConfigControl.almCfg[i].setptnumericUpDown.Value = Convert.ToDecimal(dval);
                                }

                                // The deadband is clamped against its own control's limits, which
                                // are the ones in force before setMinMax runs.
                                if (Convert.ToDecimal(ddval) > ConfigControl.almCfg[i].deadbandnumericUpDown.Maximum)
                                {
                                    ConfigControl.almCfg[i].deadbandnumericUpDown.Value = ConfigControl.almCfg[i].deadbandnumericUpDown.Maximum;
                                }
                                else if (Convert.ToDecimal(ddval) < ConfigControl.almCfg[i].deadbandnumericUpDown.Minimum)
                                {
                                    ConfigControl.almCfg[i].deadbandnumericUpDown.Value = ConfigControl.almCfg[i].deadbandnumericUpDown.Minimum;
                                }
                                else
                                {
                                    ConfigControl.almCfg[i].deadbandnumericUpDown.Value = Convert.ToDecimal(ddval);
                                }

                                // setMinMax is passed the setpoint after it has been clamped and
                                // stored, not the raw decoded value.
                                double temp = Convert.ToDouble(ConfigControl.almCfg[i].setptnumericUpDown.Value);
                                ConfigControl.almCfg[i].setMinMax(temp);
                                // As for pressure, the unit text is the temperature label from its
                                // first space onward, or the whole label if it has no space.
                                var myindex = MainForm.m_TemperatureLable.IndexOf(' ');
                                String modifiedString = MainForm.m_TemperatureLable;
                                if (myindex != -1)
                                {
                                    modifiedString = MainForm.m_TemperatureLable.Substring(myindex);
                                }

                                ConfigControl.almCfg[i].setptunitlabel.Visible = true;
                                ConfigControl.almCfg[i].setptunitlabel.Text = modifiedString;
                                ConfigControl.almCfg[i].deadbandunitlabel.Visible = true;
                                ConfigControl.almCfg[i].deadbandunitlabel.Text = modifiedString;

                                // Channel index 1 supplies the text for the channel-two input
                                // label on the ConfigControl.
                                String modifiedunitstr = GetInputLabel(1);
                                msInt.ch2inputlabel.Text = modifiedunitstr;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        #endregion
        #endregion
    }
}
