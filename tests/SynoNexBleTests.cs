// Tests of SynoNex's Bluetooth LE jobs: the BLE list with the simulated logger heard through the
// radio stand-in (stubs/BluetoothLE), the configuration read over that link, the disconnect, and
// the beacon list (stubs/UniversalBeacon) with its frames decoded and plotted on the chart.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldeNex;
using ElneRel;
using SynoNex;
using Xunit;
using MainForm = SynoNex.MainForm;

namespace Tests
{
    public class SynoNexBleTests : IDisposable
    {
        readonly SimulatedLogger m_before = SimulatedLogger.Attached;
        readonly string m_loggerName = MainForm.m_LoggerName;

        public void Dispose()
        {
            MainForm.mMIBLEWatcher.DisconnectADevice(false);
            MainForm.mConnectedMIBLEDevice = null;
            SimulatedLogger.Attached = m_before;
            MainForm.m_LoggerName = m_loggerName;
            MainForm.m_DeviceHasBLE = false;
        }

        /// <summary>Plugs in a pressure display logger (the model with the BLE button).</summary>
        static SimulatedLogger PlugIn(string serial, string ble)
        {
            Dictionary<string, string> s = SimulatedLogger.ReadSettings(File.ReadAllLines(SimulatedLogger.SettingsFile));
            s["model"] = AppDataStructureClass.PressureDisplayModel;
            s["serial"] = serial;
            s["ble"] = ble;
            s["unittag"] = "Over the air";
            SimulatedLogger logger = new SimulatedLogger(s);
            SimulatedLogger.Attached = logger;
            return logger;
        }

        static MIBluetoothLEDevice Heard(string serial)
        {
            MainForm.mMIBLEWatcher.StartListening();
            return MainForm.mMIBLEWatcher.DiscoveredDevices.First(d => d.Name.EndsWith(serial));
        }

        static string Text(byte[] field)
        {
            string s = MainForm.enc.GetString(field);
            int nul = s.IndexOf('\0');
            return (nul < 0 ? s : s.Substring(0, nul)).Trim();
        }

        [Fact]
        public void BleListShowsTheAdvertisingLoggerAndChoosingItClosesWithItsName()
        {
            PlugIn("BLE0401", "no");
            using (BLEDeviceListForm quiet = new BLEDeviceListForm())
            {
                MainForm.ListBLEDevices(quiet);
                // A logger without the BLE radio is not heard.
                Assert.DoesNotContain(quiet.bledevicelistBox.Items.Cast<string>(), t => t.Contains("BLE0401"));
            }

            PlugIn("BLE0402", "yes");
            using (BLEDeviceListForm list = new BLEDeviceListForm())
            {
                MainForm.ListBLEDevices(list);
                list.Show();
                int index = list.bledevicelistBox.Items.Cast<string>().ToList().FindIndex(t => t.StartsWith(AppDataStructureClass.PressureDisplayModel + " BLE0402  "));
                Assert.True(index >= 0);
                list.bledevicelistBox.SelectedIndex = index;
                Assert.Equal(AppDataStructureClass.PressureDisplayModel + " BLE0402", list.mSelectedDeviceName);
                Assert.Equal(DialogResult.OK, list.DialogResult);
            }
        }

        [Fact]
        public void ConnectingReadsTheConfigurationOverBle()
        {
            SimulatedLogger logger = PlugIn("BLE0403", "yes");
            MIBluetoothLEDevice dev = Heard("BLE0403");

            Assert.True(MainForm.ConnectBLEDevice(dev));

            Assert.True(MainForm.IsBLEDeviceConnected());
            Assert.Same(dev, MainForm.mConnectedMIBLEDevice);
            Assert.Equal("BLE0403", Text(MainForm.CDLDynamicInfo.b_serial));
            Assert.Equal("Over the air", Text(MainForm.CDLAppConfig.m_Appl_Cfg.b_unittag));
            Assert.Equal(MainForm.PRESSUREDISPLAYLOGGER, MainForm.m_LoggerName);
            Assert.True(MainForm.m_DeviceHasBLE);
            // The multi-point calibration came through SendGetMultiCalibrationPtsCmd_SerialOrBLE(true).
            Assert.Equal(25344, MainForm.s_Device.CDLCalibrationMultipleCal.cal_points[1].adc_count);
            // All of it over BLE: the serial line stayed shut.
            Assert.True(MainForm.s_Device.s_ComPort == null || !MainForm.s_Device.s_ComPort.IsOpen);
            Assert.True(logger.FramesReceived >= 10);
        }

        [Fact]
        public void DisconnectInTheBleListDropsTheLink()
        {
            PlugIn("BLE0404", "yes");
            MIBluetoothLEDevice dev = Heard("BLE0404");
            Assert.True(MainForm.ConnectBLEDevice(dev));

            using (BLEDeviceListForm list = new BLEDeviceListForm())
            {
                list.Show();
                Assert.True(list.connectedBLEdevicepanel.Visible);
                list.disconnect.PerformClick();
                Assert.Equal(dev.Name + " is disconnected", list.connectedBLEDevicelabel.Text);
            }

            Assert.False(MainForm.IsBLEDeviceConnected());
            Assert.Null(MainForm.mConnectedMIBLEDevice);
            Assert.False(dev.Connected);
            Assert.False(MainForm.SendGetCalibrationCmd_SerialOrBLE(true));
        }

        /// <summary>
        /// The configuration commands of the main window go over the BLE link of the default
        /// simulated logger (a T/H logger that advertises), recording: Send with a new
        /// unit tag (logged), Read shows it back, Stop Recording stops the logger; the status box
        /// keeps the link's text and the serial line stays shut.
        /// </summary>
        [Fact]
        public void ConfigurationCommandsGoOverTheBleLink()
        {
            Dictionary<string, string> s = SimulatedLogger.ReadSettings(File.ReadAllLines(SimulatedLogger.SettingsFile));
            s["serial"] = "BLE0405";
            s["recording"] = "yes";
            SimulatedLogger logger = new SimulatedLogger(s);
            SimulatedLogger.Attached = logger;
            string log = MainForm.s_LogFilePath;
            MainForm.s_LogFilePath = Path.Combine(Path.GetTempPath(), "synonex-ble-" + Guid.NewGuid().ToString("N"));
            MainForm main = new MainForm();
            try
            {
                main.Show();
                Assert.True(MainForm.ConnectBLEDevice(Heard("BLE0405")));
                string linked = MainForm.s_USBConnectionTextBox.Text;

                main.m_ConfigControl.unittagtextBox.Text = "Sent by air";
                main.m_ConfigControl.sendbtn.PerformClick();
                Assert.Equal("Sent by air", Text(AldeNexUi.Read<DCConfig.AppConfig.APPL_CFG>(logger, SimulatedLogger.OBJ_APPL_CFG).b_unittag));
                Assert.Contains("Send Config", File.ReadAllText(Path.Combine(MainForm.s_LogFilePath, "Log.dat")));

                main.m_ConfigControl.unittagtextBox.Text = "Edited";
                main.m_ConfigControl.readbtn.PerformClick();
                Assert.Equal("Sent by air", main.m_ConfigControl.unittagtextBox.Text);
                Assert.Equal(linked, MainForm.s_USBConnectionTextBox.Text);

                main.m_ConfigControl.stoprecordbtn.PerformClick();
                Assert.Equal(0, logger.Block(SimulatedLogger.OBJ_REC_STATUS)[7] & SimulatedLogger.REC_ENB);
                Assert.True(MainForm.s_Device.s_ComPort == null || !MainForm.s_Device.s_ComPort.IsOpen);
            }
            finally
            {
                main.Close();
                main.Dispose();
                if (Directory.Exists(MainForm.s_LogFilePath))
                    Directory.Delete(MainForm.s_LogFilePath, true);
                MainForm.s_LogFilePath = log;
            }
        }

        /// <summary>A beacon list hearing one beacon "Probe" that sends one frame; the item once it is listed.</summary>
        static BeaconListItem ListBeacon(string frameHex, out BeaconListForm form, out string source)
        {
            source = Path.GetTempFileName();
            File.WriteAllText(source, "beacon 11:22:33:44:55:66 Probe\nadv 0 -60 " + frameHex + "\n");
            UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile = source;
            form = new BeaconListForm();
            form.Show();
            Stopwatch watch = Stopwatch.StartNew();
            while (form.beaconlistpanel.Controls.Count == 0 && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return (BeaconListItem)form.beaconlistpanel.Controls[0];
        }

        [Theory]
        [InlineData("34 00 31 30 31 33 2E 32 35 20", BeaconChannelType_E.Pressure, "Pressure Probe", 1013.25)]
        [InlineData("34 00 33 34 2E 39 37 20 70 73 69", BeaconChannelType_E.Pressure, "Pressure Probe", 34.97)]
        [InlineData("36 00 32 32 2E 35 35 | 34 00 31 30 31 33 2E 32 35 20", BeaconChannelType_E.Pressure, "Pressure Probe", 1013.25)]
        [InlineData("36 00 32 33 2E 31 30 43", BeaconChannelType_E.Temperature, "Temperature Probe", 23.10)]
        [InlineData("36 00", BeaconChannelType_E.None, null, 0)]
        public void BeaconFrameIsDecodedIntoItsChannel(string frameHex, BeaconChannelType_E type, string channel, double value)
        {
            string saved = UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile;
            BeaconListForm form = null;
            string source = null;
            // The readings keep their decimal point under a culture with a decimal comma.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                BeaconListItem item;
                // A reading that does not parse shows an error box; it is closed, and the reading is missing.
                using (new DialogAnswers(DialogAnswers.Click("OK")))
                    item = ListBeacon(frameHex, out form, out source);
                BeaconItemPlot_S[] decoded = item.BeaconPlot.Where(p => p.isValid).ToArray();
                if (channel == null)
                {
                    // Kind and separator only: nothing to decode.
                    Assert.Empty(decoded);
                    Assert.All(item.BeaconPlot, p => Assert.Empty(p.plotValue));
                    return;
                }
                BeaconItemPlot_S plot = Assert.Single(decoded);
                Assert.Equal(type, plot.channelType);
                Assert.Equal(channel, plot.channelName);
                Assert.Equal(new[] { value }, plot.plotValue);
                Assert.Single(plot.plotDT);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile = saved;
                if (form != null)
                    form.Dispose();
                if (source != null)
                    File.Delete(source);
            }
        }

        [Fact]
        public void PlotBeaconPutsTheCheckedBeaconsOnTheChartWithAReadout()
        {
            string saved = UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile;
            MainForm main = new MainForm();
            BeaconListForm form = null;
            string source = null;
            try
            {
                main.Show();
                BeaconListItem item = ListBeacon("34 00 31 30 31 33 2E 32 35 20", out form, out source);
                item.plotBeaconcheckBox.Checked = true;

                MainForm.PlotChosenBeacons(form);

                Iocomp.Classes.PlotChannelBase trace = MainForm.s_CdlPlot.Channels["Pressure Probe"];
                Assert.NotNull(trace);
                Assert.Equal(1, trace.Count);
                Assert.True(MainForm.s_BeaconDigitalDisplayPanel.Visible);
                // At the window's start size the chart shows with the readouts.
                Application.DoEvents();
                Assert.True(MainForm.s_CdlPlot.Height >= 100, "chart height " + MainForm.s_CdlPlot.Height);
                BeaconDigitalDisplay readout = (BeaconDigitalDisplay)Assert.Single(MainForm.s_BeaconDigitalDisplayPanel.Controls.Cast<Control>());
                Assert.Equal(1013.25, readout.channeldisplayDouble.Value);
                Assert.Equal("psi", readout.engunitlabel.Text);
                // The readout's check box shows and hides the trace.
                readout.channelcheckBox.Checked = false;
                Assert.False(trace.Visible);
            }
            finally
            {
                UniversalBeaconProvider.WindowsBluetoothPacketProvider.SourceFile = saved;
                if (form != null)
                    form.Dispose();
                if (source != null)
                    File.Delete(source);
                main.Close();
                main.Dispose();
            }
        }
    }
}
