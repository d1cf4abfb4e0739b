/*
 * Lists Bluetooth LE advertising devices in a dialog as they are discovered and lets the user pick
 * one or ask to plot. The constructor starts a beacon manager whose actions are posted to the
 * form's synchronization context, and its added and removed events add or remove BeaconListItem
 * rows keyed by the Bluetooth address string. Clicking a row's connect button stores that device's
 * numeric address in SelectedBeaconAddress and closes the form with OK, while the plot button
 * closes it with Yes. On load, the device connected through MainForm's shared state is shown with
 * a disconnect button, which disconnects it and clears that state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using UniversalBeacon.Library.Core.Entities;
using System.Linq;
using ElneRel;
using System.Threading;

namespace SynoNex
{
    public partial class BeaconListForm : Form
    {

        /// <summary>
        /// Set from the chosen row's numeric address just before the form closes with OK; reset to
        /// 0 after a disconnect.
        /// </summary>
        public ulong SelectedBeaconAddress;

        public BeaconListForm()
        {
            InitializeComponent();

            // Wheel scrolling is routed to the same focus handling as scrollbar scrolling.
            beaconlistpanel.MouseWheel += Beaconlistpanel_MouseWheel;

            // The form thread's context is captured on the constructing thread, and the manager
            // gets a callback that runs each of its actions through it.
            _dispatcher = SynchronizationContext.Current;
            _provider = new UniversalBeaconProvider.WindowsBluetoothPacketProvider();
            _beaconManager = new UniversalBeacon.Library.Core.Entities.BeaconManager(_provider, async action =>
                _dispatcher.Post(s => action(), null));
            // WatcherOnStopped maps the reason the watcher stopped to a status string.
            _provider.WatcherStopped += WatcherOnStopped;
            _beaconManager.BeaconAdded += BeaconManagerOnBeaconAdded;
            _beaconManager.BeaconRemoved += _beaconManageOnBeaconRemoved;
            // Started only after every handler is attached, so no added beacon is raised while
            // BeaconAdded has no subscriber.
            _beaconManager.Start();
        }

        private void BeaconListForm_Load(object sender, EventArgs e)
        {
            BeaconListFormResetLanguage();

            // Each time the form loads, the list is scrolled back to the top.
            beaconlistpanel.AutoScrollPosition = new Point(beaconlistpanel.AutoScrollPosition.X, 0);
            beaconlistpanel.VerticalScroll.Value = 0;

            // The connected-device panel shows only when a device is set and flagged Connected; in
            // every other case it is hidden.
            if (MainForm.mConnectedMIBLEDevice != null)
            {
                if (MainForm.mConnectedMIBLEDevice.Connected == true)
                {
                    MainForm.SetVisible(this.connecteddevicepanel, true);
                    string s;
                    s = MainForm.mConnectedMIBLEDevice.Name;
                    // The device name may carry NUL padding, so it is cut at the first NUL and
                    // then trimmed; for example "Sensor\0\0" becomes "Sensor".
                    if (s.Contains("\0"))
                        s = s.Substring(0, s.IndexOf("\0"));
                    s =  s.Trim();
                    MainForm.SetText(this.connecteddevicelabel, s + " " + MainForm.LangCVT[520]); //Connected


                    //Move the label and button to be next to each other
                    Point lablocation = new Point(connecteddevicelabel.Location.X + connecteddevicelabel.Size.Width + 10, this.disconnectbtn.Location.Y);
                    // With the designer sizes, a label at X 3 and width 139 puts the button at X
                    // 152.
                    MainForm.SetLocation(this.disconnectbtn, lablocation);

                    //Resize the Panel around the Label and Button
                    Size panelsize = new Size(this.connecteddevicepanel.Location.X + this.disconnectbtn.Location.X + this.disconnectbtn.Width + 10, connecteddevicepanel.Height);
                    // With those numbers the panel width becomes 19 + 152 + 153 + 10 = 334,
                    // keeping the panel's height.
                    MainForm.SetSize(this.connecteddevicepanel, panelsize);
           
                }
                else
                {
                    MainForm.SetVisible(this.connecteddevicepanel, false);
                }
            } 
            else
            {
                MainForm.SetVisible(this.connecteddevicepanel, false);
            }
        }

        private void BeaconListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Fills captions from the LangCVT translation table; if any lookup throws, the remaining
        /// captions keep their designer text.
        /// </summary>
        void BeaconListFormResetLanguage()
        {
            try
            {

                Text = MainForm.LangCVT[513] + " " + MainForm.LangCVT[14]; //"Beacon List" + Bluetooth 
                disconnectbtn.Text = MainForm.LangCVT[492]; //"Disconnect";
                plotbeaconbutton.Text = MainForm.LangCVT[522]; //Plot Beacon
                pressButtonlabel.Text = MainForm.LangCVT[545]; //Press Device Button
            }

            catch { }

        }
        #region Universal Bluetooth Beacon Section

        private readonly UniversalBeaconProvider.WindowsBluetoothPacketProvider _provider;
        private readonly BeaconManager _beaconManager;

        public BeaconManager BeaconListBeaconManager
        {
            get
            {
                if (_beaconManager != null)
                {
                    return _beaconManager;
                }
                else
                    return null;
            }
        }

        private bool _restartingBeaconWatch;
        /// <summary>
        /// WatcherOnStopped reads this flag to choose its fallback status when no error information
        /// arrives; setting the current value again changes nothing.
        /// </summary>
        public bool BeaconListRestartingBeaconWatch
        {
            get { return _restartingBeaconWatch; }
            set
            {
                if (_restartingBeaconWatch == value) return;
                _restartingBeaconWatch = value;
            }
        }
        
        /// <summary>
        /// Scans the panel's rows and compares address strings, so a beacon counts as present if
        /// any row has the same address.
        /// </summary>
        private bool BeaconExistInForm(Beacon beacon)
        {
            bool Exists = false;
            if (beaconlistpanel != null)
            {
                foreach (BeaconListItem item in beaconlistpanel.Controls)
                {
                    if (item.GetType() == typeof(BeaconListItem))
                    {
                        if (item.BeaconItem.BluetoothAddressAsString == beacon.BluetoothAddressAsString)
                        {
                            Exists = true;
                            break;
                        }
                    }
                }
            }

            return Exists;
        }

        /// <summary>
        /// Always returns true; a beacon whose address already has a row is ignored, so repeated
        /// adds never create duplicate rows.
        /// </summary>
        private bool PopulateABeaconItem(Beacon beacon)
        {
            bool returnvalue = true;
            string manufacturerdata = "";
            if (BeaconExistInForm(beacon))
            {
                return returnvalue;
            }

            BeaconListItem aBLEDeviceItem;

            aBLEDeviceItem = new BeaconListItem(beacon);
            aBLEDeviceItem.Address = beacon.BluetoothAddressAsString;
            aBLEDeviceItem.SignalStrength = Convert.ToDouble(beacon.Rssi);
            aBLEDeviceItem.UpdatedTime = beacon.Timestamp.LocalDateTime;
            aBLEDeviceItem.BLEName = beacon.DeviceName;
            aBLEDeviceItem.ConnectButtonClicked += ABeaconItem_ConnectButtonClicked;


            // The frames are copied to a list before they are enumerated.
            foreach (BeaconFrameBase frame in beacon.BeaconFrames.ToList())
            {
                if (manufacturerdata != "")
                {
                    manufacturerdata += "    ";
                }
                // Each frame payload is decoded as UTF-8 and joined with four spaces, so payloads
                // "AB" and "CD" give "AB    CD".
                manufacturerdata += System.Text.Encoding.UTF8.GetString(frame.Payload, 0, frame.Payload.Length);
                    
            }
            aBLEDeviceItem.FramePayLoad = manufacturerdata;


            if (beaconlistpanel != null)
            {
                aBLEDeviceItem.Width = beaconlistpanel.Width;
                aBLEDeviceItem.Dock = DockStyle.Top;

                // AddBeaconItem moves the insertion onto the panel's thread when it is called from
                // another thread.
                AddBeaconItem(beaconlistpanel, aBLEDeviceItem);
            }


            return returnvalue;
        }

        private void BeaconManagerOnBeaconAdded(object sender, Beacon beacon)
        {
            this.PopulateABeaconItem(beacon);
        }

        private void _beaconManageOnBeaconRemoved(object sender, Beacon e)
        {
            RemoveABeaconItem(e);
        }
        void RemoveABeaconItem(Beacon beacon)
        {
            if (!BeaconExistInForm(beacon))
                return;

            // The method returns right after the removal, because changing the Controls collection
            // and then continuing the foreach would make the enumerator throw.
            foreach (BeaconListItem item in beaconlistpanel.Controls)
            {
                if(item.GetType() == typeof(BeaconListItem))
                {
                    if (item.BeaconItem.BluetoothAddressAsString == beacon.BluetoothAddressAsString)
                    {
                        beaconlistpanel.Controls.Remove(item);
                        return;
                    }
                }

            }

        }
        /// <summary>
        /// The sender is the row that raised the click, and its numeric address is kept for the
        /// caller to read after the form closes.
        /// </summary>
        private void ABeaconItem_ConnectButtonClicked(object sender, EventArgs e)
        {
            SelectedBeaconAddress = ((BeaconListItem)sender).BeaconItem.BluetoothAddress;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private async void disconnectbtn_Click(object sender, EventArgs e)
        {
            if (MainForm.mMIBLEWatcher != null && MainForm.mConnectedMIBLEDevice != null)
            {
               // The label and shared state are updated only after the disconnect has completed;
               // the panel is hidden whether or not a device was connected.
               await MainForm.mMIBLEWatcher.DisconnectADevice(false);
                string s1;
                s1 = MainForm.mConnectedMIBLEDevice.Name;
                if (s1.Contains("\0"))
                    s1 = s1.Substring(0, s1.IndexOf("\0"));
                s1 = s1.Trim();
                MainForm.SetText(this.connecteddevicelabel, s1 + " " + MainForm.LangCVT[521]); //Disconnected
                MainForm.mConnectedMIBLEDevice.Connected = false;
                // Clearing the shared device means the next load of this form hides the
                // connected-device panel.
                MainForm.mConnectedMIBLEDevice = null;
                SelectedBeaconAddress = 0;
            }
            MainForm.SetVisible(this.connecteddevicepanel, false);
        }



        private delegate void AddBeaconItemDelegate(Control target, BeaconListItem aBeacon);

        /// <summary>
        /// When called from a worker thread, Invoke runs this same method synchronously on the
        /// control's thread, where InvokeRequired is false and the row is added directly.
        /// </summary>
        public static void AddBeaconItem(Control target, BeaconListItem aBeacon)
        {
            if (target.InvokeRequired)
            {
                AddBeaconItemDelegate call = new AddBeaconItemDelegate(AddBeaconItem);
                target.Invoke(call, new object[] { target, aBeacon });
            }
            else
            {
                target.Controls.Add(aBeacon);
            }
        }


        private delegate void SetHeightDelegate(Control target, int height);
        /// <summary>
        /// Uses the same marshalling pattern as AddBeaconItem, applied to a control's height.
        /// </summary>
        public static void SetHeight(Control target, int height)
        {

            if (target.InvokeRequired)
            {
                SetHeightDelegate call = new SetHeightDelegate(SetHeight);
                target.Invoke(call, new object[] { target, height });
            }
            else
            {
                target.Height = height;
            }

        }

        /// <summary>
        /// Captured in the constructor; the beacon manager posts its actions through it so that row
        /// changes run on the form's thread.
        /// </summary>
        SynchronizationContext _dispatcher;
        private void plotbeaconbutton_Click(object sender, EventArgs e)
        {
            // Yes separates the plot choice from OK, which means a device was chosen for
            // connection.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void WatcherOnStopped(object sender, UniversalBeacon.Library.Core.Interop.BTError btError)
        {
            string statusText = null;
            if (btError != null)
            {
                // Each known error code maps to a fixed status string, and any code not listed
                // here throws ArgumentOutOfRangeException.
                switch (btError.BluetoothErrorCode)
                {
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.Success:
                        statusText = "WatchingSuccessfullyStopped";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.RadioNotAvailable:
                        statusText = "ErrorNoRadioAvailable";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.ResourceInUse:
                        statusText = "ErrorResourceInUse";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.DeviceNotConnected:
                        statusText = "ErrorDeviceNotConnected";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.DisabledByPolicy:
                        statusText = "ErrorDisabledByPolicy";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.NotSupported:
                        statusText = "ErrorNotSupported";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.OtherError:
                        statusText = "ErrorOtherError";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.DisabledByUser:
                        statusText = "ErrorDisabledByUser";

                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.ConsentRequired:
                        statusText = "ErrorConsentRequired";
                        break;
                    case UniversalBeacon.Library.Core.Interop.BTError.BluetoothError.TransportNotSupported:
                        statusText = "ErrorTransportNotSupported";
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Even if the watcher stop is triggered by Stop(), the owner of this class (e.g. the UI) is expected
            // to interpret this as "user" aborted watching.
            if (statusText == null)
            {
                // Without error information, the restart flag decides between a failed restart and
                // an ordinary abort.
                statusText = _restartingBeaconWatch ? "FailedRestartingBluetoothWatch" : "AbortedWatchingBeacons";
            }

        }

        private void beaconlistpanel_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling moves focus to the plot button.
            plotbeaconbutton.Focus();
        }

        private void Beaconlistpanel_MouseWheel(object sender, MouseEventArgs e)
        {
            plotbeaconbutton.Focus();
        }
        #endregion

    }
}
