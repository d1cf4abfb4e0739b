using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BluetoothLE;

namespace ElneRel
{
    /// <summary>
    /// A Bluetooth LE logger the watcher has heard: its advertised name, its device id (which
    /// holds the Bluetooth address, e.g. "BluetoothLE#BluetoothLE00:11:22:33:44:55-ef:71:01:e5:df:ca")
    /// and whether the program holds a link to it. Over the link it takes the logger's frames and
    /// hands back the logger's replies.
    /// </summary>
    public class MIBluetoothLEDevice
    {
        private IBleLink m_Link;

        public MIBluetoothLEDevice(string name, string deviceId)
        {
            Name = name;
            DeviceId = deviceId;
        }

        public string Name { get; private set; }

        public string DeviceId { get; private set; }

        public bool Connected { get; set; }

        /// <summary>The device's Bluetooth address: the part of the id after the last '-'.</summary>
        public string Address
        {
            get { return DeviceId.Substring(DeviceId.LastIndexOf('-') + 1).ToUpper(); }
        }

        /// <summary>Bytes from the device, raised on the link's thread.</summary>
        public event Action<byte[]> DataReceived;

        /// <summary>Sends bytes to the device; false without a link.</summary>
        public bool SendData(byte[] data)
        {
            IBleLink link = m_Link;
            return Connected && link != null && link.Write(data);
        }

        internal void Open(IBleLink link)
        {
            m_Link = link;
            link.Received += Link_Received;
            Connected = true;
        }

        internal void Close()
        {
            IBleLink link = m_Link;
            m_Link = null;
            if (link != null)
            {
                link.Received -= Link_Received;
                link.Close();
            }
            Connected = false;
        }

        private void Link_Received(byte[] data)
        {
            Action<byte[]> handler = DataReceived;
            if (handler != null)
                handler(data);
        }
    }

    /// <summary>
    /// Listens for Bluetooth LE loggers through the radio, keeps the ones it has heard and holds
    /// the link to the one the program connects.
    /// </summary>
    public class MIBluetoothLEWatcher
    {
        private readonly List<MIBluetoothLEDevice> m_DiscoveredDevices = new List<MIBluetoothLEDevice>();

        public IEnumerable<MIBluetoothLEDevice> DiscoveredDevices
        {
            get { return m_DiscoveredDevices; }
        }

        /// <summary>
        /// Hears the advertisements in range now and adds each device not yet in the list.
        /// </summary>
        public void StartListening()
        {
            IBleRadio radio = BleRadio.Current;
            foreach (BleAdvertiser heard in radio.Scan())
            {
                string id = "BluetoothLE#BluetoothLE" + radio.Address.ToLower() + "-" + heard.Address.ToLower();
                if (!m_DiscoveredDevices.Exists(d => d.DeviceId == id))
                    m_DiscoveredDevices.Add(new MIBluetoothLEDevice(heard.Name, id));
            }
        }

        /// <summary>Opens a link to a device of the list; false when it is no longer in range.</summary>
        public bool ConnectADevice(MIBluetoothLEDevice device)
        {
            if (device.Connected)
                return true;
            IBleLink link = BleRadio.Current.Connect(device.Address);
            if (link == null)
                return false;
            device.Open(link);
            return true;
        }

        /// <summary>
        /// Drops the link to the connected device; with forget set it also leaves the list.
        /// </summary>
        public Task DisconnectADevice(bool forget)
        {
            foreach (MIBluetoothLEDevice dev in m_DiscoveredDevices.ToArray())
            {
                if (dev.Connected)
                {
                    dev.Close();
                    if (forget)
                        m_DiscoveredDevices.Remove(dev);
                }
            }
            return Task.CompletedTask;
        }
    }
}
