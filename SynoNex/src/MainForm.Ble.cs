using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using AldeNex;
using ElneRel;

namespace SynoNex
{
    /// <summary>
    /// The Bluetooth LE side of the main window: the BLE button that lists the loggers heard over
    /// BLE and links to one (its frames then go over that link instead of the serial line), and
    /// the beacon list, whose chosen beacons go on the chart with a readout each.
    /// </summary>
    public partial class MainForm
    {
        private ToolStripMenuItem blemenuItem;
        private ToolStripMenuItem beaconlistmenuItem;
        private FlowLayoutPanel beacondigitaldisplaypanel;

        public static FlowLayoutPanel s_BeaconDigitalDisplayPanel;

        /// <summary>What the connection box shows while a logger is linked over BLE.</summary>
        static string s_BLEConnectionText;

        /// <summary>
        /// The BLE button (ClickBLEButtonForm asks the user to click it "on the main window"),
        /// the beacon list, and the row of beacon readouts above the chart.
        /// </summary>
        private void InitializeBlePlaces()
        {
            this.blemenuItem = new ToolStripMenuItem();
            this.beaconlistmenuItem = new ToolStripMenuItem();
            this.beacondigitaldisplaypanel = new FlowLayoutPanel();
            //
            // blemenuItem
            //
            this.blemenuItem.Name = "blemenuItem";
            this.blemenuItem.Text = LangCVT[513];   // Bluetooth LE
            this.blemenuItem.Click += new EventHandler(this.blemenuItem_Click);
            //
            // beaconlistmenuItem
            //
            this.beaconlistmenuItem.Name = "beaconlistmenuItem";
            this.beaconlistmenuItem.Text = "Beacon List";
            this.beaconlistmenuItem.Click += new EventHandler(this.beaconlistmenuItem_Click);
            this.mainmenuStrip.Items.Add(this.blemenuItem);
            this.mainmenuStrip.Items.Add(this.beaconlistmenuItem);
            //
            // beacondigitaldisplaypanel
            //
            this.beacondigitaldisplaypanel.AutoScroll = true;
            this.beacondigitaldisplaypanel.Dock = DockStyle.Top;
            this.beacondigitaldisplaypanel.Name = "beacondigitaldisplaypanel";
            this.beacondigitaldisplaypanel.Size = new System.Drawing.Size(1000, 120);
            this.beacondigitaldisplaypanel.Visible = false;
            this.beacondigitaldisplaypanel.WrapContents = false;
            this.charttabPage.Controls.Add(this.beacondigitaldisplaypanel);

            s_BeaconDigitalDisplayPanel = this.beacondigitaldisplaypanel;
        }

        #region BLE device list
        private void blemenuItem_Click(object sender, EventArgs e)
        {
            using (BLEDeviceListForm list = new BLEDeviceListForm())
            {
                ListBLEDevices(list);
                if (list.ShowDialog(this) == DialogResult.OK && list.mSelectedDeviceName != "")
                {
                    foreach (MIBluetoothLEDevice dev in mMIBLEWatcher.DiscoveredDevices)
                    {
                        if (dev.Name == list.mSelectedDeviceName)
                        {
                            ConnectBLEDevice(dev);
                            break;
                        }
                    }
                }
            }
            UpdateBLEConnectionText();
        }

        /// <summary>Lists each logger the watcher has heard as its name followed by its address.</summary>
        public static void ListBLEDevices(BLEDeviceListForm list)
        {
            foreach (MIBluetoothLEDevice dev in mMIBLEWatcher.DiscoveredDevices)
                BLEDeviceListForm.AddItemToListBox(list.bledevicelistBox, dev.Name + "  " + dev.Address);
        }

        /// <summary>
        /// Links to a logger the watcher has heard, makes it the connected device and reads its
        /// configuration over the link into the main window. False when the logger is out of
        /// range or does not answer.
        /// </summary>
        public static bool ConnectBLEDevice(MIBluetoothLEDevice dev)
        {
            if (IsBLEDeviceConnected() && mConnectedMIBLEDevice != dev)
                mMIBLEWatcher.DisconnectADevice(false);
            if (!mMIBLEWatcher.ConnectADevice(dev))
                return false;
            dev.DataReceived -= BLEDevice_DataReceived;
            dev.DataReceived += BLEDevice_DataReceived;
            mConnectedMIBLEDevice = dev;
            s_BLEConnectionText = dev.Name.Trim() + " " + LangCVT[520];   // Connected
            if (s_USBConnectionTextBox != null)
                SetText(s_USBConnectionTextBox, s_BLEConnectionText);
            if (!ReadConfigurationOverBLE())
                return false;
            ReloadConfigArea();
            return true;
        }

        /// <summary>After a list closes: a BLE link dropped there leaves no logger connected.</summary>
        static void UpdateBLEConnectionText()
        {
            if (!IsBLEDeviceConnected() && s_BLEConnectionText != null)
            {
                if (s_USBConnectionTextBox != null && s_USBConnectionTextBox.Text == s_BLEConnectionText)
                    SetText(s_USBConnectionTextBox, LangCVT[1]);
                s_BLEConnectionText = null;
            }
        }

        /// <summary>The logger's replies over BLE go to the packet builder, as the serial port's bytes do.</summary>
        static void BLEDevice_DataReceived(byte[] data)
        {
            foreach (byte b in data)
                s_Device.BuildPacket(b);
        }

        /// <summary>
        /// Sends the GET frame of object obj (BuildGetFrame) over the BLE link, and waits up to
        /// 5 s, as UUTDevice's Send...Cmd methods do, for the data frame of that object. An ACK
        /// instead of data means the logger does not hold the object.
        /// </summary>
        public static bool SendGetCmdOverBLE(byte obj)
        {
            if (!IsBLEDeviceConnected())
                return false;
            UUTDevice d = s_Device;
            byte get = (byte)SerialCommands.SERCOMFUNC.CCF_READ;
            BuildGetFrame(obj);
            d.s_Command.cmdFunc = get;
            d.s_Command.objName = obj;
            d.s_Command.cmdPacketRcved = false;
            byte[] frame = new byte[6];
            Array.Copy(d.s_Command.cmdBuffer, frame, frame.Length);
            if (!mConnectedMIBLEDevice.SendData(frame))
                return false;
            for (int wait = 0; wait < 500; wait++)
            {
                if (d.s_Command.cmdPacketRcved && d.s_Command.decodeBuffer[0] == get && d.s_Command.decodeBuffer[1] == obj)
                    return !d.s_Command.ack_rcved;
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>
        /// Reads the logger's configuration over the BLE link: identity, record status, the
        /// application blocks, the display menus or output scale of the models that have them,
        /// the calibration, the BLE timing and the clock, each taken over as it arrives. False when a block
        /// the configuration needs does not come.
        /// </summary>
        public static bool ReadConfigurationOverBLE()
        {
            SerialCommands.SERCOMCMD[] blocks =
            {
                SerialCommands.SERCOMCMD.COM_STATIC_CFG, SerialCommands.SERCOMCMD.COM_STATIC_INFO,
                SerialCommands.SERCOMCMD.COM_DYNAMIC_INFO, SerialCommands.SERCOMCMD.COM_REC_STATUS,
                SerialCommands.SERCOMCMD.COM_APPL_CLG, SerialCommands.SERCOMCMD.COM_APPL_CFG_B
            };
            foreach (SerialCommands.SERCOMCMD obj in blocks)
            {
                if (!SendGetCmdOverBLE((byte)obj))
                    return false;
                DecodeReceiveBuffer((byte)obj);
            }
            m_LoggerName = LoggerNameFromModel(CDLStaticInfo.b_model);
            bool pressure = m_LoggerName == PRESSURELOGGER || m_LoggerName == PRESSUREDISPLAYLOGGER || m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER;
            if ((m_LoggerName == PRESSUREDISPLAYLOGGER || m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER)
                && SendGetCmdOverBLE((byte)SerialCommands.SERCOMCMD.COM_APPL_CFG_C))
                DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_APPL_CFG_C);
            if (m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER && SendGetCmdOverBLE((byte)SerialCommands.SERCOMCMD.COM_SCALE_P2I_P))
                DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_SCALE_P2I_P);
            SendGetCalibrationCmd_SerialOrBLE(true);
            if (pressure && CDLStaticCfg.b_cfgrev >= m_NeedMultiCalPoints_Revision)
                SendGetMultiCalibrationPtsCmd_SerialOrBLE(true);
            m_DeviceHasBLE = SendGetCmdOverBLE((byte)SerialCommands.SERCOMCMD.COM_BLE_TIMING);
            if (m_DeviceHasBLE)
            {
                DecodeReceiveBuffer((byte)SerialCommands.SERCOMCMD.COM_BLE_TIMING);
                m_DeviceHasBLE = CDLBLETiming.BLE_Ad_Time != 0;
            }
            ViewCDLBLETiming = CDLBLETiming;
            // The live sample (decoded as it arrives) carries the logger's clock.
            if (SendGetCmdOverBLE((byte)SerialCommands.SERCOMCMD.COM_SAMPLE))
                s_Device.m_UUT_Info.m_SampleTime = s_DTTime.AddSeconds(s_Device.CDLRealTimeSample.loctime);
            return true;
        }
        #endregion

        #region Beacon list
        private void beaconlistmenuItem_Click(object sender, EventArgs e)
        {
            // Not disposed: its beacons keep adding samples to the lists the chart was given.
            BeaconListForm beacons = new BeaconListForm();
            OfferBeaconPlot(beacons);
            DialogResult result = beacons.ShowDialog(this);
            if (result == DialogResult.Yes)
            {
                PlotChosenBeacons(beacons);
            }
            else if (result == DialogResult.OK && beacons.SelectedBeaconAddress != 0)
            {
                // A beacon's logger is linked like one chosen in the BLE list; the watcher knows
                // it only after the BLE button has listened for it.
                MIBluetoothLEDevice dev = FindBLEDevice(beacons.SelectedBeaconAddress);
                if (dev == null)
                {
                    using (ClickBLEButtonForm prompt = new ClickBLEButtonForm())
                        prompt.ShowDialog(this);
                }
                else
                {
                    ConnectBLEDevice(dev);
                }
            }
            UpdateBLEConnectionText();
        }

        /// <summary>
        /// The list's design hides its "Plot Beacon" button and each beacon's "Display Beacon on
        /// Graph" box; the main window, which plots, shows them.
        /// </summary>
        public static void OfferBeaconPlot(BeaconListForm beacons)
        {
            foreach (Control button in beacons.Controls.Find("plotbeaconbutton", false))
                button.Visible = true;
            beacons.beaconlistpanel.ControlAdded += delegate (object sender, ControlEventArgs e)
            {
                BeaconListItem item = e.Control as BeaconListItem;
                if (item != null)
                    item.plotBeaconcheckBox.Visible = true;
            };
        }

        /// <summary>The heard logger with this Bluetooth address, or null.</summary>
        public static MIBluetoothLEDevice FindBLEDevice(ulong address)
        {
            byte[] b = BitConverter.GetBytes(address);
            string text = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", b[5], b[4], b[3], b[2], b[1], b[0]);
            foreach (MIBluetoothLEDevice dev in mMIBLEWatcher.DiscoveredDevices)
            {
                if (dev.Address == text)
                    return dev;
            }
            return null;
        }

        /// <summary>
        /// The channels of the beacons checked for the graph go on the chart, and each decoded
        /// channel gets a readout of its latest sample.
        /// </summary>
        public static void PlotChosenBeacons(BeaconListForm beacons)
        {
            List<BeaconItemPlot_S> plots = new List<BeaconItemPlot_S>();
            foreach (Control c in beacons.beaconlistpanel.Controls)
            {
                BeaconListItem item = c as BeaconListItem;
                if (item != null && item.PlotBeacon)
                    plots.AddRange(item.BeaconPlot);
            }
            PlotBeaconItems(plots);
            ShowBeaconReadouts(plots);
        }

        /// <summary>
        /// One BeaconDigitalDisplay per plotted channel: its latest value, and a check box that
        /// shows or hides the channel's trace.
        /// </summary>
        static void ShowBeaconReadouts(IList<BeaconItemPlot_S> plots)
        {
            if (s_BeaconDigitalDisplayPanel == null)
                return;
            DisposeChildren(s_BeaconDigitalDisplayPanel);
            foreach (BeaconItemPlot_S plot in plots)
            {
                if (!plot.isValid || plot.plotValue.Count == 0 || s_CdlPlot.Channels[plot.channelName] == null)
                    continue;
                BeaconDigitalDisplay display = new BeaconDigitalDisplay(plot.channelName);
                display.Name = plot.channelName;
                display.engunitlabel.Text = plot.channelType == BeaconChannelType_E.Pressure ? "psi" : "";
                display.channeldisplayDouble.Value = plot.plotValue[plot.plotValue.Count - 1];
                display.channelcheckBox.Checked = s_CdlPlot.Channels[plot.channelName].Visible;
                display.ChannelBoxCheckedChanged += BeaconDigitalDisplay_ChannelBoxCheckedChanged;
                s_BeaconDigitalDisplayPanel.Controls.Add(display);
            }
            SetVisible(s_BeaconDigitalDisplayPanel, s_BeaconDigitalDisplayPanel.Controls.Count > 0);
        }

        static void BeaconDigitalDisplay_ChannelBoxCheckedChanged(object sender, EventArgs e)
        {
            BeaconDigitalDisplay display = (BeaconDigitalDisplay)sender;
            if (s_CdlPlot.Channels[display.ChannelName] != null)
                s_CdlPlot.Channels[display.ChannelName].Visible = display.channelcheckBox.Checked;
        }
        #endregion
    }
}
