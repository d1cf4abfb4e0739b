// Stand-in for a device: the PC's Bluetooth LE radio. The plain interface that ElneRel's watcher and
// device use to hear BLE loggers and to exchange frames with one (BleRadio.Current); the stand-in
// behind it is SimulatedBleRadio.
using System;
using System.Collections.Generic;

namespace BluetoothLE
{
    /// <summary>A connectable device the radio hears: its advertised name and its address ("EF:71:01:E5:DF:CA").</summary>
    public class BleAdvertiser
    {
        public BleAdvertiser(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; private set; }

        public string Address { get; private set; }
    }

    /// <summary>An open link to one device: bytes written go to it, its bytes come back through Received.</summary>
    public interface IBleLink
    {
        bool Connected { get; }

        /// <summary>Sends bytes to the device; false when the link is closed.</summary>
        bool Write(byte[] data);

        /// <summary>Bytes from the device, raised on the radio's own thread.</summary>
        event Action<byte[]> Received;

        void Close();
    }

    /// <summary>The radio: its own address, the devices it hears now, a link to one of them.</summary>
    public interface IBleRadio
    {
        string Address { get; }

        IList<BleAdvertiser> Scan();

        /// <summary>A link to the device with this address, or null when it is not heard.</summary>
        IBleLink Connect(string address);
    }

    /// <summary>The radio of this machine.</summary>
    public static class BleRadio
    {
        public static readonly IBleRadio Current = new SimulatedBleRadio();
    }
}
