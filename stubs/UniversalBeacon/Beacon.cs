// Stand-in for the outside library UniversalBeacon: the Beacon entity and its frames (BeaconFrameBase),
// written from the callers in SynoNex/src/BeaconListForm.cs and BeaconListItem.cs. A Beacon is filled
// by the stand-in BeaconManager from the advertisements of the beacon source (see beacon-source.txt).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace UniversalBeacon.Library.Core.Entities
{
    /// <summary>One frame of a beacon advertisement: the advertised bytes.</summary>
    public class BeaconFrameBase
    {
        internal BeaconFrameBase(byte[] payload)
        {
            if (payload == null)
                throw new ArgumentNullException("payload");
            Payload = payload;
        }

        public byte[] Payload { get; private set; }
    }

    /// <summary>
    /// A beacon that has been heard. BeaconManager updates it on each advertisement and raises PropertyChanged:
    /// "Rssi" when the signal strength changed, "Timestamp", then "FrameChanged"; BeaconFrames then holds the
    /// frames of that advertisement.
    /// </summary>
    public class Beacon : INotifyPropertyChanged
    {
        private readonly List<BeaconFrameBase> m_Frames = new List<BeaconFrameBase>();
        private short m_Rssi;

        internal Beacon(ulong bluetoothAddress, string deviceName)
        {
            BluetoothAddress = bluetoothAddress;
            DeviceName = deviceName;
            BeaconFrames = new ReadOnlyCollection<BeaconFrameBase>(m_Frames);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ulong BluetoothAddress { get; private set; }

        /// <summary>The address as six hex byte pairs, e.g. "D4:36:39:A1:00:01".</summary>
        public string BluetoothAddressAsString
        {
            get
            {
                byte[] bytes = BitConverter.GetBytes(BluetoothAddress);
                return string.Join(":", Enumerable.Range(0, 6).Select(i => bytes[5 - i].ToString("X2")));
            }
        }

        /// <summary>The advertised name; null when the beacon advertises none.</summary>
        public string DeviceName { get; private set; }

        /// <summary>Received signal strength of the latest advertisement, in dBm.</summary>
        public short Rssi
        {
            get { return m_Rssi; }
        }

        /// <summary>When the latest advertisement was heard.</summary>
        public DateTimeOffset Timestamp { get; private set; }

        public ReadOnlyCollection<BeaconFrameBase> BeaconFrames { get; private set; }

        // Takes one advertisement heard at 'time'; raises nothing. Returns whether the signal strength changed.
        internal bool Apply(short rssi, DateTimeOffset time, IEnumerable<BeaconFrameBase> frames)
        {
            bool rssiChanged = rssi != m_Rssi;
            m_Rssi = rssi;
            Timestamp = time;
            m_Frames.Clear();
            m_Frames.AddRange(frames);
            return rssiChanged;
        }

        internal void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
