// Stand-in for a device: the PC's Bluetooth LE radio with the logger's BLE link on its far end. It
// hears the logger plugged into this machine (AldeNex.SimulatedLogger.Attached, the same one the
// serial-port stand-in reaches) while that logger advertises, i.e. holds a BLE timing block with a
// nonzero advertising time (a logger without the BLE radio does not). A link carries the same
// frames as the serial line: bytes written are gathered into frames for the logger, and its reply
// frames come back through Received from the link's own thread, as BLE notifications do.
using System;
using System.Collections.Generic;
using System.Threading;
using AldeNex;

namespace BluetoothLE
{
    public class SimulatedBleRadio : IBleRadio
    {
        public string Address
        {
            get { return "00:1A:7D:DA:71:13"; }
        }

        public IList<BleAdvertiser> Scan()
        {
            List<BleAdvertiser> heard = new List<BleAdvertiser>();
            SimulatedLogger logger = SimulatedLogger.Attached;
            if (Advertises(logger))
            {
                heard.Add(new BleAdvertiser(logger.Model + " " + logger.SerialNumber, AddressOf(logger)));
            }
            return heard;
        }

        public IBleLink Connect(string address)
        {
            SimulatedLogger logger = SimulatedLogger.Attached;
            if (!Advertises(logger) || !string.Equals(AddressOf(logger), address, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return new SimulatedBleLink(logger);
        }

        /// <summary>True when the logger holds a BLE timing block with a nonzero advertising time.</summary>
        static bool Advertises(SimulatedLogger logger)
        {
            byte[] timing = logger == null ? null : logger.Block(SimulatedLogger.OBJ_BLE_TIMING);
            return timing != null && timing.Length >= 4 && BitConverter.ToUInt16(timing, 2) != 0;
        }

        /// <summary>A random static address (top bits 11) made from the logger's serial number.</summary>
        static string AddressOf(SimulatedLogger logger)
        {
            uint hash = 2166136261;
            foreach (char c in logger.SerialNumber)
            {
                hash = (hash ^ c) * 16777619;
            }
            byte[] a = { 0xC0, (byte)(hash >> 24), (byte)(hash >> 16), (byte)(hash >> 8), (byte)hash, (byte)logger.SerialNumber.Length };
            return string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", a[0], a[1], a[2], a[3], a[4], a[5]);
        }
    }

    /// <summary>The logger's end of a BLE link: frames in, reply frames out.</summary>
    class SimulatedBleLink : IBleLink
    {
        readonly SimulatedLogger m_logger;
        readonly object m_lock = new object();
        readonly Queue<byte[]> m_replies = new Queue<byte[]>();
        readonly List<byte> m_frame = new List<byte>();
        readonly Thread m_thread;
        bool m_connected = true;

        public SimulatedBleLink(SimulatedLogger logger)
        {
            m_logger = logger;
            m_thread = new Thread(Notify);
            m_thread.IsBackground = true;
            m_thread.Name = "BLE link";
            m_thread.Start();
        }

        public event Action<byte[]> Received;

        public bool Connected
        {
            get { return m_connected; }
        }

        /// <summary>A frame starts at STX and ends after length + 3 bytes; bytes between frames are dropped.</summary>
        public bool Write(byte[] data)
        {
            if (!m_connected)
            {
                return false;
            }
            foreach (byte b in data)
            {
                if (m_frame.Count == 0 && b != SimulatedLogger.STX)
                {
                    continue;
                }
                m_frame.Add(b);
                if (m_frame.Count >= 3 && m_frame.Count == ((m_frame[1] << 8) | m_frame[2]) + 3)
                {
                    List<byte[]> replies = m_logger.HandleFrame(m_frame.ToArray());
                    m_frame.Clear();
                    lock (m_lock)
                    {
                        foreach (byte[] reply in replies)
                        {
                            m_replies.Enqueue(reply);
                        }
                        Monitor.PulseAll(m_lock);
                    }
                }
            }
            return true;
        }

        public void Close()
        {
            lock (m_lock)
            {
                m_connected = false;
                Monitor.PulseAll(m_lock);
            }
            if (Thread.CurrentThread != m_thread)
            {
                m_thread.Join(1000);
            }
        }

        /// <summary>The link's thread: hands each reply frame to Received while the link is open.</summary>
        void Notify()
        {
            while (true)
            {
                byte[] reply;
                lock (m_lock)
                {
                    while (m_connected && m_replies.Count == 0)
                    {
                        Monitor.Wait(m_lock);
                    }
                    if (!m_connected)
                    {
                        return;
                    }
                    reply = m_replies.Dequeue();
                }
                Action<byte[]> handler = Received;
                if (handler != null)
                {
                    handler(reply);
                }
            }
        }
    }
}
