/*
 * Turns the trigger and timer choices on this configuration control into device register values
 * and handles its buttons. UpdateTriggerSource packs checkbox states into a 16-bit trigger-source
 * word. UpdateScanAndStartTime and UpdateViewScanAndStartTime write start times, hold periods and
 * repeat values into the two timer slots of MainForm.CDLAppConfig and MainForm.ViewCDLAppConfig,
 * and GetUpperBytesFrom folds the high half of a hold period into a control byte for one logger
 * type. The button handlers either validate and fill the config before calling
 * MainForm.ConfigButtonCallBack, or call it directly, disabling controls around the call. Most
 * methods catch every exception and return quietly.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SynoNex
{
	public partial class ConfigControl : System.Windows.Forms.UserControl
	{
		#region GUI Method

		/// <summary>
		/// Decides what to write in the device config trigger source register
		/// </summary>
		private UInt16 UpdateTriggerSource(TimerConfig timercfg, bool isStateEvent)
		{
			// Starts at zero so each call builds the word only from the current control state; if
			// an exception is thrown, the catch lets the method return the bits set up to that
			// point.
			UInt16 triggerSource = 0;

			try
			{		
				// Bits are only ORed in, never cleared, so each selected source adds its own bit.
				// Example: cyclic plus button press gives 0x8000 | 0x4000 = 0xC000.
				if (cyclicbtn.Checked)
				{
					// Cyclic Trigger is being used
					triggerSource |= 0x8000;
				}

				// When the form-level button press is checked, the whole per-trigger block is
				// skipped, so no timercfg alarm or scheduled-mode bits reach the word.
				if (btnpressbtn.Checked)
				{
					// Button Press is being used
					triggerSource |= 0x4000;
				}
				else
				{
					// Trigger1 is being used
					if (timercfg.trigger1checkBox.Checked)
					{
						// Both arms of the trigger1 test set the button bit and the alarm bits
						// from timercfg in the same way; only the 0x0100 scheduled bit depends on
						// trigger1 being checked.
						if (timercfg.btnpresscheckBox.Checked)
							triggerSource |= 0x4000;

						// Setting both bits here yields 0x0003, the same result the two separate
						// tests in the else arm would give.
						if (timercfg.alarm1checkBox.Checked && timercfg.alarm2checkBox.Checked)
						{
							triggerSource |= 0x0001;
							triggerSource |= 0x0002;
						}
						else
						{
							if (timercfg.alarm1checkBox.Checked)
							{
								triggerSource |= 0x0001;
							}
							if (timercfg.alarm2checkBox.Checked)
							{
								triggerSource |= 0x0002;
							}
						}

						// With trigger1 checked and no alarm selected, the word gains 0x0100; with
						// cyclic also checked that gives 0x8100.
						if (!timercfg.alarm1checkBox.Checked &&
							!timercfg.alarm2checkBox.Checked)
						{
							// Scheduled Sample Mode. Alarm Algorithms are disabled.
							triggerSource |= 0x0100;
						}
					}
					else
					{
						if (timercfg.btnpresscheckBox.Checked)
							triggerSource |= 0x4000;

						if (timercfg.alarm1checkBox.Checked && timercfg.alarm2checkBox.Checked)
						{
							triggerSource |= 0x0001;
							triggerSource |= 0x0002;
						}
						else
						{
							if (timercfg.alarm1checkBox.Checked)
							{
								triggerSource |= 0x0001;
							}
							if (timercfg.alarm2checkBox.Checked)
							{
								triggerSource |= 0x0002;
							}
						}
					}

					// Trigger2 is being used
					if (timercfg.trigger2checkBox.Checked)
					{
						// Trigger2 repeats the trigger1 logic with 0x0200 as its scheduled bit;
						// ORing the same button and alarm bits a second time leaves them
						// unchanged. Example: both triggers checked and no alarms give 0x0100 |
						// 0x0200 = 0x0300.
						if (timercfg.btnpresscheckBox.Checked)
							triggerSource |= 0x4000;

						if (timercfg.alarm1checkBox.Checked && timercfg.alarm2checkBox.Checked)
						{
							triggerSource |= 0x0001;
							triggerSource |= 0x0002;
						}
						else
						{
							if (timercfg.alarm1checkBox.Checked)
							{
								triggerSource |= 0x0001;
							}
							if (timercfg.alarm2checkBox.Checked)
							{
								triggerSource |= 0x0002;
							}
						}

						if (!timercfg.alarm1checkBox.Checked &&
							!timercfg.alarm2checkBox.Checked)
						{
							// Scheduled Sample Mode. Alarm Algorithms are disabled.
							triggerSource |= 0x0200;
						}
					}
					else
					{
						if (timercfg.btnpresscheckBox.Checked)
							triggerSource |= 0x4000;

						if (timercfg.alarm1checkBox.Checked && timercfg.alarm2checkBox.Checked)
						{
							triggerSource |= 0x0001;
							triggerSource |= 0x0002;
						}
						else
						{
							if (timercfg.alarm1checkBox.Checked)
							{
								triggerSource |= 0x0001;
							}
							if (timercfg.alarm2checkBox.Checked)
							{
								triggerSource |= 0x0002;
							}
						}
					}
				}

				#region To trigger immediately upon config offload
				// Tested after the trigger block, so it adds 0x0100 whichever path ran above; that
				// is the same bit trigger1's scheduled mode sets, so the word holds a single
				// 0x0100 either way.
				if (onsendbtn.Checked)
				{
					// Instant trigger
					triggerSource |= 0x0100;
				}
				#endregion To trigger immediately upon config offload
			}
			catch
			{

			}

			return triggerSource;
		}

		/// <summary>
		/// Determines the Timer configuration and start time. 
		/// </summary>
		private void UpdateScanAndStartTime(byte triggerSource,
											uint t1StartTime,
											System.UInt16 t1HoldPeriod,
											uint t1HoldPeriodUint,
											System.UInt16 t1HoldMax,
											uint t2StartTime,
											System.UInt16 t2HoldPeriod,
											uint t2HoldPeriodUint,
											System.UInt16 t2HoldMax,
											bool trigger1FillMem,
											bool trigger2FillMem)
		{
			// The branches are tried in priority order: immediate start on send, then bit 0x01 of
			// triggerSource, then bit 0x02, then neither, and only one of them runs. Within a
			// branch, later w_repmodulo writes overwrite earlier ones, so the last matching rule
			// decides the value.
			try
			{
				byte trigSrc = triggerSource;
				// timr indexes the timer slots of MainForm.CDLAppConfig, so each assignment below
				// edits the application config; slot 0 takes the t1 values and slot 1 the t2
				// values throughout.
				var timr = MainForm.CDLAppConfig.m_Appl_Cfg.timr;

				// Reset the Sample Offseet value
				MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleoffset = 0;

				// Immediate start: slot 0 gets start time 0 and the t1HoldMax hold period, and
				// slot 1 is zeroed at the end of this branch.
				if (onsendbtn.Checked)
				{
					timr[0].l_starttime = 0;
					timr[0].w_holdper = t1HoldMax;

					// For the pressure display logger, the bits of t1HoldPeriodUint from bit 16 up
					// are ORed into slot 0's control byte by GetUpperBytesFrom.
					if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
					{
						timr[0].b_ctl = GetUpperBytesFrom(timr[0].b_ctl, t1HoldPeriodUint);
					}

					// For the three extreme-temperature logger names, the cyclic button sets both
					// slots' w_repmodulo to 1 or to 0 together; other loggers set only slot 0, to
					// 1.
					if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
					{
						if (cyclicbtn.Checked == false)
						{
							timr[0].w_repmodulo = 0;
							timr[1].w_repmodulo = 0;
						}
						else
						{
							timr[0].w_repmodulo = 1;
							timr[1].w_repmodulo = 1;
						}
					}
					else
					{
						// To trigger only once
						timr[0].w_repmodulo = 1;
					}

					// Avoid 2 triggers being armed at the same time
					timr[1].l_starttime = 0;
					timr[1].w_holdper = 0;
				}
				else if ((trigSrc & 0x01) == 0x01)
				{
					// With cyclic checked, slot 0 gets w_repmodulo 1 only when its b_daysofwk mask
					// is zero; extreme-temperature loggers set both slots to 1 regardless of the
					// mask.
					if (cyclicbtn.Checked)
					{
						// If daysofwk is cleared, then that Trigger will be selected
						if (timr[0].b_daysofwk == 0)
							timr[0].w_repmodulo = 1;

						if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
						{
							timr[0].w_repmodulo = 1;
							timr[1].w_repmodulo = 1;
						}
					}

					// Bits 0x01 and 0x02 both set: both slots take their start time and hold
					// period, and each fill-memory flag forces its own slot's w_repmodulo to 1.
					if ((trigSrc & 0x02) == 0x02)
					{
						timr[0].l_starttime = t1StartTime;
						timr[0].w_holdper = t1HoldPeriod;

						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
						{
							timr[0].b_ctl = GetUpperBytesFrom(timr[0].b_ctl, t1HoldPeriodUint);
						}

						if (trigger1FillMem)
						{
							timr[0].w_repmodulo = 1;
						}

						timr[1].l_starttime = t2StartTime;
						timr[1].w_holdper = t2HoldPeriod;

						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
						{
							timr[1].b_ctl = GetUpperBytesFrom(timr[1].b_ctl, t2HoldPeriodUint);
						}

						if (trigger2FillMem)
						{
							timr[1].w_repmodulo = 1;
						}

						// For extreme-temperature loggers without cyclic, both slots end at 0 even
						// if a fill-memory flag set 1 just above.
						if (cyclicbtn.Checked == false &&
							(MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER))
						{
							timr[0].w_repmodulo = 0;
							timr[1].w_repmodulo = 0;
						}
					}
					else
					{
						// Only bit 0x01: slot 0 is loaded from the t1 values and slot 1 is
						// cleared, so only trigger 1 keeps a start time and hold period.
						timr[0].l_starttime = t1StartTime;
						timr[0].w_holdper = t1HoldPeriod;

						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
						{
							timr[0].b_ctl = GetUpperBytesFrom(timr[0].b_ctl, t1HoldPeriodUint);
						}

						if (trigger1FillMem)
						{
							timr[0].w_repmodulo = 1;
						}

						if (cyclicbtn.Checked == false)
						{
							if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
								MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
								MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
							{
								timr[0].w_repmodulo = 0;
							}
						}

						timr[1].l_starttime = 0;
						timr[1].w_holdper = 0;
					}

					if ((trigSrc & 0x04) == 0x04 || (trigSrc & 0x08) == 0x08)
					{
						timr[0].w_repmodulo = 1;
					}

					if (cyclicbtn.Checked == false)
					{
						if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
						{
							timr[0].w_repmodulo = 0;
						}
					}

					// Example: l_starttime 50000 and w_sampleper 600 give 50000 % 43200 = 6800,
					// then 6800 % 600 = 200. A zero w_sampleper makes the modulo throw, and the
					// catch then leaves the 0 written at the top. Only this branch sets a nonzero
					// offset.
					MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleoffset = (ushort)((timr[0].l_starttime % 43200) % MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper);
				}
				else if ((trigSrc & 0x02) == 0x02)
				{	
					// Only bit 0x02: the trigger 1 case with the slots swapped; slot 1 repeats
					// when its own b_daysofwk is zero, and slot 0 is cleared below.
					if (cyclicbtn.Checked)
					{
						if (timr[1].b_daysofwk == 0)
						{
							timr[1].w_repmodulo = 1;
						}

						if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
						{
							timr[0].w_repmodulo = 1;
							timr[1].w_repmodulo = 1;
						}
					}

					timr[0].l_starttime = 0;
					timr[0].w_holdper = 0;

					timr[1].l_starttime = t2StartTime;
					timr[1].w_holdper = t2HoldPeriod;

					if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
					{
						timr[1].b_ctl = GetUpperBytesFrom(timr[1].b_ctl, t2HoldPeriodUint);
					}

					if (trigger2FillMem)
					{
						timr[1].w_repmodulo = 1;
					}

					// Even with slot 0 cleared, bit 0x04 or 0x08 still sets its w_repmodulo to 1
					// unless the extreme-temperature rule below resets it.
					if ((trigSrc & 0x04) == 0x04 || (trigSrc & 0x08) == 0x08)
					{
						timr[0].w_repmodulo = 1;
					}

					if (cyclicbtn.Checked == false &&
						(MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER))
					{
						timr[0].w_repmodulo = 0;
						timr[1].w_repmodulo = 0;
					}
				}
				else
				{
					// Neither timer bit: with 0x04 or 0x08, slot 0 starts at 0 with t1HoldMax and
					// w_repmodulo 1; otherwise both slots are cleared. Extreme-temperature loggers
					// then end with w_repmodulo 0 on both slots in every case.
					if ((trigSrc & 0x04) == 0x04 || (trigSrc & 0x08) == 0x08)
					{
						timr[0].l_starttime = 0;
						timr[0].w_holdper = t1HoldMax;
						timr[0].w_repmodulo = 1;

						timr[1].l_starttime = 0;
						timr[1].w_holdper = 0;
					}
					else
					{
						timr[0].l_starttime = 0;
						timr[0].w_holdper = 0;
						timr[0].w_repmodulo = 0;

						timr[1].l_starttime = 0;
						timr[1].w_holdper = 0;
					}

					if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
					{
						timr[0].w_repmodulo = 0;
						timr[1].w_repmodulo = 0;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Applies the same branch order to MainForm.ViewCDLAppConfig instead, with these
		/// differences: w_sampleoffset is neither reset nor computed; on immediate start slot 0
		/// gets w_repmodulo 1 for every logger before the extreme-temperature rule; the bit 0x01
		/// branch has no trailing 0x04/0x08 or extreme-temperature pass; and the neither-bit branch
		/// changes w_repmodulo only for extreme-temperature loggers.
		/// </summary>
		private void UpdateViewScanAndStartTime(byte triggerSource,
											uint t1StartTime,
											System.UInt16 t1HoldPeriod,
											uint t1HoldPeriodUint,
											System.UInt16 t1HoldMax,
											uint t2StartTime,
											System.UInt16 t2HoldPeriod,
											uint t2HoldPeriodUint,
											System.UInt16 t2HoldMax,
											bool trigger1FillMem,
											bool trigger2FillMem)
		{
			try
			{
				byte trigSrc = triggerSource;
				var timr = MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr;

				if (onsendbtn.Checked)
				{
					timr[0].l_starttime = 0;
					timr[0].w_holdper = t1HoldMax;

					// To trigger only once
					timr[0].w_repmodulo = 1;

					if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
					{
						timr[0].b_ctl = GetUpperBytesFrom(timr[0].b_ctl, t1HoldPeriodUint);
					}

					if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
					{
						if (cyclicbtn.Checked == false)
						{
							timr[0].w_repmodulo = 0;
							timr[1].w_repmodulo = 0;
						}
						else
						{
							timr[0].w_repmodulo = 1;
							timr[1].w_repmodulo = 1;
						}
					}

					// Avoid 2 triggers being armed at the same time
					timr[1].l_starttime = 0;
					timr[1].w_holdper = 0;
				}
				else if ((trigSrc & 0x01) == 0x01)
				{
					if (cyclicbtn.Checked)
					{
						// If daysofwk is cleared, then that Trigger will be selected
						if (timr[0].b_daysofwk == 0)
							timr[0].w_repmodulo = 1;

						if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
						{
							timr[0].w_repmodulo = 1;
							timr[1].w_repmodulo = 1;
						}
					}

					if ((trigSrc & 0x02) == 0x02)
					{
						timr[0].l_starttime = t1StartTime;
						timr[0].w_holdper = t1HoldPeriod;

						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
						{
							timr[0].b_ctl = GetUpperBytesFrom(timr[0].b_ctl, t1HoldPeriodUint);
						}

						if (trigger1FillMem)
						{
							timr[0].w_repmodulo = 1;
						}

						timr[1].l_starttime = t2StartTime;
						timr[1].w_holdper = t2HoldPeriod;

						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
						{
							timr[1].b_ctl = GetUpperBytesFrom(timr[1].b_ctl, t2HoldPeriodUint);
						}

						if (trigger2FillMem)
						{
							timr[1].w_repmodulo = 1;
						}

						if (cyclicbtn.Checked == false &&
							(MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER))
						{
							timr[0].w_repmodulo = 0;
							timr[1].w_repmodulo = 0;
						}
					}
					else
					{
						timr[0].l_starttime = t1StartTime;
						timr[0].w_holdper = t1HoldPeriod;

						if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
						{
							timr[0].b_ctl = GetUpperBytesFrom(timr[0].b_ctl, t1HoldPeriodUint);
						}

						if (trigger1FillMem)
						{
							timr[0].w_repmodulo = 1;
						}

						if (cyclicbtn.Checked == false)
						{
							if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
								MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
								MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
							{
								timr[0].w_repmodulo = 0;
							}
						}

						timr[1].l_starttime = 0;
						timr[1].w_holdper = 0;
					}
				}
				else if ((trigSrc & 0x02) == 0x02)
				{	
					if (cyclicbtn.Checked)
					{
						if (timr[1].b_daysofwk == 0)
						{
							timr[1].w_repmodulo = 1;
						}

						if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
							MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
						{
							timr[0].w_repmodulo = 1;
							timr[1].w_repmodulo = 1;
						}
					}

					timr[0].l_starttime = 0;
					timr[0].w_holdper = 0;

					timr[1].l_starttime = t2StartTime;
					timr[1].w_holdper = t2HoldPeriod;

					if (MainForm.m_LoggerName == MainForm.PRESSUREDISPLAYLOGGER)
					{
						timr[1].b_ctl = GetUpperBytesFrom(timr[1].b_ctl, t2HoldPeriodUint);
					}

					if (trigger2FillMem)
					{
						timr[1].w_repmodulo = 1;
					}

					if ((trigSrc & 0x04) == 0x04 || (trigSrc & 0x08) == 0x08)
					{
						timr[0].w_repmodulo = 1;
					}

					if (cyclicbtn.Checked == false &&
						(MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER))
					{
						timr[0].w_repmodulo = 0;
						timr[1].w_repmodulo = 0;
					}
				}
				else
				{
					if ((trigSrc & 0x04) == 0x04 || (trigSrc & 0x08) == 0x08)
					{
						timr[0].l_starttime = 0;
						timr[0].w_holdper = t1HoldMax;

						timr[1].l_starttime = 0;
						timr[1].w_holdper = 0;
					}
					else
					{
						timr[0].l_starttime = 0;
						timr[0].w_holdper = 0;

						timr[1].l_starttime = 0;
						timr[1].w_holdper = 0;
					}

					if (MainForm.m_LoggerName == MainForm.EXTREMETEMPLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPTWOCHANNELLOGGER ||
						MainForm.m_LoggerName == MainForm.EXTREMETEMPPRESSURELOGGER)
					{
						timr[0].w_repmodulo = 0;
						timr[1].w_repmodulo = 0;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Moves the bits of the hold period from bit 16 up down to bit 4 up and ORs them into
		/// ctrlByte. Example: 0x00030000 &gt;&gt; 16 = 3, 3 &lt;&lt; 4 = 0x30, so ctrlByte 0x01
		/// becomes 0x31. The byte cast drops anything above bit 7, and OR never clears bits already
		/// in ctrlByte, so repeated calls can only add bits.
		/// </summary>
		private byte GetUpperBytesFrom(byte ctrlByte, uint holdPeriodUint)
		{
			holdPeriodUint = holdPeriodUint >> 16;

			// Shifting to set the upper most two bits with the resolution bits
			holdPeriodUint = (uint)(holdPeriodUint << 4);

			return (byte)(ctrlByte | holdPeriodUint);
		}

		private void savebtn_Click(object sender, System.EventArgs e)
		{
			string errMsg = "";
			// Stops at the first failed check with nothing written; otherwise the config is filled
			// from the controls, and only when that succeeds is the click passed to MainForm.
			if (!CheckAllEnteredValues(out errMsg))
			{
				return;
			}

			savebtn.Enabled = false;
			
			if (UpdateCDLAppConfig()) // Parse out all the CDL Appl config settings
			{
				// The PC-time choice is copied to MainForm before the callback runs; the binary
				// save below does not copy it.
				MainForm.m_UsePCTime = usePCtimecheckBox.Checked;
				MainForm.ConfigButtonCallBack(sender);
			}

			savebtn.Enabled = true;
		}

		private void savebinarycfgbtn_Click(object sender, System.EventArgs e)
		{
			string errMsg = "";
			if (!CheckAllEnteredValues(out errMsg))
			{
				return;
			}

			savebinarycfgbtn.Enabled = false;

			// Same validation and config update as savebtn_Click, but without copying the PC-time
			// setting.
			if (UpdateCDLAppConfig()) // Parse out all the CDL Appl config settings
			{
				MainForm.ConfigButtonCallBack(sender);
			}

			savebinarycfgbtn.Enabled = true;
		}

		private void sendbinarycfgbtn_Click(object sender, System.EventArgs e)
		{
			// Send and load skip validation and config parsing and pass the click straight to
			// MainForm, showing a wait cursor meanwhile.
			this.Cursor = Cursors.WaitCursor;
			sendbinarycfgbtn.Enabled = false;
			MainForm.ConfigButtonCallBack(sender);
			sendbinarycfgbtn.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		private void loadFromPCBtn_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			loadFromPCBtn.Enabled = false;
			MainForm.ConfigButtonCallBack(sender);
			loadFromPCBtn.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		private void connectbtn_Click(object sender, System.EventArgs e)
		{
			connectbtn.Enabled = false;
			MainForm.ConfigButtonCallBack(sender);
			connectbtn.Enabled = true;
		}

		private void readbtn_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			readbtn.Enabled = false;
			// Both the read and send buttons are disabled during a read, not only the clicked one.
			sendbtn.Enabled = false;
			MainForm.ConfigButtonCallBack(sender);
			readbtn.Enabled = true;
			sendbtn.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		private void stoprecordbtn_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Stop and resume disable whole panels and group boxes instead of one button, which
			// also disables every control inside them until the callback returns.
			connectpanel.Enabled = false;
			devicebtngroupBox.Enabled = false;
			pcbtngroupBox.Enabled = false;
			MainForm.ConfigButtonCallBack(sender);
			connectpanel.Enabled = true;
			devicebtngroupBox.Enabled = true;
			pcbtngroupBox.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		private void resumerecordbtn_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			connectpanel.Enabled = false;
			devicebtngroupBox.Enabled = false;
			pcbtngroupBox.Enabled = false;
			MainForm.ConfigButtonCallBack(sender);
			connectpanel.Enabled = true;
			devicebtngroupBox.Enabled = true;
			pcbtngroupBox.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		public void StopTimerConfigTimer()
		{
			try
			{
				// Each entry of m_Triggers is cast to TimerConfig; an entry of another type
				// throws, and the catch ends the loop with any later timers still enabled.
				for (int i = 0; i < m_Triggers.Count; i++)
				{
					((TimerConfig)(m_Triggers[i])).m_SecTimer.Enabled = false;
				}
			}
			catch{}
		}

		public void ClearControls()
		{
			secondtimer.Enabled = false;
			batteryreplacetimer.Enabled = false;
			// Timers are stopped before m_Triggers is cleared because once the list is empty the
			// TimerConfig timers can no longer be reached from here.
			StopTimerConfigTimer();
			m_Triggers.Clear();
			m_Chans.Clear();
			m_Alarms.Clear();
		}
		#endregion //end of GUI methods

		private void usePCtimecheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Using PC time shows the current PC time in the unit time box and zeroes
				// DeviceAndPCTimeDiff; turning it off only re-enables manual time setup.
				if (usePCtimecheckBox.Checked == true)
				{
					timeSetupBtn.Enabled = false;
					System.DateTime sTime = System.DateTime.Now; // update what was displayed in the box.
					string datetext = MainForm.ReturnCorrectDateFormat(sTime);
					unittimetextBox.Text = datetext + " " +
						sTime.Hour.ToString("D2") + ":" + sTime.Minute.ToString("D2") + ":" + sTime.Second.ToString("D2");

					// Subtracting the span from itself gives TimeSpan.Zero.
					this.DeviceAndPCTimeDiff = this.DeviceAndPCTimeDiff.Subtract(this.DeviceAndPCTimeDiff); // Zero it out.					
				}
				else
				{
					timeSetupBtn.Enabled = true;
				}

			}
			catch{}
		}

		private void timeSetupBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int Month;
				int Date;
				int Year;
				string temps;
				TimeSetupDlg m_Dlg = new TimeSetupDlg();

				// The unit time text is split into month, date and year by MainForm's format
				// helper, joined with the time part after the last space into MM/dd/yyyy HH:mm:ss
				// form, and parsed with MainForm.DefaultCulture. Text that does not parse throws,
				// and the catch returns before any field changes.
				MainForm.GetCorrectDateFormat(unittimetextBox.Text.Trim(), out Month, out Date, out Year);
				temps = Month.ToString("D2") + "/" + Date.ToString("D2") + "/" + Year.ToString() + " " + unittimetextBox.Text.Trim().Substring(unittimetextBox.Text.Trim().LastIndexOf(' ') + 1);
				m_Dlg.m_InitialTime = System.DateTime.Parse(temps, MainForm.DefaultCulture);

				// On OK the chosen time updates the text box, the stored time zone, the start
				// picker and DeviceAndPCTimeDiff; a cancel changes none of them.
				if (m_Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					System.DateTime sTime = m_Dlg.m_FinalTime;
					temps = MainForm.ReturnCorrectDateFormat(sTime);
					unittimetextBox.Text = temps + " " +
						sTime.Hour.ToString("D2") + ":" + sTime.Minute.ToString("D2") + ":" + sTime.Second.ToString("D2");

					this.m_TimeZoneVal = m_Dlg.m_TimeZone;

					this.startTimepicker.Value = sTime;

					// Stored as PC now minus the chosen device time: PC 10:00:00 and device
					// 09:58:30 give 00:01:30, and a device time ahead of the PC gives a negative
					// span.
					this.DeviceAndPCTimeDiff = System.DateTime.Now - sTime;
				}
				m_Dlg.Dispose();
				m_Dlg = null;
			}
			catch{}
		}

		private void setupstartTimeBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				TimeSetupDlg m_Dlg = new TimeSetupDlg();
				// The time zone box is hidden and only m_FinalTime is read back;
				// SetNumOfSamplesCtlToMax runs after the dialog whether it was accepted or
				// cancelled.
				m_Dlg.timeZoneBox.Visible = false;
				m_Dlg.m_InitialTime = startTimepicker.Value;

				if (m_Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					System.DateTime sTime = m_Dlg.m_FinalTime;
					startTimepicker.Value = sTime;
				}
				m_Dlg.Dispose();
				m_Dlg = null;
				this.SetNumOfSamplesCtlToMax();
			}
			catch{}

		}

		private void advancedsetupbtn_Click(object sender, System.EventArgs e)
		{
			// Only switches the tab control to the trigger page; no config is read or written.
			configtabControl.SelectedTab = triggertabPage;
		}
	}
}
