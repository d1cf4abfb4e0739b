using System;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using AldeNex;
namespace AldeNex
{
	partial class MainForm
	{
		//When the advancedBrarivanBtn is clicked
		void advancedBrarivanBtn_Click(object sender, EventArgs e)
		{
			m_WizardPage_Change.ChosenWizardChoice = 2;
			
			bool bOS64Bit = Environment.Is64BitOperatingSystem;
			
			bool bHasFound = false;			
			string keyName = "";
			string displayName = "";
			string installLocation = "";
			string tmpInstallLocation = "brarivan datalogger";
			
			if (bOS64Bit) {
				keyName = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";}
			else {
				keyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
			}
			
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName)) {
				foreach (string subkeyName in key.GetSubKeyNames()) {
					using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(subkeyName)) {
						try {
							displayName = (string)subkey.GetValue("DisplayName");
							if (displayName.ToLower() == tmpInstallLocation) {
								bHasFound = true;
								installLocation = (string)subkey.GetValue("InstallLocation");
								break;
							}
						} catch {
							
						}
					}
				}	
			}
			
			{
				try {
					if (bHasFound) {
						System.Diagnostics.Process.Start(installLocation + "\\DataLogger.exe");
						MainForm_FormClosing(this, new FormClosingEventArgs(CloseReason.ApplicationExitCall, true));
					} else {
						MessageBox.Show("This will run BrariVan Software which requires download and install. \r\n\r\nClick OK to download ");
						this.Cursor = Cursors.WaitCursor;
						Uri dl_file = new Uri("http://www.vendor-downloads.example/Files/Software/BrariVan Software/setup.exe");
						m_DownloadedPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Temp\\DataLogger.exe");

						try {
							if (File.Exists(m_DownloadedPath)) {
								File.Delete(m_DownloadedPath);
							}
							System.Net.WebClient Client = new System.Net.WebClient();
							Client.DownloadFile(dl_file, m_DownloadedPath);
							this.Cursor = Cursors.Default;
							System.Diagnostics.Process.Start(m_DownloadedPath);
						} catch (Exception ex) {
							MessageBox.Show(ex.Message.ToString());	
						}
						MainForm_FormClosing(this, new FormClosingEventArgs(CloseReason.ApplicationExitCall, true));
					}
				} catch (Exception ex) {
					MessageBox.Show("Can not start BrariVan Software.\r\n" + ex.Message);
				}
				MainForm_FormClosing(this, new FormClosingEventArgs(CloseReason.ApplicationExitCall, true));
			}
		}
		
		//when user hit to choose the psi unit
		void barometricChan1pagepsibtn_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton tmpRadioButton = (RadioButton)sender;
			if (tmpRadioButton.Checked) {
				barometricChan1pagechoosenunitlabel.Text = tmpRadioButton.Text;
				ChangePanelSize(barometricChan1pagedisplayunitpanel, barometricChan1pageunitlabel, barometricChan1pagechoosenunitlabel, 40);
			}
		}
		
		void configbtn_Click(object sender, EventArgs e)
		{
			if (checkDevicetimer.Enabled) {
				checkDevicetimer.Enabled = false;
			}
			this.Cursor = Cursors.WaitCursor;
			System.Threading.Thread.Sleep(1000);
			m_WizardPage_Change.ChosenWizardChoice = 3;
			m_ToolTipIsShown = true;
			SetEnable(configbtn, false);
			SetBackGroundImage(configbtn, Properties.Resources.logger_setup_disable);
			if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER
			    || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER
			    || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER
			    || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER) {
				UUTDevice tmpDevice = (UUTDevice)MainForm.m_UUTDeviceList[0];
				if (tmpDevice.ConnectAVirtualSerialPort(tmpDevice.s_PortName, false)) {
					tmpDevice.SendGetDynamicInfoCmd();
					tmpDevice.DecodeReceiveBuffer(6);
					tmpDevice.CloseComPort();
					System.Threading.Thread.Sleep(200);
					string tmpName = enc.GetString(tmpDevice.CDLDynamicInfo.b_serial);
					int tmpIndex = tmpName.IndexOf('\0');
					if (tmpIndex != -1) {
						tmpName = tmpName.Substring(0, tmpIndex);
					}
					tmpName = tmpName.Trim();
					if (tmpName != m_PluggedInDevice.m_UUT_Info.m_SerialNumber) {
						GetDeviceInfor(tmpDevice);
						SetSomeControlsForConnection(tmpDevice, true, tmpDevice.m_UUT_Info.m_LoggerName_Displaying + "  S/N:" + tmpDevice.m_UUT_Info.m_SerialNumber);
						m_PluggedInDevice = tmpDevice;
					}
				}
			}
			//GetRealtime infor
			if (m_UUTDeviceList.Count > 0) {
				UUTDevice tmpUUTDevice = (UUTDevice)m_UUTDeviceList[0];
				if (tmpUUTDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER) { //for Event Logger
					if (m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255) {
						MessageBox.Show(LangCVT[25]);
						SetEnable(configbtn, true);
						this.Cursor = Cursors.Default;
						return;
					}
				} else { //for other loggers
					if (m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp != 255 && m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp != 254) {
						MessageBox.Show(LangCVT[25]);
						SetEnable(configbtn, true);
						this.Cursor = Cursors.Default;
						return;
					}

					if (m_PluggedInDevice.m_UUT_Info.m_LoggerName != AppDataStructureClass.TEMPONLYLOGGER 
					    && m_PluggedInDevice.m_UUT_Info.m_LoggerName != AppDataStructureClass.TEMPONLYNODISPLAY 
					    && (m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp != 255 && m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp != 254)) {
						MessageBox.Show(LangCVT[25]);
						SetEnable(configbtn, true);
						this.Cursor = Cursors.Default;
						return;
					}
				}
				
				tmpUUTDevice.ConnectAVirtualSerialPort(tmpUUTDevice.s_PortName, false);
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				tmpUUTDevice.SendGetRealtimeDataCmd();
				System.Threading.Thread.Sleep(20);
				tmpUUTDevice.CloseComPort();
				tmpUUTDevice.m_UUT_Info.m_SampleTime = s_DTTime.AddSeconds(tmpUUTDevice.CDLRealTimeSample.loctime);
				if (DateTime.Compare(tmpUUTDevice.m_UUT_Info.m_SampleTime, DateTime.Now) > 0) {
					tmpUUTDevice.m_UUT_Info.m_DUT_SetTo_Future = true;
				}
				m_UUTDeviceList[0] = tmpUUTDevice;
				m_PluggedInDevice.m_UUT_Info.m_SampleTime = tmpUUTDevice.m_UUT_Info.m_SampleTime;
			}
			
			applicationwzard.WizardPages.Clear();
			applicationwzard.WizardPages.Add(choiceswizardPage);
			applicationwzard.WizardPages.Add(loggersetupGeneralWizardPage);
			applicationwzard.WizardPages.Add(recordrateWizardPage);
			if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER) {
				applicationwzard.WizardPages.Add(tempHumidityDisplayChan1WizardPage);
				applicationwzard.WizardPages.Add(tempHumidityDisplayChan2WizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER) {
				applicationwzard.WizardPages.Add(tempHumidityBlindChan1WizardPage);
				applicationwzard.WizardPages.Add(tempHumidityBlindChan2WizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYLOGGER) {
				applicationwzard.WizardPages.Add(tempOnlyDisplayWizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY) {
				applicationwzard.WizardPages.Add(temponlyblindWizardPage);
			} else if ( m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) {
				applicationwzard.WizardPages.Add(xmitterStandardPressureDisplaychan1WizardPage);
				applicationwzard.WizardPages.Add(standardPressureDisplaychan2WizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) {
				applicationwzard.WizardPages.Add(xmitterStandardPressureDisplaychan1WizardPage);
				applicationwzard.WizardPages.Add(xmitterDisplayOutputScaleWizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) {
				applicationwzard.WizardPages.Add(doorknobpressurechan1WizardPage);
				applicationwzard.WizardPages.Add(doorknobpressurechan2WizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER) {
				applicationwzard.WizardPages.Add(ruggedloggerWizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER
			           || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER) {
				applicationwzard.WizardPages.Add(xtloggerChan1WizardPage);
				if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER) {
					applicationwzard.WizardPages.Add(xtloggerChan2WizardPage);
				}
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER) {
				applicationwzard.WizardPages.Add(barometricChan1WizardPage);
				applicationwzard.WizardPages.Add(barometricChan2WizardPage);
			} else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER) {
				applicationwzard.WizardPages.Add(eventchan1WizardPage);
			}
			
			applicationwzard.WizardPages.Add(recordemodeWizardPage);
			applicationwzard.GoToPage(loggersetupGeneralWizardPage);
			Load_Configuration(m_PluggedInDevice);
			SetEnable(configbtn, true);
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
}
