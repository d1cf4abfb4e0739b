/*
 * Copies the values on a logger configuration control into the binary configuration structures
 * held on MainForm, chiefly ViewCDLAppConfig, and also CDLAppCfgC, CDLViewOutputScale,
 * ViewCDLBLETiming and the m_ViewConfig text copies. It runs in a fixed order. First come the
 * display-list and timer-start checks, then the clock and sample period, the LCD mask, the unit
 * tag, a per-channel pass chosen by model name, the timers, the alarms, the LED and button
 * settings, the pressure-display menus and finally BLE. Local flags such as digitalStateMode,
 * recordTrigger, maskBits and the totalizer flags are set in the channel pass and read by later
 * sections. The channel pass must therefore come before the timer and alarm passes. Alarm
 * conversion also reads the input types and scales that the channel pass has just written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace SynoNex
{
	public partial class ConfigControl : UserControl
	{
		/// <summary>
		/// Copies every setting on this control into the view configuration structures for the
		/// connected model. On the first failed check it shows a message and returns false, and any
		/// exception is also shown and gives false. As side effects it pads tag text boxes with
		/// spaces. In calibration mode it also changes the one-day box, the sample-rate picker and
		/// each channel's averaging button.
		/// </summary>
		private bool UpdateViewCDLAppConfig()
		{
			// Holds an error text while the checks run. Later it is reused to hold the selected
			// LCD timeout text.
			string message = "";
			// Set only inside some alarm branches. It is not reset between alarms, so an alarm
			// branch that does not assign it uses the sensor type left by the previous alarm.
			byte sensorType = 0;
			// Models listed here have no LCD, so an empty display list is accepted only for them.
			if (lcdlistBox.Items.Count == 0 && MainForm.m_LoggerName != "PRESSURE LOGGER" && MainForm.m_LoggerName != MainForm.TEMPONLYNODISPLAY && MainForm.m_LoggerName != MainForm.HIGHTEMPONLYLOGGER && MainForm.m_LoggerName != MainForm.TEMPHUMIDITYNODISPLAYLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYLOGGER && MainForm.m_LoggerName != MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER && MainForm.m_LoggerName != MainForm.EXTREMETEMPLOGGER && MainForm.m_LoggerName != MainForm.EXTREMETEMPTWOCHANNELLOGGER && MainForm.m_LoggerName != MainForm.EXTENTTEMPHUMIDITYLOGGER && MainForm.m_LoggerName != MainForm.EXTREMETEMPPRESSURELOGGER)
			{
				// Nothing has been written to any structure before this check, so returning here
				// leaves the earlier configuration untouched.
				MessageBox.Show(MainForm.LangCVT[326] + ".");
				return false;
			}
			// Set by a digital or event channel in state or event mode. It is passed to
			// UpdateTriggerSource for timer 0, it stops the count conversion of digital alarm
			// setpoints, and it forces timer 0 to hold 2 and repeat 1 near the end.
			bool digitalStateMode = false;
			// Bit 4096 belongs to channel 1 and bit 8192 to channel 2. These two words are written
			// to rec_dig_trig and rec_dig_mod once every channel has been seen.
			ushort recordTrigger = 0;
			ushort recordMode = 0;
			// Bit 1 is the bias option, 16 is channel 1 and 32 is channel 2. The byte is stored as
			// ext_dig_sns after the channel loop.
			byte maskBits = 0;
			// Set only by a digital-logger channel in total mode. The button section reads these
			// flags to decide whether a counter-reset button entry applies to that channel.
			bool totalizer1 = false;
			bool totalizer2 = false;
			// A numerical-state channel on the digital logger sets this, and after the loop it
			// clears the record trigger and mode words.
			bool numericalState = false;
			// Set when any event-logger channel uses an internal input. It changes how channel 2
			// is typed in the same loop, and afterwards it clears digital record triggering.
			bool internalInput = false;
			// The four tag texts are collected from the digital and event channels during the
			// loop. They are cut to ST_TAGSZ and encoded only in the LED and button section, so
			// they stay empty for other models.
			string lowTag1 = "";
			string highTag1 = "";
			string lowTag2 = "";
			string highTag2 = "";
			// Counts the channels whose enable box is checked. CalculateNumberOfSamples uses the
			// count to size each day-based timer hold period.
			int enabledChannels = 0;
			// Shared loop index for the padding, copying and menu loops. Each loop resets it
			// before use.
			int j = 0;
			double scaleValue = 0.0;
			ushort unitIndex = 0;
			// Local copy of the global pressure scale code. The output-scale and alarm sections
			// overwrite this copy, and the global value is never changed here.
			int m_PressureScale = MainForm.m_PressureScale;
			// Keeps its value from one alarm to the next. A branch that does not assign it reads
			// whatever the previous alarm left.
			bool isFahrenheit = false;
			try
			{
				// Splits the date part of the text into month, day and year through out variables.
				// The same variables are reused later for each timer stop time.
				MainForm.GetCorrectDateFormat(unittimetextBox.Text.Trim(), out var month, out var day, out var year);
				// The date is rebuilt as MM/dd/yyyy plus the time text after the last space, then
				// parsed with DefaultCulture. This makes the result independent of the display
				// date order. A malformed text throws and is reported by the catch at the end.
				DateTime unitTime = DateTime.Parse(month.ToString("D2") + "/" + day.ToString("D2") + "/" + year + " " + unittimetextBox.Text.Trim().Substring(unittimetextBox.Text.Trim().LastIndexOf(' ') + 1), MainForm.DefaultCulture);
				for (int i = 0; i < timertabControl.Controls.Count; i++)
				{
					// Each timer tab page is expected to hold a TimerConfig as its first control.
					// Any other control makes the cast throw, and the catch at the end reports it.
					TimerConfig timerConfig = (TimerConfig)timertabControl.Controls[i].Controls[0];
					// A trigger whose start lies more than 2 s before the unit clock is rejected.
					// Timer 0 checks trigger 1 and every later timer checks trigger 2. A timer 0
					// without trigger 1 is skipped entirely.
					if (DateTime.Compare(timerConfig.startdateTimePicker.Value, unitTime) < 0)
					{
						TimeSpan timeSpan = unitTime - timerConfig.startdateTimePicker.Value;
						// Small clock differences are tolerated. A start 1 s behind the unit time
						// passes, while a start 3 s behind it is rejected if its trigger is
						// checked.
						if (timeSpan.TotalSeconds > 2.0)
						{
							// A rejected timer 0 with trigger 1 checked stops the whole method, so
							// no later timer is checked.
							if (i == 0)
							{
								if (!timerConfig.trigger1checkBox.Checked)
								{
									continue;
								}
								message = MainForm.LangCVT[327] + " 1 " + MainForm.LangCVT[328] + ".\r\n" + MainForm.LangCVT[329] + ".";
								MessageBox.Show(message);
								return false;
							}
							// Every timer after the first is judged only by its trigger 2 box, and
							// its message names trigger 2.
							if (timerConfig.trigger2checkBox.Checked)
							{
								message = MainForm.LangCVT[327] + " 2 " + MainForm.LangCVT[328] + ".\r\n" + MainForm.LangCVT[329] + ".";
								MessageBox.Show(message);
								return false;
							}
						}
					}
				}
				// Ticks are 100 ns, so dividing by 10,000,000 gives whole seconds. The base time
				// is stored as seconds after DTTime, and a time before DTTime wraps when cast to
				// uint.
				long unitSeconds = unitTime.Ticks;
				unitSeconds /= 10000000L;
				long baseSeconds = DTTime.Ticks;
				baseSeconds /= 10000000L;
				long offsetSeconds = unitSeconds - baseSeconds;
				// For example, a unit time 100 s after DTTime stores 100. The timer start times
				// further down use two-second units instead of whole seconds.
				MainForm.ViewCDLAppConfig.m_Appl_Cfg.l_basetime = (uint)offsetSeconds;
				// The time zone value is copied from the m_TimeZoneVal field without conversion.
				MainForm.ViewCDLAppConfig.m_Appl_Cfg.sw_timzone = m_TimeZoneVal;
				// Calibration always forces a 10 s sample period and updates the controls to
				// match.
				if (m_CalibrateEnabled)
				{
					onedaycheckBox.Checked = false;
					m_OldSampleRate = 10L;
					// Calibration writes the sample period before the picker is changed. The
					// stored period therefore comes from m_OldSampleRate and not from reading the
					// picker back.
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = (ushort)(m_OldSampleRate / MainForm.ViewCDLAppConfig.MaxLimit.BASEPERIOD);
					// Only the time of day of the picker is read, at the else branch below, so the
					// date part is irrelevant. Here it makes the control show 00:00:10.
					sampleratepicker.Value = new DateTime(1970, 1, 1, 0, 0, 10);
				}
				else if (onedaycheckBox.Checked)
				{
					// The one-day option also takes the period from m_OldSampleRate, so whatever
					// set that field decides the stored period.
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = (ushort)(m_OldSampleRate / MainForm.ViewCDLAppConfig.MaxLimit.BASEPERIOD);
				}
				else
				{
					// The picker time of day is turned into seconds. For example, 01:30:05 gives
					// 5405, which goes to the first branch below.
					int sampleSeconds = sampleratepicker.Value.Hour * 3600 + sampleratepicker.Value.Minute * 60 + sampleratepicker.Value.Second;
					if (sampleSeconds >= 2)
					{
						// Periods of 2 s or more come from m_OldSampleRate, not from the picker
						// seconds computed above.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = (ushort)(m_OldSampleRate / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);
					}
					else if (sampleSeconds == 1)
					{
						// A one-second period and any unrecognised millisecond choice are both
						// stored as 65526.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = 65526;
					}
					else
					{
						// A missing selection casts to a null string. It matches no case below and
						// falls through to 65526.
						string milliSeconds = (string)samplerateMilliSeccomboBox.SelectedItem;
						if (milliSeconds == "500")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = 65531;
						}
						else if (milliSeconds == "200")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = 65534;
						}
						else if (milliSeconds == "100")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = 65535;
						}
						else
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = 65526;
						}
					}
				}
				// Bit mask of the items in the LCD display list. Each model gives the bits its own
				// meaning.
				ushort lcdFunctions = 0;
				// Decides whether the temperature item sets the Celsius or the Fahrenheit bit in
				// the mask built below.
				bool isCelsius = false;
				// Every non-null channel overwrites isCelsius, so the last matching channel
				// decides which temperature bit the LCD flags below use.
				for (int i = 0; i < chanCfg.Length; i++)
				{
					if (chanCfg[i] == null)
					{
						continue;
					}
					// On the event and digital loggers only channels set to internal input affect
					// the unit, and the unit is read from the label text. A label without "°F"
					// counts as Celsius.
					if (MainForm.m_LoggerName == MainForm.EVENTLOGGER || MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
					{
						if (chanCfg[i].digitalIntBtn.Checked)
						{
							if (chanCfg[i].digitalChantypeLabel.Text.Contains("°F"))
							{
								isCelsius = false;
							}
							else
							{
								isCelsius = true;
							}
						}
					}
					else if (chanCfg[i].chantype.Text.Contains(MainForm.LangCVT[89]) && chanCfg[i].tempunitdegCbtn.Enabled)
					{
						// Other models take the unit from a channel whose type text contains
						// LangCVT[89] and whose °C button is enabled. Channels that do not match
						// leave the previous value in place.
						isCelsius = chanCfg[i].tempunitdegCbtn.Checked;
					}
				}
				lcdFunctions = 0;
				// The same bit value means different things per model. For example, 1 is Celsius
				// temperature on most models but a barometric reading on the barometer logger.
				// Flags for items that do not apply to the current model are skipped.
				for (int i = 0; i < lcdlistBox.Items.Count; i++)
				{
					// List items are matched by their display text against the m_LCDFunctions
					// table. Entries 0, 7 and 9 are handled together because their bits depend on
					// the model.
					if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[0] || (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[7] || (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[9])
					{
						// On the pressure display models only entry 0 adds a bit, 2 for Celsius or
						// 8 for Fahrenheit. Entries 7 and 9 add nothing.
						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[0])
							{
								if (isCelsius)
								{
									lcdFunctions |= 2;
								}
								else
								{
									lcdFunctions |= 8;
								}
							}
						}
						else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
						{
							// The barometer uses the same 2 or 8 pair for entry 0 as the pressure
							// display models.
							if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[0])
							{
								if (isCelsius)
								{
									lcdFunctions |= 2;
								}
								else
								{
									lcdFunctions |= 8;
								}
							}
							if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[7] || (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[9])
							{
								lcdFunctions |= 1;
							}
						}
						else
						{
							// On all other models entry 0 gives 1 for Celsius or 4 for Fahrenheit.
							// Entries 7 and 9 also give 1, so bit 1 can come from either source.
							if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[0])
							{
								if (isCelsius)
								{
									lcdFunctions |= 1;
								}
								else
								{
									lcdFunctions |= 4;
								}
							}
							if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[7] || (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[9])
							{
								lcdFunctions |= 1;
							}
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[16])
					{
						// Entries 16 to 20 add bits only on the pressure display models, and
						// entries 12 to 14 and the temperature item only on the barometer. On
						// other models these items add nothing.
						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							lcdFunctions |= 1;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[14])
					{
						if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
						{
							lcdFunctions |= 4;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[12])
					{
						if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
						{
							lcdFunctions |= 512;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[13])
					{
						if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
						{
							lcdFunctions |= 1024;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[17])
					{
						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							lcdFunctions |= 512;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[18])
					{
						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							lcdFunctions |= 256;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[19])
					{
						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							lcdFunctions |= 2048;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[20])
					{
						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							lcdFunctions |= 1024;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunction_Temp)
					{
						if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
						{
							lcdFunctions |= 64;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[1] || (string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[8])
					{
						// Entries 1 and 8 add bit 2 on every model, whatever the name.
						lcdFunctions |= 2;
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[3])
					{
						// The time item sets exactly one of two bits, 4096 when the 24-hour button
						// is checked and 8192 otherwise.
						if (displaytime24hrbtn.Checked)
						{
							lcdFunctions |= 4096;
						}
						else
						{
							lcdFunctions |= 8192;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[6])
					{
						// Entry 6 sets 32768, the top bit of the 16-bit word.
						lcdFunctions |= 32768;
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[10])
					{
						// On the digital logger entry 10 depends on channel 1's mode. Total or
						// rate gives bit 1, any other mode gives 16, and a missing channel control
						// adds nothing. Other models always get 16.
						if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
						{
							if (chanCfg[0] != null)
							{
								if (chanCfg[0].totalbtn.Checked || chanCfg[0].ratebtn.Checked)
								{
									lcdFunctions |= 1;
								}
								else
								{
									lcdFunctions |= 16;
								}
							}
						}
						else
						{
							lcdFunctions |= 16;
						}
					}
					else if ((string)lcdlistBox.Items[i] == MainForm.m_LCDFunctions[11])
					{
						// Same rule for channel 2 with entry 11. Total or rate gives 2, other
						// modes give 32.
						if (MainForm.m_LoggerName == MainForm.DIGITALLOGGER)
						{
							if (chanCfg[1] != null)
							{
								if (chanCfg[1].totalbtn.Checked || chanCfg[1].ratebtn.Checked)
								{
									lcdFunctions |= 2;
								}
								else
								{
									lcdFunctions |= 32;
								}
							}
						}
						else
						{
							lcdFunctions |= 32;
						}
					}
				}
				// The mask is stored only after every list item has been seen, so its item order
				// does not matter.
				MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_LCDfunct = lcdFunctions;
				// SelectedIndex of -1 makes the item lookup throw, and the catch reports it.
				message = (string)lcdtimeoutcomboBox.Items[lcdtimeoutcomboBox.SelectedIndex];
				int index = message.IndexOf(' ');
				if (index == -1)
				{
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_LCDto = 0;
				}
				else
				{
					try
					{
						// The timeout is the number before the first space, halved. For example,
						// "30 sec" becomes 15. A text with no space gives 0. A parse failure is
						// swallowed and leaves the previous byte in place.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_LCDto = (byte)(short.Parse(message.Substring(0, index)) / 2);
					}
					catch
					{
					}
				}
				// The unit tag must be at least 20 bytes so that byte 19 can be overwritten as the
				// terminator. The padding also shows in the text box.
				if (unittagtextBox.Text.Length < 20)
				{
					index = unittagtextBox.Text.Length;
					for (; index < 20; index++)
					{
						unittagtextBox.Text += " ";
					}
				}
				// The stored array is whatever length the encoding returns, so the padding
				// guarantees at least 20 bytes. A longer tag is kept at its full length with only
				// byte 19 zeroed.
				MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_unittag = MainForm.enc.GetBytes(unittagtextBox.Text);
				MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_unittag[19] = 0;
				// The tab page index i is the channel number. It selects ch, ext_inp, e_u and
				// g_cntr entries and is also used to index chanCfg.
				for (int i = 0; i < chantabControl.Controls.Count; i++)
				{
					// As with timers, the first control of each channel page must be a ChanConfig,
					// or the cast throws into the catch.
					ChanConfig chanConfig = (ChanConfig)chantabControl.Controls[i].Controls[0];
					// Counted for every model before the model branches, so enabledChannels covers
					// all channel pages.
					if (chanConfig.enabledcheckBox.Checked)
					{
						enabledChannels++;
					}
					// Channel tags follow the same rule with 10 bytes, and byte 9 is the
					// terminator.
					if (chanConfig.chantagtextBox.Text.Length < 10)
					{
						j = chanConfig.chantagtextBox.Text.Length;
						while (j < 10)
						{
							chanConfig.chantagtextBox.Text += " ";
							j++;
						}
					}
					// These tag and processing-type steps run for every model. Some model branches
					// below repeat or override them.
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;
					// Later checks win, so the order of precedence is low peak, high peak,
					// average, unprocessed. Bit 7 (128) marks the channel as disabled.
					byte procType = 0;
					// In calibration the average button is checked before the tests below, so
					// procType becomes 1 unless a peak button is also checked.
					if (m_CalibrateEnabled)
					{
						chanConfig.averagebtn.Checked = true;
					}
					if (chanConfig.unprocbtn.Checked)
					{
						procType = 0;
					}
					if (chanConfig.averagebtn.Checked)
					{
						procType = 1;
					}
					if (chanConfig.hipeakbtn.Checked)
					{
						procType = 2;
					}
					if (chanConfig.lopeakbtn.Checked)
					{
						procType = 3;
					}
					// On the two extreme temperature models a checked calibrate button on channel
					// 0 gives type 4, above every other choice. The disabled bit is still added
					// after this.
					if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
					{
						if (i == 0 && chanConfig.chanCalibratebtn.Checked)
						{
							procType = 4;
						}
					}
					if (!chanConfig.enabledcheckBox.Checked)
					{
						procType |= 128;
					}
					if (MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp != procType)
					{
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = procType;
					}
					// Temperature and humidity models. This block sets the input type, offset,
					// scale, decimal point, icon and engineering units of the channel.
					if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER || MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
					{
						// An internal channel gets input type 255. Channel 0 gets 254 instead when
						// its static sensor type is 12 and high humidity resolution is selected.
						if (chanConfig.internalbtn.Checked)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 255;
							if (i == 0)
							{
								// Any m_Degree value other than exactly "DegreeC" selects "°F".
								MainForm.m_DegreeChecked = ((!(MainForm.m_Degree == "DegreeC")) ? "°F" : "°C");
								if (MainForm.CDLStaticCfg.b_senstyp[i] == 12 && MainForm.m_HumResolution == MainForm.HIRESOLUTION)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 254;
								}
							}
						}
						// An external choice is matched by combo text. An unrecognised text, or
						// neither button checked, leaves the earlier input type in place.
						if (chanConfig.externalbtn.Checked)
						{
							if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "500mV")
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 0;
							}
							else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "1 V")
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 1;
							}
							else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "5 V")
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 2;
							}
							else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 V")
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 3;
							}
							else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "0 - 20mA")
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 17;
							}
							else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "4 - 20mA")
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 16;
							}
							else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 - 50mA")
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 18;
							}
						}
						// The offset is the zero value times 10 to the number of decimal places,
						// stored as a short. For example, 1.5 with one decimal place gives 15.
						// Values that overflow the short range wrap.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = (short)((double)chanConfig.zeroscalenumericUpDown.Value * Math.Pow(10.0, chanConfig.zeroscalenumericUpDown.DecimalPlaces));
						// The span is full minus zero, scaled by the full-scale box decimals and
						// passed to AD_SCALE as an int. For example, zero 0 and full 100 with one
						// decimal pass 1000.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = MainForm.CDLAppConfigSp.AD_SCALE((int)((double)(chanConfig.fullscalenumericUpDown.Value - chanConfig.zeroscalenumericUpDown.Value) * Math.Pow(10.0, chanConfig.fullscalenumericUpDown.DecimalPlaces)));
						// A stored type of 144 replaces both values. The offset becomes 0, and the
						// scale becomes the full scale alone as a 16.16 value. For example, full 5
						// with no decimals gives 327680.
						if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == 144)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)((double)chanConfig.fullscalenumericUpDown.Value * Math.Pow(10.0, chanConfig.fullscalenumericUpDown.DecimalPlaces) * Math.Pow(2.0, 16.0));
						}
						// The decimal point count is read from its own box, not from the decimals
						// shown by the scale boxes.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)chanConfig.decimalPTnumericUpDown.Value;
						// The icon comes from the m_UnitIcon field of the channel control, which
						// the barometer branch can also set.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = chanConfig.m_UnitIcon;
						// Each char is cut to its low byte. The field is cleared first, and a text
						// longer than NEUNITSZ + 1 leaves the field all zeros.
						byte[] units = new byte[chanConfig.engunitstextBox.Text.Length];
						for (j = 0; j < units.Length; j++)
						{
							units[j] = (byte)chanConfig.engunitstextBox.Text[j];
						}
						// Clearing first removes any longer units text left from an earlier call.
						for (j = 0; j < MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
						}
						// Texts up to NEUNITSZ + 1 characters are copied. Longer texts are dropped
						// completely rather than cut short.
						if (units.Length <= MainForm.ViewCDLAppConfig.MaxLimit.NEUNITSZ + 1)
						{
							for (j = 0; j < units.Length; j++)
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = units[j];
							}
						}
					}
					else if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
					{
						// Pressure models always use the internal input, and this branch writes no
						// offset, scale or units.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 255;
						// For the pressure models channel 2 is the one that refreshes
						// m_DegreeChecked.
						if (i == 1)
						{
							MainForm.m_DegreeChecked = ((!(MainForm.m_Degree == "DegreeC")) ? "°F" : "°C");
						}
						if ((MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER) && i == 0)
						{
							// The index follows the button order psi, kPa, MPa, bar, atm, torr,
							// mmHg, cmHg, inHg, mbar, inH2O. It is 0 when no enabled button is
							// checked.
							unitIndex = 0;
							if (chanConfig.pressuredisplaypsibtn.Enabled && chanConfig.pressuredisplaypsibtn.Checked)
							{
								unitIndex = 0;
							}
							else if (chanConfig.pressuredisplaykpabtn.Enabled && chanConfig.pressuredisplaykpabtn.Checked)
							{
								unitIndex = 1;
							}
							else if (chanConfig.pressuredisplaympabtn.Enabled && chanConfig.pressuredisplaympabtn.Checked)
							{
								unitIndex = 2;
							}
							else if (chanConfig.pressuredisplaybarbtn.Enabled && chanConfig.pressuredisplaybarbtn.Checked)
							{
								unitIndex = 3;
							}
							else if (chanConfig.pressuredisplayatmbtn.Enabled && chanConfig.pressuredisplayatmbtn.Checked)
							{
								unitIndex = 4;
							}
							else if (chanConfig.pressuredisplaytorbtn.Enabled && chanConfig.pressuredisplaytorbtn.Checked)
							{
								unitIndex = 5;
							}
							else if (chanConfig.pressuredisplaymmhgbtn.Enabled && chanConfig.pressuredisplaymmhgbtn.Checked)
							{
								unitIndex = 6;
							}
							else if (chanConfig.pressuredisplaycmhgbtn.Enabled && chanConfig.pressuredisplaycmhgbtn.Checked)
							{
								unitIndex = 7;
							}
							else if (chanConfig.pressuredisplayinhgbtn.Enabled && chanConfig.pressuredisplayinhgbtn.Checked)
							{
								unitIndex = 8;
							}
							else if (chanConfig.pressuredisplaymilibarbtn.Enabled && chanConfig.pressuredisplaymilibarbtn.Checked)
							{
								unitIndex = 9;
							}
							else if (chanConfig.pressuredisplayinchh2obtn.Enabled && chanConfig.pressuredisplayinchh2obtn.Checked)
							{
								unitIndex = 10;
							}
							// The default display unit goes straight into CDLAppCfgC, which the
							// pressure display section near the end also fills.
							MainForm.CDLAppCfgC.defaultUnit = unitIndex;
						}
					}
					else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
					{
						// The barometer repeats the tag padding and processing-type rules used
						// above, but without the calibrate type 4.
						if (chanConfig.chantagtextBox.Text.Length < 10)
						{
							j = chanConfig.chantagtextBox.Text.Length;
							while (j < 10)
							{
								chanConfig.chantagtextBox.Text += " ";
								j++;
							}
						}
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;
						procType = 0;
						if (m_CalibrateEnabled)
						{
							chanConfig.averagebtn.Checked = true;
						}
						if (chanConfig.unprocbtn.Checked)
						{
							procType = 0;
						}
						if (chanConfig.averagebtn.Checked)
						{
							procType = 1;
						}
						if (chanConfig.hipeakbtn.Checked)
						{
							procType = 2;
						}
						if (chanConfig.lopeakbtn.Checked)
						{
							procType = 3;
						}
						if (!chanConfig.enabledcheckBox.Checked)
						{
							procType |= 128;
						}
						if (MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp != procType)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = procType;
						}
						// An internal channel gets 255. Otherwise the external combo text decides,
						// without checking the external button, and an unknown text keeps the old
						// type.
						if (chanConfig.internalbtn.Checked)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 255;
						}
						else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "500mV")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 0;
						}
						else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "1 V")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 1;
						}
						else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "5 V")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 2;
						}
						else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 V")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 3;
						}
						else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "0 - 20mA")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 17;
						}
						else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "4 - 20mA")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 16;
						}
						else if ((string)chanConfig.externInputTypecomboBox.SelectedItem == "10 - 50mA")
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 18;
						}
						// Only an internal channel 0 picks a barometric unit icon. Bar, mbar, atm,
						// inHg and mmHg also take a fixed scale and decimal point from the table
						// at the same position. "Other" takes a 16.16 scale from the text box, and
						// empty means 0.
						if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == 255)
						{
							// Bar, mbar, atm, inHg and mmHg take positions 0 to 4 of the two
							// barometric tables.
							if (i == 0)
							{
								if (chanConfig.baroPSIBtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 4096;
								}
								else if (chanConfig.baroKPABtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 49152;
								}
								else if (chanConfig.baroBarBtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 1;
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)MainForm.m_BarometricIconScaleConverScale[0];
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[0];
								}
								else if (chanConfig.baromBarBtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 2;
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)MainForm.m_BarometricIconScaleConverScale[1];
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[1];
								}
								else if (chanConfig.baroAtmBtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 24;
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)MainForm.m_BarometricIconScaleConverScale[2];
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[2];
								}
								else if (chanConfig.baroinHgBtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 128;
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)MainForm.m_BarometricIconScaleConverScale[3];
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[3];
								}
								else if (chanConfig.barommHgBtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 2048;
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)MainForm.m_BarometricIconScaleConverScale[4];
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = MainForm.m_BarometricIconScaleDecimalPlaces[4];
								}
								else if (chanConfig.baroOtherBtn.Checked)
								{
									// An "Other" scale text must be a valid float in the current
									// culture, or the parse throws into the catch.
									float otherScale = 0f;
									if (chanConfig.barointernalScaletextBox.Text == "")
									{
										otherScale = 0f;
									}
									else
									{
										otherScale = float.Parse(chanConfig.barointernalScaletextBox.Text.Trim());
									}
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)(otherScale * 65536f);
								}
								// Storing the icon back on the control lets the copy to icon_sel
								// further down carry the same value.
								chanConfig.m_UnitIcon = MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel;
							}
						}
						else if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == 16)
						{
							decimal zeroScale = chanConfig.zeroscalenumericUpDown.Value;
							decimal fullScale = chanConfig.fullscalenumericUpDown.Value;
							decimal span = fullScale - zeroScale;
							// For 4-20 mA the zero is pushed back by a quarter of the span so the
							// scale covers 0 to 20 mA. For example, a zero of 0 and full of 100
							// give an offset of -25 and a span of 125.
							zeroScale -= span / 4m;
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = (short)((double)zeroScale * Math.Pow(10.0, chanConfig.zeroscalenumericUpDown.DecimalPlaces));
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = MainForm.CDLAppConfigSp.AD_SCALE((int)((double)(fullScale - zeroScale) * Math.Pow(10.0, chanConfig.fullscalenumericUpDown.DecimalPlaces)));
						}
						else if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp == 144)
						{
							// Type 144 is stored with no offset, so the scale alone carries the
							// full-scale value.
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
							ushort roundedScale = 0;
							if (chanConfig.fullscalenumericUpDown.DecimalPlaces == 0)
							{
								// With no decimal places the full scale is rounded half up by
								// reading the first digit after '.' in the "F2" text, so 12.6
								// becomes 13 and 12.4 becomes 12. ToString uses the current
								// culture. Under a culture whose separator is not '.', IndexOf
								// returns -1 and no rounding happens.
								string scaleText = chanConfig.fullscalenumericUpDown.Value.ToString("F2");
								int dotIndex = scaleText.IndexOf('.');
								bool roundUp = false;
								if (dotIndex != -1 && (short.Parse(scaleText.Substring(scaleText.IndexOf('.') + 1, 1)) > 4))
								{
									roundUp = true;
								}
								// The cast to ushort drops the fraction, and the flag computed
								// above then adds one when needed.
								roundedScale = (ushort)chanConfig.fullscalenumericUpDown.Value;
								if (roundUp)
								{
									roundedScale++;
								}
								// The scale is stored as full scale × 65536 / 32767. For example,
								// a full scale of 100 gives (uint)(6553600 / 32767) = 200.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)(roundedScale * Math.Pow(10.0, chanConfig.fullscalenumericUpDown.DecimalPlaces) * Math.Pow(2.0, 16.0) / 32767.0);
							}
							else
							{
								// For example, full 12.5 with one decimal gives 125 × 65536 /
								// 32767 = 250.007…, stored as 250.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)((double)chanConfig.fullscalenumericUpDown.Value * Math.Pow(10.0, chanConfig.fullscalenumericUpDown.DecimalPlaces) * Math.Pow(2.0, 16.0) / 32767.0);
							}
						}
						else
						{
							// Every other input type, such as the voltage and 0-20 or 10-50 mA
							// choices, uses the same span formula as the temperature models.
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = (short)((double)chanConfig.zeroscalenumericUpDown.Value * Math.Pow(10.0, chanConfig.zeroscalenumericUpDown.DecimalPlaces));
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = MainForm.CDLAppConfigSp.AD_SCALE((int)((double)(chanConfig.fullscalenumericUpDown.Value - chanConfig.zeroscalenumericUpDown.Value) * Math.Pow(10.0, chanConfig.fullscalenumericUpDown.DecimalPlaces)));
						}
						// Only external channels take the decimal count from the box. An internal
						// channel 0 keeps the decimal count from the barometric table set above.
						if (chanCfg[i].externalbtn.Checked)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)chanConfig.decimalPTnumericUpDown.Value;
						}
						// icon_sel is overwritten from m_UnitIcon here, which for channel 0
						// internal was just set to the chosen barometric icon.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = chanConfig.m_UnitIcon;
						// Same units copy as the temperature block, with the same NEUNITSZ + 1
						// limit.
						byte[] units = new byte[chanConfig.engunitstextBox.Text.Length];
						for (j = 0; j < units.Length; j++)
						{
							units[j] = (byte)chanConfig.engunitstextBox.Text[j];
						}
						for (j = 0; j < MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
						}
						if (units.Length <= MainForm.ViewCDLAppConfig.MaxLimit.NEUNITSZ + 1)
						{
							for (j = 0; j < units.Length; j++)
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = units[j];
							}
						}
					}
					else if (MainForm.m_LoggerName == "DIGITAL LOGGER")
					{
						// The counter reset word is cleared before rate mode and the later button
						// section OR in their bits, so no bits from an earlier call remain.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = 0;
						if (chanConfig.chantagtextBox.Text.Length < 10)
						{
							j = chanConfig.chantagtextBox.Text.Length;
							while (j < 10)
							{
								chanConfig.chantagtextBox.Text += " ";
								j++;
							}
						}
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;
						if (m_CalibrateEnabled)
						{
							chanConfig.averagebtn.Checked = true;
						}
						// These digital buttons override the procType found in the shared block
						// above. If none is checked, that earlier value stays.
						if (chanConfig.digitalInstantbtn.Checked)
						{
							procType = 0;
						}
						if (chanConfig.digitalAverageBtn.Checked)
						{
							procType = 1;
						}
						if (chanConfig.digitalHiBtn.Checked)
						{
							procType = 2;
						}
						if (chanConfig.digitalLoBtn.Checked)
						{
							procType = 3;
						}
						// On an external input, state and event modes always mark the channel with
						// bit 7. Other external modes set it only when the channel is disabled.
						if (chanConfig.digitalExtBtn.Checked)
						{
							// State and event modes use the input as a digital record trigger, so
							// the bit is set whether the channel is enabled or not.
							if (chanConfig.statebtn.Checked || chanConfig.eventBtn.Checked)
							{
								procType |= 128;
							}
							else if (!chanConfig.enabledcheckBox.Checked)
							{
								procType |= 128;
							}
						}
						else if (!chanConfig.enabledcheckBox.Checked)
						{
							procType |= 128;
						}
						if (MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp != procType)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = procType;
						}
						if (chanConfig.digitalIntBtn.Checked)
						{
							// An internal digital channel uses input type 255, the same code as an
							// internal analog channel.
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 255;
							if (MainForm.CDLStaticCfg.b_senstyp[i] == 12 && MainForm.m_HumResolution == MainForm.HIRESOLUTION)
							{
								MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 254;
							}
						}
						if (chanConfig.digitalExtBtn.Checked)
						{
							if (chanConfig.totalbtn.Checked)
							{
								// Total and rate both use input type 176 and differ in the counter
								// control and reset bits.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 176;
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].ctl = 0;
								if (i == 0)
								{
									totalizer1 = true;
								}
								else
								{
									totalizer2 = true;
								}
							}
							else if (chanConfig.ratebtn.Checked)
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 176;
								// Counter control 1 is chosen by the "last" button and 0
								// otherwise.
								if (chanConfig.digitalLastBtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].ctl = 1;
								}
								else
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].ctl = 0;
								}
								if (i == 0)
								{
									// The rate reset bit is 4096 for channel 1 and 8192 for
									// channel 2, the same pairing as the trigger and mode words.
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset |= 4096;
								}
								else
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset |= 8192;
								}
							}
							else if (chanConfig.numericalStateBtn.Checked)
							{
								// Input type 0 here is a digital numerical state and not a voltage
								// range.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 0;
								// Numerical state forces unprocessed sampling even if the loop
								// above picked another type.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = 0;
								numericalState = true;
							}
							else if (chanConfig.statebtn.Checked)
							{
								digitalStateMode = true;
								// State mode uses input type 144 and sets only the trigger bit.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 144;
								if (i == 0)
								{
									recordTrigger |= 4096;
								}
								else
								{
									recordTrigger |= 8192;
								}
							}
							else if (chanConfig.eventBtn.Checked)
							{
								// Event mode sets both the trigger bit and the mode bit. State
								// mode sets only the trigger bit.
								digitalStateMode = true;
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 144;
								if (i == 0)
								{
									recordTrigger |= 4096;
									recordMode |= 4096;
								}
								else
								{
									recordTrigger |= 8192;
									recordMode |= 8192;
								}
							}
						}
						// When the invert box is hidden, a negative edge choice sets the same
						// per-channel mask bit (16 for channel 1, 32 for channel 2). Bit 1 is the
						// bias option.
						if (chanConfig.digitalinvertcheckBox.Visible)
						{
							if (chanConfig.digitalinvertcheckBox.Checked)
							{
								if (i == 0)
								{
									maskBits |= 16;
								}
								else
								{
									maskBits |= 32;
								}
							}
						}
						else if (chanConfig.edgenegbtn.Checked)
						{
							if (i == 0)
							{
								maskBits |= 16;
							}
							else
							{
								maskBits |= 32;
							}
						}
						// One bias bit serves both channels, so checking it on either channel sets
						// it.
						if (chanConfig.digitalbiascheckBox.Checked)
						{
							maskBits |= 1;
						}
						// Channel 0 fills the first tag pair, and every other channel writes to
						// the second pair.
						if (i == 0)
						{
							highTag1 = chanConfig.digitalhitagcomboBox.Text;
							lowTag1 = chanConfig.digitallotagcomboBox.Text;
						}
						else
						{
							highTag2 = chanConfig.digitalhitagcomboBox.Text;
							lowTag2 = chanConfig.digitallotagcomboBox.Text;
						}
						// Units come from the digital units box and follow the same
						// clear-then-copy rule as the analog branches.
						byte[] units = new byte[chanConfig.digitalengunitstextBox.Text.Length];
						for (j = 0; j < units.Length; j++)
						{
							units[j] = (byte)chanConfig.digitalengunitstextBox.Text[j];
						}
						for (j = 0; j < MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
						}
						if (units.Length <= MainForm.ViewCDLAppConfig.MaxLimit.NEUNITSZ + 1)
						{
							for (j = 0; j < units.Length; j++)
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = units[j];
							}
						}
						if (chanConfig.digitalExtBtn.Checked && (chanConfig.totalbtn.Checked || chanConfig.ratebtn.Checked))
						{
							if (chanConfig.digitalScaletextBox.Text == "")
							{
								scaleValue = 0.0;
							}
							else
							{
								scaleValue = Convert.ToDouble(chanConfig.digitalScaletextBox.Text);
							}
							// The scale factor is written as a 16.16 fixed-point value. For
							// example, 0.5 becomes 32768 and 2.5 becomes 163840. An empty box
							// gives 0.
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = (uint)(scaleValue * Math.Pow(2.0, 16.0));
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = 0;
						}
					}
					else
					{
						// Models that match none of the branches above do no more work for this
						// channel.
						if (!(MainForm.m_LoggerName == MainForm.EVENTLOGGER))
						{
							continue;
						}
						// Event logger. The counter reset word is cleared for the same reason as
						// on the digital logger.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = 0;
						if (chanConfig.chantagtextBox.Text.Length < 10)
						{
							j = chanConfig.chantagtextBox.Text.Length;
							while (j < 10)
							{
								chanConfig.chantagtextBox.Text += " ";
								j++;
							}
						}
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag = MainForm.enc.GetBytes(chanConfig.chantagtextBox.Text);
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_chtag[9] = 0;
						if (m_CalibrateEnabled)
						{
							chanConfig.averagebtn.Checked = true;
						}
						// Only an internal channel takes its processing type from the digital
						// buttons. An external channel always starts from 0.
						if (chanConfig.digitalIntBtn.Checked)
						{
							if (chanConfig.digitalInstantbtn.Checked)
							{
								procType = 0;
							}
							if (chanConfig.digitalAverageBtn.Checked)
							{
								procType = 1;
							}
							if (chanConfig.digitalHiBtn.Checked)
							{
								procType = 2;
							}
							if (chanConfig.digitalLoBtn.Checked)
							{
								procType = 3;
							}
						}
						else
						{
							procType = 0;
						}
						if (chanConfig.digitalExtBtn.Checked)
						{
							// Channel 0 is marked with bit 7 when it is a trigger or disabled.
							// Every other external channel always gets bit 7.
							if (i == 0)
							{
								if (chanConfig.statebtn.Checked || chanConfig.eventBtn.Checked)
								{
									procType |= 128;
								}
								else if (!chanConfig.enabledcheckBox.Checked)
								{
									procType |= 128;
								}
							}
							else
							{
								procType |= 128;
							}
						}
						else if (!chanConfig.enabledcheckBox.Checked)
						{
							procType |= 128;
						}
						// Assigned unconditionally, unlike the compare-and-set in the other
						// branches. The result is the same.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp = procType;
						if (chanConfig.digitalIntBtn.Checked)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 255;
							// Any internal channel on the event logger sets this, and it later
							// blocks digital record triggering.
							internalInput = true;
							if (MainForm.CDLStaticCfg.b_senstyp[i] == 12 && MainForm.m_HumResolution == MainForm.HIRESOLUTION)
							{
								MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 254;
							}
						}
						else
						{
							// An external event input always sets mask bit 1 and the channel's
							// edge bit. It records on the trigger only when the channel is
							// enabled.
							if (i == 0)
							{
								digitalStateMode = true;
								// An external channel 0 on the event logger becomes a state input
								// of type 160 and turns on digitalStateMode for the rest of the
								// method.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 160;
								if (chanConfig.enabledcheckBox.Checked)
								{
									recordTrigger |= 4096;
								}
								maskBits |= 16;
							}
							else if (i == 1)
							{
								// Channel 2 becomes type 160 only if channel 0 was external in
								// state mode, or was internal. Otherwise its input type stays
								// unchanged.
								if (digitalStateMode)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 160;
									if (chanConfig.enabledcheckBox.Checked)
									{
										recordTrigger |= 8192;
									}
								}
								// This depends on channel 0 having been handled earlier in the
								// same loop, because digitalStateMode and internalInput are only
								// set while processing channel 0.
								if (internalInput)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 160;
								}
								// Channel 2's edge bit is set even when its input type was left
								// unchanged.
								maskBits |= 32;
							}
							maskBits |= 1;
						}
						// Tags are taken in the same channel order as on the digital logger.
						if (i == 0)
						{
							highTag1 = chanConfig.digitalhitagcomboBox.Text;
							lowTag1 = chanConfig.digitallotagcomboBox.Text;
						}
						else
						{
							highTag2 = chanConfig.digitalhitagcomboBox.Text;
							lowTag2 = chanConfig.digitallotagcomboBox.Text;
						}
						byte[] units = new byte[chanConfig.digitalengunitstextBox.Text.Length];
						for (j = 0; j < units.Length; j++)
						{
							units[j] = (byte)chanConfig.digitalengunitstextBox.Text[j];
						}
						for (j = 0; j < MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units.Length; j++)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = 0;
						}
						if (units.Length <= MainForm.ViewCDLAppConfig.MaxLimit.NEUNITSZ + 1)
						{
							for (j = 0; j < units.Length; j++)
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units[j] = units[j];
							}
						}
					}
				}
				// Single-channel models always force channel 2 to internal and disabled, whatever
				// the UI held.
				if (MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER)
				{
					MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp = 255;
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp |= 128;
				}
				if (numericalState)
				{
					// Numerical state disables digital record triggering and modes.
					recordTrigger = 0;
					recordMode = 0;
					// The bias bit is saved so that it is not lost by the masking below.
					byte biasBit = (byte)(maskBits & 1);
					maskBits &= 16;
					maskBits &= 32;
					maskBits |= biasBit;
				}
				if (internalInput)
				{
					// Any internal channel on the event logger also disables digital record
					// triggering.
					recordTrigger = 0;
					recordMode = 0;
				}
				// These three words are written only after the overrides above, so the
				// numerical-state and internal-input rules take effect.
				MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = recordTrigger;
				MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = recordMode;
				MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = maskBits;
				// Without a selection the scan period keeps its earlier value. The division by
				// BASEPERIOD mirrors the sample period.
				if (sensorcomboBox.SelectedItem != null)
				{
					// The selected item must be a boxed long. Any other type throws and is
					// reported by the catch.
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_scanper = (ushort)((long)sensorcomboBox.SelectedItem / MainForm.ViewCDLAppConfig.MaxLimit.BASEPERIOD);
				}
				// Output scales are only written for the transmitter model, and only while its
				// output tab is shown.
				if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER && configtabControl.TabPages.Contains(outputtabPage))
				{
					// The text is parsed in the current culture. An empty or invalid value throws
					// into the catch.
					float outputScale = float.Parse(outputfullscaletextBox.Text.Trim());
					// Without a channel 0 control the local code keeps the global scale code, so
					// conversion uses that unit.
					if (chanCfg[0] != null)
					{
						// These are pressure scale codes for the conversion helpers and are not
						// the same as the unitIndex order used earlier.
						if (chanCfg[0].pressuredisplaypsibtn.Checked)
						{
							m_PressureScale = 4;
						}
						else if (chanCfg[0].pressuredisplaykpabtn.Checked)
						{
							m_PressureScale = 1;
						}
						else if (chanCfg[0].pressuredisplaympabtn.Checked)
						{
							m_PressureScale = 0;
						}
						else if (chanCfg[0].pressuredisplaybarbtn.Checked)
						{
							m_PressureScale = 2;
						}
						else if (chanCfg[0].pressuredisplayatmbtn.Checked)
						{
							m_PressureScale = 3;
						}
						else if (chanCfg[0].pressuredisplaytorbtn.Checked)
						{
							m_PressureScale = 9;
						}
						else if (chanCfg[0].pressuredisplaymmhgbtn.Checked)
						{
							m_PressureScale = 8;
						}
						else if (chanCfg[0].pressuredisplaycmhgbtn.Checked)
						{
							m_PressureScale = 13;
						}
						else if (chanCfg[0].pressuredisplayinhgbtn.Checked)
						{
							m_PressureScale = 10;
						}
						else if (chanCfg[0].pressuredisplaymilibarbtn.Checked)
						{
							m_PressureScale = 6;
						}
						else if (chanCfg[0].pressuredisplayinchh2obtn.Checked)
						{
							m_PressureScale = 7;
						}
					}
					// Output scales are always sent in pressure scale code 1. Any other unit is
					// converted through MPa first.
					if (m_PressureScale != 1)
					{
						// Two-step conversion, first to MPa and then to scale code 1, so any
						// display unit ends in the same unit.
						outputScale = MainForm.OtherScaleToMPA(outputScale, m_PressureScale);
						outputScale = MainForm.MPAToOtherScale(outputScale, 1);
					}
					// The wire field holds the IEEE-754 bit pattern of the float, not its numeric
					// value. For example, 1.0f is stored as 1065353216.
					byte[] bytes = BitConverter.GetBytes(outputScale);
					MainForm.CDLViewOutputScale.full_scale = BitConverter.ToInt32(bytes, 0);
					// The zero scale follows the same parse, convert and bit-pattern steps as the
					// full scale.
					outputScale = float.Parse(outputloscaletextBox.Text.Trim());
					if (m_PressureScale != 1)
					{
						outputScale = MainForm.OtherScaleToMPA(outputScale, m_PressureScale);
						outputScale = MainForm.MPAToOtherScale(outputScale, 1);
					}
					bytes = BitConverter.GetBytes(outputScale);
					MainForm.CDLViewOutputScale.zero_scale = BitConverter.ToInt32(bytes, 0);
				}
				// These values are filled by the timer loop and handed to
				// UpdateViewScanAndStartTime afterwards.
				byte triggers = 0;
				uint startTime1 = 0u;
				uint startTime2 = 0u;
				ushort samples1 = 0;
				ushort maxSamples1 = 0;
				ushort samples2 = 0;
				ushort maxSamples2 = 0;
				uint sampleCount1 = 0u;
				uint maxSampleCount1 = 0u;
				uint sampleCount2 = 0u;
				uint maxSampleCount2 = 0u;
				bool fillmemory = false;
				bool fillmemory2 = false;
				for (int i = 0; i < timertabControl.Controls.Count; i++)
				{
					TimerConfig timerConfig2 = (TimerConfig)timertabControl.Controls[i].Controls[0];
					// Start seconds are counted from year 1, like unitSeconds above, so the offset
					// from DTTime is the same kind of value.
					long startSeconds = timerConfig2.startdateTimePicker.Value.Ticks / 10000000;
					baseSeconds = DTTime.Ticks;
					baseSeconds /= 10000000;
					offsetSeconds = startSeconds - baseSeconds;
					// Start times are kept in two-second units counted from DTTime. A start 3600 s
					// after DTTime is stored as 1800, and an odd second is dropped.
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].l_starttime = (uint)(offsetSeconds / 2);
					if (i == 0)
					{
						// This must be assigned before the loop ORs in the day-of-week flags 256
						// and 512. Setting it later would wipe those flags out.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = UpdateTriggerSource(timerConfig2, digitalStateMode);
						startTime1 = MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].l_starttime;
						// The sample count and its box maximum both pass through
						// GetNumberOfSamplesForLogger with the logger memory size and the constant
						// 4.
						sampleCount1 = (uint)timerConfig2.numsamplesnumericUpDown.Value;
						samples1 = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, sampleCount1, 4u);
						maxSampleCount1 = (uint)timerConfig2.numsamplesnumericUpDown.Maximum;
						maxSamples1 = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, maxSampleCount1, 4u);
					}
					// Only timers 0 and 1 supply start times and counts. A further timer would
					// still add trigger and day settings.
					if (i == 1)
					{
						startTime2 = MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].l_starttime;
						sampleCount2 = (uint)timerConfig2.numsamplesnumericUpDown.Value;
						samples2 = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, sampleCount2, 4u);
						maxSampleCount2 = (uint)timerConfig2.numsamplesnumericUpDown.Maximum;
						maxSamples2 = GetNumberOfSamplesForLogger(MainForm.CDLStaticInfo.w_memsiz, maxSampleCount2, 4u);
					}
					// The trigger bits of every timer are ORed into one byte. For example, timer 0
					// with trigger 1 and timer 1 with alarm 2 give 9.
					if (timerConfig2.trigger1checkBox.Checked)
					{
						triggers |= 1;
					}
					if (timerConfig2.trigger2checkBox.Checked)
					{
						triggers |= 2;
					}
					if (timerConfig2.alarm1checkBox.Checked)
					{
						triggers |= 4;
					}
					if (timerConfig2.alarm2checkBox.Checked)
					{
						triggers |= 8;
					}
					// All three fields are cleared first, so a timer with no day picked ends with
					// repeat 0, days 0 and control 0.
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].w_repmodulo = 0;
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].b_daysofwk = 0;
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].b_ctl = 0;
					byte daysOfWeek = 0;
					// Tracks whether any day box is checked. After the inversion the byte is never
					// zero, so it cannot be tested directly.
					bool hasDays = false;
					if (timerConfig2.trigsuncheckBox.Checked)
					{
						daysOfWeek |= 1;
						hasDays = true;
					}
					if (timerConfig2.trigmoncheckBox.Checked)
					{
						daysOfWeek |= 2;
						hasDays = true;
					}
					if (timerConfig2.trigtuecheckBox.Checked)
					{
						daysOfWeek |= 4;
						hasDays = true;
					}
					if (timerConfig2.trigWedcheckBox.Checked)
					{
						daysOfWeek |= 8;
						hasDays = true;
					}
					if (timerConfig2.trigThucheckBox.Checked)
					{
						daysOfWeek |= 16;
						hasDays = true;
					}
					if (timerConfig2.trigfricheckBox.Checked)
					{
						daysOfWeek |= 32;
						hasDays = true;
					}
					if (timerConfig2.trigsatcheckBox.Checked)
					{
						daysOfWeek |= 64;
						hasDays = true;
					}
					// The seven day bits run Sunday = 1 to Saturday = 64 and are then inverted, so
					// the stored byte has bits set for the days that were not picked, and bit 7 is
					// always set. For example, Monday and Friday give 0x22, which is stored as
					// 0xDD.
					daysOfWeek = (byte)(~daysOfWeek);
					// Day-based repeat sets bit 256 for timer 0 or 512 for timer 1, resets the
					// sample offset and derives the hold period from the start and stop times.
					// These values apply only when at least one day is picked.
					if (hasDays)
					{
						if (i == 0)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_rec_mod_trig |= 256;
						}
						if (i == 1)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_rec_mod_trig |= 512;
						}
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleoffset = 0;
						// The stop time text is rebuilt and parsed like the unit time. Malformed
						// text throws into the catch.
						MainForm.GetCorrectDateFormat(timerConfig2.stoptimetextBox.Text.Trim(), out month, out day, out year);
						DateTime stopTime = DateTime.Parse(month.ToString("D2") + "/" + day.ToString("D2") + "/" + year + " " + timerConfig2.stoptimetextBox.Text.Trim().Substring(timerConfig2.stoptimetextBox.Text.Trim().LastIndexOf(' ') + 1), MainForm.DefaultCulture);
						// The hold period depends on the start picker, the parsed stop time and
						// the number of enabled channels counted earlier.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].w_holdper = CalculateNumberOfSamples(timerConfig2.startdateTimePicker.Value, stopTime, enabledChannels);
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].w_repmodulo = 0;
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].b_ctl = 1;
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[i].b_daysofwk = daysOfWeek;
					}
					// The stop time text is kept as typed for the view, whether or not days were
					// picked.
					MainForm.m_ViewConfig.viewTriger[i].stopTime = timerConfig2.stoptimetextBox.Text;
					if (i == 0)
					{
						// Timer 0 sets the first fill-memory flag, and any later timer writes the
						// second one.
						fillmemory = timerConfig2.fillmemorycheckBox.Checked;
					}
					else
					{
						fillmemory2 = timerConfig2.fillmemorycheckBox.Checked;
					}
				}
				// Called only after the loop, because it needs values from both timers at once.
				UpdateViewScanAndStartTime(triggers, startTime1, samples1, sampleCount1, maxSamples1, startTime2, samples2, sampleCount2, maxSamples2, fillmemory, fillmemory2);
				for (int i = 0; i < alarmtabControl.Controls.Count; i++)
				{
					// Alarm tab pages must hold an AlarmConfig first, or the cast throws into the
					// catch.
					AlarmConfig alarmConfig = (AlarmConfig)alarmtabControl.Controls[i].Controls[0];
					// Alarm texts are parsed with the current culture, the same culture the boxes
					// use to format them.
					double setpoint = double.Parse(alarmConfig.setptnumericUpDown.Text, CultureInfo.CurrentCulture);
					double deadband = double.Parse(alarmConfig.deadbandnumericUpDown.Text, CultureInfo.CurrentCulture);
					// Holds the setpoint or deadband after any Fahrenheit conversion, before it is
					// turned into sensor units.
					double celsius = 0.0;
					if (alarmConfig.chan1btn.Checked)
					{
						sensorType = MainForm.CDLStaticCfg.b_senstyp[0];
						// The control byte is reset to channel 0 here. The low and lockout bits
						// are ORed in after the model branches.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = 0;
						// On the pressure models the channel 1 alarm is a pressure and is
						// converted with the sensor calibration revision, sensor type and gauge
						// setting.
						if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
							{
								if (chanCfg[0].pressuredisplaypsibtn.Checked)
								{
									m_PressureScale = 4;
								}
								else if (chanCfg[0].pressuredisplaykpabtn.Checked)
								{
									m_PressureScale = 1;
								}
								else if (chanCfg[0].pressuredisplaympabtn.Checked)
								{
									m_PressureScale = 0;
								}
								else if (chanCfg[0].pressuredisplaybarbtn.Checked)
								{
									m_PressureScale = 2;
								}
								else if (chanCfg[0].pressuredisplayatmbtn.Checked)
								{
									m_PressureScale = 3;
								}
								else if (chanCfg[0].pressuredisplaytorbtn.Checked)
								{
									m_PressureScale = 9;
								}
								else if (chanCfg[0].pressuredisplaymmhgbtn.Checked)
								{
									m_PressureScale = 8;
								}
								else if (chanCfg[0].pressuredisplaycmhgbtn.Checked)
								{
									m_PressureScale = 13;
								}
								else if (chanCfg[0].pressuredisplayinhgbtn.Checked)
								{
									m_PressureScale = 10;
								}
								else if (chanCfg[0].pressuredisplaymilibarbtn.Checked)
								{
									m_PressureScale = 6;
								}
								else if (chanCfg[0].pressuredisplayinchh2obtn.Checked)
								{
									m_PressureScale = 7;
								}
							}
							// The local pressure scale code is recomputed from channel 0 buttons,
							// so it matches the unit the setpoint was typed in.
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.Pressure_to_Sens_binary_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, setpoint, MainForm.CDLStaticCfg.b_senstyp[0], m_PressureScale, MainForm.m_Gauge, 0, checkLimit: true);
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.Pressure_to_Sens_binary_Combine_TwoPt_and_MultiPts(MainForm.CDLStaticCfg.b_cfgrev, deadband, MainForm.CDLStaticCfg.b_senstyp[0], m_PressureScale, MainForm.m_Gauge, 0, checkLimit: true);
						}
						else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
						{
							// The barometer's internal channel converts pressure with the global
							// scale code. An external input goes through setExtData for channel 0.
							if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
							{
								// This branch uses the global MainForm.m_PressureScale, not the
								// local one.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.Pressure_to_Sens_binary(setpoint, MainForm.CDLStaticCfg.b_senstyp[0], MainForm.m_PressureScale, MainForm.m_Gauge, 0, checkLimit: true);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.Pressure_to_Sens_binary(deadband, MainForm.CDLStaticCfg.b_senstyp[0], MainForm.m_PressureScale, MainForm.m_Gauge, 0, checkLimit: true);
							}
							else
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(setpoint, 0);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(deadband, 0);
							}
						}
						else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER || MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
						{
							// The unit follows channel 0's °F button when that button is enabled.
							// Otherwise it follows m_Degree.
							if (chanCfg[0].tempunitdegFbtn.Enabled)
							{
								if (chanCfg[0].tempunitdegFbtn.Checked)
								{
									isFahrenheit = true;
								}
								else
								{
									isFahrenheit = false;
								}
							}
							else if (MainForm.m_Degree == "DegreeF")
							{
								isFahrenheit = true;
							}
							else
							{
								isFahrenheit = false;
							}
							// The setpoint and the deadband each go through the same Celsius
							// conversion.
							if (!isFahrenheit)
							{
								celsius = setpoint;
							}
							else
							{
								celsius = MainForm.FarenheitToCelsius(setpoint);
							}
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.ExtremLogger_Temp_to_Sens_Binary(celsius, 0, checkLimit: true);
							celsius = ((!isFahrenheit) ? deadband : MainForm.FarenheitToCelsius(deadband));
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.ExtremLogger_Temp_to_Sens_Binary(celsius, 0, checkLimit: true);
						}
						else if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
						{
							// This model ignores the channel's unit buttons and follows m_Degree
							// only.
							celsius = ((!(MainForm.m_Degree == "DegreeC")) ? MainForm.FarenheitToCelsius(setpoint) : setpoint);
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.XT_TemperatureChan_Temp_to_Sense(celsius);
							celsius = ((!(MainForm.m_Degree == "DegreeC")) ? MainForm.FarenheitToCelsius(deadband) : deadband);
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.XT_TemperatureChan_Temp_to_Sense(celsius);
						}
						else if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER)
						{
							// Types 255 and 254 both count as internal sensors. External inputs
							// use setExtData.
							if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
							{
								if (chanCfg[0].tempunitdegFbtn.Enabled)
								{
									if (chanCfg[0].tempunitdegFbtn.Checked)
									{
										isFahrenheit = true;
									}
									else
									{
										isFahrenheit = false;
									}
								}
								else if (MainForm.m_Degree == "DegreeF")
								{
									isFahrenheit = true;
								}
								else
								{
									isFahrenheit = false;
								}
								celsius = (!isFahrenheit) ? setpoint : MainForm.FarenheitToCelsius(setpoint);
								// Temperatures are passed in hundredths of a degree Celsius. For
								// example, 25.3 °C becomes 2530. Fahrenheit input is converted
								// first.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0), sensorType);
								celsius = (isFahrenheit ? MainForm.FarenheitToCelsius(deadband) : deadband);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0), sensorType);
							}
							else
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(setpoint, 0);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(deadband, 0);
							}
						}
						else if (MainForm.m_LoggerName == "DIGITAL LOGGER" || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
						{
							// Internal channel 0 is converted as a temperature using m_Degree. In
							// digital state mode the setpoint and deadband are left as they were.
							if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
							{
								celsius = ((!(MainForm.m_Degree == "DegreeC")) ? MainForm.FarenheitToCelsius(setpoint) : setpoint);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0), sensorType);
								celsius = ((!(MainForm.m_Degree == "DegreeC")) ? MainForm.FarenheitToCelsius(deadband) : deadband);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0), sensorType);
							}
							else if (!digitalStateMode)
							{
								// unitsscale is fixed point with 16 fraction bits, so the setpoint
								// is turned into raw counts. For example, a scale of 32768 (0.5)
								// and a setpoint of 10 give 20. The deadband is set to the same
								// count.
								decimal scale = (decimal)(MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[0].unitsscale / Math.Pow(2.0, 16.0));
								// A zero unitsscale makes the decimal division throw, and the
								// catch reports it.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)((decimal)setpoint / scale);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;
							}
						}
						else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
						{
							if (chanCfg[0].tempunitdegFbtn.Enabled)
							{
								if (chanCfg[0].tempunitdegFbtn.Checked)
								{
									isFahrenheit = true;
								}
								else
								{
									isFahrenheit = false;
								}
							}
							else if (MainForm.m_Degree == "DegreeF")
							{
								isFahrenheit = true;
							}
							else
							{
								isFahrenheit = false;
							}
							if (!isFahrenheit)
							{
								celsius = setpoint;
							}
							else
							{
								celsius = MainForm.FarenheitToCelsius(setpoint);
							}
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.ExtremTempPressureLogger_Temp_to_Sens_Binary(celsius, 0, checkLimit: true);
							celsius = ((!isFahrenheit) ? deadband : MainForm.FarenheitToCelsius(deadband));
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.ExtremTempPressureLogger_Temp_to_Sens_Binary(celsius, 0, checkLimit: true);
						}
					}
					// If both channel buttons are checked, the channel 2 branch runs second and
					// its values replace those of channel 1.
					if (alarmConfig.chan2btn.Checked)
					{
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = 1;
						// On the pressure models channel 2 is a temperature sensor, so the
						// temperature conversion and sensor slot 1 are used.
						if (MainForm.m_LoggerName == "PRESSURE LOGGER" || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
						{
							if (chanCfg[1].tempunitdegFbtn.Enabled)
							{
								if (chanCfg[1].tempunitdegFbtn.Checked)
								{
									isFahrenheit = true;
								}
								else
								{
									isFahrenheit = false;
								}
							}
							else if (MainForm.m_Degree == "DegreeF")
							{
								isFahrenheit = true;
							}
							else
							{
								isFahrenheit = false;
							}
							sensorType = MainForm.CDLStaticCfg.b_senstyp[1];
							celsius = (!isFahrenheit) ? setpoint : MainForm.FarenheitToCelsius(setpoint);
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0), sensorType);
							celsius = (isFahrenheit ? MainForm.FarenheitToCelsius(deadband) : deadband);
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0), sensorType);
						}
						else if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
						{
							if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
							{
								if (chanCfg[1].tempunitdegFbtn.Enabled)
								{
									if (chanCfg[1].tempunitdegFbtn.Checked)
									{
										isFahrenheit = true;
									}
									else
									{
										isFahrenheit = false;
									}
								}
								else if (MainForm.m_Degree == "DegreeF")
								{
									isFahrenheit = true;
								}
								else
								{
									isFahrenheit = false;
								}
								celsius = (!isFahrenheit) ? setpoint : MainForm.FarenheitToCelsius(setpoint);
								// Adding 0.5 rounds to the nearest hundredth. For example, 21.456
								// becomes 2146.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.CPS210_Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0 + 0.5));
								celsius = (isFahrenheit ? MainForm.FarenheitToCelsius(deadband) : deadband);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.CPS210_Temp_to_Sens_Binary((ushort)(int)(celsius * 100.0 + 0.5));
							}
							else
							{
								// A barometer's external channel 2 goes through setExtData with
								// channel index 1.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(setpoint, 1);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(deadband, 1);
							}
						}
						else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER)
						{
							// Same unit choice as channel 1 on the extreme models, but read from
							// channel 2's buttons and converted with sensor index 1.
							if (chanCfg[1].tempunitdegFbtn.Enabled)
							{
								if (chanCfg[1].tempunitdegFbtn.Checked)
								{
									isFahrenheit = true;
								}
								else
								{
									isFahrenheit = false;
								}
							}
							else if (MainForm.m_Degree == "DegreeF")
							{
								isFahrenheit = true;
							}
							else
							{
								isFahrenheit = false;
							}
							if (!isFahrenheit)
							{
								celsius = setpoint;
							}
							else
							{
								celsius = MainForm.FarenheitToCelsius(setpoint);
							}
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.ExtremLogger_Temp_to_Sens_Binary(celsius, 1, checkLimit: true);
							celsius = ((!isFahrenheit) ? deadband : MainForm.FarenheitToCelsius(deadband));
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.ExtremLogger_Temp_to_Sens_Binary(celsius, 1, checkLimit: true);
						}
						else if (MainForm.m_LoggerName == MainForm.EXTENTTEMPHUMIDITYLOGGER)
						{
							// Humidity needs no unit conversion and is passed directly.
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.XT_HumidityChan_Hum_to_Sense(setpoint);
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.XT_HumidityChan_Hum_to_Sense(deadband);
						}
						else if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER)
						{
							// Sensor slot 1 decides how humidity is converted for this alarm.
							sensorType = MainForm.CDLStaticCfg.b_senstyp[1];
							if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
							{
								// Humidity is passed in hundredths of %RH. For example, 45.5
								// becomes 4550.
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.Humid_to_Sens((ushort)(setpoint * 100.0), sensorType);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.Humid_to_Sens((ushort)(deadband * 100.0), sensorType);
							}
							else
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.setExtData(setpoint, 1);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.setExtData(deadband, 1);
							}
						}
						else if (MainForm.m_LoggerName == "DIGITAL LOGGER")
						{
							sensorType = MainForm.CDLStaticCfg.b_senstyp[1];
							// On the digital logger only type 255 is treated as internal, not 254
							// as on the temperature models.
							if (MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255)
							{
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = MainForm.Humid_to_Sens((ushort)(setpoint * 100.0), sensorType);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.Humid_to_Sens((ushort)(deadband * 100.0), sensorType);
								if (alarmConfig.almlowbtn.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch |= 128;
								}
								if (alarmConfig.lockoutcheckBox.Checked)
								{
									MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch |= 64;
								}
							}
							else if (!digitalStateMode)
							{
								decimal scale = (decimal)(MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[1].unitsscale / Math.Pow(2.0, 16.0));
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)((decimal)setpoint / scale);
								MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint;
							}
						}
						else if (MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
						{
							// The pressure channel of this model converts over a fixed range of 0
							// to 30 using the local pressure scale code.
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint = (ushort)MainForm.ExtremTempPressureLogger_Pressure_to_Sens_Binary((float)setpoint, 0f, 30f, m_PressureScale, true);
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband = (ushort)MainForm.ExtremTempPressureLogger_Pressure_to_Sens_Binary((float)deadband, 0f, 30f, m_PressureScale, true);
						}
					}
					// The digital logger sets the low and lockout bits only for internal channel
					// 2. All other models set them for every alarm.
					if (MainForm.m_LoggerName != "DIGITAL LOGGER")
					{
						if (alarmConfig.almlowbtn.Checked)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch |= 128;
						}
						if (alarmConfig.lockoutcheckBox.Checked)
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch |= 64;
						}
					}
					// A hold period of 0 means the alarm is disabled, 1 means for the duration,
					// and 65535 means forever. Any other value is the count from the box.
					if (!alarmConfig.enablecheckBox.Checked)
					{
						// A disabled alarm stores 0 no matter which duration button is checked.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = 0;
					}
					else if (alarmConfig.alarmdurationbtn.Checked)
					{
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = 1;
					}
					else if (alarmConfig.alarmforeverbtn.Checked)
					{
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = ushort.MaxValue;
					}
					else
					{
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i].w_holdper = (ushort)alarmConfig.onalmnumericUpDown.Value;
					}
					// The view copy keeps the raw count, button states and typed texts even when
					// the alarm is disabled.
					MainForm.m_ViewConfig.viewAlarmActive[i].activeNumber = (int)alarmConfig.onalmnumericUpDown.Value;
					MainForm.m_ViewConfig.viewAlarmActive[i].alarmDuration = alarmConfig.alarmdurationbtn.Checked;
					MainForm.m_ViewConfig.viewAlarmActive[i].forever = alarmConfig.alarmforeverbtn.Checked;
					MainForm.m_ViewConfig.viewAlarmActive[i].setptS = alarmConfig.setptnumericUpDown.Text;
					MainForm.m_ViewConfig.viewAlarmActive[i].deadbandS = alarmConfig.deadbandnumericUpDown.Text;
				}
				// State or event mode always overrides timer 0 with hold 2 and repeat 1, after the
				// timer loop has run.
				if (MainForm.m_LoggerName == "DIGITAL LOGGER" || MainForm.m_LoggerName == MainForm.EVENTLOGGER)
				{
					if (digitalStateMode)
					{
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0].w_holdper = 2;
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = 1;
					}
				}
				// LED, button and state-tag settings apply only to the models listed here.
				if (MainForm.m_LoggerName == "TEMPERATURE / HUMIDITY LOGGER" || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER || MainForm.m_LoggerName == "DIGITAL LOGGER" || MainForm.m_LoggerName == "TEMPERATURE LOGGER" || MainForm.m_LoggerName == MainForm.TEMPONLYNODISPLAY || MainForm.m_LoggerName == MainForm.HIGHTEMPONLYLOGGER || MainForm.m_LoggerName == MainForm.EVENTLOGGER || MainForm.m_LoggerName == MainForm.BAROMETERLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
				{
					// LED bits are 1 armed, 2 recording and 4 alarm.
					byte ledFunctions = 0;
					// Unchecking every LED box gives 0. Checking the off box does not clear bits
					// set by the boxes below.
					if (ledoffcheckBox.Checked)
					{
						ledFunctions = 0;
					}
					if (ledarmedcheckBox.Checked)
					{
						ledFunctions |= 1;
					}
					if (ledrecordingcheckBox.Checked)
					{
						ledFunctions |= 2;
					}
					if (ledalarmcheckBox.Checked)
					{
						ledFunctions |= 4;
					}
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_LEDfunct = ledFunctions;
					// The item text must parse as a byte. A text above 255 or a non-number throws
					// into the catch.
					if (ledratecomboBox.SelectedItem != null)
					{
						// The blink rate text is divided by BASEPERIOD using integer division and
						// then 1 is added. A value below BASEPERIOD therefore still gives 1.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_LEDblnkper = (byte)(byte.Parse((string)ledratecomboBox.SelectedItem) / MainForm.ViewCDLAppConfig.MaxLimit.BASEPERIOD + 1);
					}
					MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_buttonfunct = 0;
					MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct = 16;
					// Only the first two list entries map by position to button masks.
					for (int i = 0; i < 2; i++)
					{
						// GetItemChecked throws if the list has fewer than two items, and the
						// catch reports it.
						if (btnfuncscheckedListBox.GetItemChecked(i))
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_buttonfunct |= (byte)MainForm.m_ButtonFunctions[i].mask;
						}
					}
					if (m_CalibrateEnabled)
					{
						// Bit 128 of the button byte is set in calibration mode.
						MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_buttonfunct |= 128;
					}
					// Stays -1 when no list entry has the reset name, and then no reset bit is
					// added.
					int itemIndex = -1;
					// Counter reset entries are found by name because their position in the list
					// can vary. They go into the counter reset field, not the button byte.
					if (totalizer1)
					{
						for (int i = 0; i < btnfuncscheckedListBox.Items.Count; i++)
						{
							if ((string)btnfuncscheckedListBox.Items[i] == MainForm.m_ButtonFunctions[2].name)
							{
								itemIndex = i;
								break;
							}
						}
						// The mask is ORed into counter 0's reset word, which the channel loop
						// cleared and may have given a rate bit.
						if (itemIndex != -1 && btnfuncscheckedListBox.GetItemChecked(itemIndex))
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[0].reset |= MainForm.m_ButtonFunctions[2].mask;
						}
					}
					itemIndex = -1;
					if (totalizer2)
					{
						for (int i = 0; i < btnfuncscheckedListBox.Items.Count; i++)
						{
							if ((string)btnfuncscheckedListBox.Items[i] == MainForm.m_ButtonFunctions[3].name)
							{
								itemIndex = i;
								break;
							}
						}
						if (itemIndex != -1 && btnfuncscheckedListBox.GetItemChecked(itemIndex))
						{
							MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[1].reset |= MainForm.m_ButtonFunctions[3].mask;
						}
					}
					// State tags are cut to ST_TAGSZ characters before encoding.
					if (lowTag1.Length > MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ)
					{
						lowTag1 = lowTag1.Substring(0, MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ);
					}
					// SetStateTag encodes the tag text. An empty tag still goes through the call.
					MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = SetStateTag(lowTag1);
					if (highTag1.Length > MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ)
					{
						highTag1 = highTag1.Substring(0, MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ);
					}
					MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = SetStateTag(highTag1);
					if (lowTag2.Length > MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ)
					{
						lowTag2 = lowTag2.Substring(0, MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ);
					}
					MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = SetStateTag(lowTag2);
					if (highTag2.Length > MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ)
					{
						highTag2 = highTag2.Substring(0, MainForm.ViewCDLAppConfig.MaxLimit.ST_TAGSZ);
					}
					MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = SetStateTag(highTag2);
				}
				// These display settings go into CDLAppCfgC rather than ViewCDLAppConfig.
				if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER || MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER)
				{
					if (lockadmincheckBox.Checked)
					{
						MainForm.CDLAppCfgC.LockAdmin = 1;
					}
					else
					{
						MainForm.CDLAppCfgC.LockAdmin = 0;
					}
					// Date format 1 is chosen by the month-first button and 0 otherwise.
					if (dateformatmmddbtn.Checked)
					{
						MainForm.CDLAppCfgC.DateFormat = 1;
					}
					else
					{
						MainForm.CDLAppCfgC.DateFormat = 0;
					}
					// No selection gives SelectedIndex -1, which the byte cast stores as 255.
					MainForm.CDLAppCfgC.DecimalPlaces = (byte)decimalplacescomboBox.SelectedIndex;
					// Every slot starts with the end flag so that unused slots end the menu. A
					// list box holding more items than the array throws, which is reported by the
					// catch.
					for (int i = 0; i < MainForm.CDLAppCfgC.NormalMenuList.Length; i++)
					{
						MainForm.CDLAppCfgC.NormalMenuList[i] = MainForm.PRESSUREDISPLAYMENUENDFLAG;
						MainForm.CDLAppCfgC.AdminMenuList[i] = MainForm.PRESSUREDISPLAYMENUENDFLAG;
					}
					string menuItem = "";
					for (int i = 0; i < nomalmenulistBox.Items.Count; i++)
					{
						// Slots are filled in list order, so slot i holds the code of the i-th
						// visible menu entry.
						menuItem = (string)nomalmenulistBox.Items[i];
						for (j = 0; j < MainForm.m_PressureDisplayMenuFunctions.Length; j++)
						{
							if (menuItem == MainForm.m_PressureDisplayMenuFunctions[j])
							{
								// Each menu entry is stored as its index in
								// m_PressureDisplayMenuFunctions. An unmatched text leaves the end
								// flag in that slot.
								MainForm.CDLAppCfgC.NormalMenuList[i] = (byte)j;
							}
						}
					}
					menuItem = "";
					// The admin menu uses the same text-to-index matching as the normal menu.
					for (int i = 0; i < adminmenulistBox.Items.Count; i++)
					{
						menuItem = (string)adminmenulistBox.Items[i];
						for (j = 0; j < MainForm.m_PressureDisplayMenuFunctions.Length; j++)
						{
							if (menuItem == MainForm.m_PressureDisplayMenuFunctions[j])
							{
								MainForm.CDLAppCfgC.AdminMenuList[i] = (byte)j;
							}
						}
					}
					byte displayAverage = 0;
					if (displayaveragecheckBox.Checked)
					{
						// Bit 4 turns on display averaging, and all other bits stay 0.
						displayAverage |= 4;
					}
					MainForm.CDLAppCfgC.DisplayAverage = displayAverage;
					// The serial is cut at the first NUL and trimmed before the unit code is taken
					// from it.
					string serial = MainForm.enc.GetString(MainForm.CDLDynamicInfo.b_serial);
					// The serial bytes may carry trailing NULs, and cutting at the first one keeps
					// them out of the code lookup.
					int nullIndex = serial.IndexOf('\0');
					if (nullIndex != -1)
					{
						serial = serial.Substring(0, nullIndex);
					}
					serial = serial.Trim();
					ushort availableUnits = MainForm.GetAvailableUnits(MainForm.GetCodeFromSerialNumber(serial, false));
					// The field is rewritten only when the derived value differs. Either way it
					// ends equal to availableUnits.
					if (availableUnits != MainForm.CDLAppCfgC.availableUnits)
					{
						MainForm.CDLAppCfgC.availableUnits = availableUnits;
					}
				}
				// BLE timing and the advanced settings are written only for devices reported to
				// have BLE.
				if (MainForm.m_DeviceHasBLE)
				{
					if (!enableAdvertisingcheckBox.Checked)
					{
						// Masking with 32767 clears only bit 15, so the stored period survives
						// while advertising is off.
						MainForm.ViewCDLBLETiming.BLE_Period &= 32767;
					}
					else
					{
						if (wakeupcomboBox.SelectedItem != null)
						{
							// The combo text is matched against the choice keys. If nothing
							// matches, BLE_Period keeps its earlier value before bit 15 is ORed
							// in.
							foreach (KeyValuePair<string, int> wakeChoice in MainForm.m_BLE_WakePeriod_Choices)
							{
								if (wakeChoice.Key == (string)wakeupcomboBox.SelectedItem)
								{
									MainForm.ViewCDLBLETiming.BLE_Period = (ushort)wakeChoice.Value;
									break;
								}
							}
						}
						else
						{
							// If no wake-up choice is selected, the period defaults to 2.
							MainForm.ViewCDLBLETiming.BLE_Period = 2;
						}
						// Bit 15 of BLE_Period turns advertising on. The branch above clears only
						// that bit and keeps the period.
						MainForm.ViewCDLBLETiming.BLE_Period |= 32768;
						// A selected advertising text that matches no key leaves BLE_Ad_Time
						// unchanged.
						if (advertisingcomboBox.SelectedItem != null)
						{
							foreach (KeyValuePair<string, int> advertiseChoice in MainForm.m_BLE_Advertise_Choices)
							{
								if (advertiseChoice.Key == (string)advertisingcomboBox.SelectedItem)
								{
									MainForm.ViewCDLBLETiming.BLE_Ad_Time = (ushort)advertiseChoice.Value;
									break;
								}
							}
						}
						else
						{
							// This copies BLE_Period after bit 15 has been set, so the advertising
							// time carries that bit as well.
							MainForm.ViewCDLBLETiming.BLE_Ad_Time = MainForm.ViewCDLBLETiming.BLE_Period;
						}
					}
					MainForm.mViewBLEAdvanceSettings.MACAddress = macAddresslabel.Text.Trim();
					// The TX power comes from GetTXPowerFromCtl, which reads the control's current
					// setting.
					MainForm.mViewBLEAdvanceSettings.TXPower = GetTXPowerFromCtl();
				}
				// True is returned only after every section has run without an exception or a
				// failed check.
				return true;
			}
			catch (Exception ex)
			{
				// Writes made before the exception are not undone, so the structures may be left
				// partly updated when this returns false.
				MessageBox.Show(ex.Message);
				return false;
			}
		}
	}
}
