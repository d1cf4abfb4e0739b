/*
 * Event handlers on the main form that launch the separate BrariVan data logger program, react to
 * a barometric unit choice, and prepare the setup wizard for the connected logger. The BrariVan
 * handler finds the program through the Windows uninstall registry entries. If found, it starts
 * the installed executable; if not, it downloads the program to a temp folder and runs that.
 * Either way it then calls MainForm_FormClosing directly. The setup handler shares
 * m_PluggedInDevice and m_UUTDeviceList with the rest of the form. It re-reads the device over its
 * virtual serial port, checks the input types and the sample time, and then rebuilds
 * applicationwzard's page list for that logger model before loading its configuration.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using AdvancedWizardControl;
using System.Net;
using AldeNex.Properties;
using System.Xml.XPath;
using System.IO;
using System.Xml.Xsl;
using System.Text;
using System.Security.Permissions;
using Microsoft.Win32;
namespace AldeNex
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void advancedBrarivanBtn_Click(object sender, EventArgs e)
        {
            // Records choice 2 on the shared wizard-change object; configbtn_Click sets 3 for the
            // setup path.
            m_WizardPage_Change.ChosenWizardChoice = 2;

            // The OS bitness picks which uninstall key is searched. On a 64-bit OS the Wow6432Node
            // key holds the entries of 32-bit programs.
            bool is64Bits = System.Environment.Is64BitOperatingSystem;
            bool b_BrarivanInstalled = false;
            string s_SearchedRegistryKeyName;
            string s_BrarivanInstallLocation=""; 
            string s_brarivan_forsearch = "brarivan datalogger"; // there is another BrariVan Software, not BrariVan Datalogger

            if (is64Bits == true)// need to search in 64 bits key
            {                
                s_SearchedRegistryKeyName = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";                
            }
            else // need to search in 32 bits key
            {                
                s_SearchedRegistryKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";                
            }
            // OpenSubKey without a write flag opens the key read-only, and the using block
            // disposes it after the scan.
            using (RegistryKey baseRegKey = Registry.LocalMachine.OpenSubKey(s_SearchedRegistryKeyName))
            {
                foreach (string subkeyName in baseRegKey.GetSubKeyNames())
                {
                    using (RegistryKey subkey = baseRegKey.OpenSubKey(subkeyName))
                    {
                        try
                        {
                            // A subkey with no DisplayName gives null here, so ToLower throws; the
                            // empty catch then skips that entry and the scan goes on.
                            string s_subkeyname = (string)subkey.GetValue("DisplayName");
                            // The name is lowercased before an exact compare, so "BrariVan
                            // DataLogger" matches but "BrariVan DataLogger 2" does not.
                            if (s_subkeyname.ToLower() == s_brarivan_forsearch)
                            {
                                b_BrarivanInstalled = true;
                                s_BrarivanInstallLocation = (string)subkey.GetValue("InstallLocation");
                                // Stops at the first matching entry, so only that entry's
                                // InstallLocation is used.
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            } 
            try
            {
                if (b_BrarivanInstalled)
                {
                    // The executable name is added with a backslash, so the path is correct when
                    // InstallLocation has no trailing separator.
                    Process.Start(s_BrarivanInstallLocation + "\\DataLogger.exe");
                    // The closing handler is called directly with reason ApplicationExitCall; the
                    // handler itself decides what closing means.
                    MainForm_FormClosing(this, new FormClosingEventArgs(CloseReason.ApplicationExitCall, true));
                }
                else
                {

                    // prompt the person that we need to download to run this application
                    System.Windows.Forms.MessageBox.Show("This will run BrariVan Software which requires download and install. \r\n\r\nClick OK to download ");

                    // DownloadFile below is synchronous and runs on the UI thread, so the wait
                    // cursor is the only sign of progress during the download.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    System.Uri DownloadAddress = new System.Uri(DataProgramDownloadAddress);
                    // Download target is <LocalApplicationData>\Temp\DataLogger.exe, which is the
                    // same fixed path every time.
                    m_DownloadedPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Temp\\DataLogger.exe");

                    try
                    {
                        // Any copy left from an earlier run is deleted first, so the file that
                        // gets started is the one just downloaded.
                        if (System.IO.File.Exists(m_DownloadedPath))
                        {
                            System.IO.File.Delete(m_DownloadedPath);
                        }

                        // Download the Web resource and save it into the temp folder.
                        System.Net.WebClient MyWebClient = new System.Net.WebClient();
                        MyWebClient.DownloadFile(DownloadAddress, m_DownloadedPath);

                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        // Starts the downloaded file, which the earlier message describes as the
                        // program to download and install.
                        Process.Start(m_DownloadedPath);
                    }
                    catch (Exception ex)
                    {
                        // Download or start errors are only shown, and the closing call below
                        // still runs afterward.
                        System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                    }

                    MainForm_FormClosing(this, new FormClosingEventArgs(CloseReason.ApplicationExitCall, true));
                }
           }
            catch (Exception ex)
            {
                // This catch handles errors from Process.Start on the installed path and from
                // building the Uri or the temp path.
                MessageBox.Show("Can not start BrariVan Software.\r\n" + ex.Message);
            }
            MainForm_FormClosing(this, new FormClosingEventArgs(CloseReason.ApplicationExitCall, true));
        }
        private void barometricChan1pagepsibtn_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast, so any RadioButton wired to this handler shows its own Text as
            // the chosen unit.
            RadioButton barpresschan1psiRadioButton = (RadioButton)sender;
            // CheckedChanged fires for the button that was cleared and for the one that was set,
            // and only the newly checked one updates the label.
            if( barpresschan1psiRadioButton.Checked==true)
            {            
                this.barometricChan1pagechoosenunitlabel.Text = barpresschan1psiRadioButton.Text;

                // Resizes the unit display panel to fit the new label text, passing both labels
                // and the constant 40 to ChangePanelSize.
                ChangePanelSize(barometricChan1pagedisplayunitpanel, barometricChan1pageunitlabel, barometricChan1pagechoosenunitlabel, 40);
            }
        }

        private void configbtn_Click(object sender, EventArgs e)
        {
            // Turns off the device-check timer so it does not fire while this handler uses the
            // serial port.
            if (checkDevicetimer.Enabled == true)
            {
                checkDevicetimer.Enabled = false;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Blocks the UI thread for one second, and the wait cursor stays up until the end of
            // the handler.
            Thread.Sleep(1000); // should have a delay
            m_WizardPage_Change.ChosenWizardChoice = 3;
            m_ToolTipIsShown = true;
            // The button is disabled and given its disabled image while setup is prepared, and it
            // is always turned back on after the work below finishes.
            SetEnable(configbtn, false);
            SetBackGroundImage(configbtn, AldeNex.Properties.Resources.logger_setup_disable);

            // For the four extreme-temperature models, the first listed device is re-queried to
            // tell whether another unit has been plugged in since it was detected.
            if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER
                || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
            {
                // for extreme temp loggers, we only connect with RED device. 
                UUTDevice thedevice = (UUTDevice) m_UUTDeviceList[0];
                if (thedevice.ConnectAVirtualSerialPort(thedevice.s_PortName, false))
                {                                        
                    // Order matters: request dynamic info, decode the reply, and close the port
                    // before the 200 ms pause.
                    thedevice.SendGetDynamicInfoCmd();
                    thedevice.DecodeReceiveBuffer(6);
                    thedevice.CloseComPort();
                    Thread.Sleep(200);
                    // The serial number bytes are fixed-length and padded. Cutting at the first
                    // NUL and trimming turns bytes "AB123\0\0" into "AB123" so it can be compared
                    // with the stored string.
                    string s_serialnumber = enc.GetString(thedevice.CDLDynamicInfo.b_serial);
                    int loc = s_serialnumber.IndexOf('\0');
                    if (loc != -1)
                        s_serialnumber = s_serialnumber.Substring(0, loc);
                    s_serialnumber = s_serialnumber.Trim();
                    // A different serial means a different unit. Its static info is copied, the
                    // connection controls show its name and S/N, and it becomes m_PluggedInDevice.
                    if (s_serialnumber != m_PluggedInDevice.m_UUT_Info.m_SerialNumber)
                    {
                        // device is changed 
                        GetDeviceInfor(thedevice); // copy static info from connected device to m_PluggedInDevice
                        SetSomeControlsForConnection(thedevice, true, thedevice.m_UUT_Info.m_LoggerName_Displaying
                            + "  S/N:" + thedevice.m_UUT_Info.m_SerialNumber);
                        m_PluggedInDevice = thedevice; // real time cdl of this device changes depending on conditions. Read the current condition of the logger
                    }
                }
            }

            // When any input check below fails, this flag stays false and the wizard is not
            // rebuilt, so only the cursor and button state are restored.
            bool b_InputsSupported = true;

            // add for realtime data grab tool...
            if (m_UUTDeviceList.Count > 0)
            {
                UUTDevice thedevice = (UUTDevice)m_UUTDeviceList[0];
                // An event logger is refused when input 0 reports type 255.
                if (thedevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER)
                {
                    if (m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255)
                    {
                        System.Windows.Forms.MessageBox.Show(LangCVT[25]);
                        b_InputsSupported = false;
                    }
                }
                else
                {
                    // Other models need input 0 to report type 255 or 254. Input 1 must do the
                    // same unless the model is one of the two temperature-only loggers.
                    if (m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp != 255
                        && m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp != 254)
                    {
                        System.Windows.Forms.MessageBox.Show(LangCVT[25]);
                        b_InputsSupported = false;
                    }
                    else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName != AppDataStructureClass.TEMPONLYLOGGER
                        && m_PluggedInDevice.m_UUT_Info.m_LoggerName != AppDataStructureClass.TEMPONLYNODISPLAY)
                    {
                        if (m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp != 255
                            && m_PluggedInDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp != 254)
                        {
                            System.Windows.Forms.MessageBox.Show(LangCVT[25]);
                            b_InputsSupported = false;
                        }
                    }
                }

                // Reads one real-time sample only to learn the logger's clock; the port is opened,
                // queried and closed again.
                if (b_InputsSupported)
                {
                    // connect to get the time
                    thedevice.ConnectAVirtualSerialPort(thedevice.s_PortName, false);
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    thedevice.SendGetRealtimeDataCmd();
                    // Waits briefly after the request before closing the port.
                    Thread.Sleep(20);
                    thedevice.CloseComPort();

                    // this code line is just to count the sampletime. but it does not impact 
                    thedevice.m_UUT_Info.m_SampleTime = s_DTTime.AddSeconds((double)thedevice.CDLRealTimeSample.loctime);

                    // A sample time later than the PC's local time marks the device as set to the
                    // future.
                    if (DateTime.Compare(thedevice.m_UUT_Info.m_SampleTime, System.DateTime.Now) > 0)
                    {
                        thedevice.m_UUT_Info.m_DUT_SetTo_Future = true;
                    }
                                    
                    // update the device to m_UUTDeviceList
                    m_UUTDeviceList[0] = thedevice;// put back to comboselect, to replace the original
                    
                    // The sample time is also copied onto m_PluggedInDevice, which may be a
                    // different object from list entry 0.
                    m_PluggedInDevice.m_UUT_Info.m_SampleTime = thedevice.m_UUT_Info.m_SampleTime;
                }
            }

            if (b_InputsSupported)
            {
                // Clear out any wizard pages were only needed in the context of a previous choice
                applicationwzard.WizardPages.Clear();

                // Add the pages that are always needed
                applicationwzard.WizardPages.Add(choiceswizardPage);
                // The general setup page is added here and is also the page the wizard opens on at
                // the end.
                applicationwzard.WizardPages.Add(loggersetupGeneralWizardPage);
                applicationwzard.WizardPages.Add(recordrateWizardPage);

                // Add the specific Wizard pages based on the logger selected for setup
                if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER)
                {
                    applicationwzard.WizardPages.Add(tempHumidityDisplayChan1WizardPage);
                    applicationwzard.WizardPages.Add(tempHumidityDisplayChan2WizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER)
                {
                    applicationwzard.WizardPages.Add(tempHumidityBlindChan1WizardPage);
                    applicationwzard.WizardPages.Add(tempHumidityBlindChan2WizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYLOGGER)
                {
                    applicationwzard.WizardPages.Add(tempOnlyDisplayWizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY)
                {
                    applicationwzard.WizardPages.Add(temponlyblindWizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
                {
                    applicationwzard.WizardPages.Add(xmitterStandardPressureDisplaychan1WizardPage);
                    applicationwzard.WizardPages.Add(standardPressureDisplaychan2WizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    // The transmitter model shares the channel-1 page with the pressure display
                    // logger but gets an output-scale page in place of a second channel.
                    applicationwzard.WizardPages.Add(xmitterStandardPressureDisplaychan1WizardPage);
                    applicationwzard.WizardPages.Add(xmitterDisplayOutputScaleWizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
                {
                    applicationwzard.WizardPages.Add(doorknobpressurechan1WizardPage);
                    applicationwzard.WizardPages.Add(doorknobpressurechan2WizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                {
                    applicationwzard.WizardPages.Add(ruggedloggerWizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER
                    || m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    applicationwzard.WizardPages.Add(xtloggerChan1WizardPage);
                    // Only the two-channel extreme logger gets the second channel page; the
                    // single-channel one stops after channel 1.
                    if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                    {
                        applicationwzard.WizardPages.Add(xtloggerChan2WizardPage);
                    }
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                {
                    applicationwzard.WizardPages.Add(barometricChan1WizardPage);
                    applicationwzard.WizardPages.Add(barometricChan2WizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER)
                {
                    applicationwzard.WizardPages.Add(eventchan1WizardPage);
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
                {
                    applicationwzard.WizardPages.Add(xtTempPressureLoggerChan1WizardPage);
                    applicationwzard.WizardPages.Add(xtTempPressureLoggerChan2WizardPage);
                }

                // Add the generic wizard page for recording mode
                applicationwzard.WizardPages.Add(recordemodeWizardPage);

                // Start the user at the top of the wizard
                applicationwzard.GoToPage(loggersetupGeneralWizardPage);

                // The configuration is loaded after the page list is built and the wizard is
                // positioned on the general page.
                Load_Configuration(m_PluggedInDevice);
            }

            // The button is enabled again on every path, including the one where the input checks
            // failed.
            SetEnable(configbtn, true);

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

    }
}
