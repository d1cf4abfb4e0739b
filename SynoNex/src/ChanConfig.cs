/*
 * Per-channel configuration panel whose event handlers keep its own options consistent and then
 * update the surrounding configuration view. Each instance is expected to be the first control of
 * a TabPage. The handlers read the channel number from that page's name or caption: the text after
 * the first space. They reach the owning ConfigControl six Parent levels up. Through that tab
 * control they also read the sibling ChanConfig panels, so the outcome for one channel depends on
 * the settings of every channel. They then refresh the sensor scan-rate list, channel-type
 * captions, battery load, sample-time text, trigger sample limits, enable checkboxes and LCD
 * function list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SynoNex
{
	public partial class ChanConfig : UserControl
	{
		/// <summary>
		/// Icon code for this channel's units, reset to 0 in the constructor; it is public so other
		/// code can read or assign it directly.
		/// </summary>
		public ushort m_UnitIcon;
		
		/// <summary>
		/// Builds the designer controls first, because ChanConfigResetLanguage and the handlers
		/// below write to those fields and would fail on null references before InitializeComponent
		/// runs.
		/// </summary>
		public ChanConfig()
		{
			InitializeComponent();
			
			ChanConfigResetLanguage();
			
			//These controls are assigned by other threads so need to thread safe to avoid exceptions
			Control.CheckForIllegalCrossThreadCalls = false;
			
			m_UnitIcon = 0;
		}

		private bool m_EnteredScaleValue;
		private int m_ScaleTotalDigit;
		private int m_PrevPressureScale;
		/// <summary>
		/// Container that the designer-generated InitializeComponent can use to hold components
		/// needing disposal.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label chantaglabel;
		public System.Windows.Forms.TextBox chantagtextBox;
		public System.Windows.Forms.Label proctypelabel;
		public System.Windows.Forms.RadioButton unprocbtn;
		public System.Windows.Forms.RadioButton averagebtn;
		public System.Windows.Forms.RadioButton hipeakbtn;
		public System.Windows.Forms.RadioButton lopeakbtn;
		public System.Windows.Forms.CheckBox enabledcheckBox;
		public System.Windows.Forms.Panel precesstypepanel;
		public System.Windows.Forms.Label chantype;
		public System.Windows.Forms.Panel internalpanel;
		public System.Windows.Forms.RadioButton internalbtn;
		public System.Windows.Forms.Panel externalpanel;
		public System.Windows.Forms.NumericUpDown decimalPTnumericUpDown;
		public System.Windows.Forms.Label decplacelabel;
		public System.Windows.Forms.NumericUpDown zeroscalenumericUpDown;
		public System.Windows.Forms.Label zeroscalelabel;
		public System.Windows.Forms.NumericUpDown fullscalenumericUpDown;
		public System.Windows.Forms.Label fulscalelabel;
		public System.Windows.Forms.ComboBox externInputTypecomboBox;
		public System.Windows.Forms.RadioButton externalbtn;
		public System.Windows.Forms.Button iconbtn;
		public System.Windows.Forms.TextBox engunitstextBox;
		public System.Windows.Forms.Label engunitlabel;
		public System.Windows.Forms.Panel externalscalepanel;
		public System.Windows.Forms.Panel temphumpanel;
		public System.Windows.Forms.Panel temppressurepanel;
		public System.Windows.Forms.Panel digitalpanel;
		public System.Windows.Forms.Panel digitalIntpanel;
		public System.Windows.Forms.RadioButton digitalIntBtn;
		public System.Windows.Forms.Panel digitalExtpanel;
		public System.Windows.Forms.RadioButton digitalExtBtn;
		public System.Windows.Forms.Label digitalChantypeLabel;
		private System.Windows.Forms.Panel digitalmodepanel;
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.RadioButton digitalHiBtn;
		public System.Windows.Forms.RadioButton digitalAverageBtn;
		public System.Windows.Forms.RadioButton digitalLoBtn;
		public System.Windows.Forms.Label digitalmodelabel;
		public System.Windows.Forms.RadioButton digitalInstantbtn;
		public System.Windows.Forms.TextBox digitalNoteBox;
		public System.Windows.Forms.GroupBox digitalTypeBox;
		public System.Windows.Forms.RadioButton totalbtn;
		public System.Windows.Forms.RadioButton eventBtn;
		public System.Windows.Forms.RadioButton statebtn;
		public System.Windows.Forms.RadioButton ratebtn;
		public System.Windows.Forms.GroupBox digitalSepgroupBox;
		public System.Windows.Forms.Panel totalratescalepanel;
		public System.Windows.Forms.NumericUpDown digitaldecptnumericUpDown;
		public System.Windows.Forms.Label digitaldecimalptlabel;
		public System.Windows.Forms.NumericUpDown digitaloffsetnumericUpDown;
		public System.Windows.Forms.Label digitaloffsetlabel;
		public System.Windows.Forms.NumericUpDown digitalscalefactornumericUpDown;
		public System.Windows.Forms.Label digitalscalefactorlabel;
		public System.Windows.Forms.Panel stateeventtagpanel;
		public System.Windows.Forms.Label digitallotaglabel;
		public System.Windows.Forms.Label digitalhitaglabel;
		public System.Windows.Forms.TextBox digitalengunitstextBox;
		public System.Windows.Forms.Label digitalengunitlabel;
		public System.Windows.Forms.CheckBox digitalinvertcheckBox;
		public System.Windows.Forms.Panel digitaledgepanel;
		public System.Windows.Forms.RadioButton edgenegbtn;
		public System.Windows.Forms.RadioButton edgeposbtn;
		public System.Windows.Forms.Label digitaledgelabel;
		public System.Windows.Forms.CheckBox digitalbiascheckBox;
		public System.Windows.Forms.ComboBox digitallotagcomboBox;
		public System.Windows.Forms.ComboBox digitalhitagcomboBox;
		public System.Windows.Forms.Button digitaliconbtn;
		public System.Windows.Forms.TextBox digitaloffsetbox;
		public System.Windows.Forms.RadioButton numericalStateBtn;
		public System.Windows.Forms.Label digitalexternallabel;
		public System.Windows.Forms.Label digitalchanlcdlabel;
		public System.Windows.Forms.CheckBox hiresolutincheckBox;
		public System.Windows.Forms.Label hiresolution2label;
		public System.Windows.Forms.Label hiresolution1label;
		public System.Windows.Forms.Label digitalHiResolution2label;
		public System.Windows.Forms.Label digitalHiResolution1label;
		public System.Windows.Forms.CheckBox digitalHiResolutioncheckBox;public System.Windows.Forms.Panel barometricinternaliconpanel;
		public System.Windows.Forms.TextBox barointernalScaletextBox;
		public System.Windows.Forms.Label barointernalScaleLable;
		public System.Windows.Forms.Button barointernalIconBtn;
		public System.Windows.Forms.RadioButton baroOtherBtn;
		public System.Windows.Forms.RadioButton barommHgBtn;
		public System.Windows.Forms.RadioButton baroinHgBtn;
		public System.Windows.Forms.RadioButton baroAtmBtn;
		public System.Windows.Forms.RadioButton baromBarBtn;
		public System.Windows.Forms.RadioButton baroBarBtn;
		public System.Windows.Forms.RadioButton baroKPABtn;
		public System.Windows.Forms.RadioButton baroPSIBtn;
		
		public System.Windows.Forms.Panel digitalExtTotalRatepanel;
		public System.Windows.Forms.TextBox digitalScaletextBox;
		public System.Windows.Forms.Label digitalScaleLabel;
		public System.Windows.Forms.RadioButton digitalRealTimeBtn;
		public System.Windows.Forms.RadioButton digitalLastBtn;public System.Windows.Forms.RadioButton chanCalibratebtn;
		public System.Windows.Forms.Panel pressuredisplayunitspanel;
		public System.Windows.Forms.RadioButton pressuredisplaykpabtn;
		public System.Windows.Forms.RadioButton pressuredisplaypsibtn;
		public System.Windows.Forms.RadioButton pressuredisplaymmhgbtn;
		public System.Windows.Forms.RadioButton pressuredisplaytorbtn;
		public System.Windows.Forms.RadioButton pressuredisplayatmbtn;
		public System.Windows.Forms.RadioButton pressuredisplaybarbtn;
		public System.Windows.Forms.RadioButton pressuredisplayinchh2obtn;
		public System.Windows.Forms.RadioButton pressuredisplaympabtn;
		public System.Windows.Forms.RadioButton pressuredisplaymilibarbtn;
		public System.Windows.Forms.RadioButton pressuredisplayinhgbtn;
		public System.Windows.Forms.RadioButton pressuredisplaycmhgbtn;
		public System.Windows.Forms.Label chantypelabel;
		public System.Windows.Forms.Panel temperatureunitspanel;
		public System.Windows.Forms.RadioButton tempunitdegFbtn;
		public System.Windows.Forms.RadioButton tempunitdegCbtn;
		
		/// <summary>
		/// Sets every caption from the MainForm.LangCVT string table, joining entries with spaces
		/// and adding a trailing colon for labels; for example, chantaglabel becomes entry 119, a
		/// space, entry 156, then ":".
		/// </summary>
		private void ChanConfigResetLanguage()
		{
			this.enabledcheckBox.Text = MainForm.LangCVT[176];
			this.chantaglabel.Text = MainForm.LangCVT[119] + " " + MainForm.LangCVT[156] + ":";
			this.chantypelabel.Text = MainForm.LangCVT[119] + " " + MainForm.LangCVT[123] + ":";
			this.internalbtn.Text = MainForm.LangCVT[184];
			this.barointernalScaleLable.Text = MainForm.LangCVT[108] + ":";
			this.barointernalIconBtn.Text = MainForm.LangCVT[188];
			this.externalbtn.Text = MainForm.LangCVT[185];
			this.fulscalelabel.Text = MainForm.LangCVT[196]+ " " + MainForm.LangCVT[108] + ":";
			this.zeroscalelabel.Text = MainForm.LangCVT[186]+ " " + MainForm.LangCVT[108] + ":";
			this.decplacelabel.Text = MainForm.LangCVT[187] + ". " + MainForm.LangCVT[197] + ":";
			this.engunitlabel.Text = MainForm.LangCVT[58];
			this.iconbtn.Text = MainForm.LangCVT[188];
			this.proctypelabel.Text = MainForm.LangCVT[189] + " " + MainForm.LangCVT[190] + ":";
			this.unprocbtn.Text = MainForm.LangCVT[191];
			this.averagebtn.Text = MainForm.LangCVT[103];
			this.hipeakbtn.Text = MainForm.LangCVT[192] + " " + MainForm.LangCVT[194];
			this.lopeakbtn.Text = MainForm.LangCVT[193] + " " + MainForm.LangCVT[194];
			this.digitalExtBtn.Text = MainForm.LangCVT[185];
			this.digitalIntBtn.Text = MainForm.LangCVT[184];
			this.statebtn.Text = MainForm.LangCVT[199];
			this.eventBtn.Text = MainForm.LangCVT[200];
			this.totalbtn.Text = MainForm.LangCVT[201];
			this.ratebtn.Text = MainForm.LangCVT[202];
			this.numericalStateBtn.Text = MainForm.LangCVT[199];
			this.digitalLastBtn.Text  = MainForm.LangCVT[361];
			this.digitalRealTimeBtn.Text  = MainForm.LangCVT[457];
			this.digitalScaleLabel.Text =  MainForm.LangCVT[108];
			this.digitalscalefactorlabel.Text = MainForm.LangCVT[108] + " " + MainForm.LangCVT[203] + ":";
			this.digitaloffsetlabel.Text = MainForm.LangCVT[204] + ":";
			this.digitaldecimalptlabel.Text = MainForm.LangCVT[187] + ". " + MainForm.LangCVT[197] + ":";
			this.digitalengunitlabel.Text = MainForm.LangCVT[58];
			this.digitaledgelabel.Text = MainForm.LangCVT[205];
			this.edgeposbtn.Text = MainForm.LangCVT[206];
			this.edgenegbtn.Text = MainForm.LangCVT[207];
			this.digitalinvertcheckBox.Text =  MainForm.LangCVT[208] + " " + MainForm.LangCVT[151];
			this.digitalbiascheckBox.Text = MainForm.LangCVT[209];
			this.digitalmodelabel.Text = MainForm.LangCVT[189] + " " + MainForm.LangCVT[190] + ":";
			this.digitalInstantbtn.Text = MainForm.LangCVT[191];
			this.digitalAverageBtn.Text = MainForm.LangCVT[103];
			this.digitalHiBtn.Text = MainForm.LangCVT[192] + " " + MainForm.LangCVT[194];
			this.digitalLoBtn.Text = MainForm.LangCVT[193] + " " + MainForm.LangCVT[194];
			this.digitaliconbtn.Text = MainForm.LangCVT[188];
			this.digitalhitaglabel.Text =  MainForm.LangCVT[210] + " " + MainForm.LangCVT[211] + ":";
			this.digitallotaglabel.Text =  MainForm.LangCVT[210] + " " + MainForm.LangCVT[212] + ":";
			this.digitalchanlcdlabel.Text = MainForm.LangCVT[140] + " " + MainForm.LangCVT[234] + " " + MainForm.LangCVT[153] + ":";
			this.hiresolutincheckBox.Text =  MainForm.LangCVT[192] + " " + MainForm.LangCVT[442];
			this.hiresolution1label.Text =  MainForm.LangCVT[452];
			this.hiresolution2label.Text =  MainForm.LangCVT[453];
			this.digitalhitagcomboBox.Text =  MainForm.LangCVT[192] + " " + MainForm.LangCVT[442];
			this.digitalHiResolution1label.Text =  MainForm.LangCVT[452];
			this.digitalHiResolution2label.Text =  MainForm.LangCVT[453];
		}
		
		/// <summary>
		/// Runs when the unprocessed option changes, on check and on uncheck alike, so the sensor
		/// list and channel captions are rebuilt in both directions.
		/// </summary>
		private void unprocbtn_CheckedChanged(object sender, System.EventArgs e)
		{
			// Clears the other processing options by hand; each assignment that changes a button's
			// state raises that button's own CheckedChanged handler as well.
			if (this.unprocbtn.Checked)
			{
				this.averagebtn.Checked = false;
				this.hipeakbtn.Checked = false;
				this.lopeakbtn.Checked = false;

				this.chanCalibratebtn.Checked = false;
			}			
			
			System.Windows.Forms.Control control = this.Parent;
			
			// Returns early when the panel is not hosted on a TabPage, for example while it is
			// still being built, because the channel number and the ConfigControl ancestor both
			// depend on that placement.
			if (control.GetType().ToString() != "System.Windows.Forms.TabPage")
				return;
			
			string chanStr = ((System.Windows.Forms.TabPage)control).Name;
			
			// A page named "Chan 2" gives the substring "2" and channel 2; a name without a space
			// is parsed whole, and non-numeric text makes short.Parse throw, which this handler
			// does not catch.
			int chanNum = short.Parse(chanStr.Substring(chanStr.IndexOf(' ') + 1));
			
			int i, processedAnalogChanCount, j;
			processedAnalogChanCount = 0;
			
			// Six Parent hops from this control are assumed to land on the ConfigControl; the
			// type-name check below skips all updates when the layout differs.
			control = this.Parent.Parent.Parent.Parent.Parent.Parent;
			
			if (control != null && control.GetType().ToString() == "SynoNex.ConfigControl")
			{
				// Counts, across all channel tabs, the panels whose unprocbtn is checked, reading
				// each tab's first child as a ChanConfig.
				for (i = 0; i < ((ConfigControl) control).chantabControl.Controls.Count; i++)
				{
					if (((ChanConfig) ((ConfigControl) control).chantabControl.Controls[i].Controls[0]).unprocbtn.Checked)
						processedAnalogChanCount++;
				}
				
				((ConfigControl) control).sensorcomboBox.Items.Clear();
				
				// With more than one such channel, the sensor panel is locked and the combo box
				// offers only the single value 2, which is then selected.
				if (processedAnalogChanCount > 1)
				{
					((ConfigControl) control).sensorpanel.Enabled = false;
					
					((ConfigControl) control).sensorcomboBox.Items.Add(2L);
					
					((ConfigControl) control).sensorcomboBox.SelectedIndex = 0;
				}
				else
				{
					// Otherwise the allowed rates come from CalculateScanRateList using the last
					// sample rate that ConfigControl kept.
					System.Collections.ArrayList arrayListSampleRates = ((ConfigControl) control).CalculateScanRateList(((ConfigControl) control).m_OldSampleRate);
					
					((ConfigControl) control).sensorpanel.Enabled = true;
					
					// Adds the rates in reverse list order, so the combo box shows them in the
					// opposite order to the returned list.
					for (j = arrayListSampleRates.Count - 1; j >= 0; j--)
						((ConfigControl) control).sensorcomboBox.Items.Add((long) arrayListSampleRates[j]);
					
					for (j = 0; j < ((ConfigControl) control).sensorcomboBox.Items.Count; j++)
					{
						// Selects the entry equal to the configured scan period times the base
						// period, widened to long before multiplying. If no entry matches, the box
						// stays unselected after the Clear above; if several match, the last one
						// wins.
						if ((long) ((ConfigControl) control).sensorcomboBox.Items[j] == ((long) MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD))
							((ConfigControl) control).sensorcomboBox.SelectedIndex = j;
					}
				}

				// Only channels 1 and 2 have a type caption on the ConfigControl, so other channel
				// numbers leave the captions untouched.
				if (unprocbtn.Checked == true)
				{
					if(chanNum == 1)
						MainForm.SetText(((ConfigControl) control).ch1typelabel, "");
					if(chanNum == 2)
						MainForm.SetText(((ConfigControl) control).ch2typelabel, "");
				}
			}
		}
		
		/// <summary>
		/// Uses sender instead of averagebtn, so the same code can serve any processing radio
		/// button whose caption should become the channel-type text.
		/// </summary>
		private void averagebtn_CheckedChanged(object sender, System.EventArgs e)
		{
			// Choosing any of these processing modes clears the unprocessed and calibrate options,
			// which in turn raises their handlers.
			if (((System.Windows.Forms.RadioButton) sender).Checked)
			{
				this.unprocbtn.Checked = false;
				
				this.chanCalibratebtn.Checked = false;
			}
			
			System.Windows.Forms.Control control = this.Parent;
			
			if (control.GetType().ToString() != "System.Windows.Forms.TabPage")
				return;
			
			string chanStr = ((System.Windows.Forms.TabPage) control).Name;
			
			int chanNum = short.Parse(chanStr.Substring(chanStr.IndexOf(' ') + 1));
			
			// Six Parent levels up is expected to be the ConfigControl, as in the other handlers;
			// battery load and captions update only when that type matches.
			control = this.Parent.Parent.Parent.Parent.Parent.Parent;
			
			if (control != null)
			{
				if (control.GetType().ToString() == "SynoNex.ConfigControl")
				{
					((ConfigControl) control).CalculateBatteryLoad();
					
					// The summary caption for channel 1 or 2 takes the selected button's own text,
					// so it matches the wording shown on this panel.
					if (((System.Windows.Forms.RadioButton) sender).Checked == true)
					{
						if(chanNum == 1)
							MainForm.SetText(((ConfigControl) control).ch1typelabel, ((System.Windows.Forms.RadioButton) sender).Text);
						if(chanNum == 2)
							MainForm.SetText(((ConfigControl) control).ch2typelabel, ((System.Windows.Forms.RadioButton) sender).Text);
					}
				}
				
				// The warning is skipped while MainForm.m_ConfigLoad is set, so loading a saved
				// configuration does not pop up a message box for each checked button.
				if ((MainForm.m_ConfigLoad == false) && (((System.Windows.Forms.RadioButton) sender).Checked == true))  
				{			
					if(MainForm.m_LoggerName == MainForm.TEMPHUMIDITYLOGGER || MainForm.m_LoggerName == MainForm.TEMPHUMIDITYNODISPLAYLOGGER)
					{						
						// For the temperature-humidity logger models, a scan period at or below
						// ConfigControl's low-resolution rate triggers the warning built from
						// string-table entries 442 and 443.
						if(((ConfigControl) control).m_ScanPeriod <= ((ConfigControl) control).m_LowResolutionRate)
						{
							System.Windows.Forms.MessageBox.Show(MainForm.LangCVT[442] + ", " + MainForm.LangCVT[443] + ".");
						}							
					}					
				}
			}
		}
		
		/// <summary>
		/// Makes calibrate exclusive with the four processing modes; unchecking it changes nothing
		/// else.
		/// </summary>
		private void chanCalibratebtn_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chanCalibratebtn.Checked)
			{
				this.averagebtn.Checked = false;
				this.hipeakbtn.Checked = false;
				this.lopeakbtn.Checked = false;
				
				this.unprocbtn.Checked = false;
			}
		}

		/// <summary>
		/// Public, so other code can call it directly to rerun the enable-dependent updates.
		/// </summary>
		public void enabledcheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Every exception inside is swallowed, so a bad parent chain, failed cast or
			// unparsable caption simply leaves the remaining updates undone.
			try
			{
				int i;
				bool foundOneEnabled = false;
				
				System.Windows.Forms.Control control = this.Parent.Parent.Parent.Parent.Parent.Parent;
				
				// Unlike the radio-button handlers, this reads the tab's caption (Text) instead of
				// its Name, and it casts without first checking that the parent is a TabPage.
				string chanStr = ((System.Windows.Forms.TabPage) this.Parent).Text;
				
				int chanNum = short.Parse(chanStr.Substring(chanStr.IndexOf(' ') + 1));
				
				if (!enabledcheckBox.Checked)
				{
					int disabledChannelCount = 0;

					// Channel 1 cannot be turned off while it is in state, event or
					// numerical-state mode; the box is re-checked after the message.
					if (statebtn.Checked || eventBtn.Checked || numericalStateBtn.Checked)
					{
						if (chanNum == 1)
						{
							System.Windows.Forms.MessageBox.Show(MainForm.LangCVT[356] + ".");
							// Setting Checked back to true raises this same handler again,
							// re-entering it with the box checked before the outer call goes on.
							enabledcheckBox.Checked = true;
						}
					}

					if (control != null && control.GetType().ToString() == "SynoNex.ConfigControl")
					{
						// Counts the disabled channels and notes whether any channel, enabled or
						// not, is set to state or event mode.
						for (i = 0; i < ((ConfigControl) control).chantabControl.Controls.Count; i++)
						{
							if (!((ChanConfig) ((ConfigControl) control).chantabControl.Controls[i].Controls[0]).enabledcheckBox.Checked)
							{
								disabledChannelCount++;
							}

							if (((ChanConfig) ((ConfigControl) control).chantabControl.Controls[i].Controls[0]).statebtn.Checked ||((ChanConfig) ((ConfigControl) control).chantabControl.Controls[i].Controls[0]).eventBtn.Checked)
							{
								foundOneEnabled = true;
							}
						}

						// Refuses to disable the last channel: if every channel is now disabled
						// and none is in state or event mode, the box is re-checked and message
						// 334 is shown.
						if (!foundOneEnabled && disabledChannelCount == ((ConfigControl) control).chantabControl.Controls.Count)
						{
							enabledcheckBox.Checked = true;
							System.Windows.Forms.MessageBox.Show(MainForm.LangCVT[334] + ".");
						}
					}
				}
				
				if (control != null && control.GetType().ToString() == "SynoNex.ConfigControl")
				{
					((ConfigControl) control).CalculateBatteryLoad();
					
					int enabledChannelCount = 0;
					// Counts enabled channels after any forced re-check above, so the figures
					// below use the final state.
					for (i = 0; i < ((ConfigControl) control).chantabControl.TabPages.Count; i++)
					{
						if (((ChanConfig) ((ConfigControl) control).chantabControl.TabPages[i].Controls[0]).enabledcheckBox.Checked)
						{
							enabledChannelCount++;
						}
					}

					long days, hours, minutes, seconds;
					// Sample time comes from the current sample rate and enabled-channel count and
					// is split into days, hours, minutes and seconds.
					float sampleRate = ((ConfigControl) control).GetSampleRate();

					((ConfigControl) control).CalculateSampleTime(sampleRate, enabledChannelCount, out seconds, out minutes, out hours, out days);

					string str = "";

					// With 1 day, 2 h, 3 m and 4 s the text is "1 Days 02h03m04s"; with whole days
					// only it is "1 Days ", and with all parts zero it is empty.
					if (days > 0)
						str = str + days + " Days ";

					if (hours != 0 || minutes != 0 || seconds != 0)
						str = str + hours.ToString("D2") + "h" + minutes.ToString("D2") + "m" + seconds.ToString("D2") + "s";

					((ConfigControl) control).sampletimetextBox.Text = str;

					
					// Every trigger gets the new channel count and a maximum sample count chosen
					// by the logger's memory size, with separate limits for one channel versus any
					// other count.
					for (i = 0; i < ((ConfigControl) control).m_Triggers.Count; i++)
					{
						((TimerConfig) ((ConfigControl) control).m_Triggers[i]).m_ChanCount = enabledChannelCount;

						// For a memory size outside these four values, the trigger maximums are
						// left unchanged, but m_ChanCount is still updated.
						if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY65K)
						{
							if (enabledChannelCount == 1)
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample1Chan65K;
							else
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample2Chan65K;
						}
						else if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY128K)
						{
							if (enabledChannelCount == 1)
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample1Chan128K;
							else
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample2Chan128K;
						}
						else if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY256K)
						{
							if (enabledChannelCount == 1)
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample1Chan256K;
							else
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample2Chan256K;
						}
						else if (MainForm.CDLStaticInfo.w_memsiz == MainForm.MEMORY512K)
						{
							if (enabledChannelCount == 1)
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample1Chan512K;
							else
								((TimerConfig) ((ConfigControl) control).m_Triggers[i]).numsamplesnumericUpDown.Maximum = MainForm.m_MaxSample2Chan512K;
						}
					}

					// Mirrors this checkbox onto the summary enable box for channel 1 or 2; a
					// change there may in turn fire its own handler.
					if (chanNum == 1)
						((ConfigControl) control).chan1enablecheckBox.Checked = enabledcheckBox.Checked;

					if (chanNum == 2)
						((ConfigControl) control).chan2enablecheckBox.Checked = enabledcheckBox.Checked;

					ConfigControl configCtrl = ((ConfigControl) control);

					if (enabledcheckBox.Checked)
					{
						// On the event logger, channel 2 owns LCD function entry 11: it is added
						// once when the channel is enabled and removed when disabled, and the
						// Contains checks prevent duplicates.
						if (chanNum == 2 && MainForm.m_LoggerName == MainForm.EVENTLOGGER)
						{
							if (!configCtrl.lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[11]))
							{
								configCtrl.lcdlistBox.Items.Add(MainForm.m_LCDFunctions[11]);
							}
						}
					}
					else
					{
						if (chanNum == 2 && MainForm.m_LoggerName == MainForm.EVENTLOGGER)
						{
							if (configCtrl.lcdlistBox.Items.Contains(MainForm.m_LCDFunctions[11]))
							{
								configCtrl.lcdlistBox.Items.Remove(MainForm.m_LCDFunctions[11]);
							}
						}
					}

					// Runs after the LCD list changes so the display list is rebuilt from the
					// updated entries.
					configCtrl.ReorganizeList(configCtrl.displaylistBox, configCtrl.lcdlistBox);
				}
			}
			catch
			{
			}
		}
	}
}
