using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ElneRel;
using UniversalBeacon.Library.Core.Entities;

namespace SynoNex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must run before any window is created, because
            // SetCompatibleTextRenderingDefault throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }

    class RemoteReceiveData
    {
        public static void RemoteReceiveInit()
        {
            // The thread is a foreground thread, so the process stays alive after the window
            // closes until DataReceive_Stop ends this loop.
            MainForm.m_RemoteReceiveThread = new Thread(delegate () { DataReceive_Start(); });
            MainForm.m_RemoteReceiveThread.Start();
        }

        static int MAX_INBUF = 2048;
        /// <summary>
        /// One shared buffer is reused on every pass, so its contents hold only until the next
        /// read.
        /// </summary>
        static Byte[] inBuffer = new Byte[MAX_INBUF];

        public static void DataReceive_Start()
        {
            while (true)
            {
                try
                {
                    // A handle of 0 means no device is open, so the loop idles until one is.
                    if (MainForm.m_USBHandle == 0)
                    {
                        Thread.Sleep(100);
                    }
                    else
                    {
                        int i;
                        int lpdwAmountInRxQueue = 0;
                        int lpdwEventStatus = -1;
                        int siUSBStatus = MainForm.SI_CheckRXQueue(MainForm.m_USBHandle, out lpdwAmountInRxQueue, out lpdwEventStatus);

                        if (siUSBStatus == (int)SIUSB.SI_STATUS.SI_SUCCESS)
                        {
                            int lpdwBytesReturned = 0;

                            // When no data is ready, the loop waits only 10 ms before polling
                            // again. Failed status checks and failed reads back off for 100 ms
                            // instead.
                            if (lpdwEventStatus == (int)SIUSB.SI_RECEIVEQUEUE_STATUS.SI_RX_READY)
                            {
                                // Caps each read at the buffer size so SI_Read never writes past
                                // inBuffer. With 3000 bytes queued, 2048 are read now and the
                                // other 952 on the next pass.
                                if (lpdwAmountInRxQueue >= MAX_INBUF)
                                {
                                    siUSBStatus = MainForm.SI_Read(MainForm.m_USBHandle, inBuffer, MAX_INBUF, out lpdwBytesReturned, null);
                                }
                                else
                                {
                                    siUSBStatus = MainForm.SI_Read(MainForm.m_USBHandle, inBuffer, lpdwAmountInRxQueue, out lpdwBytesReturned, null);
                                }

                                if (siUSBStatus == (int)SIUSB.SI_STATUS.SI_SUCCESS)
                                {
                                    // Bytes are handed over one at a time and in arrival order, on
                                    // this receive thread rather than the UI thread.
                                    for (i = 0; i < lpdwBytesReturned; i++)
                                        MainForm.USBPortDataReceive(inBuffer[i]);
                                }
                                else
                                    Thread.Sleep(100);
                            }
                            else
                                Thread.Sleep(10);
                        }
                        else
                            Thread.Sleep(100);
                    }
                }
                catch
                {
                    // Any exception is swallowed and polling resumes after 100 ms. Only Abort ends
                    // the loop, because ThreadAbortException is raised again at the end of this
                    // catch.
                    Thread.Sleep(100);
                }
            }
        }

        public static void DataReceive_Stop()
        {
            // Calling this before RemoteReceiveInit does nothing.
            if (MainForm.m_RemoteReceiveThread != null)
                MainForm.m_RemoteReceiveThread.Abort();
        }
    }

    public class SerialCommands
    {
        public enum MSSG_STATE
        {
            // receiving states for header, length, data
            RECV_IDLE = 0,
            RECV_CNTM = 1,
            RECV_CNTL = 2,
            RECV_BUF = 3,
            RECV_CS = 4,
            NEW_MSG = 5,
            DO_MSG = 6,
            DID_MSG = 7,

            /// <summary>
            /// Transmit states start at 0x80, so the high bit separates them from the receive
            /// states 0 to 7.
            /// </summary>
            XMIT_STX = (unchecked((int)0x80)),
            XMIT_CNTM = (XMIT_STX + 1),
            XMIT_CNTL = (XMIT_STX + 2),
            XMIT_BUF = (XMIT_STX + 3),
            XMIT_CS = (XMIT_STX + 4),
            XMIT_TC = (XMIT_STX + 5)
        };

        public struct COMMAND
        {
            public byte cmdFunc;
            public byte objName;
            public bool cmdTimedOut;
            public bool ack_rcved;
            public bool nack_rcved;
            public bool buildingPk;
            public bool cmdPacketRcved;
            public int buildPkIndex;
            public int decodePkIndex;
            public byte[] cmdBuffer;
            public byte[] pkBuffer;
            public byte[] decodeBuffer;
        }

        public enum SERCOMFUNC
        {
            CCF_NOP = 0,
            CCF_READ = 1,
            CCF_WRITE = 2,
            NAK_MSSG = 3,
            CCF_BSL = 4,
            BLE_DISCONNECT = 5,
            /// <summary>
            /// One past the highest regular function code, 5.
            /// </summary>
            CCF_LAST_CMD = 6,

            /// <summary>
            /// These codes sit at the top of the byte range, apart from the regular codes 0 to 6.
            /// </summary>
            LOGGER_BOOT_BSL_CMD = 254,

            PC_DUMM_CMD = 255,
        }

        /*             Legacy byte definitions            */
        public enum SERCOMCMD
        {
            COM_DUMMY = 0,						//	dummy object
            COM_STATIC_CFG = 1,                 //  legacy individual packet structure
            COM_APPL_CLG = 2,                  //  legacy2 individual packet structure
            COM_APPL_CLG_1 = 3,                 //  legacy3 individual packet structure
            COM_APPL_CLG_2 = 4,                 //  legacy4 individual packet structure
            COM_STATIC_INFO = 5,                //  static information (read only)
            COM_DYNAMIC_INFO = 6,               //  dynamic information (read only)
            COM_REC_STATUS = 7,                 //  recorder status
            COM_RECORDED_DATA = 8,              //  recording archived data
            COM_MEMORY = 9,						//	formated for full eeprom dump
            COM_SAMPLE = 10,                    //  analog inputs array  
            /// <summary>
            /// Same value as COM_SAMPLE, so the two names cannot be told apart once converted to a
            /// number.
            /// </summary>
            COM_SAMPLE_INST = 10,               //  analog inputs array for instantaneous readings
            COM_SAMPLE_NORM = 11,               //  analog inputs array for current reading EGU normalized over the range
            COM_OPER_INFO = 12,                 //  operator header information  
            COM_CALIBR_DATA = 13,               //  calibration data for current PN
            COM_APPL_CFG_B = 14,                //  extended clg message
            COM_CALIBR_DATA_EXT = 15,           //  calibration data extension for current PN
            COM_CALIBR_DATA_B = 16,             //  32 point Calibration Curve
            COM_AMB_COR1 = 17,                  //  second legacy ambient extended clg message
            COM_APPL_CFG_C = 18,                //  extended clg message
            COM_FORENSIC = 19,                //  forensic data  
            COM_SET_DAC = 20,                   // DAC
            COM_CAL_DAC = 21,                   // DAC with max count
            COM_DAC_VERIFY = 22,                // DAC verify
            COM_SCALE_P2I_P = 23,               // P2I pressure scale factor.
            COM_SCALE_P2I_I = 24,               // P2I current scale factor.
            COM_FAST_CAL = 25,              // Perform fast internal calibration.
            COM_STEP_COUNT = 26,              // Retrieve step count.
            COM_MULTIPLE_POINTS_CALIBRATION_DATA = 27, //  Multiple points calibration Curve
            COM_BLE_TIMING = 28,				// Read/write the BLE Timing Parameters
            COM_BLE_AT = 29,				// Send AT command to the BLE Module
            COM_BLE_AT_EMB = 30,				// Send AT command to the BLE Module with time constraint exception
            /// <summary>
            /// One past the highest object code, 30.
            /// </summary>
            COM_LST_CMD = 31
        }

        public enum CheckSum
        {
            ACK_CKSUM = 238,
            NAK_CKSUM = 231,
        }

        public enum GeneralPacket
        {
            STX = 0x02,         //!< Start of packet in normal mode
            ACK = 0x06,         //!< Acknowledge
            CAN = 0x12,         //!< Cancel command
            NAK = 0x15,         //!< Negative Acknowledge
        }

        public SerialCommands()
        {
        }
    }

    class SIUSB
    {
        public enum SI_INPUTOUTPUTPINCHAR
        {
            sI_HELD_INACTIVE = 0,
            SI_HELD_ACTIVE = 1,

            SI_FIRMWARE_CONTROLLED = 2,
            /// <summary>
            /// Shares value 2 with SI_FIRMWARE_CONTROLLED, and the next two members reuse 0 and 1.
            /// </summary>
            SI_RECEIVE_FLOW_CONTROL = 2,
            SI_TRANSMIT_ACTIVE_SIGNAL = 3,

            SI_STATUS_INPUT = 0,
            SI_HANDSHAKE_LINE = 1
        }

        public enum SI_RECEIVEQUEUE_STATUS
        {
            SI_RX_NO_OVERRUN = 0,
            /// <summary>
            /// Equals SI_RX_NO_OVERRUN, so a status of 0 matches both names and ToString may return
            /// either.
            /// </summary>
            SI_RX_EMPTY = 0,
            SI_RX_OVERRUN = 1,
            SI_RX_READY = 2
        }

        public enum SI_GetPRODUCTFLAG
        {
            SI_RETURN_SERIAL_NUMBER = 0,
            SI_RETURN_DESCRIPTION = 1,
            SI_RETURN_LINK_NAME = 2,
            SI_RETURN_VID = 3,
            SI_RETURN_PID = 4
        }

        public enum SI_STATUS
        {
            SI_SUCCESS = (0x00),
            SI_INVALID_HANDLE = (0x01),
            SI_INVALID_PARAMETER = (0x06),
            SI_DEVICE_NOT_FOUND = (0xFF)
        }
       
        public SIUSB()
        {
        }
    }
}
