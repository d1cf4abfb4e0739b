/*
 * Lets the user pick a BLE device from a list box and hands the choice back through
 * mSelectedDeviceName and DialogResult. Building the form starts the shared watcher in MainForm
 * listening, and the static Add/Remove helpers move list edits onto the list box's UI thread, so
 * they can be called from any thread. On load, the connected-device panel is shown only when
 * MainForm holds a device whose Connected flag is set. Picking an item finds the device by the
 * address at the end of the item text, and the Disconnect button clears MainForm's
 * connected-device state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SynoNex
{
    public partial class BLEDeviceListForm : Form
    {
        private readonly object mThreadLock = new object();

        public string mSelectedDeviceName;

        #region Delegate
        private delegate void AddItemToListBoxDelegate(ListBox target, string parm);
        /// <summary>
        /// Off the UI thread this calls itself again through Invoke, which blocks until the add
        /// finishes and then takes the else branch on the control's thread.
        /// </summary>
        public static void AddItemToListBox(ListBox target, string text)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new AddItemToListBoxDelegate(AddItemToListBox), new object[] { target, text });
            }
            else
            {
                target.Items.Add(text);
            }
        }

        private delegate void RemoveItemFromListBoxDelegate(ListBox target, string parm);
        /// <summary>
        /// Uses the same Invoke pattern as AddItemToListBox; Items.Remove drops the first equal
        /// string and does nothing if it is absent.
        /// </summary>
        public static void RemoveItemFromListBox(ListBox target, string text)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new RemoveItemFromListBoxDelegate(RemoveItemFromListBox), new object[] { target, text });
            }
            else
            {
                target.Items.Remove(text);
            }
        }

        #endregion

        public BLEDeviceListForm()
        {
            InitializeComponent();
            mSelectedDeviceName = "";
            // Discovery starts here, before Load, so the list can begin filling while the form is
            // still being set up.
            MainForm.mMIBLEWatcher.StartListening();
        }

        private void BLEDeviceListForm_Load(object sender, EventArgs e)
        {
            ReloadLanguage();

            if (MainForm.mConnectedMIBLEDevice != null)
            {
                if (MainForm.mConnectedMIBLEDevice.Connected)
                {
                    MainForm.SetVisible(connectedBLEdevicepanel, true);
                    MainForm.SetText(connectedBLEDevicelabel, MainForm.mConnectedMIBLEDevice.Name.Trim() + " is connected");
                }
                else
                {
                    MainForm.SetVisible(connectedBLEdevicepanel, false);
                }
            }
            else
            {
                MainForm.SetVisible(connectedBLEdevicepanel, false);
            }
        }

        /// <summary>
        /// Replaces the designer texts with translated strings looked up by index; the trailing
        /// comments give the English meaning.
        /// </summary>
        private void ReloadLanguage()
        {
            this.Text = "BLE " + MainForm.LangCVT[14];       // Device List
            disconnect.Text = MainForm.LangCVT[492];         // Disconnect
            selectedevicelabel.Text = MainForm.LangCVT[493]; // Select a device to connect
            closebtn.Text = MainForm.LangCVT[494];           // Close
        }

        private void closebtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.Cancel;
        }

        private void bledevicelistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name is cleared first, so an empty item or a parse failure leaves it empty.
            mSelectedDeviceName = "";
            try
            {
                string itemstr = (string)bledevicelistBox.SelectedItem;
                if (itemstr == null || itemstr == "")
                {
                    // This return skips setting DialogResult, so the form stays open.
                    return;
                }

                // Example: for "Dev EF:71:01:E5:DF:CA" the last ':' is 14 characters into the
                // address, so Substring(index - 14, 17) takes the whole address. If the text is
                // shorter than that, Substring throws and the catch clears the name.
                int index = itemstr.LastIndexOf(':');
                if (index != -1)
                {
                    string address = itemstr.Substring(index - 14, 17); // EF:71:01:E5:DF:CA takes 17 btyes

                    foreach (ElneRel.MIBluetoothLEDevice dev in MainForm.mMIBLEWatcher.DiscoveredDevices)
                    {
                        // The match ignores case and tests the address as a substring of DeviceId;
                        // the first device that matches supplies the name.
                        if (dev.DeviceId.ToLower().Contains(address.ToLower()))
                        {
                            mSelectedDeviceName = dev.Name;
                            break;
                        }
                    }
                }
            }
            catch
            {
                mSelectedDeviceName = "";
            }

            // This is reached even when nothing matched, so the caller can get OK with an empty
            // name.
            DialogResult = DialogResult.OK;
        }

        private async void disconnect_Click(object sender, EventArgs e)
        {
            if (MainForm.mMIBLEWatcher != null && MainForm.mConnectedMIBLEDevice != null)
            {
                await MainForm.mMIBLEWatcher.DisconnectADevice(false);
                // The name is read here, before the shared reference is set to null below; the
                // panel stays visible and shows the disconnected text.
                MainForm.SetText(connectedBLEDevicelabel, MainForm.mConnectedMIBLEDevice.Name.Trim() + " is disconnected");
                MainForm.mConnectedMIBLEDevice.Connected = false;
                MainForm.mConnectedMIBLEDevice = null;
                mSelectedDeviceName = "";
            }
        }
    }
}
