// Stand-in for System.IO.Ports.SerialPort together with the logger on its far end, compiled in
// only where a real port cannot reach a logger (under Mono, Open fails on a pseudo-terminal and
// DataReceived is never raised). Declared in namespace AldeNex, it takes the place of
// System.IO.Ports.SerialPort for code in that namespace (UUTDevice, the port search) without an
// edit to it. Bytes written are gathered into frames for SimulatedLogger.Attached; its replies
// are raised through DataReceived from this port's own thread, as a real port does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace AldeNex
{
    public class SerialPort : Component
    {
        readonly object m_lock = new object();
        readonly Queue<byte> m_input = new Queue<byte>();
        readonly List<byte> m_frame = new List<byte>();
        SimulatedLogger m_logger;
        Thread m_eventThread;
        bool m_open;
        bool m_newData;

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }

        /// <summary>The logger does not assert CTS.</summary>
        public bool CtsHolding
        {
            get { return false; }
        }

        public bool IsOpen
        {
            get { return m_open; }
        }

        public event SerialDataReceivedEventHandler DataReceived;

        /// <summary>The ports on this machine: the attached logger's, if one is plugged in.</summary>
        public static string[] GetPortNames()
        {
            SimulatedLogger logger = SimulatedLogger.Attached;
            return logger == null ? new string[0] : new string[] { logger.PortName };
        }

        public void Open()
        {
            if (m_open)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            SimulatedLogger logger = SimulatedLogger.Attached;
            if (logger == null || !string.Equals(logger.PortName, PortName, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("The port '" + PortName + "' does not exist.");
            }
            m_logger = logger;
            lock (m_lock)
            {
                m_input.Clear();
                m_frame.Clear();
                m_newData = false;
                m_open = true;
            }
            m_eventThread = new Thread(RaiseEvents);
            m_eventThread.IsBackground = true;
            m_eventThread.Name = "SerialPort " + PortName;
            m_eventThread.Start();
        }

        public void Close()
        {
            Thread t = m_eventThread;
            lock (m_lock)
            {
                m_open = false;
                Monitor.PulseAll(m_lock);
            }
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(1000);
            }
            m_eventThread = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_open)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public int BytesToRead
        {
            get
            {
                lock (m_lock)
                {
                    return m_input.Count;
                }
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (m_lock)
            {
                if (!m_open)
                {
                    throw new InvalidOperationException("The port is closed.");
                }
                int n = 0;
                while (n < count && m_input.Count > 0)
                {
                    buffer[offset + n++] = m_input.Dequeue();
                }
                return n;
            }
        }

        /// <summary>
        /// Sends bytes to the logger. A frame starts at STX and ends after length + 3 bytes; bytes
        /// between frames are line noise and dropped. Each complete frame is answered at once.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            if (!m_open)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            for (int i = offset; i < offset + count; i++)
            {
                byte b = buffer[i];
                if (m_frame.Count == 0 && b != SimulatedLogger.STX)
                {
                    continue;
                }
                m_frame.Add(b);
                if (m_frame.Count >= 3 && m_frame.Count == ((m_frame[1] << 8) | m_frame[2]) + 3)
                {
                    byte[] frame = m_frame.ToArray();
                    m_frame.Clear();
                    List<byte[]> replies = m_logger.HandleFrame(frame);
                    lock (m_lock)
                    {
                        foreach (byte[] reply in replies)
                        {
                            foreach (byte r in reply)
                            {
                                m_input.Enqueue(r);
                            }
                        }
                        m_newData = true;
                        Monitor.PulseAll(m_lock);
                    }
                }
            }
        }

        /// <summary>The port's event thread: raises DataReceived each time new bytes have come in.</summary>
        void RaiseEvents()
        {
            while (true)
            {
                lock (m_lock)
                {
                    while (m_open && !m_newData)
                    {
                        Monitor.Wait(m_lock);
                    }
                    if (!m_open)
                    {
                        return;
                    }
                    m_newData = false;
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null)
                {
                    handler(this, null);
                }
            }
        }
    }
}
