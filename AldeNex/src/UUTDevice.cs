/*
 * Holds the state of one logger and talks to it over a serial port, or over the link in
 * m_LinkWrite, using framed, checksummed commands. The Send...Cmd methods fill the shared
 * s_Command.cmdBuffer with a length, a GET or SET code, an object byte, a payload and a checksum,
 * call SendCommand, and most then poll until the reply echoes the function and object. Bytes
 * arriving on the port's DataReceived thread are assembled by BuildPacket and copied to
 * decodeBuffer, which DecodeReceiveBuffer marshals into the CDL... structures. GetDeviceInforAll
 * chains these reads in a fixed order, and the Sens_to_... and getExtData methods turn decoded
 * counts into pressure, temperature and engineering values. InitializeUUTDevice must run first,
 * because it allocates the buffers, arrays and timers every other method uses.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Threading;
using System.Timers;
using System.Runtime.InteropServices;

namespace AldeNex
{
    /// <summary>
    /// s_Command, its buffers and its reply flags are shared by every send, receive and decode
    /// method, so only one command can be in flight at a time. A second send before the first reply
    /// is decoded resets the flags and indexes the first one is still waiting on.
    /// </summary>
    public class UUTDevice
    {
        /// <summary>
        /// Summary of the attached logger, filled by GetDeviceInforAll, GetLoggerAndChannelInfo and
        /// the XML readers. InitializeUUTDevice gives every field a starting value.
        /// </summary>
        public struct UUT_INFO_S
        {
            public string m_LoggerName;
            public string m_LoggerName_Displaying;
            public string m_SerialNumber;
            public string m_Code;
            public float m_TotalMemory;     // total memory (bytes)
            public float m_FreeMemory;     // free memory (bytes)
            public double  m_BatteryValue;
            public double m_BatteryGood, m_BatteryLow;
            public string m_usbDescription;
            public Boolean m_IsConnected;
            public int m_Communication_Has_Tried_count;
            public Boolean m_OnlyBasePlugged;
            public int m_OnlyBasePlugged_CheckedCount;
            public DateTime m_SampleTime;
            public Boolean m_DUT_SetTo_Future;
            public Boolean m_IsVacuumLogger;
            public Boolean m_NeedCheckGain;
            /// <summary>
            /// Number of channels whose b_proctyp has its top bit clear, as counted by
            /// GetLoggerAndChannelInfo. DecodeDataFromRealTime treats 1 as a single-channel logger
            /// and any other value as a two-channel one.
            /// </summary>
            public int m_TotalChans;
            /// <summary>
            /// Channel mask built by GetLoggerAndChannelInfo: channel index 0 ORs in 0x1 and index
            /// 1 ORs in 0x2. DecodeDataFromRealTime tests these two bits to choose which sample
            /// word to read.
            /// </summary>
            public byte m_AvailableChan;
            public Boolean m_DeviceHasBLE;
        }

        /// <summary>
        ///  Public succinct data structure for UUTDevice class
        /// </summary>
        public UUT_INFO_S m_UUT_Info;
        /// <summary>
        /// While true, each real-time reply handled in BuildPacket is converted by
        /// DecodeDataFromRealTime and re-enables m_Readlivedatatimer, which keeps the polling cycle
        /// going. Clearing it stops the cycle after the reply in progress.
        /// </summary>
        public Boolean m_IsRealTimeDisplaying;
        public Boolean m_NeedDoMA;

        /// <summary>
        /// These structures mirror device objects byte for byte. DecodeReceiveBuffer fills them
        /// with Marshal.PtrToStructure, and the SendWrite...Cmd methods serialize them back with
        /// MainForm.StructureToByteArray, so their field layout is the wire format.
        /// </summary>
        public DCConfig.CData.STATIC_INFO CDLStaticInfo;
        public DCConfig.CData.DYNAMIC_INFO CDLDynamicInfo;
        public DCConfig.CData.STAT_CFG CDLStaticCfg;
        public DCConfig.CData.REC_STATUS CDLRecordStatus;
        public DCConfig.CData.SAMPLE CDLRealTimeSample;
        /// <summary>
        /// Prebuilt request frame for a real-time sample. SendGetRealtimeDataCmd copies it
        /// unchanged into cmdBuffer instead of building a frame, and SendCommand takes the length
        /// from its second and third bytes, so it must be edited only as a whole frame.
        /// </summary>
        public Byte[] m_ReadSample_Buf;
        public DCConfig.CData.CAL_PARMS CDLCalibration;
        public DCConfig.CData.CAL_PARMS CDLInitialCalibration;
        public DCConfig.CData.CAL_PARMS_EXTREMELOGGER CDLCalibration_ExtremeLogger;
        public DCConfig.CData.CAL_PARMS CDLDefaultCalibrationForMultiCal;
        public DCConfig.CData.CAL_PARMS_EXTREMELOGGER CDLDefaultCalibrationForMultiCal_ExtremeLogger;
        /// <summary>
        /// ad_gain[0] of this block sets the power-of-two multiplier that Sens_to_Pressure applies
        /// for the two pressure display logger names.
        /// </summary>
        public DCConfig.CData.CAL_PARMS_B_GAIN CDLCalibrationWithGain;
        /// <summary>
        /// One header per channel, read by DecodeMultiCalibration; each len says how many
        /// calibration entries follow for that channel in the multi-calibration block.
        /// </summary>
        public DCConfig.CData.CAL_PARMS_B[] CDLCalibrationB;
        /// <summary>
        /// Calibration points searched by GetCalibrationPts. An adc_count of 0xFFFF marks a slot as
        /// unused.
        /// </summary>
        public DCConfig.CData.CAL_DATA CDLCalibrationMultipleCal;
        /// <summary>
        /// Set by DecodeReceiveBuffer from the layout of the last calibration reply: true together
        /// with m_HeaderEndAtFile 512 for a multi-calibration block, false with 256 for a plain
        /// one.
        /// </summary>
        public Boolean m_DataHasMultiCalibration;
        /// <summary>
        /// Entries decoded by DecodeMultiCalibration, cleared and refilled on each
        /// multi-calibration read. The element type is CALBLK_B or CALBLK_B_EXTREMELOGGER,
        /// depending on m_LoggerName at decode time, so readers must cast to the matching type.
        /// </summary>
        public ArrayList m_CalibrationBs_Chan1;
        public ArrayList m_CalibrationBs_Chan2;
        /// <summary>
        /// Indexed [channel, entry] with m_MaxChanCalTableNumber by m_MaxCalTableNumber entries.
        /// DecodeReceiveBuffer fills it record by record from the compensation table reply.
        /// </summary>
        public DCConfig.CData.AMB_BLK[,] m_ZeroDegreeCalibrationCompensationTable;
        /// <summary>
        /// App-side bookkeeping kept next to each compensation table entry, using the same
        /// [channel, entry] indexing.
        /// </summary>
        public struct COLLECTION_FOR_AMB_BLK
        {
            public Boolean have_amb_blk;
            public Boolean calculated_amb_blk;
            public double calRefValue;
            public double calRefOffset;
            public int checkCount;
            public UInt16 chan1val;
            public UInt16 chan2val;
            public UInt16 ambientval;
            public double ambientDegVal;
            public double ambientDiff;
        }
        /// <summary>
        /// Parallel to m_ZeroDegreeCalibrationCompensationTable. InitializeUUTDevice seeds each
        /// entry's calRefValue with a ladder of reference temperatures.
        /// </summary>
        public COLLECTION_FOR_AMB_BLK[,] m_ZeroDegreeCalibrationCompensationTable_ForApp;
        public Boolean m_GetAllHeaderInfor;
        public Boolean m_GainIsSet;
        public Boolean m_CalibrationSent;
        /// <summary>
        /// These two sizes set the dimensions of both compensation tables and the loop bounds in
        /// DecodeReceiveBuffer. They are read when InitializeUUTDevice allocates the tables, so a
        /// change must come before that call.
        /// </summary>
        public int m_MaxCalTableNumber = 11;
        public int m_MaxChanCalTableNumber = 2;
        /// <summary>
        /// One-shot poll of real-time data: the Elapsed handler disables the timer before sending,
        /// and BuildPacket enables it again after each real-time reply only while
        /// m_IsRealTimeDisplaying is set.
        /// </summary>
        public System.Timers.Timer m_Readlivedatatimer;
        public DCConfig.CData.OUTPUT_SCALE CDLOutputScale;
        public DCConfig.CData.OUTPUT_SCALE CDLOutputMAScale;
        /// <summary>
        /// Values used to build CDLOutputMAScale. InitializeUUTDevice stores their raw float bit
        /// patterns in the scale's integer fields.
        /// </summary>
        public float CDLOutputMA_Full = (float)20.0;
        public float CDLOutputMA_Zero = (float)4.0;

        /// <summary>
        /// Bit masks for CDLRecordStatus.rec_fl, combined in SendWriteRecordStatusCmd to switch
        /// recording on or off.
        /// </summary>
        public readonly byte REC_ENB = 0x80;
        public readonly byte REC_FLUSH_PACE_F = 0x08;
        public readonly byte REC_WRAP_F = 0x40;
        public readonly byte REC_ON = 0x04;
        public readonly byte REC_DISABLE_SAMPLING = 0x02;

        public readonly int MULTICALIBRATIONLENGTH = 128;	//8 shorts, one calibration blk, one calibration blk - B

        /// <summary>
        /// Length of each menu list in CDLAppCfgC. InitializeUUTDevice and
        /// ReinitializePressureDisplayMenu fill every slot with PRESSUREDISPLAYMENUENDFLAG.
        /// </summary>
        public static int PRESSUREDISPLAYMENUNUMBER = 20;
        public static byte PRESSUREDISPLAYMENUENDFLAG = 0xFE;
        public static string[] m_PressureDisplayMenuFunctions;
        public DCConfig.CData.APPL_CFG_C CDLAppCfgC;
        public float[] m_PSIConverScale;
        public int m_PressureScale;
        public Boolean m_Gauge;

        /// <summary>
        /// Offset subtracted from the reading of sensor type 1 in Sens_to_Temp.
        /// </summary>
        public readonly ushort SHT1xFUDGE = 0xF78;

        /// <summary>
        /// Offset subtracted from raw pressure counts in Sens_to_Pressure. PRESSURExFUDGE − 1 is
        /// also the divisor of the sensor-type scaling there.
        /// </summary>
        public readonly ushort PRESSURExFUDGE = 0x4000;
        /// <summary>
        /// SendCommand sets this true before each transmit and false when it gives up, so it
        /// describes only the most recent command.
        /// </summary>
        public Boolean m_CommunicationOK;
        public ushort m_SampleBinaryValue;
        public ushort m_ValueFromLogger;
        public float m_SampleValue_Channel_1;
        public float m_SampleValue_Channel_2;
        public ushort m_ValueFromLogger_Channel_2;
        public readonly ushort MVCONST = 600; // in MV
        /// <summary>
        /// Per-sensor factors chosen by senseType 4, 5 and 6 in Sens_to_Pressure.
        /// </summary>
        public readonly double MPA1CONST = 0.266666666666667E-2	; // in PSI
        public readonly double MPA2_5CONST = 0.500000000000000E-2; // in PSI
        public readonly double MPA4CONST = 0.640000000000000E-2; // in PSI
        public readonly int PRESSURESCALENUM = 11;
        public int m_GaugeFlag = 0xFF;
        /// <summary>
        /// Compared with the scale of calibration input 1 after a plain calibration read. Equality
        /// sets m_UUT_Info.m_IsVacuumLogger.
        /// </summary>
        public ushort m_VacuumFlag = 0xFF;
        public uint m_TotalBlockNumber;
        public ushort m_RecordBlockNumber;
        public System.IO.FileStream m_RecordToFileStream;
        public System.Timers.Timer m_ReadRecordDatatimer;
        public System.Timers.Timer m_PlotRecordedDataTimer;
        public Boolean m_SaveRecordData;
        public Boolean m_CheckBlock;
        public Boolean m_RecordDataReaded;
        public Boolean m_RecordingBeforeReadData;
        public System.Timers.Timer m_RecordingBeforeReadDataTimer;
        public string m_UserSavedRecordFileName = "";
        /// <summary>
        /// 256 after a plain calibration reply and 512 after a multi-calibration reply, as set in
        /// DecodeReceiveBuffer.
        /// </summary>
        public int m_HeaderEndAtFile = 256;
        public long m_MaxFileLength = 0x10100; //65792
        public struct MemoryRead_S
        {
            public Boolean OverWritten;
            public UInt32 TotalBlockNumber;
            public UInt32 RecordBlockNumber;
            public UInt32 FirstRecordBlockNumber;
            public Int32 BufferLength;
            public Byte[] FirstBlockBuff;
            public Int32 FirstBlockBuffEndIndex;
            public UInt32 PrintBlockNumber;
        }
        public MemoryRead_S m_MemoryRead;
        
        /// <summary>
        /// Size of INBuffer, pkBuffer and decodeBuffer. A DataReceived backlog larger than this is
        /// read out and dropped.
        /// </summary>
        public readonly int MAX_INBUF = 2048;
        /// <summary>
        /// Size of cmdBuffer, so the largest frame any Send method builds, checksum byte included,
        /// must fit in this many bytes.
        /// </summary>
        public readonly int MAX_OUTBUF = 512;
        public static Boolean m_ShowMsg;
        public AppDataStructureClass.CRC_CHECK_S m_CRC_Check;

        public DCConfig.AppConfig CDLAppConfig = new DCConfig.AppConfig();
        public DCConfig.CData.BLE_Timing CDLBLETiming;

        public AppConfigSpace CDLAppConfigSp = new AppConfigSpace();

        /// <summary>
        /// An empty string means there is no port: ConnectAVirtualSerialPort skips opening, and the
        /// write-error path in xc_putc sets it to empty.
        /// </summary>
        public string s_PortName;
        public SerialPort s_ComPort;
        /// <summary>While set, each frame goes to this link (a BLE link) instead of the serial port.</summary>
        public Func<Byte[], Boolean> m_LinkWrite;
        /// <summary>
        /// Single-byte staging buffer for xc_putc.
        /// </summary>
        public Byte[] OUTBuffer;
        public Byte[] INBuffer;
        /// <summary>
        /// Shared state for the one command in flight: the outgoing frame, the incoming packet
        /// being assembled, the copied reply content, and the ack, nack, timeout and received flags
        /// that the send loops poll.
        /// </summary>
        public AppDataStructureClass.COMMAND s_Command;
        /// <summary>
        /// Set after SendCommand sends its ten zero bytes to recover from a NAK. BuildPacket clears
        /// it when a complete data packet arrives.
        /// </summary>
        public Boolean NakRecovered;
        /// <summary>
        /// Running byte sum of the packet being assembled. With byte wraparound, a valid packet,
        /// checksum included, sums to 0.
        /// </summary>
        public Byte CheckSum;
        /// <summary>
        /// Packet length from bytes 1 and 2 of the incoming packet, most significant first. The
        /// packet is complete once ContentCNT + 3 bytes are in.
        /// </summary>
        public int ContentCNT;
        public Byte Nmsb;
        public Byte Nlsb;
        /// <summary>
        /// Five-second timer armed by SendCommand after each transmit. Its Elapsed handler sets
        /// s_Command.cmdTimedOut.
        /// </summary>
        public System.Timers.Timer WatchDog;
        /// <summary>
        /// Number of attempts SendCommand makes. Values below 3 also make SendCommand stop waiting
        /// for a reply and make SendGetDynamicInfoCmd poll for only 0.5 s.
        /// </summary>
        public int m_SendCmdRetry = 3;

        /// <summary>
        /// When s_Command.objName has this value, BuildPacket does not copy a data packet's content
        /// into decodeBuffer.
        /// </summary>
        private const byte OBJ_SKIP_DECODE = 8;
        /// <summary>
        /// Object byte of the first frame that SendWriteDynamicConfigCmd sends.
        /// </summary>
        private const byte OBJ_SET_APPL_CFG = 3;

        /// <summary>
        /// Must run before any other member is used. It allocates the buffers, arrays and timers
        /// and wires the timer handlers, so calling it again replaces all of them and discards
        /// decoded device data.
        /// </summary>
        public void InitializeUUTDevice() //UUTDevice is not passed by the ref
        {
            m_UUT_Info = new UUT_INFO_S();
            m_UUT_Info.m_LoggerName = "";
            m_UUT_Info.m_LoggerName_Displaying = "";
            m_UUT_Info.m_SerialNumber = "";
            m_UUT_Info.m_Code = "";
            m_UUT_Info.m_FreeMemory = 0;
            m_UUT_Info.m_TotalMemory = 0;
            m_UUT_Info.m_BatteryValue = 0;
            m_UUT_Info.m_BatteryGood = 0;
            m_UUT_Info.m_BatteryLow = 0;
            m_UUT_Info.m_usbDescription = "";
            m_UUT_Info.m_IsConnected = false;
            m_UUT_Info.m_Communication_Has_Tried_count = 0;
            m_UUT_Info.m_OnlyBasePlugged = false;
            m_UUT_Info.m_OnlyBasePlugged_CheckedCount = 0;
            m_UUT_Info.m_SampleTime = DateTime.Now;
            m_UUT_Info.m_DUT_SetTo_Future = false;
            m_UUT_Info.m_IsVacuumLogger = false;
            m_UUT_Info.m_NeedCheckGain = false;
            m_UUT_Info.m_AvailableChan = 0;
            m_UUT_Info.m_TotalChans = 0;
            m_UUT_Info.m_DeviceHasBLE = false;

            m_SendCmdRetry = 3;

            m_IsRealTimeDisplaying = false;

            CDLAppConfigSp.SetupAppConfig(this);
            CDLAppConfigSp.SetupAppConfigB(this);

            CDLStaticInfo.w_memsiz = 0;
            CDLStaticInfo.w_base_per = 0;
            // Each text array gets one byte beyond its MaxLimit size, room for the terminating NUL
            // that GetLoggerAndChannelInfo searches for in b_model.
            CDLStaticInfo.b_model = new byte[CDLAppConfig.MaxLimit.MODELSZ + 1];
            CDLStaticInfo.b_FWrev = new byte[CDLAppConfig.MaxLimit.FWREVSZ + 1];
            CDLStaticInfo.b_HWrev = new byte[CDLAppConfig.MaxLimit.HWREVSZ + 1];
            // Starting revision. ReInitializeStaticCfg sets b_cfgrev to 0 again before each static
            // configuration read.
            CDLStaticCfg.b_cfgrev = 2;
            CDLStaticCfg.b_senstyp = new Byte[CDLAppConfig.MaxLimit.NSENSORS];
            CDLDynamicInfo.b_serial = new Byte[(short)CDLAppConfig.MaxLimit.SERIALSZ + 1];
            CDLRecordStatus.rec_wr_pt = 0;
            CDLRecordStatus.trig_fl = 0;
            CDLRecordStatus.batt_lev = 0;
            CDLRecordStatus.rec_fl = 0;
            CDLRecordStatus.batt_lev_live = 0;
            CDLRecordStatus.b_diag = 0;
            CDLRecordStatus.dig_trig_fl = 0;

            CDLCalibration.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NADINPS];
            CDLInitialCalibration.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NADINPS];
            // A scale of 65536 with offset 0 is the identity calibration, because the conversions
            // divide the scaled count by 2^16. In getExtData, (1000 × 65536 + 0x8000) >> 16 gives
            // back 1000.
            for (int i = 0; i < CDLCalibration.cb.Length; i++)
            {
                CDLCalibration.cb[i].scale = 65536;
                CDLCalibration.cb[i].offset = 0;
                CDLInitialCalibration.cb[i].scale = 65536;
                CDLInitialCalibration.cb[i].offset = 0;
            }

            CDLCalibration_ExtremeLogger.cb = new DCConfig.CData.CALBLK_EXTREMELOGGER[CDLAppConfig.MaxLimit.NADINPS];
            for (int i = 0; i < CDLCalibration_ExtremeLogger.cb.Length; i++)
            {
                CDLCalibration_ExtremeLogger.cb[i].scale = 65536;
                CDLCalibration_ExtremeLogger.cb[i].offset = 0;
            }

            // ad_gain is sized by NADINPS, while cb is sized by NSENSORS.
            CDLCalibrationWithGain.ad_gain = new Byte[CDLAppConfig.MaxLimit.NADINPS];
            CDLCalibrationWithGain.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NSENSORS];
            for (int i = 0; i < CDLCalibrationWithGain.ad_gain.Length; i++)
            {
                CDLCalibrationWithGain.ad_gain[i] = 0;
            }
            for (int i = 0; i < CDLCalibrationWithGain.cb.Length; i++)
            {
                CDLCalibrationWithGain.cb[i] = new DCConfig.CData.CALBLK();
                CDLCalibrationWithGain.cb[i].scale = 65536;
                CDLCalibrationWithGain.cb[i].offset = 0;
            }

            // Only entries 0 and 1 are set, so NADINPS must be at least 2. DecodeMultiCalibration
            // later overwrites the whole block with the device's copy.
            CDLDefaultCalibrationForMultiCal = new DCConfig.CData.CAL_PARMS();
            CDLDefaultCalibrationForMultiCal.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NADINPS];
            CDLDefaultCalibrationForMultiCal.cb[0].scale = 2779054080;
            CDLDefaultCalibrationForMultiCal.cb[0].offset = 0;
            CDLDefaultCalibrationForMultiCal.cb[1].scale = 65536;
            CDLDefaultCalibrationForMultiCal.cb[1].offset = 0;

            CDLDefaultCalibrationForMultiCal_ExtremeLogger = new DCConfig.CData.CAL_PARMS_EXTREMELOGGER();
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb = new DCConfig.CData.CALBLK_EXTREMELOGGER[CDLAppConfig.MaxLimit.NADINPS];
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[0].scale = 2779054080;
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[0].offset = 0;
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[1].scale = 65536;
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[1].offset = 0;

            this.m_DataHasMultiCalibration = false;
            m_CalibrationBs_Chan1 = new ArrayList();
            m_CalibrationBs_Chan2 = new ArrayList();

            // Each len starts at 0, so no per-channel entries are expected until
            // DecodeMultiCalibration reads the real counts.
            CDLCalibrationB = new DCConfig.CData.CAL_PARMS_B[CDLAppConfig.MaxLimit.NADINPS];
            for (int i = 0; i < CDLCalibrationB.Length; i++)
            {
                CDLCalibrationB[i] = new DCConfig.CData.CAL_PARMS_B();
                CDLCalibrationB[i].len = 0;
            }

            // The default points give a straight line through (0, 0) and (25344, 100). Every later
            // slot holds adc_count 0xFFFF, which GetCalibrationPts treats as unused, so counts
            // above 25344 are extrapolated along that same line.
            CDLCalibrationMultipleCal = new DCConfig.CData.CAL_DATA();
            CDLCalibrationMultipleCal.cal_points = new DCConfig.CData.CAL_POINT[CDLAppConfig.MaxLimit.MAXNUMCALPOINTS_PRESSURE];
            CDLCalibrationMultipleCal.gain = 0;
            for (int i = 0; i < CDLCalibrationMultipleCal.cal_points.Length; i++)
            {
                CDLCalibrationMultipleCal.cal_points[i] = new DCConfig.CData.CAL_POINT();
                if (i == 0)
                {
                    CDLCalibrationMultipleCal.cal_points[i].adc_count = 0;
                    CDLCalibrationMultipleCal.cal_points[i].ref_pressure = 0;
                }
                else if (i == 1)
                {
                    CDLCalibrationMultipleCal.cal_points[i].adc_count = 25344;            // 25344 = 0x6300
                    CDLCalibrationMultipleCal.cal_points[i].ref_pressure = 100;
                }
                else
                {
                    CDLCalibrationMultipleCal.cal_points[i].adc_count = 65535;                      //0xFFFF
                    CDLCalibrationMultipleCal.cal_points[i].ref_pressure = 0;
                }
            }

            // Reference temperatures for each channel's entries: entry 0 is −40, entries 1 to 9
            // add 20 each (−20, 0, 20, … 140), and the last entry adds 10, giving 150.
            Double m_ZeroDegreeTemp = -40;
            Double m_TemperatureDegreeStep_Big = 20;
            Double m_TemperatureDegreeStep_Small = 10;

            m_ZeroDegreeCalibrationCompensationTable = new DCConfig.CData.AMB_BLK[m_MaxChanCalTableNumber, m_MaxCalTableNumber];
            m_ZeroDegreeCalibrationCompensationTable_ForApp = new COLLECTION_FOR_AMB_BLK[m_MaxChanCalTableNumber, m_MaxCalTableNumber];

            for (int chan = 0; chan < m_MaxChanCalTableNumber; chan++)
            {
                for (int tableCount = 0; tableCount < m_MaxCalTableNumber; tableCount++)
                {
                    this.m_ZeroDegreeCalibrationCompensationTable[chan, tableCount] = new DCConfig.CData.AMB_BLK();
                    this.m_ZeroDegreeCalibrationCompensationTable[chan, tableCount].slope = 0;
                    this.m_ZeroDegreeCalibrationCompensationTable[chan, tableCount].reference = 0;
                    this.m_ZeroDegreeCalibrationCompensationTable[chan, tableCount].error = 0;

                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount] = new COLLECTION_FOR_AMB_BLK();
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].have_amb_blk = false;
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].calculated_amb_blk = false;

                    if (tableCount == 0)
                    {
                        this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].calRefValue = m_ZeroDegreeTemp;
                    }
                    else if (tableCount < (m_MaxCalTableNumber - 1))
                    {
                        this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].calRefValue = this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount - 1].calRefValue + m_TemperatureDegreeStep_Big;
                    }
                    else
                    {
                        this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].calRefValue = this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount - 1].calRefValue + m_TemperatureDegreeStep_Small;
                    }

                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].calRefOffset = 2;
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].checkCount = 0;
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].chan1val = 0;
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].chan2val = 0;
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].ambientval = 0;
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].ambientDegVal = 0;
                    this.m_ZeroDegreeCalibrationCompensationTable_ForApp[chan, tableCount].ambientDiff = 99999.9;

                }
            }

            // Only entry 0 of each channel moves to −30. Entry 1 was already computed from −40, so
            // it stays −20.
            this.m_ZeroDegreeCalibrationCompensationTable_ForApp[0, 0].calRefValue = -30; //Sales rep request dataset download not changes on screen
            this.m_ZeroDegreeCalibrationCompensationTable_ForApp[1, 0].calRefValue = -30; //Sales rep request dataset download not changes on screen

            // The six bytes form a complete request frame that is sent unchanged. Change them only
            // as a whole frame.
            m_ReadSample_Buf = new Byte[6];
            m_ReadSample_Buf[0] = 2;
            m_ReadSample_Buf[1] = 0;
            m_ReadSample_Buf[2] = 3;
            m_ReadSample_Buf[3] = 1;
            m_ReadSample_Buf[4] = 10;
            m_ReadSample_Buf[5] = 0xF0;


            m_GetAllHeaderInfor = false;
            m_GainIsSet = false;
            m_CalibrationSent = false;


            // The three timers start disabled. SendCommand enables WatchDog, and the real-time
            // cycle enables m_Readlivedatatimer.
            m_Readlivedatatimer = new System.Timers.Timer(1500);
            m_Readlivedatatimer.Enabled = false;
            m_Readlivedatatimer.Elapsed += new System.Timers.ElapsedEventHandler(this.m_Readlivedatatimer_Elapsed);


            CDLOutputScale.full_scale = 0;
            CDLOutputScale.zero_scale = 0;

            // The BitConverter round trip stores the IEEE bit pattern of each float in an integer
            // field. The device therefore receives 20.0 and 4.0 as float bits, not as the integers
            // 20 and 4.
            byte[] bytes = BitConverter.GetBytes(CDLOutputMA_Full);
            CDLOutputMAScale.full_scale = BitConverter.ToInt32(bytes, 0);
            bytes = BitConverter.GetBytes(CDLOutputMA_Zero);
            CDLOutputMAScale.zero_scale = BitConverter.ToInt32(bytes, 0);

            CDLAppCfgC.defaultUnit = 0;
            CDLAppCfgC.availableUnits = 0;
            CDLAppCfgC.LockAdmin = 0;
            CDLAppCfgC.DateFormat = 0;
            CDLAppCfgC.DecimalPlaces = 0;
            // Every menu slot starts as PRESSUREDISPLAYMENUENDFLAG, so both lists begin empty.
            CDLAppCfgC.NormalMenuList = new byte[PRESSUREDISPLAYMENUNUMBER];
            CDLAppCfgC.AdminMenuList = new byte[PRESSUREDISPLAYMENUNUMBER];
            for (int i = 0; i < PRESSUREDISPLAYMENUNUMBER; i++)
            {
                CDLAppCfgC.NormalMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
                CDLAppCfgC.AdminMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
            }

            // Default scale index passed to Sens_to_Pressure by DecodeDataFromRealTime. It selects
            // row 4 of MainForm.m_MPAConverScale.
            m_PressureScale = 4;
            m_Gauge = false;


            m_ReadRecordDatatimer = new System.Timers.Timer(25);
            m_ReadRecordDatatimer.Enabled = false;
            m_ReadRecordDatatimer.Elapsed += new System.Timers.ElapsedEventHandler(this.m_ReadRecordDatatimer_Elapsed);

            m_CRC_Check = new AppDataStructureClass.CRC_CHECK_S();
            m_CRC_Check.needCRCChecking = false;
            m_CRC_Check.cmdObj = 0;
            m_CRC_Check.crc_Position_in_dataFile = 232;
            m_CRC_Check.crc = 0xFFFF;

            CDLBLETiming = new DCConfig.CData.BLE_Timing();
            CDLBLETiming.BLE_Period = 0;
            CDLBLETiming.BLE_Ad_Time = 0;

            //////-------COM port
            OUTBuffer = new Byte[1];
            INBuffer = new Byte[MAX_INBUF];

            s_Command = new AppDataStructureClass.COMMAND();
            s_Command.cmdFunc = 0xFF; //initial value set to invalid, not ack, not nack, not cmdTimedOut, not buildingPk, cmdPacketRcved

            s_Command.objName = 0;
            s_Command.ack_rcved = false;
            s_Command.nack_rcved = false;
            s_Command.cmdTimedOut = false;
            s_Command.buildingPk = false;
            s_Command.cmdPacketRcved = false;
            // cmdBuffer[0] is set only here. ReinitializeCmdBuffer clears from index 1, so this
            // byte leads every frame the Send methods build.
            s_Command.cmdBuffer = new Byte[this.MAX_OUTBUF];
            s_Command.cmdBuffer[0] = 2;
            s_Command.pkBuffer = new Byte[this.MAX_INBUF];
            s_Command.decodeBuffer = new Byte[this.MAX_INBUF];
            s_Command.buildPkIndex = 0;
            s_Command.decodePkIndex = 0;

            // Five seconds is the wait SendCommand allows for a reply after each transmit before
            // it counts a timeout.
            WatchDog = new System.Timers.Timer(5000);
            WatchDog.Enabled = false;
            WatchDog.Elapsed += new System.Timers.ElapsedEventHandler(this.WatchDog_Elapsed);
        }

        /// <summary>
        /// Derives the channel count, the channel mask and the logger name from m_Appl_Cfg.ch and
        /// CDLStaticInfo.b_model, so both must be read from the device first. A model that matches
        /// none of the known strings leaves m_LoggerName unchanged, and any exception is swallowed.
        /// </summary>
        private void GetLoggerAndChannelInfo()
        {
            try
            {
                // get logger type and run channel based on above info
                for (int i = 0; i < CDLAppConfig.m_Appl_Cfg.ch.Length; i++)
                {
                    // A byte shifted right by 7 is 0 or 1, so this counts each channel whose top
                    // bit of b_proctyp is clear. The counters add to their current values, which
                    // InitializeUUTDevice sets to 0.
                    if ((CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp >> 7) != 1)
                    {
                        m_UUT_Info.m_TotalChans++;
                        m_UUT_Info.m_AvailableChan = (byte)(m_UUT_Info.m_AvailableChan | (byte)(i + 1));
                    }
                }

                // The model bytes are decoded with MainForm.enc and cut at the first NUL, so
                // padding after the name does not affect the comparisons below.
                string s = MainForm.enc.GetString(CDLStaticInfo.b_model);
                int nPos = s.IndexOf('\0');
                if (nPos != -1)
                {
                    s = s.Substring(0, nPos);
                }

                if (s == AppDataStructureClass.TempHumModel)
                {
                    m_UUT_Info.m_LoggerName = AppDataStructureClass.TEMPHUMIDITYLOGGER;
                }
                else if (s == AppDataStructureClass.TempModel)
                {
                    m_UUT_Info.m_LoggerName = AppDataStructureClass.TEMPONLYLOGGER;
                }
                else if (s == AppDataStructureClass.PressureModel)
                {
                    m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSURELOGGER;
                }
                else if (s == AppDataStructureClass.BarometerModel)
                {
                    m_UUT_Info.m_LoggerName = AppDataStructureClass.BAROMETERLOGGER;
                }
                else if (s == AppDataStructureClass.PressureDisplayModel)
                {
                    m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSUREDISPLAYLOGGER;
                }
                else if (s == AppDataStructureClass.PressureDisplayTransmitterModel)
                {
                    m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Reopens the port and reads the full device picture in a fixed order. It returns false as
        /// soon as one read gets no echoed reply, keeping the structures read so far. The order
        /// matters: the logger name needs the static info and the channel configuration, and the
        /// gain and menu reads depend on that name and on b_cfgrev.
        /// </summary>
        public bool GetDeviceInforAll()//If anything is invaild, return false
        {
            bool ret = true;

            // An existing open port is closed on a background thread. The loop waits one second at
            // a time until CloseAndDisposeSerialPort has set s_ComPort to null.
            if (s_PortName != "")
            {
                CloseComPort();

                Thread.Sleep(500);

                while (s_ComPort != null)
                {
                    Thread.Sleep(1000);
                }
            }

            // The open result is not checked here. If the port did not open, xc_putc fails, and
            // SendGetStaticInfoCmd returns false after its wait, which ends this method.
            ConnectAVirtualSerialPort(s_PortName, false);

            Thread.Sleep(50);

            ret = this.SendGetStaticInfoCmd();
            if (ret == false)
            {
                return ret;
            }
            Thread.Sleep(5);
            // Each Send...Cmd only waits for the echo. The matching DecodeReceiveBuffer call is
            // what copies the reply into its structure, so the two always go in pairs.
            this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_INFO);


            ret = this.SendGetDynamicInfoCmd();
            if (ret == false)
            {
                return ret;
            }
            this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO);
            MainForm.StructureToByteArray(this.CDLDynamicInfo);


            this.ReInitializeStaticCfg();
            ret = this.SendGetStaticCfgCmd();
            if (ret == false)
            {
                return ret;
            }
            this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_CFG);

            // This reply fills m_Appl_Cfg, whose channel entries GetLoggerAndChannelInfo reads
            // further down.
            ret = this.SendGetDynamicConfigCmd();
            if (ret == false)
            {
                return ret;
            }
            Thread.Sleep(20);
            this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_CONFIG);

            Thread.Sleep(10);
            ret = this.SendGetAppConfigBCmd();
            if (ret == false)
            {
                return ret;
            }
            Thread.Sleep(20);
            this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B);

            Thread.Sleep(10);
            // The calibration reply is decoded with whatever m_LoggerName holds at this point,
            // because GetLoggerAndChannelInfo updates the name only afterwards.
            ret = this.SendGetCalibrationCmd();
            if (ret == false)
            {
                return ret;
            }
            Thread.Sleep(20);
            this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION);

            Thread.Sleep(10);
            GetLoggerAndChannelInfo();
            
            // Barometer loggers, and any logger with static configuration revision 3 or later,
            // need a gain check. The revision then chooses between the gain block and the
            // multi-point table.
            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
            {
                m_UUT_Info.m_NeedCheckGain = true;
            }
            else if (this.CDLStaticCfg.b_cfgrev >= 3) //for new firmware 11/16/2021
            {
                m_UUT_Info.m_NeedCheckGain = true;
            }
            else
            {
                m_UUT_Info.m_NeedCheckGain = false;
            }

            if (m_UUT_Info.m_NeedCheckGain == true)
            {

                // Revisions below MainForm.m_NeedMultiCalPoints_Revision read CAL_PARMS_B_GAIN.
                // Others read the CAL_DATA points used by
                // Sens_to_Pressure_ForMultiPts_Calibration.
                if (this.CDLStaticCfg.b_cfgrev < MainForm.m_NeedMultiCalPoints_Revision)
                {
                    ret = this.SendGetCalibrationGainCmd();
                    if (ret == false)
                    {
                        return ret;
                    }
                    Thread.Sleep(20);
                    this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN);
                    Thread.Sleep(10);
                }
                else
                {
                    ret = this.SendGetMultiCalibrationPtsCmd();
                    if (ret == false)
                    {
                        return ret;
                    }
                    Thread.Sleep(20);
                    this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS);
                    Thread.Sleep(10);
                }

            }
            
            // Only the two pressure display models have their menu configuration read into
            // CDLAppCfgC.
            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) {
                
                ret = this.SendGetConfigCCmd();
                if (ret == false)
                {
                    return ret;
                }
                Thread.Sleep(20);
                this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS);
                Thread.Sleep(10);
            }
            return ret;
        }

        /// <summary>
        /// Runs on a thread-pool thread. Disabling the timer first makes each tick send one
        /// request. BuildPacket enables the timer again after the reply, so the next request goes
        /// out 1.5 s after the last answer instead of overlapping it.
        /// </summary>
        private void m_Readlivedatatimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            m_Readlivedatatimer.Enabled = false;
            this.SendGetRealtimeDataCmd();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Loads a binary configuration file laid out as APPL_CFG, then APPL_CFG_B, then, for the
        /// pressure display models with files of at least 237 bytes, APPL_CFG_C. Each block is read
        /// into an array of the struct's marshalled size and converted with Marshal.PtrToStructure,
        /// so the file must match those layouts. Any exception shows a message and returns false.
        /// </summary>
        private Boolean ReadConfig(String fileName)
        {
            try
            {
                System.IO.FileStream fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                Byte[] buffer = new Byte[Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg)];
                fs.Read(buffer, 0, buffer.Length);

                // Pin the managed memory while, copy it out the data, then unpin it
                System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(buffer, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(buffer, 0, handle.AddrOfPinnedObject(), buffer.Length);
                // PtrToStructure reads the struct from the pinned bytes. Each handle is freed
                // before the next block pins its own array.
                CDLAppConfig.m_Appl_Cfg = (DCConfig.AppConfig.APPL_CFG)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG));
                handle.Free();

                Byte[] buffer_B = new Byte[Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg_B)];
                fs.Read(buffer_B, 0, buffer_B.Length);

                // Pin the managed memory while, copy it out the data, then unpin it
                handle = System.Runtime.InteropServices.GCHandle.Alloc(buffer_B, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(buffer_B, 0, handle.AddrOfPinnedObject(), buffer_B.Length);
                CDLAppConfig.m_Appl_Cfg_B = (DCConfig.AppConfig.APPL_CFG_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG_B));
                handle.Free();

                if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    // Shorter files keep the CDLAppCfgC values already in memory.
                    if (fs.Length >= 237)
                    {
                        Byte[] buffer_C_array = new Byte[Marshal.SizeOf(CDLAppCfgC)];
                        fs.Read(buffer_C_array, 0, buffer_C_array.Length);

                        // Pin the managed memory while, copy it out the data, then unpin it
                        handle = System.Runtime.InteropServices.GCHandle.Alloc(buffer_C_array, System.Runtime.InteropServices.GCHandleType.Pinned);
                        System.Runtime.InteropServices.Marshal.Copy(buffer_C_array, 0, handle.AddrOfPinnedObject(), buffer_C_array.Length);
                        CDLAppCfgC = (DCConfig.CData.APPL_CFG_C)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.APPL_CFG_C));
                        handle.Free();
                    }
                }

                fs.Close();
                fs.Dispose();
                fs = null;

                CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp = 0xFF;	//set in main screen, is not in wizard

            }
            catch
            {
                MessageBox.Show("Can not communicate to the logger. Please check the connection.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads an XML configuration. Model, memory size, firmware text and sensor types go into
        /// the static structures, and when /DataLogger/Revision is at least 1 the remaining
        /// settings are applied by UpdateAppConfigFromFile. The outer catch swallows every failure,
        /// including a missing Revision node, so a bad file stops the import partway without a
        /// message.
        /// </summary>
        public void ReadConfigFromFile(String fname)
        {
            try
            {
                int i;
                XmlNodeList nl;

                XmlDocument xmld = new XmlDocument();
                // With XmlResolver set to null, the loader does not fetch external resources
                // referenced by the document.
                xmld.XmlResolver = null;
                xmld.Load(fname);
                XmlNode xn = xmld.SelectSingleNode("/DataLogger/Type");

                // For the pressure display transmitter, the model bytes and the logger name are
                // left as they are.
                if (m_UUT_Info.m_LoggerName != AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    xn = xmld.SelectSingleNode("/DataLogger/Model");
                    String strV = "";
                    if (xn != null)
                    {
                        if (xn.InnerText == AppDataStructureClass.TempHumModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.TEMPHUMIDITYLOGGER;
                        }
                        else if (xn.InnerText == AppDataStructureClass.TempModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.TEMPONLYLOGGER;
                        }
                        else if (xn.InnerText == AppDataStructureClass.PressureModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSURELOGGER;
                        }
                        else if (xn.InnerText == AppDataStructureClass.BarometerModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.BAROMETERLOGGER;
                        }
                        else if (xn.InnerText == AppDataStructureClass.PressureDisplayModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSUREDISPLAYLOGGER;
                        }
                        else if (xn.InnerText == AppDataStructureClass.PressureDisplayTransmitterModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER;
                        }
                        strV = xn.InnerText;
                    }

                    // Pads the model text with NULs to b_model's length before encoding. Byte 9 is
                    // then forced to NUL, so the name stays terminated for the NUL search in
                    // GetLoggerAndChannelInfo.
                    if (strV.Length < this.CDLStaticInfo.b_model.Length)
                    {
                        for (i = strV.Length; i < this.CDLStaticInfo.b_model.Length; i++)
                        {
                            strV += '\0';
                        }
                    }

                    this.CDLStaticInfo.b_model = MainForm.enc.GetBytes(strV);
                    this.CDLStaticInfo.b_model[9] = 0x00;
                }

                xn = xmld.SelectSingleNode("/DataLogger/Memory");
                if (xn != null)
                {
                    try
                    {
                        // A value that is not a valid UInt16 leaves the previous w_memsiz in
                        // place.
                        this.CDLStaticInfo.w_memsiz = UInt16.Parse(xn.InnerText);
                    }
                    catch
                    {
                    }
                }

                xn = xmld.SelectSingleNode("/DataLogger/FMVersion");
                if (xn != null)
                {
                    try
                    {
                        // b_FWrev is cleared first, so a shorter version string is followed by
                        // NULs. A string longer than b_FWrev makes Array.Copy throw before
                        // copying, and the catch leaves b_FWrev all zero.
                        Byte[] buff = MainForm.enc.GetBytes(xn.InnerText);
                        for (i = 0; i < this.CDLStaticInfo.b_FWrev.Length; i++)
                        {
                            this.CDLStaticInfo.b_FWrev[i] = 0;
                        }
                        Array.Copy(buff, 0, this.CDLStaticInfo.b_FWrev, 0, buff.Length);
                    }
                    catch
                    {
                    }
                }

                // Each Sensor's first child is parsed into the next b_senstyp slot. A parse error,
                // or more sensors than slots, ends the loop and keeps the slots filled so far.
                nl = xmld.SelectNodes("/DataLogger/Sensors/Sensor");
                if (nl != null)
                {
                    int k = 0;
                    try
                    {
                        foreach (XmlNode node in nl)
                        {
                            this.CDLStaticCfg.b_senstyp[k] = Byte.Parse(node.ChildNodes.Item(0).InnerText);
                            k++;
                        }
                    }
                    catch
                    {
                    }
                }

                // A missing Revision node leaves xn null, so the parse throws and
                // UpdateAppConfigFromFile is never reached.
                xn = xmld.SelectSingleNode("/DataLogger/Revision");
                if (Int16.Parse(xn.InnerText) >= 1)
                {
                    this.UpdateAppConfigFromFile(fname, xn.InnerText);
                }
            }
            catch { }

        }

        /// <summary>
        /// Rebuilds the application configuration from the XML file. It first resets APPL_CFG and
        /// APPL_CFG_B through CDLAppConfigSp, then overwrites each field whose element is present.
        /// BaseTime and the child elements of channels, timers and alarms are parsed without null
        /// checks, so a missing one throws to the caller. At the end, the base time and sample
        /// offset are recomputed from the current clock.
        /// </summary>
        public void UpdateAppConfigFromFile(String fname, String cfgRevision)
        {
            int i;
            int n;
            String padStr = "";
            String[] stStr;

            CDLAppConfigSp.SetupAppConfig(this);
            CDLAppConfigSp.SetupAppConfigB(this);

            XmlDocument xmld = new XmlDocument();
            xmld.XmlResolver = null;
            xmld.Load(fname);

            // BaseTime is required here, but its value is replaced at the end of this method by
            // the base time computed from the clock.
            XmlNode xn = xmld.SelectSingleNode("/DataLogger/General/BaseTime");
            CDLAppConfig.m_Appl_Cfg.l_basetime = UInt32.Parse(xn.InnerText);
            xn = xmld.SelectSingleNode("/DataLogger/General/TimeZone");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.sw_timzone = Int16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/ScanPeriod");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_scanper = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/SamplePeriod");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_sampleper = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/SamplePeriodOffset");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_sampleoffset = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/AltSamplePeriod");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_altsampleper = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/RecordTrigger");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = UInt16.Parse(xn.InnerText);
            }
            // RecordDigitalTrigger is read again further down. RecordModeTrigger and
            // RecordDigitalMode write the same field, as do RecordInvertTrigger and EventEdge, so
            // when both names are present the later element wins.
            xn = xmld.SelectSingleNode("/DataLogger/General/RecordDigitalTrigger");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/RecordModeTrigger");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/RecordInvertTrigger");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/AltSamplePerTrigger");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_altsamppertrig = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/E2FlushPeriod");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_E2flushper = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/LCDFunction");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_LCDfunct = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/LCDTimeOut");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_LCDto = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/ButtonFunction");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_buttonfunct = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/LEDFunction");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_LEDfunct = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/LEDBlinkPer");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_LEDblnkper = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/UnitTag");
            if (xn != null)
            {
                // Pads the unit tag with spaces to 19 characters and appends a NUL, giving 20
                // characters before encoding. Longer tags are not cut.
                padStr = xn.InnerText;
                if (padStr.Length < 19) // unit tag is limited 19 characters long in 7.1.0+
                {
                    for (i = padStr.Length; i < 19; i++)
                    {
                        padStr += " ";
                    }
                }
                padStr += '\0';
                CDLAppConfig.m_Appl_Cfg.b_unittag = MainForm.enc.GetBytes(padStr);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/RecordDigitalTrigger");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/RecordDigitalMode");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/General/EventEdge");
            if (xn != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = Byte.Parse(xn.InnerText);
            }

            // n indexes st_tgs in document order. Each tag is padded with spaces to one less than
            // the current array length and ended with a NUL, so the new array keeps the same
            // character count. More Channel nodes than st_tgs entries throw.
            XmlNodeList nl = xmld.SelectNodes("/DataLogger/General/StateTags/Channel");
            n = 0;
            foreach (XmlNode node in nl)
            {
                if (node.ChildNodes.Item(0) != null)
                {
                    padStr = node.ChildNodes.Item(0).InnerText;
                    if (padStr.Length < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[n].st_tg_lo.Length - 1))
                    {
                        for (i = padStr.Length; i < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[n].st_tg_lo.Length - 1); i++)
                        {
                            padStr += " ";
                        }
                    }
                    padStr += '\0';
                }
                CDLAppConfig.m_Appl_Cfg_B.st_tgs[n].st_tg_lo = MainForm.enc.GetBytes(padStr);
                if (node.ChildNodes.Item(1) != null)
                {
                    padStr = node.ChildNodes.Item(1).InnerText;
                    if (padStr.Length < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[n].st_tg_hi.Length - 1))
                    {
                        for (i = padStr.Length; i < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[n].st_tg_hi.Length - 1); i++)
                        {
                            padStr += " ";
                        }
                    }
                    padStr += '\0';
                }
                CDLAppConfig.m_Appl_Cfg_B.st_tgs[n].st_tg_hi = MainForm.enc.GetBytes(padStr);
                n++;
            }

            nl = xmld.SelectNodes("/DataLogger/General/GatedTimers/Channel");
            n = 0;
            foreach (XmlNode node in nl)
            {
                if (node.ChildNodes.Item(0) != null)
                {
                    CDLAppConfig.m_Appl_Cfg_B.g_cntr[n].reset = UInt16.Parse(node.ChildNodes.Item(0).InnerText);
                }
                if (node.ChildNodes.Item(1) != null)
                {
                    CDLAppConfig.m_Appl_Cfg_B.g_cntr[n].ctl = Byte.Parse(node.ChildNodes.Item(1).InnerText);
                }
                n++;
            }

            // Each Timer node must hold five children in the order start time, repeat modulo, hold
            // period, days of week and control. More nodes than timr entries throw.
            nl = xmld.SelectNodes("/DataLogger/Timers/Timer");
            n = 0;
            foreach (XmlNode node in nl)
            {
                CDLAppConfig.m_Appl_Cfg.timr[n].l_starttime = UInt32.Parse(node.ChildNodes.Item(0).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[n].w_repmodulo = UInt16.Parse(node.ChildNodes.Item(1).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[n].w_holdper = UInt16.Parse(node.ChildNodes.Item(2).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[n].b_daysofwk = Byte.Parse(node.ChildNodes.Item(3).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[n].b_ctl = Byte.Parse(node.ChildNodes.Item(4).InnerText);
                n++;
            }

            // Each Channel node gives the process type first, then a tag padded with spaces to 9
            // characters plus a NUL.
            nl = xmld.SelectNodes("/DataLogger/Channels/Channel");
            n = 0;
            foreach (XmlNode node in nl)
            {
                CDLAppConfig.m_Appl_Cfg.ch[n].b_proctyp = Byte.Parse(node.ChildNodes.Item(0).InnerText);
                
                padStr = node.ChildNodes.Item(1).InnerText;
                if (padStr.Length < 9)
                {
                    for (i = padStr.Length; i < 9; i++)
                    {
                        padStr += " ";
                    }
                }
                padStr += '\0';
                CDLAppConfig.m_Appl_Cfg.ch[n].b_chtag = MainForm.enc.GetBytes(padStr);

                Int32 nTmp = 0;
                try
                {
                    // A revision string that does not parse leaves nTmp at 0, which takes the
                    // reset branch below.
                    nTmp = Int32.Parse(cfgRevision);
                }
                catch { }

                if (nTmp >= 2)
                {

                    // From revision 2 on, children 2 to 7 carry the external input fields and the
                    // units text. The units text is padded to 5 characters plus a NUL and encoded
                    // with Encoding.Default rather than MainForm.enc.
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[n].inputtyp = Byte.Parse(node.ChildNodes.Item(2).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[n].decpt = Byte.Parse(node.ChildNodes.Item(3).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[n].unitsoffset = Int16.Parse(node.ChildNodes.Item(4).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[n].unitsscale = UInt32.Parse(node.ChildNodes.Item(5).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[n].icon_sel = UInt16.Parse(node.ChildNodes.Item(6).InnerText);

                    padStr = node.ChildNodes.Item(7).InnerText;
                    if (padStr.Length < 5)
                    {
                        for (i = padStr.Length; i < 5; i++)
                        {
                            padStr += " ";
                        }
                    }
                    padStr += '\0';
                    CDLAppConfig.m_Appl_Cfg_B.e_u[n].e_units = Encoding.Default.GetBytes(padStr);

                }
                else
                {
                    // Older files carry no external input data, so APPL_CFG_B is reset instead.
                    // This happens once for each Channel node.
                    CDLAppConfigSp.ReinitializeAppConfigB(this);
                }

                n++;
            }

            // Each Alarm node holds setpoint, deadband, hold period and the control/channel byte,
            // in that order.
            nl = xmld.SelectNodes("/DataLogger/Alarms/Alarm");
            n = 0;
            foreach (XmlNode node in nl)
            {
                CDLAppConfig.m_Appl_Cfg.alm[n].w_setpoint = UInt16.Parse(node.ChildNodes.Item(0).InnerText);
                CDLAppConfig.m_Appl_Cfg.alm[n].w_deadband = UInt16.Parse(node.ChildNodes.Item(1).InnerText);
                CDLAppConfig.m_Appl_Cfg.alm[n].w_holdper = UInt16.Parse(node.ChildNodes.Item(2).InnerText);
                CDLAppConfig.m_Appl_Cfg.alm[n].b_ctl_ch = Byte.Parse(node.ChildNodes.Item(3).InnerText);
                n++;
            }

            xn = xmld.SelectSingleNode("/DataLogger/Config_C/DefaultUnits");
            if (xn != null)
            {
                CDLAppCfgC.defaultUnit = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/Config_C/AvailableUnit");
            if (xn != null)
            {
                CDLAppCfgC.availableUnits = UInt16.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/Config_C/LockAdmin");
            if (xn != null)
            {
                CDLAppCfgC.LockAdmin = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/Config_C/DateFormat");
            if (xn != null)
            {
                CDLAppCfgC.DateFormat = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/Config_C/DecimalPlaces");
            if (xn != null)
            {
                CDLAppCfgC.DecimalPlaces = Byte.Parse(xn.InnerText);
            }
            xn = xmld.SelectSingleNode("/DataLogger/Config_C/DisplayAverage");
            if (xn != null)
            {
                CDLAppCfgC.DisplayAverage = Byte.Parse(xn.InnerText);
            }
            stStr = null;
            xn = xmld.SelectSingleNode("/DataLogger/Config_C/NormalMenuList");
            if (xn != null)
            {
                // Menu lists are byte values separated by single spaces, at most
                // PRESSUREDISPLAYMENUNUMBER of them. An empty token from a double space, or too
                // many tokens, makes Byte.Parse or the array index throw. Slots past the last
                // token keep their previous value.
                stStr = xn.InnerText.Split(new char[] { ' ' });
                for (i = 0; i < stStr.Length; i++)
                {
                    CDLAppCfgC.NormalMenuList[i] = Byte.Parse(stStr[i].Trim());
                }
            }
            stStr = null;
            xn = xmld.SelectSingleNode("/DataLogger/Config_C/AdminMenuList");
            if (xn != null)
            {
                stStr = xn.InnerText.Split(new char[] { ' ' });
                for (i = 0; i < stStr.Length; i++)
                {
                    CDLAppCfgC.AdminMenuList[i] = Byte.Parse(stStr[i].Trim());
                }
            }

            /////////////////////////////////////
            // Program Base time for unit
            //////////////////////////////////////
            Int64 itick = DateTime.Now.Ticks / 10000000;
            // Ticks are 100 ns units, so dividing by 10,000,000 gives whole seconds. l_basetime
            // becomes the number of seconds from MainForm.s_DTTime to now.
            Int64 iprogramBaseTime = MainForm.s_DTTime.Ticks;
            iprogramBaseTime = iprogramBaseTime / 10000000;

            Int64 diffSeconds = itick - iprogramBaseTime;

            CDLAppConfig.m_Appl_Cfg.l_basetime = (UInt32)diffSeconds;

            // The offset is the base time's seconds into the day plus 20, divided by BASEPERIOD,
            // then taken modulo the sample period. For example, at 3600 s into the day with a
            // BASEPERIOD of 1 and w_sampleper of 60, (3600 + 20) / 1 % 60 gives 20. w_sampleper
            // must be nonzero here or the modulo throws.
            UInt16 tmpOffset =
                (UInt16)(((CDLAppConfig.m_Appl_Cfg.l_basetime % (3600 * 24) + 20) / (UInt16)CDLAppConfig.MaxLimit.BASEPERIOD) % CDLAppConfig.m_Appl_Cfg.w_sampleper);
            CDLAppConfig.m_Appl_Cfg.w_sampleoffset = tmpOffset;

        }

        /// <summary>
        /// Converts a raw pressure count using the two-point calibration of input chan. The count
        /// less PRESSURExFUDGE is multiplied by cb[chan].scale in 16.16 fixed point and the offset
        /// is added. The result is mapped by senseType 4, 5 or 6, multiplied by the gain for the
        /// pressure display models, and finally converted with the factor for scaleType.
        /// </summary>
        public double Sens_to_Pressure(UInt16 sens, byte senseType, int scaleType, Boolean gauge, int chan)
        {
            ///<summary>
            /// scaleType --Pa, Torr, hmmHg, hp, PSI, KPsi, Bar, Hcm, inwg, inhg, mbar	 
            ///</summary>
            Double pressure = 0, pressure_In_MPa = 0, temp = 0;
            // The subtraction and the multiplication by the scale are done in 64-bit arithmetic
            // before the cast to long.
            UInt64 sens_UInt64 = sens;

            // With sens 0x5000, scale 65536 and offset 0, temp = (4096 × 65536 + 32768) / 65536 =
            // 4096.5. For senseType 4 this gives 4096.5 × 600 / 16383 × MPA1CONST ≈ 0.4001.
            temp = (Double)((long)((sens_UInt64 - PRESSURExFUDGE) * CDLCalibration.cb[chan].scale + 32768) / Math.Pow(2.0, 16) + (Int16)CDLCalibration.cb[chan].offset);
            // Any senseType other than 4, 5 or 6 leaves pressure_In_MPa at 0.
            switch (senseType)
            {
                case 4:
                    pressure_In_MPa = (double)(temp * MVCONST / (PRESSURExFUDGE - 1) * MPA1CONST); // 1 psi
                    break;
                case 5:
                    pressure_In_MPa = (double)(temp * MVCONST / (PRESSURExFUDGE - 1) * MPA2_5CONST); // 2.5 psi
                    break;
                case 6:
                    pressure_In_MPa = (double)(temp * MVCONST / (PRESSURExFUDGE - 1) * MPA4CONST); // 4 psi 
                    break;
            }

            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                //convert to NAND V7.1.6.26 SM calculates pressure differently.  We only display pressure in UUTDevice when we start Record Pacing,
                //therefore we need to match the V7.1.6.26 SM calculations.
                double gain = (double)this.CDLCalibrationWithGain.ad_gain[0] / 16.0;
                double multiplier = (int)(1 << (int)gain);
                pressure_In_MPa = (double)(pressure_In_MPa * multiplier);
            }

            // Scale 0 returns the value unconverted, 1 to 10 use the matching row of
            // MainForm.m_MPAConverScale, 13 uses row 11, and any other index returns 0.
            if (scaleType == 0)
                pressure = pressure_In_MPa;
            else if (scaleType == 1)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[1, 0];
            else if (scaleType == 2)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[2, 0];
            else if (scaleType == 3)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[3, 0];
            else if (scaleType == 4)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[4, 0];
            else if (scaleType == 5)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[5, 0];
            else if (scaleType == 6)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[6, 0];
            else if (scaleType == 7)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[7, 0];
            else if (scaleType == 8)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[8, 0];
            else if (scaleType == 9)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[9, 0];
            else if (scaleType == 10)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[10, 0];
            else if (scaleType == 13)
                pressure = pressure_In_MPa * MainForm.m_MPAConverScale[11, 0];

            return pressure;
        }

        /// <summary>
        /// Interpolates the count between the bracketing multi-point calibration points. The result
        /// then goes through MainForm.OtherScaleToMPA with index 1 and MainForm.MPAToOtherScale
        /// with index 4. The scaleType argument is passed only to CalculatePressureFromMultiPts.
        /// </summary>
        public double Sens_to_Pressure_ForMultiPts_Calibration(UInt16 sens, int scaleType)
        {
            //Convert to MPa
            UInt16 x1 = 0, x2 = 0;
            float y1 = 0, y2 = 0;
            GetCalibrationPts(sens, out x1, out y1, out x2, out y2);
            double pressureValue_MPa = CalculatePressureFromMultiPts(sens, x1, y1, x2, y2, scaleType);

            //Convert to the proper scale 
            double pressureValue_ProperScale = MainForm.MPAToOtherScale((float)MainForm.OtherScaleToMPA((float)pressureValue_MPa, 1), 4);

            return pressureValue_ProperScale;
        }

        /// <summary>
        /// Chooses the conversion by static configuration revision: below
        /// MainForm.m_NeedMultiCalPoints_Revision it uses the two-point Sens_to_Pressure, otherwise
        /// the multi-point path. senseType, gauge and chan reach only the two-point method.
        /// </summary>
        public double Sens_to_Pressure_Combine_TwoPt_and_MultiPts(int cfgRevision, UInt16 sens, byte senseType, int scaleType,
            Boolean gauge, int chan)
        {
            double val = -999.99;
            if (cfgRevision < MainForm.m_NeedMultiCalPoints_Revision)
            {
                val = Sens_to_Pressure(sens, senseType, scaleType, gauge, chan);
            }
            else
            {
                val = Sens_to_Pressure_ForMultiPts_Calibration(sens, scaleType);
            }

            return val;
        }

        /// <summary>
        /// Finds the two calibration points to interpolate between. Scanning from index 1, it
        /// passes slots whose adc_count is 0xFFFF, remembering the first one, and stops at the
        /// first used point whose count exceeds sens, returning it with the point before it. With
        /// the default points (0, 0) and (25344, 100), sens 12672 returns that pair, which
        /// interpolates to 50.
        /// </summary>
        public void GetCalibrationPts(UInt16 sens, out UInt16 x1, out float y1, out UInt16 x2, out float y2)
        {
            Int32 i;
            Int32 f_start = -1;
            Boolean found = true;

            x1 = x2 = 0;
            y1 = y2 = 0;
            try
            {
                for (i = 1; i < CDLCalibrationMultipleCal.cal_points.Length; i++)
                {
                    if (CDLCalibrationMultipleCal.cal_points[i].adc_count == 0xFFFF)
                    {
                        if (f_start == -1)
                        {
                            f_start = i;
                        }
                    }
                    else
                    {
                        if (sens < CDLCalibrationMultipleCal.cal_points[i].adc_count)
                        {
                            x1 = CDLCalibrationMultipleCal.cal_points[i - 1].adc_count;
                            y1 = CDLCalibrationMultipleCal.cal_points[i - 1].ref_pressure;
                            x2 = CDLCalibrationMultipleCal.cal_points[i].adc_count;
                            y2 = CDLCalibrationMultipleCal.cal_points[i].ref_pressure;
                            found = false;
                            break;
                        }
                    }
                }

                // found is still true when no used point exceeded sens. The last used pair is then
                // returned, so CalculatePressureFromMultiPts extrapolates. With the defaults, sens
                // 30000 returns (0, 0) and (25344, 100) and gives about 118.4.
                if (found == true)
                {
                    // If only slot 0 is in use, tmp is 0 and index tmp − 1 throws. The catch shows
                    // the message and leaves all outputs at 0, which CalculatePressureFromMultiPts
                    // turns into −999.99.
                    Int32 tmp = f_start - 1;
                    if (f_start == -1)
                    {
                        tmp = CDLCalibrationMultipleCal.cal_points.Length - 1;
                    }
                    x1 = CDLCalibrationMultipleCal.cal_points[tmp - 1].adc_count;
                    y1 = CDLCalibrationMultipleCal.cal_points[tmp - 1].ref_pressure;
                    x2 = CDLCalibrationMultipleCal.cal_points[tmp].adc_count;
                    y2 = CDLCalibrationMultipleCal.cal_points[tmp].ref_pressure;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Evaluates the straight line through (x1, y1) and (x2, y2) at sens, in float arithmetic.
        /// Equal x values leave the −999.99 result. For (0, 0) and (25344, 100), m ≈ 0.0039457 and
        /// b = 0, so sens 12672 gives 50.
        /// </summary>
        public double CalculatePressureFromMultiPts(UInt16 sens, UInt16 x1, float y1, UInt16 x2, float y2, int scaleType)
        {
            double val = -999.99;

            float m = 1, b = 0;

            try
            {
                if ((x2 - x1) != 0)
                {
                    m = (y2 - y1) / (float)(x2 - x1);
                    b = y2 - m * (float)(x2);
                    val = m * sens + b;
                }
            }
            catch
            { }

            return val;
        }

        /// <summary>
        /// Returns a temperature in hundredths, which DecodeDataFromRealTime divides by 100 or
        /// converts to Fahrenheit. Sensor types not listed return 0.
        /// </summary>
        public Int16 Sens_to_Temp(UInt16 sens, byte senseType)
        {
            // Sens to Temperature Conversion function
            Int16 Temp = 0;
            switch (senseType)
            {

                case 1:
                    // For example, sens 6460 minus 0xF78 (3960) gives 2500.
                    Temp = (Int16)(sens - SHT1xFUDGE);
                    break;
                case 3:
                case 10:
                case 11:
                case 12:
                    // For example, sens 19584 doubled is 39168; minus 32768 gives 6400, and 6400 ×
                    // 100 / 256 gives 2500.
                    Temp = (Int16)((Int16)((sens << 1) - 32768) * 100.0 / 256.0);
                    break;
                case 48:
                    // Maps the range 0 to 16383 linearly onto −4500 to 13000. For example, sens
                    // 8192 gives about 4250.
                    Temp = (Int16)(17500 * (sens / (Math.Pow(2, 14) - 1)) - 4500);
                    break;
            }
            return Temp;
        }

        /// <summary>
        /// Converts a raw count on external input chan to engineering units in three steps: the
        /// input's calibration, then unitsscale and unitsoffset in 16.16 fixed point, then division
        /// by 10 to the power decpt. Only input types 0 and 1, taken from the high nibble of
        /// inputtyp, are converted; any other type returns 100.
        /// </summary>
        public double getExtData(UInt16 item, int chan)
        {
            DCConfig.CData.EXT_INP_PARAMS ep = this.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan];
            Int32 type = ep.inputtyp >> 4;
            double val;
            switch (type)
            {
                case 0:
                case 1:
                    short temp;
                    temp = (short)(item - 0x4000);
                    // In C#, + binds tighter than >>, so this is (temp × scale + 0x8000) >> 16,
                    // which rounds to the nearest count. With item 0x4000 + 1000, scale 65536 and
                    // offset 0, temp stays 1000.
                    temp = (short)(((temp * this.CDLCalibration.cb[chan].scale) + 0x8000 >> 16) + this.CDLCalibration.cb[chan].offset);
                    // Negative values are scaled as positives and negated, so rounding is
                    // symmetric about zero instead of following the arithmetic shift toward minus
                    // infinity.
                    if (temp >= 0)
                    {
                        val = (temp * ep.unitsscale + 0x8000 >> 16) + ep.unitsoffset;
                    }
                    else
                    {
                        val = -((-temp * ep.unitsscale + 0x8000) >> 16) + (ep.unitsoffset);
                    }

                    // For example, with temp 1000, unitsscale 131072, unitsoffset 0 and decpt 1,
                    // val is 2000 before this step and 200.0 after it.
                    val *= Math.Pow(10, -ep.decpt); /* scale to the proper # of decimal places */
                    break;
                default:
                    val = 100;
                    break;
            }

            return val;

        }

        /// <summary>
        /// Only stops the timer; nothing else runs on this tick.
        /// </summary>
        private void m_ReadRecordDatatimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            m_ReadRecordDatatimer.Enabled = false;
        }

        #region serial port
        //////////////////////////////////////////////////////////////////////////////
        public Boolean ConnectAVirtualSerialPort(String port, Boolean showMsg)
        {
            // Opens the port at 115200 baud, 8 data bits, no parity and one stop bit, with DTR on,
            // trying up to 10 times 200 ms apart. A port that is already open returns true at
            // once, and an empty name skips the loop and returns true. After opening, CTS decides
            // the result: CTS high turns RTS off and returns false, and CTS low turns RTS on and
            // returns true.
            int nTry = 10;
            Boolean ret = true;
            s_PortName = port;

            while (s_PortName != "")
            {
                try
                {
                    if (s_ComPort == null)
                    {
                        s_ComPort = new SerialPort();
                    }

                    if (s_ComPort.IsOpen)
                    {
                        return true;
                    }

                    s_ComPort.PortName = s_PortName;
                    s_ComPort.BaudRate = 115200;
                    s_ComPort.Parity = Parity.None;
                    s_ComPort.DataBits = 8;
                    s_ComPort.StopBits = StopBits.One;
                    s_ComPort.DtrEnable = true;

                    s_ComPort.DataReceived += (s_ComPort_DataReceived);

                    s_ComPort.Open();

                    if (s_ComPort.CtsHolding == true)
                    {//vaild Port
                        s_ComPort.RtsEnable = false; //Turn off the Rts
                        ret = false;
                    }
                    else
                    {
                        s_ComPort.RtsEnable = true; //Turn on the Rts
                        ret = true;
                    }
                    break;
                }
                catch (Exception ex)
                {
                    // After the tenth failure the error is shown once and s_PortName is cleared,
                    // so later calls skip opening until a new name is set.
                    nTry--;
                    if (nTry <= 0)
                    {
                        MessageBox.Show("Can not open " + s_PortName + ".      " + ex.Message); //only show the open port error. data transfer error will be handled gracefully
                        s_PortName = "";
                        ret = false;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(200);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Closes the port, unhooks the receive handler, disposes it and sets s_ComPort to null.
        /// The null is the signal GetDeviceInforAll waits for.
        /// </summary>
        public void CloseAndDisposeSerialPort()
        {
            try
            {
                if (s_ComPort != null)
                {
                    s_ComPort.Close();
                    s_ComPort.DataReceived -= (s_ComPort_DataReceived);
                    s_ComPort.Dispose();
                    s_ComPort = null;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs the close on a new thread, so the caller does not block in SerialPort.Close. A port
        /// object that exists but is not open is left as it is.
        /// </summary>
        public void CloseComPort()
        {
            try
            {
                if (s_ComPort != null)
                {
                    if (s_ComPort.IsOpen)
                    {
                        Thread thread = new Thread(new ThreadStart(this.CloseAndDisposeSerialPort));
                        thread.Start();
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// SerialPort raises this on a worker thread, so BuildPacket and everything it triggers run
        /// off the UI thread. Up to MAX_INBUF pending bytes are read and fed one at a time to
        /// BuildPacket. A larger backlog is read out and dropped after a message, and any exception
        /// is swallowed.
        /// </summary>
        private void s_ComPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int i = 0;
            Int32 BytesInBuffer = 0;
            try
            {
                BytesInBuffer = s_ComPort.BytesToRead;
                if (BytesInBuffer > 0)
                {
                    if (BytesInBuffer > MAX_INBUF)
                    {
                        MessageBox.Show("Serial buffer overflow");
                        s_ComPort.Read(INBuffer, 0, MAX_INBUF);
                        s_ComPort.Read(INBuffer, 0, s_ComPort.BytesToRead);
                        return;
                    }
                    s_ComPort.Read(INBuffer, 0, BytesInBuffer);
                    for (i = 0; i < BytesInBuffer; i++)
                    {
                        this.BuildPacket(INBuffer[i]);
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Assembles incoming bytes into s_Command.pkBuffer. A packet starts with SOH, then carries
        /// a two-byte length, most significant first, counting the bytes after it, and ends with a
        /// checksum that makes the byte sum 0. A 7-byte packet with ACK at index 5 sets ack_rcved
        /// and cmdPacketRcved, and one with NAK sets nack_rcved. Any other complete packet sets
        /// cmdPacketRcved and has its content copied into decodeBuffer.
        /// </summary>
        public void BuildPacket(Byte Ch)
        {
            // SOH starts a packet only when none is in progress. Inside a packet it is ordinary
            // data, and bytes that arrive before any SOH are dropped.
            if (Ch == (byte)AppDataStructureClass.cmdCode.SOH)
            {
                if (s_Command.buildingPk == false)
                {
                    s_Command.buildPkIndex = 0;
                    s_Command.pkBuffer[s_Command.buildPkIndex] = Ch;
                    this.CheckSum = Ch;
                    s_Command.buildingPk = true;
                    s_Command.buildPkIndex++;
                    return;
                }
            }
            else if (s_Command.buildingPk == false)
            {
                return;
            }


            s_Command.pkBuffer[s_Command.buildPkIndex] = Ch;
            this.CheckSum += Ch;
            s_Command.buildPkIndex++;
            // At the end of pkBuffer the index stops advancing, so further bytes overwrite the
            // last slot instead of running past the array.
            if (s_Command.buildPkIndex > s_Command.pkBuffer.Length - 1)
            {
                s_Command.buildPkIndex--;
            }

            // After SOH and the two length bytes the size is known. For example, length 0x0004
            // means the packet is complete at 7 bytes.
            if (s_Command.buildPkIndex >= 3)
            {
                this.Nmsb = s_Command.pkBuffer[1];
                this.Nlsb = s_Command.pkBuffer[2];
                this.ContentCNT = (this.Nmsb << 8);
                this.ContentCNT += this.Nlsb;

                if (s_Command.buildPkIndex >= this.ContentCNT + 3)
                {
                    // A bad sum drops the packet, resets the assembler and shows a message. The
                    // sender's flags are left as they were, so SendCommand keeps waiting until its
                    // timeout.
                    if (this.CheckSum != 0)
                    {
                        s_Command.buildPkIndex = 0;
                        s_Command.buildingPk = false;
                        MessageBox.Show("check sum error");
                        this.CheckSum = 0;
                        return;
                    }

                    // check if this is ack/nack packet
                    if (s_Command.buildPkIndex == 0x7)
                    {
                        // For ACK and NAK, the four content bytes go into decodeBuffer from index
                        // 0, so decodeBuffer[0] and [1] hold this reply's first two content bytes.
                        if (s_Command.pkBuffer[5] == (byte)AppDataStructureClass.cmdCode.ACK)
                        {
                            Array.Copy(s_Command.pkBuffer, 3, s_Command.decodeBuffer, 0, s_Command.buildPkIndex - 3);
                            s_Command.ack_rcved = true;
                            s_Command.buildPkIndex = 0;
                            s_Command.cmdPacketRcved = true;
                            return;
                        }
                        else if (s_Command.pkBuffer[5] == (byte)AppDataStructureClass.cmdCode.NAK)
                        {
                            Array.Copy(s_Command.pkBuffer, 3, s_Command.decodeBuffer, 0, s_Command.buildPkIndex - 3);
                            s_Command.nack_rcved = true;
                            s_Command.buildPkIndex = 0;
                            return;
                        }
                    }

                    // cmdPacketRcved is set before the content is copied. The polling Send methods
                    // therefore also compare decodeBuffer[0] and [1] with the expected function
                    // and object, not only this flag.
                    s_Command.cmdPacketRcved = true;

                    int i = 0;
                    if (s_Command.objName != OBJ_SKIP_DECODE)
                    {
                        // Copying starts at decodePkIndex, which ReInitializeCmd resets to 0, and
                        // stops before the last byte, the checksum. The first two content bytes
                        // are the function and object that the Send methods wait for.
                        for (i = 3; i < s_Command.buildPkIndex - 1; i++)
                        {
                            if (this.DecodeRealTimeCDL(s_Command.pkBuffer[i]) == false)
                            {
                                break;
                            }
                        }
                    }

                    this.CheckSum = 0;
                    s_Command.buildPkIndex = 0;
                    s_Command.buildingPk = false;
                    this.NakRecovered = false;

                    // Real-time replies are handled here on the receive thread: the sample is
                    // decoded, converted when display is on, and the live-data timer is enabled
                    // for the next request.
                    switch (s_Command.objName)
                    {
                        case (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_READY:
                            try
                            {
                                this.DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_READY);
                                if (m_IsRealTimeDisplaying)
                                {
                                    DecodeDataFromRealTime();
                                }
                            }
                            catch
                            {
                            }
                            if (m_IsRealTimeDisplaying)
                            {
                                m_Readlivedatatimer.Enabled = true;
                            }
                            break;
                        default:
                            break;
                    }

                }
            }

        }
        /// <summary>
        /// Appends one byte to decodeBuffer and always returns true. decodePkIndex only grows here,
        /// so ReInitializeCmd must reset it before each command, or the next packet lands after the
        /// previous one.
        /// </summary>
        public Boolean DecodeRealTimeCDL(Byte ch) //transparent copy
        {
            s_Command.decodeBuffer[s_Command.decodePkIndex++] = ch;
            return true;
        }
        /// <summary>
        /// Turns the reply in decodeBuffer into the structure chosen by sercomcmd. The buffer is
        /// pinned, its bytes from index 2 on are copied over its own start to drop the echoed
        /// function and object, and PtrToStructure reads the payload from there. Because the shift
        /// changes decodeBuffer in place, decodeBuffer[0] and [1] no longer hold the echo
        /// afterwards. Exceptions are swallowed, and an unknown sercomcmd does nothing.
        /// </summary>
        public void DecodeReceiveBuffer(Byte sercomcmd)
        {
            Int32 i, j;
            Int32 RcvedBufferLen = 0;
            Int32 DataLen = 0;

            try
            {
                GCHandle handle = GCHandle.Alloc(s_Command.decodeBuffer, System.Runtime.InteropServices.GCHandleType.Pinned);
                switch (sercomcmd)
                {
                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_CONFIG:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLAppConfig.m_Appl_Cfg = (DCConfig.AppConfig.APPL_CFG)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG));
                        // The hold periods of alarms 2 and 3 are set to 0 on every read.
                        CDLAppConfig.m_Appl_Cfg.alm[2].w_holdper = 0;
                        CDLAppConfig.m_Appl_Cfg.alm[3].w_holdper = 0;
                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_INFO:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLStaticInfo = (DCConfig.CData.STATIC_INFO)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.STATIC_INFO));
                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLDynamicInfo = (DCConfig.CData.DYNAMIC_INFO)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.DYNAMIC_INFO));
                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_CFG:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLStaticCfg = (DCConfig.CData.STAT_CFG)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.STAT_CFG));
                        break;

                    // This is the same decode that BuildPacket runs for each real-time reply.
                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_READY:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLRealTimeSample = (DCConfig.CData.SAMPLE)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.SAMPLE));
                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_RSTATUS:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLRecordStatus = (DCConfig.CData.REC_STATUS)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.REC_STATUS));
                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLAppConfig.m_Appl_Cfg_B = (DCConfig.AppConfig.APPL_CFG_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG_B));
                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION:
                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION:
                        
                        // When payload bytes 2 and 3, decodeBuffer[4] and [5] before any shift,
                        // are both 0xA5, the reply is a multi-calibration block. Otherwise it is a
                        // plain CAL_PARMS, or a CAL_PARMS_EXTREMELOGGER for the three
                        // extreme-temperature logger names.
                        if (!((this.s_Command.decodeBuffer[4] == 0xA5) && (this.s_Command.decodeBuffer[5] == 0xA5)))
                        {
                            System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
                            {
                                CDLCalibration_ExtremeLogger = (DCConfig.CData.CAL_PARMS_EXTREMELOGGER)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_EXTREMELOGGER));
                            }
                            else
                            {
                                CDLCalibration = (DCConfig.CData.CAL_PARMS)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS));
                            }

                            m_DataHasMultiCalibration = false;
                            m_HeaderEndAtFile = 256;
                            this.m_CalibrationBs_Chan1.Clear();
                            this.m_CalibrationBs_Chan2.Clear();

                            // m_IsVacuumLogger is taken from input 1's scale in CDLCalibration,
                            // compared with m_VacuumFlag.
                            if (CDLCalibration.cb[1].scale == m_VacuumFlag)
                            {
                                m_UUT_Info.m_IsVacuumLogger = true;
                            }
                            else
                            {
                                m_UUT_Info.m_IsVacuumLogger = false;
                            }

                        }
                        else
                        {
                            // The first MULTICALIBRATIONLENGTH bytes after the echo are handed to
                            // DecodeMultiCalibration. This branch leaves decodeBuffer unshifted.
                            Byte[] temp_decodeBuf = new Byte[MULTICALIBRATIONLENGTH];
                            Array.Copy(s_Command.decodeBuffer, 2, temp_decodeBuf, 0, temp_decodeBuf.Length);
                            DecodeMultiCalibration(temp_decodeBuf);
                            m_DataHasMultiCalibration = true;
                            m_HeaderEndAtFile = 512;
                        }

                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLCalibrationWithGain = (DCConfig.CData.CAL_PARMS_B_GAIN)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B_GAIN));
                        break;

                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLCalibrationMultipleCal = (DCConfig.CData.CAL_DATA)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_DATA));
                        break;
                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_ZERO_DEGREE_CALIBRATION_COMPENSATION_TABLE:
                        // The table arrives as m_MaxChanCalTableNumber × m_MaxCalTableNumber
                        // AMB_BLK records back to back after the echo, channel by channel. Record
                        // k is copied from offset 2 + k × DataLen to the start of the pinned
                        // buffer and read from there.
                        DataLen = Marshal.SizeOf(typeof(DCConfig.CData.AMB_BLK));
                        for (i = 0; i < this.m_MaxChanCalTableNumber; i++)
                        {
                            for (j = 0; j < this.m_MaxCalTableNumber; j++)
                            {

                                System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2 + (RcvedBufferLen * DataLen), handle.AddrOfPinnedObject(), DataLen);
                                this.m_ZeroDegreeCalibrationCompensationTable[i, j] = (DCConfig.CData.AMB_BLK)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.AMB_BLK));

                                MainForm.StructureToByteArray(this.m_ZeroDegreeCalibrationCompensationTable[i, j]);

                                RcvedBufferLen++;

                            }
                        }
                        break;
                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLAppCfgC = (DCConfig.CData.APPL_CFG_C)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.APPL_CFG_C));
                        break;
                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLOutputScale = (DCConfig.CData.OUTPUT_SCALE)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.OUTPUT_SCALE));
                        break;
                    case (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING:
                        System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, 2, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                        CDLBLETiming = (DCConfig.CData.BLE_Timing)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.BLE_Timing));
                        break;
                    default:
                        break;
                }

                handle.Free();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Decodes a multi-calibration block laid out as a default calibration block, two
        /// CAL_PARMS_B headers (one per channel), then CDLCalibrationB[0].len entries for channel 1
        /// followed by CDLCalibrationB[1].len entries for channel 2. The extreme-temperature logger
        /// names use the EXTREMELOGGER variants of the default block and entries. offset advances
        /// by each struct's marshalled size. If the counts reach past the end of arry, Array.Copy
        /// throws to the caller.
        /// </summary>
        public void DecodeMultiCalibration(byte[] arry)
        {
            int i;
            int offset = 0;
            Byte[] temp_decodeBuf;
            GCHandle handle;

            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
            {
                offset = 0;
                temp_decodeBuf = new Byte[Marshal.SizeOf(CDLDefaultCalibrationForMultiCal_ExtremeLogger)];
                Array.Copy(arry, offset, temp_decodeBuf, 0, temp_decodeBuf.Length);
                handle = System.Runtime.InteropServices.GCHandle.Alloc(temp_decodeBuf, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(temp_decodeBuf, 0, handle.AddrOfPinnedObject(), temp_decodeBuf.Length);
                CDLDefaultCalibrationForMultiCal_ExtremeLogger = (DCConfig.CData.CAL_PARMS_EXTREMELOGGER)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_EXTREMELOGGER));
                handle.Free();
                offset = offset + temp_decodeBuf.Length;

                temp_decodeBuf = new Byte[Marshal.SizeOf(CDLCalibrationB[0])];
                Array.Copy(arry, offset, temp_decodeBuf, 0, temp_decodeBuf.Length);
                handle = System.Runtime.InteropServices.GCHandle.Alloc(temp_decodeBuf, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(temp_decodeBuf, 0, handle.AddrOfPinnedObject(), temp_decodeBuf.Length);
                CDLCalibrationB[0] = (DCConfig.CData.CAL_PARMS_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
                handle.Free();
                offset = offset + temp_decodeBuf.Length;

                // The second header has the same type and size, so temp_decodeBuf is reused for
                // it.
                Array.Copy(arry, offset, temp_decodeBuf, 0, temp_decodeBuf.Length);
                handle = System.Runtime.InteropServices.GCHandle.Alloc(temp_decodeBuf, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(temp_decodeBuf, 0, handle.AddrOfPinnedObject(), temp_decodeBuf.Length);
                CDLCalibrationB[1] = (DCConfig.CData.CAL_PARMS_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
                handle.Free();
                offset = offset + temp_decodeBuf.Length;

                m_CalibrationBs_Chan1.Clear();
                m_CalibrationBs_Chan2.Clear();

                // len from the header just decoded sets how many entries are read for channel 1.
                // With len 0 the list stays empty.
                int nTmp = CDLCalibrationB[0].len;
                for (i = 0; i < nTmp; i++)
                {
                    DCConfig.CData.CALBLK_B_EXTREMELOGGER calb_B = new DCConfig.CData.CALBLK_B_EXTREMELOGGER();
                    Byte[] tmpary = new Byte[Marshal.SizeOf(calb_B)];	
                    Array.Copy(arry, offset, tmpary, 0, tmpary.Length);
                    handle = System.Runtime.InteropServices.GCHandle.Alloc(tmpary, System.Runtime.InteropServices.GCHandleType.Pinned);
                    System.Runtime.InteropServices.Marshal.Copy(tmpary, 0, handle.AddrOfPinnedObject(), tmpary.Length);
                    calb_B = (DCConfig.CData.CALBLK_B_EXTREMELOGGER)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B_EXTREMELOGGER));
                    handle.Free();

                    m_CalibrationBs_Chan1.Add(calb_B);
                    offset = offset + tmpary.Length;//pointer to the begining of the element
                }

                // Channel 2's entries start right after channel 1's, at the offset left by the
                // loop above.
                nTmp = CDLCalibrationB[1].len;
                for (i = 0; i < nTmp; i++)
                {
                    DCConfig.CData.CALBLK_B_EXTREMELOGGER calb_B = new DCConfig.CData.CALBLK_B_EXTREMELOGGER();

                    Byte[] tmpary = new Byte[Marshal.SizeOf(calb_B)];	
                    Array.Copy(arry, offset, tmpary, 0, tmpary.Length);
                    handle = System.Runtime.InteropServices.GCHandle.Alloc(tmpary, System.Runtime.InteropServices.GCHandleType.Pinned);
                    System.Runtime.InteropServices.Marshal.Copy(tmpary, 0, handle.AddrOfPinnedObject(), tmpary.Length);
                    calb_B = (DCConfig.CData.CALBLK_B_EXTREMELOGGER)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B_EXTREMELOGGER));
                    handle.Free();

                    m_CalibrationBs_Chan2.Add(calb_B);
                    offset = offset + tmpary.Length;//pointer to the begining of the element
                }
            }
            else
            {
                // Same layout, using CAL_PARMS for the default block and CALBLK_B entries.
                temp_decodeBuf = new Byte[Marshal.SizeOf(CDLDefaultCalibrationForMultiCal)];
                Array.Copy(arry, offset, temp_decodeBuf, 0, temp_decodeBuf.Length);
                handle = System.Runtime.InteropServices.GCHandle.Alloc(temp_decodeBuf, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(temp_decodeBuf, 0, handle.AddrOfPinnedObject(), temp_decodeBuf.Length);
                CDLDefaultCalibrationForMultiCal = (DCConfig.CData.CAL_PARMS)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS));
                handle.Free();
                offset = offset + temp_decodeBuf.Length;

                temp_decodeBuf = new Byte[Marshal.SizeOf(CDLCalibrationB[0])];
                Array.Copy(arry, offset, temp_decodeBuf, 0, temp_decodeBuf.Length);
                handle = System.Runtime.InteropServices.GCHandle.Alloc(temp_decodeBuf, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(temp_decodeBuf, 0, handle.AddrOfPinnedObject(), temp_decodeBuf.Length);
                CDLCalibrationB[0] = (DCConfig.CData.CAL_PARMS_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
                handle.Free();
                offset = offset + temp_decodeBuf.Length;

                Array.Copy(arry, offset, temp_decodeBuf, 0, temp_decodeBuf.Length);
                handle = System.Runtime.InteropServices.GCHandle.Alloc(temp_decodeBuf, System.Runtime.InteropServices.GCHandleType.Pinned);
                System.Runtime.InteropServices.Marshal.Copy(temp_decodeBuf, 0, handle.AddrOfPinnedObject(), temp_decodeBuf.Length);
                CDLCalibrationB[1] = (DCConfig.CData.CAL_PARMS_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
                handle.Free();
                offset = offset + temp_decodeBuf.Length;

                m_CalibrationBs_Chan1.Clear();
                m_CalibrationBs_Chan2.Clear();

                // As in the other branch, each header's len sets its channel's entry count, and
                // entries are packed with no gaps.
                int nTmp = CDLCalibrationB[0].len;
                for (i = 0; i < nTmp; i++)
                {
                    DCConfig.CData.CALBLK_B calb_B = new DCConfig.CData.CALBLK_B();

                    Byte[] tmpary = new Byte[Marshal.SizeOf(calb_B)];	
                    Array.Copy(arry, offset, tmpary, 0, tmpary.Length);
                    handle = System.Runtime.InteropServices.GCHandle.Alloc(tmpary, System.Runtime.InteropServices.GCHandleType.Pinned);
                    System.Runtime.InteropServices.Marshal.Copy(tmpary, 0, handle.AddrOfPinnedObject(), tmpary.Length);
                    calb_B = (DCConfig.CData.CALBLK_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B));
                    handle.Free();

                    m_CalibrationBs_Chan1.Add(calb_B);
                    offset = offset + tmpary.Length;//pointer to the begining of the element
                }

                nTmp = CDLCalibrationB[1].len;
                for (i = 0; i < nTmp; i++)
                {
                    DCConfig.CData.CALBLK_B calb_B = new DCConfig.CData.CALBLK_B();

                    Byte[] tmpary = new Byte[Marshal.SizeOf(calb_B)];	
                    Array.Copy(arry, offset, tmpary, 0, tmpary.Length);
                    handle = System.Runtime.InteropServices.GCHandle.Alloc(tmpary, System.Runtime.InteropServices.GCHandleType.Pinned);
                    System.Runtime.InteropServices.Marshal.Copy(tmpary, 0, handle.AddrOfPinnedObject(), tmpary.Length);
                    calb_B = (DCConfig.CData.CALBLK_B)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B));
                    handle.Free();

                    m_CalibrationBs_Chan2.Add(calb_B);
                    offset = offset + tmpary.Length;//pointer to the begining of the element
                }
            }
        }

        /// <summary>
        /// Writes one byte to the open port and returns false when there is no port or it is
        /// closed. A write error closes the port, clears s_PortName and shows a message, so later
        /// sends fail until the port is opened again.
        /// </summary>
        public Boolean xc_putc(Byte Ch)
        {
            try
            {
                if (s_ComPort == null)
                {
                    return false;
                }
                if (s_ComPort.IsOpen)
                {
                    OUTBuffer[0] = Ch;
                    s_ComPort.Write(OUTBuffer, 0, 1);

                    int j;
                    for (j = 0; j < 800; j++)//20ms/0.8*256 us
                    {
                    }

                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                if (s_ComPort != null)
                {
                    if (s_ComPort.IsOpen)
                    {
                        try
                        {
                            s_PortName = "";
                            s_ComPort.Close();
                        }
                        catch
                        {
                        }
                    }
                }
                MessageBox.Show("The port is closed.");
                return false;
            }
        }
        /// <summary>
        /// Sends the frame already built in s_Command.cmdBuffer and waits as needAck says, making
        /// up to m_SendCmdRetry attempts. With needAck false, as every call in this class uses, it
        /// returns true once any reply packet, ACK included, has arrived, and it resends on a NAK
        /// or a WatchDog timeout. With needAck true it polls about 4 s for an ACK. When the
        /// attempts run out it shows a message and returns false.
        /// </summary>
        public Boolean SendCommand(Byte cmdFunc, Byte objName, Boolean needAck)
        {
            int i = 0, j;
            int sendCount = this.m_SendCmdRetry;
            Boolean restartCommand = true;
            Boolean noResponse = false;
            s_Command.cmdFunc = cmdFunc;
            s_Command.objName = objName;
            while (restartCommand)
            {
                restartCommand = false;
                s_Command.ack_rcved = false;
                s_Command.nack_rcved = false;
                s_Command.cmdTimedOut = false;
                s_Command.buildingPk = false;
                s_Command.buildPkIndex = 0;
                s_Command.cmdPacketRcved = false;
                // The frame length is the stored length plus 3. For a GET frame the length is 3,
                // so j is 6 bytes: start byte, two length bytes, code, object and checksum.
                j = (s_Command.cmdBuffer[1] << 8);
                j += s_Command.cmdBuffer[2];
                j += 3;
                while (true)
                {
                    this.WatchDog.Enabled = false;	//the cmd handler should never call this method, because this is also used by GetRealTime()
                    this.m_CommunicationOK = true;
                    Boolean sendFailed = false;
                    // When m_LinkWrite is set, it receives the first j bytes in one call.
                    // Otherwise the bytes go out one at a time through xc_putc.
                    if (m_LinkWrite != null)
                        sendFailed = !m_LinkWrite(s_Command.cmdBuffer.Take(j).ToArray());
                    else
                    for (i = 0; i < j; i++)
                    {
                        if (this.xc_putc(s_Command.cmdBuffer[i]) == false)
                        {
                            sendFailed = true;
                            break;
                        }
                    }
                    // A failed transmit uses up one attempt and retries after 100 ms. With no
                    // attempts left it returns false without the message box.
                    if (sendFailed)
                    {
                        sendCount--;
                        if (sendCount > 0)
                        {
                            Thread.Sleep(100);
                            System.Windows.Forms.Application.DoEvents();
                            continue;
                        }
                        m_CommunicationOK = false;
                        return false;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    // WatchDog is armed only once the frame is out, so its 5 s cover just the wait
                    // for the reply.
                    WatchDog.Enabled = true;
                    if (needAck == false)
                    {
                        // A NAK seen within the first 100 ms triggers a resend while attempts
                        // remain.
                        Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if (s_Command.nack_rcved)
                        {
                            sendCount--;
                            if (sendCount > 0)
                            {
                                Thread.Sleep(100);
                                System.Windows.Forms.Application.DoEvents();
                                continue;
                            }
                        }
                        do
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // With m_SendCmdRetry below 3 the timeout is forced at once, so the
                            // loop only checks whether a packet is already in and never waits for
                            // WatchDog.
                            if (m_SendCmdRetry < 3)
                            {
                                s_Command.cmdTimedOut = true;
                            }
                            // On a timeout, a packet already received still counts as success.
                            // Otherwise one attempt is used and the whole command restarts with
                            // cleared flags, or the method gives up when none remain.
                            if (s_Command.cmdTimedOut)
                            {
                                if (s_Command.cmdPacketRcved)
                                {
                                    return true;
                                }
                                sendCount--;
                                if (sendCount > 0)
                                {
                                    restartCommand = true;
                                }
                                else
                                {
                                    noResponse = true;
                                }
                                break;
                            }
                        } while (s_Command.cmdPacketRcved == false);
                        if (restartCommand || noResponse)
                        {
                            break;
                        }
                        return true;
                    }
                    Boolean nackResend = false;
                    // ACK path: up to 200 polls of 20 ms, about 4 s. A NAK with attempts left
                    // resends at once.
                    for (i = 0; i < 200; i++)
                    {
                        Thread.Sleep(20);
                        System.Windows.Forms.Application.DoEvents();
                        if (s_Command.ack_rcved)
                        {
                            return true;
                        }
                        if (s_Command.nack_rcved)
                        {
                            sendCount--;
                            if (sendCount > 0)
                            {
                                nackResend = true;
                                break;
                            }
                        }
                    }
                    if (nackResend)
                    {
                        continue;
                    }

                    // When the attempts run out after a NAK, ten zero bytes are sent once and
                    // NakRecovered is set, allowing one more pass. A second exhaustion, or one
                    // without a NAK, ends in the failure message.
                    sendCount--;
                    if (sendCount <= 0)
                    {
                        if ((!s_Command.nack_rcved) || (NakRecovered))
                        {
                            break;
                        }
                        for (i = 0; i < 10; i++)
                        {
                            if (this.xc_putc(0x00) == false)
                            {
                                m_CommunicationOK = false;
                                return false;
                            }
                        }
                        NakRecovered = true;
                    }
                }
            }
            if (!noResponse)
            {
                this.WatchDog.Enabled = false; //Need to double check the NAK is recvd, release the wtd, the dnload engery meaning the NAK after the 'ack'
            }
            MessageBox.Show("command no response");	//Received a nack:imply the command is op. error//
            m_CommunicationOK = false;
            return false;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It only sets the flag that SendCommand's wait loop checks,
        /// and it stops the timer so that it fires once per arming.
        /// </summary>
        private void WatchDog_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            s_Command.cmdTimedOut = true;
            WatchDog.Enabled = false;
        }

        /// <summary>
        /// Stores the frame length big-endian in cmdBuffer[1] and [2]. The length counts everything
        /// after the two length bytes, that is code, object, payload and checksum, so a payload of
        /// P bytes needs a length of P + 3.
        /// </summary>
        public void GetCommandLength(UInt16 len)
        {
            s_Command.cmdBuffer[1] = (byte)((len >> 8) & 0xFF);
            s_Command.cmdBuffer[2] = (byte)(len & 0xFF);
        }
        /// <summary>
        /// Clears the flags and both packet indexes before a new command. cmdPacketRcved is not
        /// touched here, but SendCommand clears it before sending.
        /// </summary>
        public void ReInitializeCmd()
        {
            s_Command.cmdFunc = 0xFF;
            s_Command.ack_rcved = false;
            s_Command.nack_rcved = false;
            s_Command.cmdTimedOut = false;
            s_Command.buildingPk = false;
            s_Command.decodePkIndex = 0;
            s_Command.buildPkIndex = 0;
        }
        /// <summary>
        /// Zeroes everything after the first byte, which keeps the fixed value set in
        /// InitializeUUTDevice.
        /// </summary>
        public void ReinitializeCmdBuffer()
        {
            for (Int32 i = 1; i < s_Command.cmdBuffer.Length; i++)
            {
                s_Command.cmdBuffer[i] = 0x00;
            }
        }
        public void ReinitializeRecordStatus()
        {
            this.CDLRecordStatus.b_diag = 0;
            this.CDLRecordStatus.batt_lev = 0;
            this.CDLRecordStatus.batt_lev_live = 0;
            this.CDLRecordStatus.dig_trig_fl = 0;
            this.CDLRecordStatus.rec_fl = 0;
            this.CDLRecordStatus.rec_wr_pt = 0;
            this.CDLRecordStatus.trig_fl = 0;
        }
        /// <summary>
        /// Clears the model and revision strings before a new static info read. b_FWrev and b_HWrev
        /// are cleared only up to b_FWrev's length, so b_HWrev must be at least that long.
        /// </summary>
        public void ReInitializeStaticInfo()
        {
            int i;
            this.CDLStaticInfo.w_memsiz = 0;
            this.CDLStaticInfo.w_base_per = 0;
            for (i = 0; i < this.CDLStaticInfo.b_model.Length; i++)
            {
                this.CDLStaticInfo.b_model[i] = 0;
                if (i < this.CDLStaticInfo.b_FWrev.Length)
                {
                    this.CDLStaticInfo.b_FWrev[i] = 0;
                    this.CDLStaticInfo.b_HWrev[i] = 0;
                }
            }
        }
        public void ReInitializeStaticCfg()
        {
            int i;
            this.CDLStaticCfg.b_cfgrev = 0;
            for (i = 0; i < this.CDLStaticCfg.b_senstyp.Length; i++)
            {
                this.CDLStaticCfg.b_senstyp[i] = 0;
            }
        }
        public void ReInitializeDynamicInfo()
        {
            int i;
            for (i = 0; i < this.CDLDynamicInfo.b_serial.Length; i++)
            {
                this.CDLDynamicInfo.b_serial[i] = 0;
            }
        }
        public void ReinitializePressureDisplayMenu()
        {
            this.CDLAppCfgC.LockAdmin = 0;
            this.CDLAppCfgC.DateFormat = 0;
            this.CDLAppCfgC.DecimalPlaces = 0;
            for (int i = 0; i < PRESSUREDISPLAYMENUNUMBER; i++)
            {
                this.CDLAppCfgC.NormalMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
                this.CDLAppCfgC.AdminMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
            }
        }
        /// <summary>
        /// Pattern shared by the other Send...Get reads: reset the command state, build a 6-byte
        /// GET frame for one object, send it, then poll every 10 ms, up to 1000 times (10 s), until
        /// decodeBuffer echoes S_GET_INFO and the object and a packet has arrived. The result is
        /// that poll's outcome; decoding is left to DecodeReceiveBuffer.
        /// </summary>
        public Boolean SendGetStaticInfoCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            // The static info fields are cleared first, so nothing from an earlier read remains if
            // this one fails.
            this.ReInitializeStaticInfo();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_INFO;
            s_Command.cmdBuffer[5] = 0;
            // The checksum is the two's complement of the byte sum, so all six bytes add up to 0
            // mod 256. For example, if the first five bytes summed to 0x2F, this byte would be
            // 0xD1.
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);

            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_INFO, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_INFO) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;

        }
        /// <summary>
        /// Same pattern for the record status object. DecodeReceiveBuffer with WIZARD_GET_RSTATUS
        /// then fills CDLRecordStatus.
        /// </summary>
        public Boolean SendGetRecordStatusCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_RSTATUS;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_RSTATUS, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_RSTATUS) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Same pattern, and b_cfgrev and b_senstyp are cleared first.
        /// </summary>
        public Boolean SendGetStaticCfgCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.ReInitializeStaticCfg();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_CFG;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_CFG, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_STATIC_CFG) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Same pattern, but with m_SendCmdRetry below 3 the poll allows only 50 × 10 ms, half a
        /// second.
        /// </summary>
        public Boolean SendGetDynamicInfoCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.ReInitializeDynamicInfo();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO, false);
            
            int retryCount = 1000;
            if (m_SendCmdRetry < 3)
            {
                retryCount = 50;
            }

            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Reads the object that DecodeReceiveBuffer turns into APPL_CFG under
        /// WIZARD_GET_ECHOS_CONFIG.
        /// </summary>
        public Boolean SendGetDynamicConfigCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_CONFIG;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_CONFIG, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_CONFIG) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        public Boolean SendGetAppConfigBCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// The reply can use either calibration layout; DecodeReceiveBuffer tells them apart.
        /// </summary>
        public Boolean SendGetCalibrationCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        public Boolean SendGetCalibrationGainCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        public Boolean SendGetMultiCalibrationPtsCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The menu lists are reset to end flags first, so a failed read leaves both menus empty.
        /// </summary>
        public Boolean SendGetConfigCCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.ReinitializePressureDisplayMenu();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Sends the prebuilt m_ReadSample_Buf frame under the WIZARD_GET_ECHOS_READY object, so
        /// BuildPacket decodes the reply itself. The poll here only waits up to 10 s for any
        /// packet, without checking the echo. When called from the live-data timer, it blocks that
        /// thread-pool thread for the wait.
        /// </summary>
        public Boolean SendGetRealtimeDataCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            Array.ConstrainedCopy(m_ReadSample_Buf, 0, s_Command.cmdBuffer, 0, m_ReadSample_Buf.Length);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_READY, false);
            int retryCount = 1000;
            while (s_Command.cmdPacketRcved == false)
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        public Boolean SendGetOutputScaleCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Reads the BLE timing and reports whether the device answered with a full record whose
        /// BLE_Ad_Time is nonzero. A reply whose length low byte, pkBuffer[2], differs from
        /// expectedLength, such as a short ACK frame, returns false. After a timed-out poll it
        /// waits another second and checks the echo once more.
        /// </summary>
        public Boolean SendGetBLETiming(int expectedLength, Boolean needToDecode)
        {
            Boolean ret = false;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            this.GetCommandLength(3);
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);
            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING, false);
            int retryCount = 1000;
            bool getOk = true;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING) || (s_Command.cmdPacketRcved == false))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    getOk = false;
                    break;
                }
            }

            if (getOk == false)
            {
                Thread.Sleep(1000);
            }

            if ((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_GET_INFO) && (s_Command.decodeBuffer[1] == (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING) && (s_Command.cmdPacketRcved == true))
            {
                if (needToDecode)
                {
                    DecodeReceiveBuffer((byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING);
                }

                if (s_Command.pkBuffer[2] == expectedLength)
                {//command return original data
                    System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(this.s_Command.decodeBuffer, System.Runtime.InteropServices.GCHandleType.Pinned);
                    int index = 0;
                    // When needToDecode is set, DecodeReceiveBuffer has already moved the payload
                    // to index 0. Otherwise the payload still starts at index 2, so the copy
                    // offset follows that.
                    if (!needToDecode)
                    {
                        index = 2;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(s_Command.decodeBuffer, index, handle.AddrOfPinnedObject(), s_Command.decodeBuffer.Length - 2);
                    DCConfig.CData.BLE_Timing ble;
                    ble = (DCConfig.CData.BLE_Timing)System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DCConfig.CData.BLE_Timing));
                    handle.Free();

                    // Only BLE_Ad_Time of this local copy decides the result. CDLBLETiming itself
                    // changes only when needToDecode was set.
                    if (ble.BLE_Ad_Time == 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
                else
                {//command return ACK/NACK
                    ret = false; //command return ACK, means the transmittor doesn't recognize the BLE timing get command
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Converts the latest CDLRealTimeSample into display values for the pressure logger names:
        /// pressure into m_SampleValue_Channel_1, and temperature into m_SampleValue_Channel_2 in
        /// degrees F or C according to MainForm.m_Degree. With m_TotalChans of 1, only the channel
        /// flagged in m_AvailableChan is read; otherwise ch_data[0] is pressure and ch_data[1] is
        /// temperature. Other logger names only update the raw value fields.
        /// </summary>
        public void DecodeDataFromRealTime()
        {
            try
            {
                double pressure = 0.0f, pressure_InOtherScale = 0.0f, temperature = 0.0f;

                if (m_UUT_Info.m_TotalChans == 1)
                {//single pressure or single temperature
                    UInt16 data = 0;
                    // Channel 0's bit wins when both are set. With neither set, data stays 0.
                    if ((m_UUT_Info.m_AvailableChan & 0x1) == 0x1)
                    {
                        data = this.CDLRealTimeSample.ch_data[0];
                    }
                    else if ((m_UUT_Info.m_AvailableChan & 0x2) == 0x2)
                    {
                        data = this.CDLRealTimeSample.ch_data[1];
                    }

                    this.m_SampleBinaryValue = data;
                    this.m_ValueFromLogger = data;

                    if ((m_UUT_Info.m_AvailableChan & 0x1) == 0x1)
                    {
                        if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
							m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
							m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                        {
                            // Older revisions go straight to the two-point method; newer ones go
                            // through the combined method, which repeats the same revision test.
                            if (this.CDLStaticCfg.b_cfgrev < MainForm.m_NeedMultiCalPoints_Revision)
                            {
                                pressure = Sens_to_Pressure((UInt16)data, CDLStaticCfg.b_senstyp[0],
								m_PressureScale, m_Gauge, 0); //0 is the chan number
                            }
                            else
                            {
                                pressure = Sens_to_Pressure_Combine_TwoPt_and_MultiPts(this.CDLStaticCfg.b_cfgrev, (UInt16)data, CDLStaticCfg.b_senstyp[0], m_PressureScale, m_Gauge, 0);
                            }
                            pressure_InOtherScale = pressure;
                            m_SampleValue_Channel_1 = (float)pressure_InOtherScale;
                        }
                    }
                    else if ((m_UUT_Info.m_AvailableChan & 0x2) == 0x2)
                    {
                        if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
							m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
							m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                        {
                            temperature = Sens_to_Temp((UInt16)data, CDLStaticCfg.b_senstyp[1]);
                            pressure_InOtherScale = (temperature * 0.09 / 5.0 + 32.0);

                            // Sens_to_Temp returns hundredths, so Fahrenheit is t × 0.09 / 5 + 32
                            // and Celsius is t / 100. For example, 2500 gives 77 °F or 25 °C.
                            if (MainForm.m_Degree == "DegreeF")
                            {
                                temperature = (temperature * 0.09 / 5.0 + 32.0);
                            }
                            else
                            {
                                temperature = temperature / 100.0;
                            }

                            m_SampleValue_Channel_2 = (float)temperature;
                        }
                    }
                }
                else
                {//2 channels: pressure channel and second channel like temperature or humidity
                    UInt16 data = this.CDLRealTimeSample.ch_data[0];

                    this.m_SampleBinaryValue = data;
                    this.m_ValueFromLogger = data;
                    if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
						m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
						m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        if (this.CDLStaticCfg.b_cfgrev < MainForm.m_NeedMultiCalPoints_Revision)
                        {
                            pressure = Sens_to_Pressure((UInt16)data, CDLStaticCfg.b_senstyp[0],
                            m_PressureScale, m_Gauge, 0); //0 is the chan number
                        }
                        else
                        {
                            pressure = Sens_to_Pressure_Combine_TwoPt_and_MultiPts(this.CDLStaticCfg.b_cfgrev, (UInt16)data, CDLStaticCfg.b_senstyp[0], m_PressureScale, m_Gauge, 0);
                        }
                        pressure_InOtherScale = pressure;
                        m_SampleValue_Channel_1 = (float)pressure_InOtherScale;
                    }

                    data = this.CDLRealTimeSample.ch_data[1];
                    this.m_ValueFromLogger_Channel_2 = data;
                    if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
						m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
						m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                    {
                        // Same temperature conversion as in the single-channel branch, applied to
                        // ch_data[1].
                        temperature = Sens_to_Temp((UInt16)data, CDLStaticCfg.b_senstyp[1]);
                        pressure_InOtherScale = ((temperature) * 0.09 / 5.0 + 32);

                        if (MainForm.m_Degree == "DegreeF")
                        {
                            temperature = (temperature * 0.09 / 5.0 + 32);
                        }
                        else
                        {
                            temperature = temperature / 100.0;
                        }
                        m_SampleValue_Channel_2 = (float)temperature;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes a new serial number: the string, encoded with MainForm.enc, becomes b_serial of a
        /// fresh DYNAMIC_INFO, which is serialized into a SET frame whose length is
        /// Marshal.SizeOf(CDLDynamicInfo) + 3. The poll then waits up to 10 s for the S_SET_INFO
        /// echo only, without checking cmdPacketRcved.
        /// </summary>
        public Boolean SendWriteDynamicInfoCmd(string serialNum)
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();

            int tmpLen = Marshal.SizeOf(this.CDLDynamicInfo) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO;

			DCConfig.CData.DYNAMIC_INFO cfgDynamic;
			cfgDynamic = new DCConfig.CData.DYNAMIC_INFO();
			cfgDynamic.b_serial = new byte[(short)CDLAppConfig.MaxLimit.SERIALSZ + 1];          
			cfgDynamic.b_serial = MainForm.enc.GetBytes(serialNum);

            Array.Copy(MainForm.StructureToByteArray(cfgDynamic), 0, s_Command.cmdBuffer, 5, tmpLen - 3);

            int i;
            // conLen is the checksum position: five header bytes plus the payload. The checksum is
            // taken over every byte before it, so the whole frame sums to 0 mod 256. The other SET
            // methods place their checksum the same way.
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_DYNAMIC_INFO))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Sends the given calibration block. The payload length is Marshal.SizeOf(CDLCalibration),
        /// which has the same type as the argument, and the poll waits up to 10 s for the
        /// S_SET_INFO echo.
        /// </summary>
        public Boolean SendWriteCalibrationCmd(DCConfig.CData.CAL_PARMS calibration)
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(this.CDLCalibration) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION;
            Array.Copy(MainForm.StructureToByteArray(calibration), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same SET pattern for CAL_PARMS_B_GAIN, sized from CDLCalibrationWithGain.
        /// </summary>
        public Boolean SendWriteGainCmd(DCConfig.CData.CAL_PARMS_B_GAIN calWithGain)
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(this.CDLCalibrationWithGain) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN;
            Array.Copy(MainForm.StructureToByteArray(calWithGain), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_CALIBRATION_GAIN))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Same SET pattern for the CAL_DATA point table, sized from CDLCalibrationMultipleCal.
        /// </summary>
        public Boolean SendWriteMultiCalibrationPtsCmd(DCConfig.CData.CAL_DATA multiPtsCalWithGain)
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            Boolean ret = true;
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(this.CDLCalibrationMultipleCal) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS;
            Array.Copy(MainForm.StructureToByteArray(multiPtsCalWithGain), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS, false);
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_MULTICALIBRATION_PTS))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes the whole application configuration as several SET frames, in order: the first
        /// part of APPL_CFG up to the end of the timers, then APPL_CFG_B, then the pressure display
        /// menus and the BLE timing when they apply, and last the channel and alarm part of
        /// APPL_CFG. Only the last frame's SendCommand result is returned.
        /// </summary>
        public Boolean SendWriteDynamicConfigCmd()
        {
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
           
			// The first payload is 26 plus the unit tag length plus the timer array size, taken
			// from the start of the serialized APPL_CFG. The last frame takes the channel and
			// alarm bytes that follow, so APPL_CFG's layout must place channels and alarms right
			// after the timers.
			int tmpLen = 26 + CDLAppConfig.m_Appl_Cfg.b_unittag.Length;
            int tmpLen_timr = Marshal.SizeOf(this.CDLAppConfig.m_Appl_Cfg.timr[0]) * this.CDLAppConfig.m_Appl_Cfg.timr.Length;
            int tmpLen_channel = (1 + CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag.Length) * this.CDLAppConfig.m_Appl_Cfg.ch.Length;
            int tmpLen_alarm = Marshal.SizeOf(this.CDLAppConfig.m_Appl_Cfg.alm[0]) * this.CDLAppConfig.m_Appl_Cfg.alm.Length;
            int totalLen = tmpLen + tmpLen_timr + 3;
            int i;

            this.GetCommandLength((UInt16)(totalLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = OBJ_SET_APPL_CFG;
            // The serialized APPL_CFG is kept in tmpArray because cmdBuffer is rebuilt for the
            // frames sent in between.
            Byte[] tmpArray = MainForm.StructureToByteArray(this.CDLAppConfig.m_Appl_Cfg);
            Array.Copy(tmpArray, 0, s_Command.cmdBuffer, 5, totalLen - 3);

            int conLen = 5 + totalLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, OBJ_SET_APPL_CFG, false);

            Thread.Sleep(20);
            // A missing ACK echo only adds 10 ms; the method goes on to the next frame either way.
            if (!((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_SET_INFO) && (s_Command.decodeBuffer[1] == OBJ_SET_APPL_CFG) && (s_Command.decodeBuffer[2] == (byte)AppDataStructureClass.cmdCode.ACK)))
            {
                Thread.Sleep(10);
            }

            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();

            // The APPL_CFG_B payload size is summed from its parts and the MaxLimit sizes rather
            // than taken from Marshal.SizeOf of the whole struct.
            int tmpLen_B = 2 + Marshal.SizeOf(this.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0]) * this.CDLAppConfig.m_Appl_Cfg_B.ext_inp.Length + Marshal.SizeOf(this.CDLAppConfig.m_Appl_Cfg_B.g_cntr[0]) * this.CDLAppConfig.m_Appl_Cfg_B.g_cntr.Length + (CDLAppConfig.MaxLimit.NEUNITSZ + 1) * 2;
            tmpLen_B = tmpLen_B + (CDLAppConfig.MaxLimit.ST_TAGSZ + 1) * 2 * CDLAppConfig.MaxLimit.NCHANS + 5;
            int totalLen_B = tmpLen_B + 3;

            this.GetCommandLength((UInt16)(totalLen_B));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B;
            Array.Copy(MainForm.StructureToByteArray(this.CDLAppConfig.m_Appl_Cfg_B), 0, s_Command.cmdBuffer, 5, tmpLen_B);

            conLen = 5 + tmpLen_B;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B, false);

            Thread.Sleep(20);
            if (!((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_SET_INFO) && (s_Command.decodeBuffer[1] == (byte)AppDataStructureClass.serCmds.WIZARD_GET_APPL_CFG_B) && (s_Command.decodeBuffer[2] == (byte)AppDataStructureClass.cmdCode.ACK)))
            {
                Thread.Sleep(10);
            }

            // These calls rebuild cmdBuffer, so they must stay between complete frames and never
            // inside the building of one.
            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                SendWriteConfigCCmd();
            }
            
            if (this.m_UUT_Info.m_DeviceHasBLE)
            {
                SendWriteBLETiming();
            }

            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();

            int tmpLen_person = tmpLen_channel + tmpLen_alarm + 3;

            this.GetCommandLength((UInt16)(tmpLen_person));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_CAL;
            // Offset totalLen − 3 is the first byte after the first frame's payload, where the
            // channel data begins.
            Array.Copy(tmpArray, totalLen - 3, s_Command.cmdBuffer, 5, tmpLen_person - 3);

            conLen = 5 + tmpLen_person - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            bool ret = SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_ECHOS_CAL, false);

            Thread.Sleep(20);
            return ret;
        }

        /// <summary>
        /// Sends CDLAppCfgC whole as one SET frame. Nothing waits beyond SendCommand and a 10 ms
        /// pause when the echo is absent.
        /// </summary>
        public void SendWriteConfigCCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(this.CDLAppCfgC) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS;
            Array.Copy(MainForm.StructureToByteArray(this.CDLAppCfgC), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS, false);

            if (!((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_SET_INFO) && (s_Command.decodeBuffer[1] == (byte)AppDataStructureClass.serCmds.WIZARD_GET_PRESSUREDISPLAY_MENUS)))
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Starts or stops recording by editing rec_fl of the last-read CDLRecordStatus and sending
        /// the whole struct back, so other bits and fields go out as last read. On sets REC_ENB and
        /// REC_FLUSH_PACE_F; off clears REC_ENB and sets REC_FLUSH_PACE_F. For example, rec_fl 0x04
        /// becomes 0x8C when switched on, and 0x8C becomes 0x0C when switched off.
        /// </summary>
        public void SendWriteRecordStatusCmd(Boolean recodOn, Boolean disableSampling)
        {
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(this.CDLRecordStatus) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_RSTATUS;
            if (recodOn)
            {
                this.CDLRecordStatus.rec_fl |= (byte)(this.REC_ENB | this.REC_FLUSH_PACE_F);
            }
            else
            {
                this.CDLRecordStatus.rec_fl = (byte)(this.CDLRecordStatus.rec_fl & ~this.REC_ENB);
                this.CDLRecordStatus.rec_fl |= (byte)(this.REC_FLUSH_PACE_F);
            }

            // Only the three extreme-temperature logger names change REC_DISABLE_SAMPLING. For the
            // others the bit is sent as last read.
            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
            {
                if (disableSampling)
                {
                    this.CDLRecordStatus.rec_fl = (byte)(this.CDLRecordStatus.rec_fl | this.REC_DISABLE_SAMPLING);
                }
                else
                {
                    this.CDLRecordStatus.rec_fl = (byte)(this.CDLRecordStatus.rec_fl & ~this.REC_DISABLE_SAMPLING);
                }
            }

            Array.Copy(MainForm.StructureToByteArray(this.CDLRecordStatus), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_RSTATUS, false);

            if (!((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_SET_INFO) && (s_Command.decodeBuffer[1] == (byte)AppDataStructureClass.serCmds.WIZARD_GET_RSTATUS)))
            {
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// One payload byte gives length 4 and puts the checksum at index 6. There is no echo poll
        /// after sending.
        /// </summary>
        public void SendWriteCalibrationSpeedCmd(byte hilospeed)
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = 4;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_SET_CALIBRATION_SPEED;
            s_Command.cmdBuffer[5] = hilospeed;
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_SET_CALIBRATION_SPEED, false);
        }

        /// <summary>
        /// Sends CDLBLETiming as one SET frame. SendWriteDynamicConfigCmd calls it when
        /// m_DeviceHasBLE is set.
        /// </summary>
        public void SendWriteBLETiming()
        {
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(CDLBLETiming) + 3; 
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING;
            Array.Copy(MainForm.StructureToByteArray(this.CDLBLETiming), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);
            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING, false);

            if (!((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_SET_INFO) && (s_Command.decodeBuffer[1] == (byte)AppDataStructureClass.serCmds.WIZARD_GET_BLE_TIMING)))
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Loads a binary configuration file through ReadConfig and writes it to the logger with
        /// SendWriteDynamicConfigCmd. A missing file shows a message, and a failed read stops
        /// before anything is sent. For the pressure display models, b_LCDto is set to 0 before
        /// sending.
        /// </summary>
        public void SendAConfigToLogger(string cfgFileName)
        {
            try
            {
                if (!File.Exists(cfgFileName))
                {
                    MessageBox.Show(cfgFileName + " is missing. Please make sure it exists.");
                    return;
                }
                if (!ReadConfig(cfgFileName))
                {
                    return;
                }
                if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    CDLAppConfig.m_Appl_Cfg.b_LCDto = 0; //Never times out
                }

                Thread.Sleep(5);
                SendWriteDynamicConfigCmd();
                Thread.Sleep(5);

            }
            catch
            {
            }
        }

        /// <summary>
        /// hilo is the only payload byte, giving length 4 and the checksum at index 6.
        /// </summary>
        public void SendSetDACOutPutCmd(byte hilo)
        {
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = 4;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_OUPUT;
            s_Command.cmdBuffer[5] = hilo;
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_OUPUT, false);
            // Waits up to 1000 × 10 ms = 10 s for a frame echoing the function and object.
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_OUPUT))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// The payload is hilo followed by the four bytes of calValue from BitConverter, in the
        /// machine's byte order. Two header bytes, one hilo byte, four float bytes and the checksum
        /// give length 8, with the checksum at index 10.
        /// </summary>
        public void SendDACCalibrationCmd(byte hilo, float calValue)
        {
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = 8;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_CALIBRATION;
            s_Command.cmdBuffer[5] = hilo;

            Byte[] tmpArray = System.BitConverter.GetBytes(calValue);
            Array.Copy(tmpArray, 0, s_Command.cmdBuffer, 6, tmpArray.Length);

            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);
            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_CALIBRATION, false);

            // Waits up to 10 s for the S_SET_INFO echo; a timeout is not reported to the caller.
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_CALIBRATION))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// The payload is the four BitConverter bytes of verifyValue, so the length is 7 and the
        /// checksum sits at index 9.
        /// </summary>
        public void SendVerifyDACOutPutCmd(float verifyValue)
        {
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = 7;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_VERIFY;

            Byte[] tmpArray = System.BitConverter.GetBytes(verifyValue);
            Array.Copy(tmpArray, 0, s_Command.cmdBuffer, 5, tmpArray.Length);

            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_VERIFY, false);
            // Like the other DAC commands, this waits up to 10 s for the echoed header.
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_SET_DAC_VERIFY))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Same GET frame as SendGetStaticInfoCmd, but nothing is returned and the reply is left
        /// undecoded in decodeBuffer.
        /// </summary>
        public void SendGetStepsCountCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.GET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_STEP_COUNT;
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)(0 - s_Command.cmdBuffer[5]);

            SendCommand((byte)AppDataStructureClass.cmds.S_GET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_STEP_COUNT, false);

            // Waits up to 10 s for a frame echoing GET and the step-count object.
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_GET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_STEP_COUNT))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the step count as one payload byte under the same object byte that the read uses.
        /// </summary>
        public void SendWriteStepsCountCmd(byte stepcount)
        {
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = 4;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_STEP_COUNT;
            s_Command.cmdBuffer[5] = stepcount;
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_STEP_COUNT, false);

            // Waits up to 10 s for the echoed SET header.
            int retryCount = 1000;
            while ((s_Command.decodeBuffer[0] != (byte)AppDataStructureClass.cmds.S_SET_INFO) || (s_Command.decodeBuffer[1] != (byte)AppDataStructureClass.serCmds.WIZARD_GET_STEP_COUNT))
            {
                Thread.Sleep(10);
                retryCount--;
                if (retryCount == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Sends the full configuration, then the two output scales for the pressure display
        /// transmitter, waits 3 s, and switches recording on with disableSampling false.
        /// </summary>
        public void WriteConfigToDevice()
        {
            this.SendWriteDynamicConfigCmd();

            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                this.SendWriteOutputScaleCmd();
                this.SendWriteOutputScaleMACmd();
            }
            Thread.Sleep(3000);
            this.SendWriteRecordStatusCmd(true, false);
        }

        /// <summary>
        /// Sends CDLOutputScale as one SET frame, sized from its marshalled layout.
        /// </summary>
        public void SendWriteOutputScaleCmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(this.CDLOutputScale) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE;
            Array.Copy(MainForm.StructureToByteArray(this.CDLOutputScale), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE, false);

            if (!((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_SET_INFO) && (s_Command.decodeBuffer[1] == (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE)))
            {
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// Sends CDLOutputMAScale, whose integer fields hold the float bit patterns set in
        /// InitializeUUTDevice.
        /// </summary>
        public void SendWriteOutputScaleMACmd()
        {
            ///<Summary>
            /// send command,with/without multiple attempts
            ///</Summary>
            this.ReInitializeCmd();
            this.ReinitializeCmdBuffer();
            int tmpLen = Marshal.SizeOf(this.CDLOutputMAScale) + 3;
            this.GetCommandLength((UInt16)(tmpLen));
            s_Command.cmdBuffer[3] = (byte)AppDataStructureClass.cmdCode.SET;
            s_Command.cmdBuffer[4] = (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE_MA;
            Array.Copy(MainForm.StructureToByteArray(this.CDLOutputMAScale), 0, s_Command.cmdBuffer, 5, tmpLen - 3);
            int i;
            int conLen = 5 + tmpLen - 3;
            s_Command.cmdBuffer[conLen] = 0;
            for (i = 0; i < conLen; i++)
            {
                s_Command.cmdBuffer[conLen] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[conLen] = (byte)(0 - s_Command.cmdBuffer[conLen]);

            SendCommand((byte)AppDataStructureClass.cmds.S_SET_INFO, (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE_MA, false);
            if (!((s_Command.decodeBuffer[0] == (byte)AppDataStructureClass.cmds.S_SET_INFO) && (s_Command.decodeBuffer[1] == (byte)AppDataStructureClass.serCmds.WIZARD_GET_OUTPUT_SCALE_MA)))
            {
                Thread.Sleep(10);
            }
        }
        #endregion
        
    }
}
