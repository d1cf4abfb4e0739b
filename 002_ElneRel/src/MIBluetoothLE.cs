using System.Collections.Generic;
using System.Threading.Tasks;

namespace ElneRel
{
    /// <summary>
    /// A Bluetooth LE logger the watcher has heard: its advertised name, its device id (which
    /// holds the Bluetooth address, e.g. "BluetoothLE#BluetoothLE00:11:22:33:44:55-ef:71:01:e5:df:ca")
    /// and whether the program holds a link to it.
    /// </summary>
    public class MIBluetoothLEDevice
    {
        public MIBluetoothLEDevice(string name, string deviceId)
        {
            Name = name;
            DeviceId = deviceId;
        }

        public string Name { get; private set; }

        public string DeviceId { get; private set; }

        public bool Connected { get; set; }
    }

    /// <summary>
    /// Listens for Bluetooth LE loggers and keeps the ones it has heard.
    /// </summary>
    public class MIBluetoothLEWatcher
    {
        private readonly List<MIBluetoothLEDevice> m_DiscoveredDevices = new List<MIBluetoothLEDevice>();

        public IEnumerable<MIBluetoothLEDevice> DiscoveredDevices
        {
            get { return m_DiscoveredDevices; }
        }

        /// <summary>
        /// Starts hearing advertisements. Here there is no Bluetooth LE radio to listen on, so
        /// no device is added.
        /// </summary>
        public void StartListening()
        {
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
                    dev.Connected = false;
                    if (forget)
                        m_DiscoveredDevices.Remove(dev);
                }
            }
            return Task.CompletedTask;
        }
    }
}
