/*
 * Holds the PC-side image of one connected data logger and talks to it over a serial port.
 * InitializeUUTDevice must run first, because the constructor is empty and that method allocates
 * every buffer, table and timer the rest of the code indexes. Requests are framed in
 * s_Command.cmdBuffer as a start byte, a big-endian length, a function, an object, the payload and
 * a two's-complement checksum, and SendCommand writes them byte by byte. The port's DataReceived
 * handler feeds incoming bytes to BuildPacket, which reassembles and checksums a reply into
 * s_Command.decodeBuffer; each Send method polls that buffer for the echoed function and object,
 * and DecodeReceiveBuffer then marshals the payload into the matching structure. GetDeviceInforAll
 * chains these reads in a fixed order, the XML and binary file readers fill the same structures
 * offline, and the Sens_to_* and getExtData methods turn raw counts into pressure, temperature or
 * scaled units using the stored calibration.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO.Ports;
using System.Threading;

namespace AldeNex
{
    /// <summary>
    /// Public fields are shared by callers on the UI thread, by the serial port's DataReceived
    /// thread and by the System.Timers thread-pool callbacks. The s_Command flags and decodeBuffer
    /// are the hand-off between them: BuildPacket writes them, and the Send methods poll them with
    /// Thread.Sleep or Application.DoEvents.
    /// </summary>
    public class UUTDevice
    {
        /// <summary>
        /// Device application configuration image. DecodeReceiveBuffer, ReadConfig or
        /// UpdateAppConfigFromFile replace its APPL_CFG and APPL_CFG_B parts whole, and
        /// SendWriteDynamicConfigCmd serializes them back out in slices.
        /// </summary>
        public DCConfig.AppConfig CDLAppConfig = new DCConfig.AppConfig();
        /// <summary>
        /// SetupAppConfig, SetupAppConfigB and ReinitializeAppConfigB on this helper receive this
        /// instance, which is how they write CDLAppConfig defaults.
        /// </summary>
        public AppConfigSpace CDLAppConfigSp = new AppConfigSpace();
        /// <summary>
        /// Filled by the static-info reply. GetLoggerAndChannelInfo reads b_model as NUL-terminated
        /// text to choose m_UUT_Info.m_LoggerName.
        /// </summary>
        public DCConfig.CData.STATIC_INFO CDLStaticInfo = new DCConfig.CData.STATIC_INFO();
        /// <summary>
        /// Holds b_serial, cleared before each dynamic-info read by ReInitializeDynamicInfo.
        /// </summary>
        public DCConfig.CData.DYNAMIC_INFO CDLDynamicInfo = new DCConfig.CData.DYNAMIC_INFO();
        /// <summary>
        /// b_cfgrev steers calibration handling. GetDeviceInforAll turns on the gain check for
        /// revision 3 and above. Comparing b_cfgrev with MainForm.m_NeedMultiCalPoints_Revision
        /// chooses the gain read and two-point conversion below that revision, or the multi-point
        /// table at or above it.
        /// </summary>
        public DCConfig.CData.STAT_CFG CDLStaticCfg = new DCConfig.CData.STAT_CFG();
        /// <summary>
        /// rec_fl carries the REC_* bits below. SendWriteRecordStatusCmd edits it in place and then
        /// sends the whole structure.
        /// </summary>
        public DCConfig.CData.REC_STATUS CDLRecordStatus = new DCConfig.CData.REC_STATUS();
        /// <summary>
        /// Masks for CDLRecordStatus.rec_fl. SendWriteRecordStatusCmd sets or clears REC_ENB and
        /// always sets REC_FLUSH_PACE_F.
        /// </summary>
        public readonly byte REC_ENB = 0x80;            /* recording enabled bit */
        public readonly byte REC_FLUSH_PACE_F = 0x08;   /* data pace bits */
        public readonly byte REC_WRAP_F = 0x40;   /* wrapping recorder bit */
        public readonly byte REC_ON = 0x04;     /* recording */

        /// <summary>
        /// Last decoded live sample. DecodeDataFromRealTime reads ch_data[0] as the pressure
        /// channel and ch_data[1] as the temperature channel.
        /// </summary>
        public DCConfig.CData.SAMPLE CDLRealTimeSample = new DCConfig.CData.SAMPLE();
        /// <summary>
        /// Two-point calibration per input. scale is 16.16 fixed point, so 0x10000 is a gain of
        /// 1.0, and offset is added after scaling, as Sens_to_Pressure and getExtData do.
        /// </summary>
        public DCConfig.CData.CAL_PARMS CDLCalibration = new DCConfig.CData.CAL_PARMS();
        /// <summary>
        /// Gets the same unity defaults as CDLCalibration in InitializeUUTDevice.
        /// </summary>
        public DCConfig.CData.CAL_PARMS CDLInitialCalibration = new DCConfig.CData.CAL_PARMS();
        /// <summary>
        /// DecodeReceiveBuffer fills this instead of CDLCalibration when m_LoggerName is one of the
        /// two extreme-temperature names.
        /// </summary>
        public DCConfig.CData.CAL_PARMS_EXTREMELOGGER CDLCalibration_ExtremeLogger = new DCConfig.CData.CAL_PARMS_EXTREMELOGGER();

        /// <summary>
        /// Header of a multi-calibration record, refilled by DecodeMultiCalibration.
        /// InitializeUUTDevice gives its cb[0].scale the value 0xA5A5A5A5, which is made of the
        /// byte 0xA5 that DecodeReceiveBuffer looks for to recognize a multi-calibration reply.
        /// </summary>
        public DCConfig.CData.CAL_PARMS CDLDefaultCalibrationForMultiCal = new DCConfig.CData.CAL_PARMS();
        /// <summary>
        /// Extreme-logger form of the header above, filled by the extreme branch of
        /// DecodeMultiCalibration.
        /// </summary>
        public DCConfig.CData.CAL_PARMS_EXTREMELOGGER CDLDefaultCalibrationForMultiCal_ExtremeLogger = new DCConfig.CData.CAL_PARMS_EXTREMELOGGER();

        /// <summary>
        /// Calibration with per-input gain bytes. Sens_to_Pressure reads ad_gain[0] for
        /// pressure-display loggers.
        /// </summary>
        public DCConfig.CData.CAL_PARMS_B_GAIN CDLCalibrationWithGain = new DCConfig.CData.CAL_PARMS_B_GAIN();
        /// <summary>
        /// Multi-point pressure table. GetCalibrationPts walks cal_points in index order and skips
        /// entries whose adc_count is 0xFFFF.
        /// </summary>
        public DCConfig.CData.CAL_DATA CDLCalibrationMultipleCal = new DCConfig.CData.CAL_DATA();
        /// <summary>
        /// Number of bytes, counted from payload offset 2 of decodeBuffer, that DecodeReceiveBuffer
        /// hands to DecodeMultiCalibration.
        /// </summary>
        public readonly int MULTICALIBRATIONLENGTH = 128;

        /// <summary>
        /// Per-channel headers of a multi-calibration record. Each len says how many blocks
        /// DecodeMultiCalibration then reads into m_CalibrationBs_Chan1 or m_CalibrationBs_Chan2.
        /// </summary>
        public DCConfig.CData.CAL_PARMS_B[] CDLCalibrationB;
        /// <summary>
        /// Set true by a multi-calibration decode and false by a single-calibration decode in
        /// DecodeReceiveBuffer.
        /// </summary>
        public bool m_DataHasMultiCalibration = false;
        /// <summary>
        /// Holds boxed CALBLK_B or CALBLK_B_EXTREMELOGGER values, depending on the logger name at
        /// decode time. Both lists are cleared whenever a single calibration is decoded.
        /// </summary>
        public ArrayList m_CalibrationBs_Chan1;
        public ArrayList m_CalibrationBs_Chan2;

        /// <summary>
        /// Indexed [channel, entry], m_MaxChanCalTableNumber by m_MaxCalTableNumber. The
        /// ambient-block reply fills it row by row.
        /// </summary>
        public DCConfig.CData.AMB_BLK[,] m_ZeroDegreeCalibrationCompensationTable;
        /// <summary>
        /// Dimensions of both compensation tables. DecodeReceiveBuffer reads exactly 2 × 11 = 22
        /// AMB_BLK records, so changing either value changes how many bytes the ambient-block reply
        /// must carry.
        /// </summary>
        public int m_MaxCalTableNumber = 11;
        public int m_MaxChanCalTableNumber = 2;

        /// <summary>
        /// Application-side companion to each AMB_BLK entry. InitializeUUTDevice leaves both flags
        /// false, sets calRefValue to a ladder of reference temperatures, calRefOffset to 2,
        /// ambientDiff to 99999.9 and every reading to 0.
        /// </summary>
        public struct COLLECTION_FOR_AMB_BLK
        {
            public bool have_amb_blk;
            public bool calculated_amb_blk;
            public double calRefValue;
            public double calRefOffset;
            public int checkCount;
            public ushort chan1val;
            public ushort chan2val;
            public ushort ambientval;
            public double ambientDegVal;
            public double ambientDiff;
        }
        /// <summary>
        /// Same [channel, entry] shape as m_ZeroDegreeCalibrationCompensationTable;
        /// InitializeUUTDevice creates both together.
        /// </summary>
        public COLLECTION_FOR_AMB_BLK[,] m_ZeroDegreeCalibrationCompensationTable_ForApp;

        /// <summary>
        /// Summary of the connected unit. InitializeUUTDevice resets each field.
        /// GetLoggerAndChannelInfo adds to m_TotalChans and ORs into m_AvailableChan, so those two
        /// fields are meaningful only after a reset followed by one pass.
        /// </summary>
        public struct UUT_INFO_S
        {
            public string m_LoggerName;
            public string m_LoggerName_Displaying;
            public string m_SerialNumber;
            public string m_Code;
            public float m_TotalMemory;
            public float m_FreeMemory;
            public double m_BatteryValue;
            public double m_BatteryGood;
            public double m_BatteryLow;
            public string m_usbDescription;
            public bool m_IsConnected;
            public int m_Communication_Has_Tried_count;
            public bool m_OnlyBasePlugged;
            public int m_OnlyBasePlugged_CheckedCount;
            public DateTime m_SampleTime;
            public bool m_DUT_SetTo_Future;
            public bool m_IsVacuumLogger;
            public bool m_NeedCheckGain;
            public int m_TotalChans;
            public byte m_AvailableChan;
        }

        /// <summary>
        /// DecodeReceiveBuffer compares m_VacuumFlag with CDLCalibration.cb[1].scale after a
        /// single-calibration decode; a match sets m_UUT_Info.m_IsVacuumLogger.
        /// </summary>
        public int m_GaugeFlag = 0xFF;
        public ushort m_VacuumFlag = 0xFF;

        public UUT_INFO_S m_UUT_Info;
        public bool m_IsRealTimeDisplaying;
        /// <summary>
        /// Sens_to_Temp subtracts this from the raw count for sensor type 1: a count of 6460 gives
        /// 2500, which the caller shows as 25.00.
        /// </summary>
        public readonly ushort SHT1xFUDGE = 3960;

        public bool m_GetAllHeaderInfor;
        public bool m_GainIsSet;

        public bool m_CalibrationSent = false;

        /// <summary>
        /// Attempt budget for SendCommand. A value below 3 also makes SendCommand check for a reply
        /// only once per pass, and shortens SendGetDynamicInfoCmd's wait from about 10 s to 0.5 s.
        /// </summary>
        public int m_SendCmdRetry = 3;
        public bool m_NeedDoMA;
        /// <summary>
        /// 1.5 s one-shot pacer for live data. Its Elapsed handler disables it and sends a sample
        /// request, and BuildPacket re-enables it once the sample reply is decoded, so this path
        /// has one request outstanding at a time while m_IsRealTimeDisplaying is true.
        /// </summary>
        public System.Timers.Timer m_Readlivedatatimer;
        /// <summary>
        /// Complete prebuilt sample request. SendGetRealtimeDataCmd copies it over the start of
        /// cmdBuffer instead of assembling the frame field by field.
        /// </summary>
        public byte[] m_ReadSample_Buf;
        /// <summary>
        /// Sent by SendWriteOutputScaleCmd and refilled by a decoded SERIALCOMMGETOUTPUTSCALECMD
        /// reply.
        /// </summary>
        public DCConfig.CData.OUTPUT_SCALE CDLOutputScale = new DCConfig.CData.OUTPUT_SCALE();
        public DCConfig.CData.OUTPUT_SCALE CDLOutputMAScale = new DCConfig.CData.OUTPUT_SCALE();
        /// <summary>
        /// Milliamp end points. InitializeUUTDevice copies their IEEE float bit patterns into the
        /// integer fields of CDLOutputMAScale, so the device receives floats inside an
        /// integer-typed structure.
        /// </summary>
        public float CDLOutputMA_Full = 20.0f;
        public float CDLOutputMA_Zero = 4.0f;
        /// <summary>
        /// Display configuration for pressure-display loggers. NormalMenuList and AdminMenuList
        /// each hold PRESSUREDISPLAYMENUNUMBER menu codes, padded with PRESSUREDISPLAYMENUENDFLAG.
        /// </summary>
        public DCConfig.CData.APPL_CFG_C CDLAppCfgC = new DCConfig.CData.APPL_CFG_C();
        public static int PRESSUREDISPLAYMENUNUMBER = 20;
        public static byte PRESSUREDISPLAYMENUENDFLAG = 254;
        public static string[] m_PressureDisplayMenuFunctions;
        /// <summary>
        /// Sens_to_Pressure subtracts this from each raw count and divides the span by
        /// PRESSURExFUDGE - 1, that is 16383.
        /// </summary>
        public readonly ushort PRESSURExFUDGE = 16384;
        /// <summary>
        /// Per-range factors in Sens_to_Pressure. The scaled count is multiplied by MVCONST and
        /// divided by 16383, then multiplied by MPA1CONST for sensor type 4, MPA2_5CONST for type 5
        /// or MPA4CONST for type 6.
        /// </summary>
        public readonly ushort MVCONST = 600;
        public readonly double MPA1CONST = 1600.0 / 600000.0;
        public readonly double MPA2_5CONST = 0.005;
        public readonly double MPA4CONST = 0.0064;
        public readonly int PRESSURESCALENUM = 11;
        public float[] m_PSIConverScale;

        /// <summary>
        /// DecodeDataFromRealTime passes this as scaleType to the pressure conversions;
        /// InitializeUUTDevice sets it to 4.
        /// </summary>
        public int m_PressureScale;
        public bool m_Gauge = false;

        public static bool m_ShowMsg = false;




        #region Initialize device variable and configuration variables
        /// <summary>
        /// Creates nothing beyond the field initializers. InitializeUUTDevice must run before any
        /// other member, because buffers, timers, command state and calibration arrays are
        /// allocated only there.
        /// </summary>
        public UUTDevice()
        {
        }

        /// <summary>
        /// Puts every piece of device state into a known default and allocates the buffers and
        /// timers that the serial and decode code index. It also resets m_TotalChans and
        /// m_AvailableChan, which GetLoggerAndChannelInfo accumulates into.
        /// </summary>
        public void InitializeUUTDevice()
        {
            m_UUT_Info = new UUT_INFO_S();
            m_UUT_Info.m_LoggerName = "";
            m_UUT_Info.m_LoggerName_Displaying = "";
            m_UUT_Info.m_SerialNumber = "";
            m_UUT_Info.m_Code = "";
            m_UUT_Info.m_FreeMemory = 0;
            m_UUT_Info.m_TotalMemory = 0;
            m_UUT_Info.m_BatteryValue = 0.0;
            m_UUT_Info.m_BatteryGood = 0.0;
            m_UUT_Info.m_BatteryLow = 0.0;
            m_UUT_Info.m_usbDescription = "";
            m_UUT_Info.m_IsConnected = false;
            m_UUT_Info.m_Communication_Has_Tried_count = 0;
            m_UUT_Info.m_OnlyBasePlugged = false;
            m_UUT_Info.m_OnlyBasePlugged_CheckedCount = 0;
            // Seeded with the current clock so the field is never left at its default.
            m_UUT_Info.m_SampleTime = DateTime.Now;
            m_UUT_Info.m_DUT_SetTo_Future = false;
            m_UUT_Info.m_IsVacuumLogger = false;
            m_UUT_Info.m_NeedCheckGain = false;
            m_UUT_Info.m_AvailableChan = 0;
            m_UUT_Info.m_TotalChans = 0;

            m_SendCmdRetry = 3;

            m_IsRealTimeDisplaying = false;

            // Resets CDLAppConfig's two parts through the helper before the structures below are
            // sized and given defaults.
            CDLAppConfigSp.SetupAppConfig(this);
            CDLAppConfigSp.SetupAppConfigB(this);

            CDLStaticInfo.w_memsiz = 0;
            CDLStaticInfo.w_base_per = 0;
            // Each text array gets one byte beyond its limit for a terminating NUL.
            // GetLoggerAndChannelInfo cuts b_model at that NUL when it reads it.
            CDLStaticInfo.b_model = new byte[CDLAppConfig.MaxLimit.MODELSZ + 1];
            CDLStaticInfo.b_FWrev = new byte[CDLAppConfig.MaxLimit.FWREVSZ + 1];
            CDLStaticInfo.b_HWrev = new byte[CDLAppConfig.MaxLimit.HWREVSZ + 1];

            // Starts at 2, below the threshold of 3 that turns on the gain check in
            // GetDeviceInforAll, until a device value is decoded.
            CDLStaticCfg.b_cfgrev = 2;
            CDLStaticCfg.b_senstyp = new byte[CDLAppConfig.MaxLimit.NSENSORS];

            CDLDynamicInfo.b_serial = new byte[CDLAppConfig.MaxLimit.SERIALSZ + 1];

            CDLRecordStatus.rec_wr_pt = 0;
            CDLRecordStatus.trig_fl = 0;
            CDLRecordStatus.batt_lev = 0;
            CDLRecordStatus.rec_fl = 0;
            CDLRecordStatus.batt_lev_live = 0;
            CDLRecordStatus.b_diag = 0;
            CDLRecordStatus.dig_trig_fl = 0;

            CDLCalibration.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NADINPS];
            CDLInitialCalibration.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NADINPS];
            // Unity calibration. With scale 0x10000 and offset 0, Sens_to_Pressure computes (c ×
            // 65536 + 32768) / 65536 = c + 0.5 for an offset count c, and the integer shift in
            // getExtData returns c unchanged.
            for (int i = 0; i < CDLCalibration.cb.Length; i++)
            {
                CDLCalibration.cb[i].scale = 0x10000;
                CDLCalibration.cb[i].offset = 0;

                CDLInitialCalibration.cb[i].scale = 0x10000;
                CDLInitialCalibration.cb[i].offset = 0;
            }

            // Extreme-logger calibration gets the same unity scale and zero offset.
            CDLCalibration_ExtremeLogger.cb = new DCConfig.CData.CALBLK_EXTREMELOGGER[CDLAppConfig.MaxLimit.NADINPS];
            for (int i = 0; i < CDLCalibration_ExtremeLogger.cb.Length; i++)
            {
                CDLCalibration_ExtremeLogger.cb[i].scale = 0x10000;
                CDLCalibration_ExtremeLogger.cb[i].offset = 0;
            }

            // ad_gain is sized per input (NADINPS) while cb is sized per sensor (NSENSORS). Every
            // gain starts at 0, which makes the gain multiplier in Sens_to_Pressure 1 << 0 = 1.
            CDLCalibrationWithGain.ad_gain = new byte[CDLAppConfig.MaxLimit.NADINPS];
            CDLCalibrationWithGain.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NSENSORS];
            for (int i = 0; i < CDLCalibrationWithGain.ad_gain.Length; i++)
            {
                CDLCalibrationWithGain.ad_gain[i] = 0;
            }

            for (int i = 0; i < CDLCalibrationWithGain.cb.Length; i++)
            {
                CDLCalibrationWithGain.cb[i] = new DCConfig.CData.CALBLK();
                CDLCalibrationWithGain.cb[i].scale = 0x10000;
                CDLCalibrationWithGain.cb[i].offset = 0;
            }

            // Default multi-calibration header: cb[0].scale holds the 0xA5A5A5A5 pattern and cb[1]
            // is unity. Entries past index 1 keep the zero values of a new array.
            CDLDefaultCalibrationForMultiCal = new DCConfig.CData.CAL_PARMS();
            CDLDefaultCalibrationForMultiCal.cb = new DCConfig.CData.CALBLK[CDLAppConfig.MaxLimit.NADINPS];
            CDLDefaultCalibrationForMultiCal.cb[0].scale = 0xA5A5A5A5;
            CDLDefaultCalibrationForMultiCal.cb[0].offset = 0;
            CDLDefaultCalibrationForMultiCal.cb[1].scale = 0x10000;
            CDLDefaultCalibrationForMultiCal.cb[1].offset = 0;

            CDLDefaultCalibrationForMultiCal_ExtremeLogger = new DCConfig.CData.CAL_PARMS_EXTREMELOGGER();
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb = new DCConfig.CData.CALBLK_EXTREMELOGGER[CDLAppConfig.MaxLimit.NADINPS];
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[0].scale = 0xA5A5A5A5;
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[0].offset = 0;
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[1].scale = 0x10000;
            CDLDefaultCalibrationForMultiCal_ExtremeLogger.cb[1].offset = 0;

            // Forgets any earlier multi-calibration: the per-channel lists are empty and both
            // CAL_PARMS_B headers have len 0, meaning no blocks per channel.
            m_DataHasMultiCalibration = false;
            m_CalibrationBs_Chan1 = new ArrayList();
            m_CalibrationBs_Chan2 = new ArrayList();
            CDLCalibrationB = new DCConfig.CData.CAL_PARMS_B[CDLAppConfig.MaxLimit.NADINPS];
            for (int i = 0; i < CDLCalibrationB.Length; i++)
            {
                CDLCalibrationB[i] = new DCConfig.CData.CAL_PARMS_B();
                CDLCalibrationB[i].len = 0;
            }

            // Default two-point curve. Point 0 is (0 counts, 0), point 1 is (0x6300 = 25344
            // counts, 100), and every later point gets adc_count 0xFFFF, which GetCalibrationPts
            // skips. With this table a count of 12672 interpolates to 50.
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
                    CDLCalibrationMultipleCal.cal_points[i].adc_count = 0x6300;
                    CDLCalibrationMultipleCal.cal_points[i].ref_pressure = 100.0f;
                }
                else
                {
                    CDLCalibrationMultipleCal.cal_points[i].adc_count = 0xffff;
                    CDLCalibrationMultipleCal.cal_points[i].ref_pressure = 0;
                }
            }

            // Builds each row's reference ladder. Entry 0 starts at -40, entries 1 to 9 each add
            // defaultAmbientDegree_Max (20), and the last entry adds defaultAmbientDegree_Gap
            // (10). Before the overrides below this gives -40, -20, 0, 20, … 140, 150.
            double defaultAmbientDegree_Min = -40.0;
            double defaultAmbientDegree_Max = 20.0;
            double defaultAmbientDegree_Gap = 10.0;
            m_ZeroDegreeCalibrationCompensationTable = new DCConfig.CData.AMB_BLK[m_MaxChanCalTableNumber, m_MaxCalTableNumber];
            m_ZeroDegreeCalibrationCompensationTable_ForApp = new COLLECTION_FOR_AMB_BLK[m_MaxChanCalTableNumber, m_MaxCalTableNumber];
            for (int i = 0; i < m_MaxChanCalTableNumber; i++)
            {
                for (int j = 0; j < m_MaxCalTableNumber; j++)
                {
                    m_ZeroDegreeCalibrationCompensationTable[i, j] = new DCConfig.CData.AMB_BLK();
                    m_ZeroDegreeCalibrationCompensationTable[i, j].slope = 0.0;
                    m_ZeroDegreeCalibrationCompensationTable[i, j].reference = 0.0;
                    m_ZeroDegreeCalibrationCompensationTable[i, j].error = 0;

                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j] = new COLLECTION_FOR_AMB_BLK();
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].have_amb_blk = false;
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].calculated_amb_blk = false;
                    if (j == 0)
                    {
                        m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].calRefValue = defaultAmbientDegree_Min;
                    }
                    else if (j < (m_MaxCalTableNumber - 1))
                    {
                        m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].calRefValue = m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j - 1].calRefValue + defaultAmbientDegree_Max;
                    }
                    else
                    {
                        m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].calRefValue = m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j - 1].calRefValue + defaultAmbientDegree_Gap;
                    }
                    
                    // Every entry starts with offset 2, no count history, zero readings and an
                    // ambientDiff of 99999.9.
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].calRefOffset = 2;
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].checkCount = 0;
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].chan1val = 0;
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].chan2val = 0;
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].ambientval = 0;
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].ambientDegVal = 0.0;
                    m_ZeroDegreeCalibrationCompensationTable_ForApp[i, j].ambientDiff = 99999.9;
                }
            }
            // Only entry 0 of each row moves to -30. Entry 1 was already computed from -40 and
            // stays at -20, so the first step becomes 10 degrees.
            m_ZeroDegreeCalibrationCompensationTable_ForApp[0, 0].calRefValue = -30.0;
            m_ZeroDegreeCalibrationCompensationTable_ForApp[1, 0].calRefValue = -30.0;

            // The six bytes form a whole request, start symbol first; every sample request copies
            // them over cmdBuffer.
            m_ReadSample_Buf = new byte[6] { 0x02, 0x00, 0x03, 0x01, 0x0a, 0xf0 };

            m_GetAllHeaderInfor = false;
            m_GainIsSet = false;

            m_CalibrationSent = false;

            // Starts disabled. BuildPacket re-enables it after each decoded sample while
            // m_IsRealTimeDisplaying is true, and the Elapsed handler disables it again before
            // sending.
            m_Readlivedatatimer = new System.Timers.Timer(1500);
            m_Readlivedatatimer.Enabled = false;
            m_Readlivedatatimer.Elapsed += new System.Timers.ElapsedEventHandler(m_Readlivedatatimer_Elapsed);

            CDLOutputScale.full_scale = 0;
            CDLOutputScale.zero_scale = 0;

            // The BitConverter round trip stores the bit patterns of 20.0f and 4.0f, not the
            // integers 20 and 4, in full_scale and zero_scale.
            byte[] br = System.BitConverter.GetBytes(CDLOutputMA_Full);
            CDLOutputMAScale.full_scale = System.BitConverter.ToInt32(br, 0);
            br = System.BitConverter.GetBytes(CDLOutputMA_Zero);
            CDLOutputMAScale.zero_scale = System.BitConverter.ToInt32(br, 0);

            CDLAppCfgC.defaultUnit = 0;
            CDLAppCfgC.availableUnits = 0;
            CDLAppCfgC.LockAdmin = 0;
            CDLAppCfgC.DateFormat = 0;
            CDLAppCfgC.DecimalPlaces = 0;
            // Both menu lists start with every slot at the end flag 254, the same state
            // ReinitializePressureDisplayMenu restores.
            CDLAppCfgC.NormalMenuList = new byte[PRESSUREDISPLAYMENUNUMBER];
            CDLAppCfgC.AdminMenuList = new byte[PRESSUREDISPLAYMENUNUMBER];
            for (int i = 0; i < PRESSUREDISPLAYMENUNUMBER; i++)
            {
                CDLAppCfgC.NormalMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
                CDLAppCfgC.AdminMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
            }

            m_PressureScale = 4;
            m_Gauge = false;

            // 25 ms timer; its Elapsed handler in this class only disables it again.
            m_ReadRecordDatatimer = new System.Timers.Timer(25);
            m_ReadRecordDatatimer.Enabled = false;
            m_ReadRecordDatatimer.Elapsed += new System.Timers.ElapsedEventHandler(m_ReadRecordDatatimer_Elapsed);

            m_CRC_Check = new AppDataStructureClass.CRC_CHECK_S();
            m_CRC_Check.needCRCChecking = false;
            m_CRC_Check.cmdObj = 0;
            m_CRC_Check.crc_Position_in_dataFile = 232;
            m_CRC_Check.crc = 0xffff;

            #region SerialPort connection variables
            // OUTBuffer is the one-byte scratch buffer xc_putc writes from. INBuffer receives one
            // DataReceived read of up to MAX_INBUF bytes.
            OUTBuffer = new byte[1];
            INBuffer = new byte[MAX_INBUF];

            // Command state starts with no function (0xff) and every flag cleared. cmdBuffer[0] is
            // set once here, and ReinitializeCmdBuffer clears only from index 1 on, so the start
            // symbol survives every later command build.
            s_Command = new AppDataStructureClass.COMMAND();
            s_Command.cmdFunc = 0xff;
            s_Command.objName = 0;
            s_Command.ack_rcved = false;
            s_Command.nack_rcved = false;
            s_Command.cmdTimedOut = false;
            s_Command.buildingPk = false;
            s_Command.cmdPacketRcved = false;
            s_Command.cmdBuffer = new byte[MAX_OUTBUF];
            s_Command.cmdBuffer[0] = 0x02;  //start symbol
            // pkBuffer holds the frame BuildPacket is assembling and decodeBuffer holds that
            // frame's function, object and payload bytes; both are sized MAX_INBUF.
            s_Command.pkBuffer = new byte[MAX_INBUF];
            s_Command.decodeBuffer = new byte[MAX_INBUF];
            s_Command.buildPkIndex = 0;
            s_Command.decodePkIndex = 0;

            // Five-second reply timeout. SendCommand enables it after transmitting, and
            // WatchDog_Elapsed sets cmdTimedOut, which ends the reply wait in SendCommand.
            WatchDog = new System.Timers.Timer(5000);
            WatchDog.Enabled = false;
            WatchDog.Elapsed += new System.Timers.ElapsedEventHandler(this.WatchDog_Elapsed);
            #endregion
        }
        #endregion

        #region UUT initialization
        private void GetLoggerAndChannelInfo()
        {
            // Derives the channel count, the channel bit mask and the logger name from the decoded
            // APPL_CFG and STATIC_INFO. Any exception is swallowed, leaving the fields as far as
            // they got.
            try
            {
                for (int i = 0; i < CDLAppConfig.m_Appl_Cfg.ch.Length; i++)
                {
                    // A channel counts as present when bit 7 of its b_proctyp is clear: b_proctyp
                    // 0x85 has bit 7 set and is skipped, while 0x05 is counted.
                    if ((CDLAppConfig.m_Appl_Cfg.ch[i].b_proctyp >> 7) != 0x01)
                    {
                        m_UUT_Info.m_TotalChans++;
                        // ORs in i + 1, so channel 0 sets 0x01 and channel 1 sets 0x02. Both
                        // present gives 0x03, which DecodeDataFromRealTime tests bit by bit.
                        m_UUT_Info.m_AvailableChan = (byte)(m_UUT_Info.m_AvailableChan | (byte)(i + 1));
                    }
                }

                // MainForm.enc turns the model bytes into text, which is cut at the first NUL so
                // trailing padding does not defeat the comparisons below.
                string s = MainForm.enc.GetString(CDLStaticInfo.b_model);
                int index = s.IndexOf('\0');
                if (index != -1)
                    s = s.Substring(0, index);

                // Only the six listed models set a name. Any other model leaves m_LoggerName as it
                // was, including the empty string set by InitializeUUTDevice.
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
            { }
        }

        public bool GetDeviceInforAll()
        {
            // Reads everything the application needs from a freshly reopened port, in a fixed
            // order, and returns false as soon as any read times out. Each read overwrites the
            // shared decodeBuffer, so its DecodeReceiveBuffer call must come before the next send.
            // The logger name and b_cfgrev decoded along the way choose which calibration and
            // configuration reads follow.
            bool ret = true;

            // CloseComPort closes on a background thread that sets s_ComPort to null when it is
            // done, so this loop waits for that before reopening.
            if (s_PortName != "")
            {
                CloseComPort();
                Thread.Sleep(500);
                while (s_ComPort != null)
                {
                    Thread.Sleep(1000);
                }
            }

            // Reopens the same port name. With an empty name ConnectAVirtualSerialPort opens
            // nothing and returns true, and the sends below then fail at xc_putc.
            ConnectAVirtualSerialPort(s_PortName, false);
            Thread.Sleep(50);

            // Each Send method waits up to about 10 s for the echoed function and object. Only
            // then is the payload decoded into the matching structure.
            ret = SendGetStaticInfoCmd();
            if (!ret)
            {
                return ret;
            }
            Thread.Sleep(5);
            DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETSTATICINFOCMD);

            ret = SendGetDynamicInfoCmd();
            if (!ret)
            {
                return ret;
            }
            DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD);
            MainForm.StructureToByteArray(CDLDynamicInfo);

            // Clears b_cfgrev and the sensor types before the request, so stale values from the
            // previous unit are not kept.
            ReInitializeStaticCfg();
            ret = SendGetStaticCfgCmd();
            if (!ret)
            {
                return ret;
            }
            DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETSTATICCFGCMD);

            ret = SendGetDynamicConfigCmd();
            if (!ret)
            {
                return ret;
            }
            Thread.Sleep(20);
            DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETDYNAMICCONFIGCMD); //APPCONFIG1
            Thread.Sleep(10);

            ret = SendGetAppConfigBCmd();
            if (!ret)
            {
                return ret;
            }
            Thread.Sleep(20);
            DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD);
            Thread.Sleep(10);
            
            // The calibration decode picks the extreme-logger layout from m_LoggerName as it
            // stands before GetLoggerAndChannelInfo runs further down.
            ret = SendGetCalibrationCmd();
            if (!ret)
            {
                return ret;
            }
            Thread.Sleep(20);
            DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD);
            Thread.Sleep(10);

            // Name and channel mask come after the reads because they need STATIC_INFO and
            // APPL_CFG. The counts are accumulated, so they assume a reset since the last pass.
            GetLoggerAndChannelInfo();

            // Barometers always need the gain check; other models need it from configuration
            // revision 3 up.
            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
            {
                m_UUT_Info.m_NeedCheckGain = true;
            }
            else
            {
                if (CDLStaticCfg.b_cfgrev >= 3)
                {
                    m_UUT_Info.m_NeedCheckGain = true;
                }
                else
                {
                    m_UUT_Info.m_NeedCheckGain = false;
                }
            }


            if (m_UUT_Info.m_NeedCheckGain)
            {
                // Below MainForm.m_NeedMultiCalPoints_Revision the gain calibration is read into
                // CDLCalibrationWithGain. At or above it, the multi-point table is read into
                // CDLCalibrationMultipleCal, which matches the split DecodeDataFromRealTime uses
                // when converting.
                if (CDLStaticCfg.b_cfgrev < MainForm.m_NeedMultiCalPoints_Revision)
                {
                    ret = SendGetCalibrationGainCmd();
                    if (!ret)
                    {
                        return ret;
                    }
                    Thread.Sleep(20);
                    DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD);
                    Thread.Sleep(10);
                }
                else
                {
                    ret = SendGetMultiCalibrationPtsCmd();
                    if (!ret)
                    {
                        return ret;
                    }
                    Thread.Sleep(20);
                    DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD);
                    Thread.Sleep(10);                   
                }
            }


            // Only pressure-display models carry the APPL_CFG_C menu and unit block.
            if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
            {
                ret = SendGetConfigCCmd();
                if (!ret)
                {
                    return ret;
                }
                Thread.Sleep(20);
                DecodeReceiveBuffer(AppDataStructureClass.SERIALGETCONFIGCCMD);
                Thread.Sleep(10);
            }

            return ret;
        }
        #endregion

        private void m_Readlivedatatimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread. Disabling first stops the 1.5 s timer from firing
            // again while the request waits up to 10 s; BuildPacket re-enables it after the reply.
            m_Readlivedatatimer.Enabled = false;
            SendGetRealtimeDataCmd();
            System.Windows.Forms.Application.DoEvents();
        }

        //This would be called after download.
        private bool ReadConfig(string fileName)
        {
            // Loads a binary configuration file laid out as raw APPL_CFG, then APPL_CFG_B, then,
            // for pressure-display loggers, APPL_CFG_C, each sized by Marshal.SizeOf. Any failure
            // shows a connection message and returns false, which makes SendAConfigToLogger stop
            // before writing.
            try
            {
                // FileShare.None makes the open fail while another process holds the file, which
                // lands in the catch below.
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);

                // Reads exactly Marshal.SizeOf bytes and marshals them into the structure through
                // a pinned handle. A short file leaves the tail of the buffer zero.
                byte[] allBuf = new byte[Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg)];
                fs.Read(allBuf, 0, allBuf.Length);
                GCHandle hd = GCHandle.Alloc(allBuf, GCHandleType.Pinned);
                Marshal.Copy(allBuf, 0, hd.AddrOfPinnedObject(), allBuf.Length);
                CDLAppConfig.m_Appl_Cfg = (DCConfig.AppConfig.APPL_CFG)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG));
                hd.Free();

                allBuf = new byte[Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg_B)];
                fs.Read(allBuf, 0, allBuf.Length);
                hd = GCHandle.Alloc(allBuf, GCHandleType.Pinned);
                Marshal.Copy(allBuf, 0, hd.AddrOfPinnedObject(), allBuf.Length);
                CDLAppConfig.m_Appl_Cfg_B = (DCConfig.AppConfig.APPL_CFG_B)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG_B));
                hd.Free();

                if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
                {
                    // The C block is read only when the file has at least 237 bytes, so files
                    // without it keep CDLAppCfgC as it was.
                    if (fs.Length >= 237)
                    {
                        allBuf = new byte[Marshal.SizeOf(CDLAppCfgC)];
                        fs.Read(allBuf, 0, allBuf.Length);
                        hd = GCHandle.Alloc(allBuf, GCHandleType.Pinned);
                        Marshal.Copy(allBuf, 0, hd.AddrOfPinnedObject(), allBuf.Length);
                        CDLAppCfgC = (DCConfig.CData.APPL_CFG_C)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.APPL_CFG_C));
                        hd.Free();
                    }
                }

                fs.Close();
                fs.Dispose();
                fs = null;

                // With inputtyp 0xff, inputtyp >> 4 is 0x0F, so getExtData takes its default
                // branch and returns 100 for channel 0.
                CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp = 0xff;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Can not communicate to the logger. Please check the connection.");
                return false;
            }
            return true;
        }

        public void ReadConfigFromFile(string fname)
        {
            // Fills static info, sensor types and, for revision 1 and above, the full application
            // configuration from an XML configuration file. All exceptions are swallowed, so a
            // missing or malformed element leaves the structures partly updated with no report.
            try
            {
                int index;
                XmlDocument appCfg = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities that the file
                // references.
                appCfg.XmlResolver = null;
                appCfg.Load(fname);

                XmlNode node = appCfg.SelectSingleNode(@"/DataLogger/Type");

                // For the pressure-display-transmitter name the model is left untouched. Otherwise
                // the Model element picks the logger name and is written back into b_model.
                if (m_UUT_Info.m_LoggerName != AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    node = appCfg.SelectSingleNode(@"/DataLogger/Model");
                    string s = "";
                    if (node != null)
                    {
                        if (node.InnerText == AppDataStructureClass.TempHumModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.TEMPHUMIDITYLOGGER;
                        }
                        else if (node.InnerText == AppDataStructureClass.TempModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.TEMPONLYLOGGER;
                        }
                        else if (node.InnerText == AppDataStructureClass.PressureModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSURELOGGER;
                        }
                        else if (node.InnerText == AppDataStructureClass.BarometerModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.BAROMETERLOGGER;
                        }
                        else if (node.InnerText == AppDataStructureClass.PressureDisplayModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSUREDISPLAYLOGGER;
                        }
                        else if (node.InnerText == AppDataStructureClass.PressureDisplayTransmitterModel)
                        {
                            m_UUT_Info.m_LoggerName = AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER;
                        }
                        s = node.InnerText;
                    }

                    // Pads with NULs up to the length of b_model: for a 10-byte b_model, a
                    // 3-character model gets 7 NULs. A longer model is kept whole, and GetBytes
                    // then returns an array of that longer size.
                    if (s.Length < CDLStaticInfo.b_model.Length)
                    {
                        for (index = s.Length; index < CDLStaticInfo.b_model.Length; index++)
                        {
                            s += "\0";
                        }
                    }

                    CDLStaticInfo.b_model = MainForm.enc.GetBytes(s);
                    // Byte 9 is forced to 0 as a terminator. If the encoded model is shorter than
                    // 10 bytes this index throws, and the outer catch ends the whole read.
                    CDLStaticInfo.b_model[9] = 0;
                }

                node = appCfg.SelectSingleNode(@"/DataLogger/Memory");
                if (node != null)
                {
                    try
                    {
                        // A value that is not a 16-bit unsigned number keeps the previous
                        // w_memsiz.
                        CDLStaticInfo.w_memsiz = UInt16.Parse(node.InnerText);
                    }
                    catch
                    { }
                }

                node = appCfg.SelectSingleNode(@"/DataLogger/FMVersion");
                if (node != null)
                {
                    try
                    {
                        // Clears b_FWrev and copies the version bytes into it. A version longer
                        // than b_FWrev throws and is ignored, leaving the array zeroed.
                        byte[] tmp = MainForm.enc.GetBytes(node.InnerText);
                        for (index = 0; index < CDLStaticInfo.b_FWrev.Length; index++)
                            CDLStaticInfo.b_FWrev[index] = 0;
                        Array.Copy(tmp, 0, CDLStaticInfo.b_FWrev, 0, tmp.Length);
                    }
                    catch
                    { }
                }

                // Each Sensor's first child gives the next b_senstyp entry. A bad value, or more
                // sensors than b_senstyp holds, stops the loop and keeps the entries already
                // parsed.
                XmlNodeList nl = appCfg.SelectNodes(@"/DataLogger/Sensors/Sensor");
                if (nl != null)
                {
                    index = 0;
                    try
                    {
                        foreach (XmlNode n in nl)
                        {
                            CDLStaticCfg.b_senstyp[index] = Byte.Parse(n.ChildNodes.Item(0).InnerText);
                            index++;
                        }
                    }
                    catch
                    { }
                }

                // Revision is required: a missing node throws here, the catch swallows it, and
                // UpdateAppConfigFromFile is skipped.
                node = appCfg.SelectSingleNode(@"/DataLogger/Revision");
                int cfgRevision = Int16.Parse(node.InnerText);

                if (cfgRevision >= 1)
                {
                    UpdateAppConfigFromFile(fname, node.InnerText);
                }
            }
            catch
            { }
        }

        public void UpdateAppConfigFromFile(string fname, string cfgRevision)
        {
            // Rebuilds CDLAppConfig and CDLAppCfgC from the same XML file, then stamps a fresh
            // base time and sample offset from the PC clock. It has no catch, so a parse failure
            // or a list longer than its target array throws to the caller after partial updates.
            // cfgRevision is the Revision element's text; 2 and above enables the external-input
            // fields per channel.
            int cfgRevNum = 0;
            int index;

            string s = "";
            // Starts from default values, so elements absent from the file do not inherit the
            // previous unit's settings.
            CDLAppConfigSp.SetupAppConfig(this);
            CDLAppConfigSp.SetupAppConfigB(this);

            XmlDocument appCfg = new XmlDocument();
            appCfg.XmlResolver = null;
            appCfg.Load(fname);

            // BaseTime must exist and parse, but the clock-based time computed at the end replaces
            // its value.
            XmlNode node = appCfg.SelectSingleNode(@"/DataLogger/General/BaseTime");
            CDLAppConfig.m_Appl_Cfg.l_basetime = UInt32.Parse(node.InnerText);
            node = appCfg.SelectSingleNode(@"/DataLogger/General/TimeZone");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.sw_timzone = Int16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/ScanPeriod");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_scanper = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/SamplePeriod");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_sampleper = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/SamplePeriodOffset");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_sampleoffset = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/AltSamplePeriod");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_altsampleper = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/RecordTrigger");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/RecordDigitalTrigger");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/RecordModeTrigger");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/RecordInvertTrigger");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = Byte.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/AltSamplePerTrigger");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_altsamppertrig = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/E2FlushPeriod");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_E2flushper = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/LCDFunction");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.w_LCDfunct = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/LCDTimeOut");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_LCDto = Byte.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/ButtonFunction");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_buttonfunct = Byte.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/LEDFunction");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_LEDfunct = Byte.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/LEDBlinkPer");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg.b_LEDblnkper = Byte.Parse(node.InnerText);
            }
            // The unit tag is space-padded to 19 characters plus a NUL, so "kPa" becomes 3
            // letters, 16 spaces and a terminator. A tag longer than 19 is kept whole.
            node = appCfg.SelectSingleNode(@"/DataLogger/General/UnitTag");
            if (node != null)
            {
                s = node.InnerText;
                if (s.Length < 19)
                {
                    for (index = s.Length; index < 19; index++)
                    {
                        s += " ";
                    }
                }
                s = s + '\0';
                CDLAppConfig.m_Appl_Cfg.b_unittag = MainForm.enc.GetBytes(s);
            }
            // These repeat or overlap earlier reads: RecordDigitalTrigger is read twice,
            // RecordDigitalMode writes the same field as RecordModeTrigger, and EventEdge writes
            // the same field as RecordInvertTrigger. Because they come later, their values win
            // when both elements are present.
            node = appCfg.SelectSingleNode(@"/DataLogger/General/RecordDigitalTrigger");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/RecordDigitalMode");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/General/EventEdge");
            if (node != null)
            {
                CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = Byte.Parse(node.InnerText);
            }


            // Channel elements fill st_tgs in document order. A channel lacking its Lo or Hi child
            // reuses whatever string s last held.
            XmlNodeList nl = appCfg.SelectNodes(@"/DataLogger/General/StateTags/Channel");
            index = 0;
            foreach (XmlNode n in nl)
            {
                if (n.ChildNodes.Item(0) != null)//Lo
                {
                    s = n.ChildNodes.Item(0).InnerText;
                    // Pads with spaces to one less than the target array's current length, then
                    // adds a NUL, so a short tag encodes to exactly that length.
                    if (s.Length < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[index].st_tg_lo.Length - 1))
                    {
                        for (int n2 = s.Length; n2 < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[index].st_tg_lo.Length - 1); n2++)
                        {
                            s += " ";
                        }
                    }
                    s = s + '\0';
                }
                CDLAppConfig.m_Appl_Cfg_B.st_tgs[index].st_tg_lo = MainForm.enc.GetBytes(s);

                if (n.ChildNodes.Item(1) != null)//Hi
                {
                    s = n.ChildNodes.Item(1).InnerText;
                    if (s.Length < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[index].st_tg_hi.Length - 1))
                    {
                        for (int n2 = s.Length; n2 < (CDLAppConfig.m_Appl_Cfg_B.st_tgs[index].st_tg_hi.Length - 1); n2++)
                        {
                            s += " ";
                        }
                    }
                    s = s + '\0';
                }
                CDLAppConfig.m_Appl_Cfg_B.st_tgs[index].st_tg_hi = MainForm.enc.GetBytes(s);

                index++;
            }

            // Gated counter elements: the first child is the reset value and the second the
            // control byte; either may be absent.
            nl = appCfg.SelectNodes(@"/DataLogger/General/GatedTimers/Channel");
            index = 0;
            foreach (XmlNode n in nl)
            {
                if (n.ChildNodes.Item(0) != null)
                {
                    CDLAppConfig.m_Appl_Cfg_B.g_cntr[index].reset = UInt16.Parse(n.ChildNodes.Item(0).InnerText);
                }
                if (n.ChildNodes.Item(1) != null)
                {
                    CDLAppConfig.m_Appl_Cfg_B.g_cntr[index].ctl = Byte.Parse(n.ChildNodes.Item(1).InnerText);
                }
                index++;
            }

            // Every Timer element must have five children in order: start time, repeat modulo,
            // hold period, days of week and control. A missing child throws and aborts the rest of
            // the method.
            nl = appCfg.SelectNodes(@"/DataLogger/Timers/Timer");
            index = 0;
            foreach (XmlNode n in nl)
            {
                CDLAppConfig.m_Appl_Cfg.timr[index].l_starttime = uint.Parse(n.ChildNodes.Item(0).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[index].w_repmodulo = ushort.Parse(n.ChildNodes.Item(1).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[index].w_holdper = ushort.Parse(n.ChildNodes.Item(2).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[index].b_daysofwk = byte.Parse(n.ChildNodes.Item(3).InnerText);
                CDLAppConfig.m_Appl_Cfg.timr[index].b_ctl = byte.Parse(n.ChildNodes.Item(4).InnerText);
                index++;
            }

            nl = appCfg.SelectNodes(@"/DataLogger/Channels/Channel");
            index = 0;
            foreach (XmlNode n in nl)
            {

                // Child 0 is b_proctyp, whose bit 7 decides channel presence in
                // GetLoggerAndChannelInfo. Child 1 is the tag, padded with spaces to 9 characters
                // plus a NUL.
                CDLAppConfig.m_Appl_Cfg.ch[index].b_proctyp = byte.Parse(n.ChildNodes.Item(0).InnerText);
                s = n.ChildNodes.Item(1).InnerText;
                if (s.Length < 9)
                {
                    for (int n2 = s.Length; n2 < 9; n2++)
                    {
                        s += " ";
                    }
                }             
                s = s + '\0';
                CDLAppConfig.m_Appl_Cfg.ch[index].b_chtag = MainForm.enc.GetBytes(s);
                // An unparsable revision leaves cfgRevNum at 0, which takes the else branch and
                // resets the APPL_CFG_B defaults.
                try
                {
                    cfgRevNum = int.Parse(cfgRevision);
                }
                catch
                { }
                // Revision 2 and above carries the external-input fields that getExtData uses:
                // type, decimal places, units offset and scale, icon, and a units string padded to
                // 5 characters plus a NUL.
                if (cfgRevNum >= 2)
                {
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[index].inputtyp = byte.Parse(n.ChildNodes.Item(2).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[index].decpt = byte.Parse(n.ChildNodes.Item(3).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[index].unitsoffset = short.Parse(n.ChildNodes.Item(4).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[index].unitsscale = uint.Parse(n.ChildNodes.Item(5).InnerText);
                    CDLAppConfig.m_Appl_Cfg_B.ext_inp[index].icon_sel = ushort.Parse(n.ChildNodes.Item(6).InnerText);

                    s = n.ChildNodes.Item(7).InnerText;
                    if (s.Length < 5)
                    {
                        for (int n2 = s.Length; n2 < 5; n2++)
                        {
                            s += " ";
                        }
                    }    
                    s = s + '\0';
                    // The units text goes through Encoding.Default rather than the MainForm.enc
                    // used for the other tags.
                    CDLAppConfig.m_Appl_Cfg_B.e_u[index].e_units = Encoding.Default.GetBytes(s);
                }
                else
                {
                    // Runs once per channel for older files, so APPL_CFG_B is reset to defaults
                    // each time.
                    CDLAppConfigSp.ReinitializeAppConfigB(this);
                }
                index++;
            }

            // Each Alarm needs four children: setpoint, deadband, hold period and control/channel
            // byte.
            nl = appCfg.SelectNodes(@"/DataLogger/Alarms/Alarm");
            index = 0;
            foreach (XmlNode n in nl)
            {
                CDLAppConfig.m_Appl_Cfg.alm[index].w_setpoint = ushort.Parse(n.ChildNodes.Item(0).InnerText);
                CDLAppConfig.m_Appl_Cfg.alm[index].w_deadband = ushort.Parse(n.ChildNodes.Item(1).InnerText);
                CDLAppConfig.m_Appl_Cfg.alm[index].w_holdper = ushort.Parse(n.ChildNodes.Item(2).InnerText);
                CDLAppConfig.m_Appl_Cfg.alm[index].b_ctl_ch = byte.Parse(n.ChildNodes.Item(3).InnerText);
                index++;
            }

            // Config_C elements are optional; each one present overwrites the matching APPL_CFG_C
            // field.
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/DefaultUnits");
            if (node != null)
            {
                CDLAppCfgC.defaultUnit = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/AvailableUnit");
            if (node != null)
            {
                CDLAppCfgC.availableUnits = UInt16.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/LockAdmin");
            if (node != null)
            {
                CDLAppCfgC.LockAdmin = Byte.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/DateFormat");
            if (node != null)
            {
                CDLAppCfgC.DateFormat = Byte.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/DecimalPlaces");
            if (node != null)
            {
                CDLAppCfgC.DecimalPlaces = Byte.Parse(node.InnerText);
            }
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/DisplayAverage");
            if (node != null)
            {
                CDLAppCfgC.DisplayAverage = Byte.Parse(node.InnerText);
            }

            string[] ss = null;
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/NormalMenuList");
            if (node != null)
            {
                // Menu lists are space-separated byte codes written from index 0: "3 5 7" sets
                // entries 0 to 2 and leaves the rest as they were. Two spaces in a row produce an
                // empty token that fails Byte.Parse, and more than PRESSUREDISPLAYMENUNUMBER
                // tokens overrun the array; both throw.
                ss = node.InnerText.Split(' ');
                for (int n2 = 0; n2 < ss.Length; n2++)
                {
                    CDLAppCfgC.NormalMenuList[n2] = Byte.Parse(ss[n2].Trim());
                }
            }

            ss = null;
            node = appCfg.SelectSingleNode(@"/DataLogger/Config_C/AdminMenuList");
            if (node != null)
            {
                ss = node.InnerText.Split(' ');
                for (int n2 = 0; n2 < ss.Length; n2++)
                {
                    CDLAppCfgC.AdminMenuList[n2] = Byte.Parse(ss[n2].Trim());
                }
            }


            // We only get whole second
            long nowBaseValue = DateTime.Now.Ticks;
            // Ticks are 100 ns units, so dividing by 10,000,000 gives whole seconds, and fractions
            // are dropped before the subtraction.
            nowBaseValue /= 10000000;
            long appBase = MainForm.s_DTTime.Ticks;
            appBase /= 10000000;

            // Seconds since MainForm.s_DTTime: for a clock 1,000,000 s past that origin,
            // l_basetime becomes 1000000. A clock earlier than the origin gives a negative
            // difference that wraps when cast to uint.
            long appBaseValue = nowBaseValue - appBase;
            CDLAppConfig.m_Appl_Cfg.l_basetime = (uint)appBaseValue;

            // Sample offset is seconds into the day plus 20, divided into BASEPERIOD units, then
            // reduced modulo w_sampleper. For instance, with BASEPERIOD 2, w_sampleper 30 and
            // l_basetime 1000000: 1000000 % 86400 = 49600, plus 20 is 49620, divided by 2 is
            // 24810, and 24810 % 30 = 0. A w_sampleper of 0 throws DivideByZeroException.
            ushort sampleTime = (ushort)(((CDLAppConfig.m_Appl_Cfg.l_basetime % 86400) + 20)
                / (ushort)CDLAppConfig.MaxLimit.BASEPERIOD % CDLAppConfig.m_Appl_Cfg.w_sampleper);
            CDLAppConfig.m_Appl_Cfg.w_sampleoffset = sampleTime;
        }

        public double Sens_to_Pressure(ushort sens, byte senseType, int scaleType, bool gauge, int chan)
        {
            // Two-point conversion of a raw pressure count. It removes the 16384 offset, applies
            // the channel's 16.16 calibration, turns the result into a base pressure through the
            // sensor-type factor, applies the pressure-display gain, then multiplies by the chosen
            // unit row of MainForm.m_MPAConverScale.
            double outBar = 0;
            double mpa = 0;

            Int64 tmpsens = sens;
            double op = 0;

            tmpsens -= PRESSURExFUDGE;
            // Worked example with unity calibration: sens 20384 gives tmpsens 4000, and op = (4000
            // × 65536 + 32768) / 65536 + 0 = 4000.5. The offset cast takes its low 16 bits as
            // signed, so 0xFFFF counts as -1.
            op = (tmpsens * CDLCalibration.cb[chan].scale + 0x8000) / Math.Pow(2, 16) + (Int16)CDLCalibration.cb[chan].offset;
            // For type 4 the example continues as 4000.5 × 600 / 16383 × (1600 / 600000) ≈ 0.3907.
            // Any senseType other than 4, 5 or 6 leaves mpa at 0, so the result is 0.
            switch (senseType)
            {
                // 0-1 Bar (0-15 PSIA)
                case 4:
                    mpa = op * MVCONST / (PRESSURExFUDGE - 1) * MPA1CONST;
                    break;
                // 0-2.5 Bar (0-36 psig)
                case 5:
                    mpa = op * MVCONST / (PRESSURExFUDGE - 1) * MPA2_5CONST;
                    break;
                // 0-4 Bar (0-56 psig)
                case 6:
                    mpa = op * MVCONST / (PRESSURExFUDGE - 1) * MPA4CONST;
                    break;
            }

            if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
            {
                // ad_gain[0] / 16 is integer division, and the result is used as a power of two. A
                // gain byte of 0x25 (37) gives 2 and multiplies mpa by 4; bytes below 16 multiply
                // by 1.
                double tmp = (double)(CDLCalibrationWithGain.ad_gain[0] / 16);
                double tmp1 = (int)(1 << (int)tmp);
                mpa *= tmp1;
            }
            // scaleType 0 returns the base value, 1 to 10 use the row of the same number, and 13
            // uses row 11. Any other value, including 11 and 12, returns 0.
            if (scaleType == 0)
            {
                outBar = mpa;
            }
            else if (scaleType == 1)     //1->m_MPAConverScale[1, 0]: Bar
            {
                outBar = mpa * MainForm.m_MPAConverScale[1, 0];
            }
            else if (scaleType == 2)      //2->m_MPAConverScale[2, 0]:PSI
            {
                outBar = mpa * MainForm.m_MPAConverScale[2, 0];
            }
            else if (scaleType == 3)     //3->m_MPAConverScale[3, 0]:kN/m2
            {
                outBar = mpa * MainForm.m_MPAConverScale[3, 0];
            }
            else if (scaleType == 4)
            {
                outBar = mpa * MainForm.m_MPAConverScale[4, 0];
            }
            else if (scaleType == 5)   
            {
                outBar = mpa * MainForm.m_MPAConverScale[5, 0];
            }
            else if (scaleType == 6)   
            {
                outBar = mpa * MainForm.m_MPAConverScale[6, 0];
            }
            else if (scaleType == 7)    
            {
                outBar = mpa * MainForm.m_MPAConverScale[7, 0];
            }
            else if (scaleType == 8)    
            {

                outBar = mpa * MainForm.m_MPAConverScale[8, 0];
            }
            else if (scaleType == 9)    
            {
                outBar = mpa * MainForm.m_MPAConverScale[9, 0];
            }
            else if (scaleType == 10)    
            {
                outBar = mpa * MainForm.m_MPAConverScale[10, 0];
            }
            else if (scaleType == 13)    
            {

                outBar = mpa * MainForm.m_MPAConverScale[11, 0];      
            }

            return outBar;
        }

        public double Sens_to_Pressure_ForMultiPts_Calibration(ushort sens, int scaleType)
        {
            // Multi-point conversion: it finds the calibration pair bracketing sens and
            // interpolates linearly. It then passes the result through MainForm.OtherScaleToMPA
            // with argument 1 and MPAToOtherScale with argument 4, so those fixed arguments set
            // the output unit.
            double outUnit = -999.99;

            ushort x1 = 0, x2 = 0;
            float y1 = 0.0f, y2 = 0.0f;
            GetCalibrationPts(sens, out x1, out y1, out x2, out y2);
            outUnit = CalculatePressureFromMultiPts(sens, x1, y1, x2, y2, scaleType);
 
            outUnit = MainForm.OtherScaleToMPA((float)outUnit, 1);
            outUnit = MainForm.MPAToOtherScale((float)outUnit, 4);

            return outUnit;
        }

        public double Sens_to_Pressure_Combine_TwoPt_and_MultiPts(int cfgRevision, ushort sens, byte senseType, int scaleType, bool gauge, int chan)
        {
            double outBar = -999.99;
            // Chooses by the revision passed in, not by reading CDLStaticCfg: below
            // MainForm.m_NeedMultiCalPoints_Revision the two-point path, otherwise the multi-point
            // table.
            if (cfgRevision < MainForm.m_NeedMultiCalPoints_Revision)
            {
                outBar = Sens_to_Pressure(sens, senseType, scaleType, gauge, chan);
            }
            else
            {
                outBar = Sens_to_Pressure_ForMultiPts_Calibration(sens, scaleType);
            }
            return outBar;
        }
      
        public void GetCalibrationPts(ushort sens, out ushort x1, out float y1, out ushort x2, out float y2)
        {
            // Returns the calibration pair bracketing sens as counts x1, x2 with pressures y1, y2.
            // It scans from index 1 for the first valid point whose adc_count exceeds sens and
            // pairs it with the point before. Entries with adc_count 0xFFFF are skipped, and the
            // first such index is remembered. Outputs start at 0, so any exception leaves them all
            // zero.
            int i = 0;
            int lastInvalidIndex = -1;
            bool PtsFound = true;
            ushort tmp;
            x1 = x2 = 0;
            y1 = y2 = 0f;

            try
            {
                for (i = 1; i < CDLCalibrationMultipleCal.cal_points.Length; i++)
                {
                    if (CDLCalibrationMultipleCal.cal_points[i].adc_count == 0xFFFF)
                    {
                        if (lastInvalidIndex == -1)
                        {
                            lastInvalidIndex = i;
                        }
                        continue;
                    }

                    // With the default table, sens 12672 stops at i = 1 (12672 < 25344) and
                    // returns (0, 0) and (25344, 100).
                    if (sens < CDLCalibrationMultipleCal.cal_points[i].adc_count)
                    {
                        x1 = CDLCalibrationMultipleCal.cal_points[i - 1].adc_count;
                        y1 = CDLCalibrationMultipleCal.cal_points[i - 1].ref_pressure;
                        x2 = CDLCalibrationMultipleCal.cal_points[i].adc_count;
                        y2 = CDLCalibrationMultipleCal.cal_points[i].ref_pressure;
                        PtsFound = false;
                        break;
                    }
                }
                // When no point brackets sens, the last two valid points before the first 0xFFFF
                // entry are used, or the last two entries if none is 0xFFFF, so counts above the
                // table extrapolate. Default table with sens 28672: the first invalid index is 2,
                // tmp is 1, and points 0 and 1 are returned. If point 1 itself is 0xFFFF, tmp is 0
                // and reading point tmp - 1 throws, which the catch reports in a message box.
                if (PtsFound)
                {
                    tmp = (ushort)(lastInvalidIndex - 1);
                    if (lastInvalidIndex == -1)
                        tmp = (ushort)(CDLCalibrationMultipleCal.cal_points.Length - 1);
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
        public double CalculatePressureFromMultiPts(ushort sens, ushort x1, float y1, ushort x2, float y2, int scaleType)
        {
            // Evaluates the line through (x1, y1) and (x2, y2) at sens in float arithmetic. With
            // (0, 0) and (25344, 100), the slope is about 0.003946 and dc is 0, so sens 28672
            // gives about 113.13. Equal x1 and x2, including the all-zero outputs of a failed
            // GetCalibrationPts, return -999.99.
            double outUnit = -999.99;
            float slope = 1.0f, dc = 0.0f;
            try
            {
                if ((x2 - x1) != 0)
                {
                    slope = (y2 - y1) / (x2 - x1);
                    dc = y2 - slope * x2;
                    outUnit = slope * sens + dc;
                }
            }
            catch
            { }

            return outUnit;
        }



        public Int16 Sens_to_Temp(UInt16 sens, byte senseType)
        {
            // Converts a raw temperature count to hundredths of a degree. DecodeDataFromRealTime
            // divides the result by 100 for Celsius, or multiplies by 0.09/5 and adds 32 for
            // Fahrenheit. Type 2 and any unlisted type return 0.
            Int16 outDeg = 0;

            switch (senseType)
            {
                // SHT1x 
                case 1:
                    // SHT1x: subtracting 3960 turns count 6460 into 2500, shown as 25.00.
                    outDeg = (Int16)(sens - SHT1xFUDGE);
                    break;
                // Thermistor / active temperature inputs
                case 3:
                case 10:
                case 11:
                case 12:
                    // Doubling the count and subtracting 0x8000 centers it on zero, the Int16 cast
                    // keeps the sign, and × 100 / 256 scales it. 0x4100 (16640) gives 512 and then
                    // 200, that is 2.00 degrees; 0x3F00 gives -200.
                    outDeg = (Int16)((Int16)((sens << 1) - 0x8000) * 100 / 256.0);
                    break;
                case 2:
                    break;
            }

            return outDeg;
        }

        public double getExtData(UInt16 item, int chan)
        {
            // Converts a raw external-input count for channel chan into engineering units, using
            // that channel's ext_inp settings in APPL_CFG_B. Only input types whose upper nibble
            // is 0 or 1 are converted; all others return 100.
            Int16 tmpTemp;
            double outData;

            DCConfig.CData.EXT_INP_PARAMS ext = CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan];

            switch (ext.inputtyp >> 4)
            {
                case 0x00:
                case 0x01:
                    // Removes the 0x4000 midpoint and applies the channel's 16.16 calibration with
                    // rounding. With unity calibration, item 17384 gives 1000.
                    tmpTemp = (Int16)(item - 0x4000);
                    tmpTemp = (Int16)(((tmpTemp * CDLCalibration.cb[chan].scale + 0x8000) >> 16)
                                + CDLCalibration.cb[chan].offset);
                    // Units scaling is applied to the magnitude and the sign is restored, so
                    // rounding is symmetric about zero. Continuing the example, unitsscale 0x8000
                    // (0.5) gives (1000 × 32768 + 32768) >> 16 = 500, plus unitsoffset.
                    if (tmpTemp >= 0)
                    {
                        outData = ((tmpTemp * ext.unitsscale + 0x8000) >> 16) + ext.unitsoffset;
                    }
                    else
                    {
                        outData = -((-tmpTemp * ext.unitsscale + 0x8000) >> 16) + ext.unitsoffset;
                    }
                    // decpt shifts the decimal point: with decpt 1, the 500 above becomes 50.0.
                    outData *= Math.Pow(10, -(ext.decpt));
                    break;
                default:
                    outData = 100;
                    break;
            }
            return outData;
        }

        private void m_ReadRecordDatatimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Only disables itself.
            m_ReadRecordDatatimer.Enabled = false;
        }


        #region SerialPort connection function
        // Connect Virtual Serial Port
        public bool ConnectAVirtualSerialPort(string port, bool showMsg)
        {
            // Opens s_PortName at 115200 baud, 8 data bits, no parity and one stop bit, with DTR
            // on. After opening, an asserted CTS line gives false with RTS off; otherwise RTS is
            // turned on and true is returned. An already open port returns true at once, and an
            // empty name skips the loop and returns true.
            bool result = true;
            s_PortName = port;

            // Up to 10 open attempts, 200 ms apart. After the tenth failure the name is cleared, a
            // message is shown and false is returned.
            int j = 10;
            while (s_PortName != "")
            {
                try
                {
                    if (s_ComPort == null)
                    {
                        s_ComPort = new System.IO.Ports.SerialPort();
                    }
                    if (s_ComPort.IsOpen)
                    {
                        return true;
                    }

                    s_ComPort.PortName = s_PortName;
                    s_ComPort.BaudRate = 115200;
                    s_ComPort.Parity = System.IO.Ports.Parity.None;
                    s_ComPort.DataBits = 8;
                    s_ComPort.StopBits = System.IO.Ports.StopBits.One;
                    s_ComPort.DtrEnable = true;

                    // This handler is what feeds BuildPacket; SerialPort raises it on its own
                    // worker thread, not on the caller's thread.
                    s_ComPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.s_ComPort_DataReceived);
                    s_ComPort.Open();
                    if (s_ComPort.CtsHolding)
                    {
                        s_ComPort.RtsEnable = false;
                        result = false;
                    }
                    else
                    {
                        s_ComPort.RtsEnable = true;

                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    j--;
                    if (j > 0)
                    {
                        Thread.Sleep(200);
                        continue;
                    }
                    MessageBox.Show("Can not open " + s_PortName + ".      " + ex.Message);
                    s_PortName = "";
                    result = false;
                }
                break;
            }
            return result;
        }


        public void CloseAndDisposeSerialPort()
        {
            // Closes, unsubscribes and disposes the port, then sets s_ComPort to null, which
            // GetDeviceInforAll waits for. Errors are swallowed.
            try
            {
                if (s_ComPort != null)
                {
                    s_ComPort.Close();
                    s_ComPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(s_ComPort_DataReceived);
                    s_ComPort.Dispose();
                    s_ComPort = null;
                }
            }            
            catch (Exception)
            { }
        }
        // Close the Com port
        public void CloseComPort()
        {
            // Closing runs on a new thread so the caller does not block inside SerialPort.Close;
            // completion is visible only through s_ComPort becoming null.
            try
            {
                if ((s_ComPort != null) && s_ComPort.IsOpen)
                {
                    Thread t = new Thread(new ThreadStart(CloseAndDisposeSerialPort));
                    t.Start();
                }
            }
            catch
            { }
        }

        private void s_ComPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Drains what the port has buffered and feeds it to BuildPacket byte by byte, on the
            // port's event thread.
            try
            {
                int i;
                int n;
                if (s_ComPort == null)
                {
                    return;
                }
                try
                {
                    n = s_ComPort.BytesToRead;

                    if (n > 0)
                    {
                        // More than MAX_INBUF pending bytes are read and thrown away after a
                        // message, without reaching BuildPacket.
                        if (n > MAX_INBUF)
                        {
                            MessageBox.Show("Serial buffer overflow");
                            s_ComPort.Read(INBuffer, 0, MAX_INBUF);
                            s_ComPort.Read(INBuffer, 0, s_ComPort.BytesToRead);
                            return;
                        }
                        s_ComPort.Read(INBuffer, 0, n);

                        for (i = 0; i < n; i++)
                        {
                            BuildPacket(INBuffer[i]);
                        }
                    }
                }
                catch
                {
                    return;
                }
            }
            catch
            {
                if (s_ComPort.IsOpen)
                {
                    s_PortName = "";
                    s_ComPort.Close();
                }
                return;
            }
        }

        //Build packet received from serial port
        public void BuildPacket(byte Ch)
		{
			// Assembles one reply frame: the start symbol, two length bytes (big-endian), then
			// that many bytes of function, object, payload and checksum. A start symbol begins a
			// frame only when none is in progress; inside a frame it is ordinary data. Bytes
			// arriving outside a frame are dropped.
			if(Ch==AppDataStructureClass.STARTSYMB)
			{
				if(s_Command.buildingPk ==false)
				{
					s_Command.buildPkIndex = 0;
					s_Command.pkBuffer[s_Command.buildPkIndex] = Ch;
					CheckSum = Ch;

					s_Command.buildingPk = true;
					s_Command.buildPkIndex++;
					return;
				}
			}
			else if(s_Command.buildingPk ==false)
			{
				return;
			}

			// CheckSum is a byte, so this running sum wraps modulo 256. A good frame, whose last
			// byte is the negated sum of the rest, ends at 0.
			s_Command.pkBuffer[s_Command.buildPkIndex] = Ch;
			CheckSum += Ch;
			s_Command.buildPkIndex++;
            // The index is held at the last slot, so an overlong frame overwrites that slot
            // instead of running past pkBuffer.
            if (s_Command.buildPkIndex > (s_Command.pkBuffer.Length - 1))
            {
                s_Command.buildPkIndex--;
            }

            //buildPkIndex should no less than 3 which means content count is already obtained
			if(s_Command.buildPkIndex>=3)
			{
				// Length bytes 0x00 0x07 give ContentCNT 7, so the frame is complete at 10 bytes.
				Nmsb = s_Command.pkBuffer[1];
				Nlsb = s_Command.pkBuffer[2];
								
				ContentCNT = Nmsb << 8;
				ContentCNT += Nlsb;

                //buildPkIndex should no less than contentCount + 3 which means we got enough data
				if(s_Command.buildPkIndex >= ContentCNT+3)
				{
                    // A bad checksum discards the frame, resets the sum and shows a message, so
                    // the waiting request sees no reply.
                    if (CheckSum != 0)
                    {
                        s_Command.buildPkIndex = 0;
                        s_Command.buildingPk = false;

                        MessageBox.Show("check sum error");    
                        CheckSum = 0x00;
                        return;
					}

                    #region CommandPacket Analysis
                    // A 7-byte frame is start, length, function, object, status and checksum. An
                    // ACK or NACK status is recorded, and bytes 3 to 6 go to decodeBuffer, which
                    // puts the status at decodeBuffer[2], where SendWriteDynamicConfigCmd checks
                    // for it.
                    if (s_Command.buildPkIndex == 7)
                    {
                        //ACK
                        if (s_Command.pkBuffer[5] == AppDataStructureClass.ACK)
                        {
                            Array.Copy(s_Command.pkBuffer, 3, s_Command.decodeBuffer, 0, (s_Command.buildPkIndex - 3));
                            s_Command.ack_rcved = true;
                            s_Command.buildPkIndex = 0;
                            s_Command.cmdPacketRcved = true;
                            return;
                        }
                        else if (s_Command.pkBuffer[5] == AppDataStructureClass.NACK)
                        {
                            Array.Copy(s_Command.pkBuffer, 3, s_Command.decodeBuffer, 0, (s_Command.buildPkIndex - 3));

                            s_Command.nack_rcved = true;
                            s_Command.buildPkIndex = 0;
                            return;
                        }
                    }
                    #endregion

                    // Any other complete frame is a data reply. It sets cmdPacketRcved, which
                    // SendCommand and the wait loops of the Send methods test.
                    s_Command.cmdPacketRcved = true;

                    int i = 0;
                    // For objName 8 the payload is not copied. Otherwise every byte from index 3
                    // up to the one before the checksum goes to decodeBuffer, so decodeBuffer[0]
                    // and [1] hold the echoed function and object and the payload starts at [2].
                    if (s_Command.objName != 8)
                    {
                        for (i = 3; i < (s_Command.buildPkIndex - 1); i++)
                        {
                            bool n = DecodeRealTimeCDL(s_Command.pkBuffer[i]);
                            if (!n) break;
                        }
                    }

					// Resets for the next frame. decodePkIndex is not reset here; ReInitializeCmd
					// does that before each new command.
					CheckSum = 0x00;
					s_Command.buildPkIndex=0;
                    s_Command.buildingPk = false;
                    NakRecovered = false;
                    // A sample reply is decoded right away on this thread. During live display it
                    // is also converted, and the live timer is re-armed for the next request.
                    if (s_Command.objName == AppDataStructureClass.SERIALCOMMGETSAMPLECMD)
                    {
                        try
                        {
                            DecodeReceiveBuffer(AppDataStructureClass.SERIALCOMMGETSAMPLECMD);
                            if (m_IsRealTimeDisplaying)
                            {
                                DecodeDataFromRealTime();
                            }
                        }
                        catch
                        { }
                        if (m_IsRealTimeDisplaying)
                        {
                            m_Readlivedatatimer.Enabled = true;
                        }                       
                    }                  
                }
            }
        }
        public bool DecodeRealTimeCDL(byte ch)
        {
            // Appends one byte at decodePkIndex and always reports success, so the caller's early
            // exit never triggers.
            s_Command.decodeBuffer[s_Command.decodePkIndex++] = ch;
            return true;
        }

        // Decode pkdata to static/dynamic info/config/sample
        public void DecodeReceiveBuffer(byte sercomcmd)
        {
            // Interprets decodeBuffer according to the command it answered, which the caller names
            // rather than the buffer. For most objects it copies the payload from offset 2 down to
            // the start of the same pinned buffer and marshals a structure from there, so after
            // decoding decodeBuffer[0] and [1] no longer hold the echo. Exceptions are swallowed,
            // leaving the target structure unassigned.
            try
            {
                GCHandle hd = GCHandle.Alloc(s_Command.decodeBuffer, GCHandleType.Pinned);
                byte index = sercomcmd;

                switch (index)
                {
                    #region SERIALCOMMGETDYNAMICCONFIGCMD
                    case AppDataStructureClass.SERIALCOMMGETDYNAMICCONFIGCMD:   //RTC Config
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLAppConfig.m_Appl_Cfg = (DCConfig.AppConfig.APPL_CFG)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG));
                        // Alarm entries 2 and 3 always have their hold period cleared after
                        // reading.
                        CDLAppConfig.m_Appl_Cfg.alm[2].w_holdper = 0;
                        CDLAppConfig.m_Appl_Cfg.alm[3].w_holdper = 0;
                        break;
                    #endregion
                    #region SERIALCOMMGETSTATICINFOCMD
                    case AppDataStructureClass.SERIALCOMMGETSTATICINFOCMD:  //STATIC Info
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLStaticInfo = (DCConfig.CData.STATIC_INFO)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.STATIC_INFO));
                        break;
                    #endregion
                    #region SERIALCOMMGETDYNAMICINFOCMD
                    case AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD: //Dynamic Info
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLDynamicInfo = (DCConfig.CData.DYNAMIC_INFO)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.DYNAMIC_INFO));
                        break;
                    #endregion
                    #region SERIALCOMMGETSTATICCFGCMD
                    case AppDataStructureClass.SERIALCOMMGETSTATICCFGCMD:
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLStaticCfg = (DCConfig.CData.STAT_CFG)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.STAT_CFG));
                        break;
                    #endregion
                    #region SERIALCOMMGETSAMPLECMD
                    case AppDataStructureClass.SERIALCOMMGETSAMPLECMD:
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLRealTimeSample = (DCConfig.CData.SAMPLE)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.SAMPLE));
                        break;
                    #endregion
                    #region SERIALCOMMGETRECORDSTATUSCMD
                    case AppDataStructureClass.SERIALCOMMGETRECORDSTATUSCMD: //STATUS
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLRecordStatus = (DCConfig.CData.REC_STATUS)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.REC_STATUS));
                        break;
                    #endregion
                    #region SERIALCOMMGETAPPCONFIGBCMD
                    case AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD:  //channel type&decPt, button&LED fun, stateTag, gated counter, unit tag 
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLAppConfig.m_Appl_Cfg_B = (DCConfig.AppConfig.APPL_CFG_B)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.AppConfig.APPL_CFG_B));
                        break;
                    #endregion
                    #region SERIALCOMMGETCALIBRATIONCMD
                    case AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD: //Cal Data
                    // Object 15 is decoded with the same calibration logic.
                    case 15:
                        // If payload bytes 2 and 3 (decodeBuffer[4] and [5]) are both 0xA5, the
                        // reply is a multi-calibration record: MULTICALIBRATIONLENGTH bytes from
                        // the payload start go to DecodeMultiCalibration, and m_HeaderEndAtFile
                        // becomes 512. Otherwise it is a single calibration and the header end is
                        // 256.
                        if ((s_Command.decodeBuffer[4] == 0xA5) && (s_Command.decodeBuffer[5] == 0xA5))
                        {
                            byte[] tmp = new byte[MULTICALIBRATIONLENGTH];
                            Array.Copy(s_Command.decodeBuffer, 2, tmp, 0, tmp.Length);
                            DecodeMultiCalibration(tmp);
                            m_DataHasMultiCalibration = true;
                            m_HeaderEndAtFile = 512;
                        }
                        else
                        {
                            Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                            // Which calibration structure receives the bytes depends on
                            // m_LoggerName at this moment.
                            if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER))
                            {
                                CDLCalibration_ExtremeLogger = (DCConfig.CData.CAL_PARMS_EXTREMELOGGER)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_EXTREMELOGGER));
                            }
                            else
                            {
                                CDLCalibration = (DCConfig.CData.CAL_PARMS)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS));
                            }
                            m_DataHasMultiCalibration = false;
                            m_HeaderEndAtFile = 256;
                            m_CalibrationBs_Chan1.Clear();
                            m_CalibrationBs_Chan2.Clear();

                            // Vacuum detection compares cb[1].scale in CDLCalibration with
                            // m_VacuumFlag (0xFF).
                            if (CDLCalibration.cb[1].scale == m_VacuumFlag)
                            {
                                m_UUT_Info.m_IsVacuumLogger = true;
                            }
                            else
                            {
                                m_UUT_Info.m_IsVacuumLogger = false;
                            }
                        }           
                        break;
                    #endregion
                    #region SERIALCOMMGETCALIBRATIONGAINCMD
                    case AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD:
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLCalibrationWithGain = (DCConfig.CData.CAL_PARMS_B_GAIN)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B_GAIN));
                        break;
                    #endregion
                    #region SERIALCOMMGETCALMULTIPLEPTSCMD
                    case AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD:
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLCalibrationMultipleCal = (DCConfig.CData.CAL_DATA)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_DATA));
                        break;
                    #endregion
                    #region SERIALCOMMGETAMBIENTBLOCKCMD
                    case AppDataStructureClass.SERIALCOMMGETAMBIENTBLOCKCMD:
                        // 22 AMB_BLK records lie back to back from payload offset 2. Record k,
                        // where k = i × 11 + j, starts at 2 + k × size, and each record is copied
                        // to the buffer start before it is marshaled.
                        int amb_blk_len = Marshal.SizeOf(typeof(DCConfig.CData.AMB_BLK));
                        int indexTmp = 0;
                        for (int i = 0; i < m_MaxChanCalTableNumber; i++)
                        {
                            for (int j = 0; j < m_MaxCalTableNumber; j++)
                            {
                                Marshal.Copy(s_Command.decodeBuffer, 2 + (indexTmp*amb_blk_len), hd.AddrOfPinnedObject(), amb_blk_len);
                                m_ZeroDegreeCalibrationCompensationTable[i, j] = ( DCConfig.CData.AMB_BLK)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.AMB_BLK));
                                MainForm.StructureToByteArray(m_ZeroDegreeCalibrationCompensationTable[i, j]);
                                indexTmp++;
                            }
                        }
                        break;
                    #endregion
                    #region SERIALGETCONFIGCCMD
                    case AppDataStructureClass.SERIALGETCONFIGCCMD:
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLAppCfgC = (DCConfig.CData.APPL_CFG_C)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.APPL_CFG_C));
                        break;
                    #endregion
                    #region SERIALCOMMGETOUTPUTSCALECMD
                    case AppDataStructureClass.SERIALCOMMGETOUTPUTSCALECMD:
                        Marshal.Copy(s_Command.decodeBuffer, 2, hd.AddrOfPinnedObject(), (s_Command.decodeBuffer.Length - 2));
                        CDLOutputScale = (DCConfig.CData.OUTPUT_SCALE)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.OUTPUT_SCALE));
                        break;

                    #endregion

                }
                hd.Free();
            }
            catch
            { }
        }

        /// <summary>
        /// Splits a multi-calibration record into its parts, read back to back: a default
        /// calibration header, one CAL_PARMS_B per channel, then CDLCalibrationB[0].len blocks for
        /// channel 1 followed by CDLCalibrationB[1].len blocks for channel 2. The
        /// extreme-temperature names use the _EXTREMELOGGER structure sizes, the others the
        /// standard ones. A len total that runs past the array end makes Array.Copy throw, and the
        /// catch in DecodeReceiveBuffer absorbs it with the lists partly filled.
        /// </summary>
        public void DecodeMultiCalibration(byte[] arry)
        {
            int indexOfArray = 0;
            byte[] tmpB;

            int i;

            if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER))
            {
                indexOfArray = 0;
                tmpB = new byte[Marshal.SizeOf(CDLDefaultCalibrationForMultiCal_ExtremeLogger)];
                Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
                GCHandle hd = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
                Marshal.Copy(tmpB, 0, hd.AddrOfPinnedObject(), tmpB.Length);
                CDLDefaultCalibrationForMultiCal_ExtremeLogger = (DCConfig.CData.CAL_PARMS_EXTREMELOGGER)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_EXTREMELOGGER));
                hd.Free();

                indexOfArray += tmpB.Length;
                tmpB = new byte[Marshal.SizeOf(CDLCalibrationB[0])];
                Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
                hd = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
                Marshal.Copy(tmpB, 0, hd.AddrOfPinnedObject(), tmpB.Length);
                CDLCalibrationB[0] = (DCConfig.CData.CAL_PARMS_B)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
                hd.Free();

                indexOfArray += tmpB.Length;
                // The second header reuses tmpB, which already has the CAL_PARMS_B size.
                Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
                hd = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
                Marshal.Copy(tmpB, 0, hd.AddrOfPinnedObject(), tmpB.Length);
                CDLCalibrationB[1] = (DCConfig.CData.CAL_PARMS_B)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
                hd.Free();

                indexOfArray += tmpB.Length;

                // The lists are rebuilt from scratch on every decode.
                m_CalibrationBs_Chan1.Clear();
                m_CalibrationBs_Chan2.Clear();

                int len = CDLCalibrationB[0].len;
                for (i = 0; i < len; i++)
                {
                    DCConfig.CData.CALBLK_B_EXTREMELOGGER tmpCB = new DCConfig.CData.CALBLK_B_EXTREMELOGGER();
                    tmpB = new byte[Marshal.SizeOf(tmpCB)];
                    Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
                    hd = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
                    Marshal.Copy(tmpB, 0, hd.AddrOfPinnedObject(), tmpB.Length);
                    tmpCB = (DCConfig.CData.CALBLK_B_EXTREMELOGGER)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B_EXTREMELOGGER));
                    hd.Free();

                    m_CalibrationBs_Chan1.Add(tmpCB);
                    indexOfArray += tmpB.Length;

                }

                len = CDLCalibrationB[1].len;
                for (i = 0; i < len; i++)
                {
                    DCConfig.CData.CALBLK_B_EXTREMELOGGER tmpCB = new DCConfig.CData.CALBLK_B_EXTREMELOGGER();
                    tmpB = new byte[Marshal.SizeOf(tmpCB)];
                    Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
                    hd = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
                    Marshal.Copy(tmpB, 0, hd.AddrOfPinnedObject(), tmpB.Length);
                    tmpCB = (DCConfig.CData.CALBLK_B_EXTREMELOGGER)Marshal.PtrToStructure(hd.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B_EXTREMELOGGER));
                    hd.Free();

                    m_CalibrationBs_Chan2.Add(tmpCB);
                    indexOfArray += tmpB.Length;
                }
                return;
            }

            indexOfArray = 0;
            tmpB = new byte[Marshal.SizeOf(CDLDefaultCalibrationForMultiCal)];
            Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
            GCHandle hd2 = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
            Marshal.Copy(tmpB, 0, hd2.AddrOfPinnedObject(), tmpB.Length);
            CDLDefaultCalibrationForMultiCal = (DCConfig.CData.CAL_PARMS)Marshal.PtrToStructure(hd2.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS));
            hd2.Free();

            indexOfArray += tmpB.Length;
            tmpB = new byte[Marshal.SizeOf(CDLCalibrationB[0])];
            Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
            hd2 = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
            Marshal.Copy(tmpB, 0, hd2.AddrOfPinnedObject(), tmpB.Length);
            CDLCalibrationB[0] = (DCConfig.CData.CAL_PARMS_B)Marshal.PtrToStructure(hd2.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
            hd2.Free();

            indexOfArray += tmpB.Length;
            Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
            hd2 = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
            Marshal.Copy(tmpB, 0, hd2.AddrOfPinnedObject(), tmpB.Length);
            CDLCalibrationB[1] = (DCConfig.CData.CAL_PARMS_B)Marshal.PtrToStructure(hd2.AddrOfPinnedObject(), typeof(DCConfig.CData.CAL_PARMS_B));
            hd2.Free();

            indexOfArray += tmpB.Length;

            m_CalibrationBs_Chan1.Clear();
            m_CalibrationBs_Chan2.Clear();

            int len2 = CDLCalibrationB[0].len;
            for (i = 0; i < len2; i++)
            {
                DCConfig.CData.CALBLK_B tmpCB = new DCConfig.CData.CALBLK_B();
                tmpB = new byte[Marshal.SizeOf(tmpCB)];
                Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
                hd2 = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
                Marshal.Copy(tmpB, 0, hd2.AddrOfPinnedObject(), tmpB.Length);
                tmpCB = (DCConfig.CData.CALBLK_B)Marshal.PtrToStructure(hd2.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B));
                hd2.Free();

                m_CalibrationBs_Chan1.Add(tmpCB);
                indexOfArray += tmpB.Length;
            }

            len2 = CDLCalibrationB[1].len;
            for (i = 0; i < len2; i++)
            {
                DCConfig.CData.CALBLK_B tmpCB = new DCConfig.CData.CALBLK_B();
                tmpB = new byte[Marshal.SizeOf(tmpCB)];
                Array.Copy(arry, indexOfArray, tmpB, 0, tmpB.Length);
                hd2 = GCHandle.Alloc(tmpB, GCHandleType.Pinned);
                Marshal.Copy(tmpB, 0, hd2.AddrOfPinnedObject(), tmpB.Length);
                tmpCB = (DCConfig.CData.CALBLK_B)Marshal.PtrToStructure(hd2.AddrOfPinnedObject(), typeof(DCConfig.CData.CALBLK_B));
                hd2.Free();
                m_CalibrationBs_Chan2.Add(tmpCB);
                indexOfArray += tmpB.Length;
            }

        }
        #endregion

        #region Serial connection function
        // function to send command
        public bool xc_putc(byte Ch)
        {
            // Writes one byte, or returns false when there is no port object or it is closed. The
            // empty counting loop after each write adds a short spin delay between bytes. A write
            // exception closes the port, clears s_PortName, which GetDeviceInforAll reuses when
            // reconnecting, and shows a message.
            try
            {
                if (s_ComPort != null)
                {
                    if (s_ComPort.IsOpen)
                    {
                        OUTBuffer[0] = Ch;
                        s_ComPort.Write(OUTBuffer, 0, 1);
                        for (int i = 0; i < 800; i++) ;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                if ((s_ComPort != null) && s_ComPort.IsOpen)
                {
                    try
                    {
                        s_PortName = "";
                        s_ComPort.Close();
                    }
                    catch
                    { }
                }
                MessageBox.Show("The port is closed.");
                return false;
            }
        }

        /// <summary>
        /// Sends the frame already built in cmdBuffer and waits for the reply. Up to m_SendCmdRetry
        /// attempts are shared across write failures, NACKs and timeouts. cmdFunc and objName are
        /// stored first because BuildPacket reads objName to decide how to handle the reply.
        /// </summary>
        public bool SendCommand(byte cmdFunc, byte objName, bool needAck)
        {
            int i;
            int n = m_SendCmdRetry;

            s_Command.cmdFunc = cmdFunc;
            s_Command.objName = objName;

            while (true)
            {
                // Reply flags are cleared only when a full resend starts from this outer loop.
                // Retries after a write failure or a NACK go round the inner loop and keep them.
                s_Command.ack_rcved = false;
                s_Command.nack_rcved = false;
                s_Command.cmdTimedOut = false;
                s_Command.buildingPk = false;
                s_Command.buildPkIndex = 0;
                s_Command.cmdPacketRcved = false;

                // Total frame size is the length field plus 3: for a GET, length 3 gives 6 bytes
                // (start, two length bytes, function, object, checksum).
                int cmdLength = s_Command.cmdBuffer[1] << 8;
                cmdLength += s_Command.cmdBuffer[2];
                cmdLength += 3;

                bool resendCmd = false;
                while (!resendCmd)
                {
                    WatchDog.Enabled = false;
                    m_CommunicationOK = true;

                    bool txFailed = false;
                    for (i = 0; i < cmdLength; i++)
                    {
                        if (!xc_putc(s_Command.cmdBuffer[i]))
                        {
                            txFailed = true;
                            break;
                        }
                    }
                    // A failed byte write retries after 100 ms while attempts remain; otherwise it
                    // marks communication failed and returns false.
                    if (txFailed)
                    {
                        n--;
                        if (n > 0)
                        {
                            Thread.Sleep(100);
                            System.Windows.Forms.Application.DoEvents();
                            continue;
                        }
                        m_CommunicationOK = false;
                        return false;
                    }
                    System.Windows.Forms.Application.DoEvents();

                    // The watchdog starts only after the whole frame is written, so its 5 s cover
                    // the reply alone.
                    WatchDog.Enabled = true;
                    // Path without ACK: after 100 ms, a NACK spends an attempt and retransmits,
                    // and once attempts run out it falls through to the wait. The wait pumps UI
                    // messages until a reply frame arrives or the watchdog fires. A timeout with
                    // no frame spends an attempt and resends, and with none left it shows "command
                    // no response" and returns false.
                    if (needAck == false)
                    {
                        Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if (s_Command.nack_rcved)
                        {
                            n--;
                            if (n > 0)
                            {
                                Thread.Sleep(100);
                                System.Windows.Forms.Application.DoEvents();
                                continue;
                            }                    
                        }

                        // Loops on DoEvents with no sleep between checks.
                        do
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // With fewer than 3 retries configured, each pass checks once: a reply
                            // already received returns true, otherwise an attempt is spent
                            // straight away.
                            if (m_SendCmdRetry < 3)
                            {
                                s_Command.cmdTimedOut = true;
                            }
  
                            if (s_Command.cmdTimedOut == true)
                            {
                                if (s_Command.cmdPacketRcved)
                                {
                                    return true;
                                }
                                n--;
                                if (n > 0)
                                {
                                    resendCmd = true;
                                    break;
                                }
                                MessageBox.Show("command no response");
                                m_CommunicationOK = false;
                                return false;
                            }
                        } while (!s_Command.cmdPacketRcved);

                        if (resendCmd)
                        {
                            continue;
                        }
                        return true;
                    }

                    // ACK path: polls every 20 ms, up to 200 times (about 4 s), and returns true
                    // on ACK. A NACK spends an attempt and retransmits.
                    bool nackRetry = false;
                    for (i = 0; i < 200; i++)
                    {
                        Thread.Sleep(20);
                        System.Windows.Forms.Application.DoEvents();

                        if (s_Command.ack_rcved == true)
                        {
                            return true;
                        }

                        if (s_Command.nack_rcved == true)
                        {
                            n--;
                            if (n > 0)
                            {
                                nackRetry = true;
                                break;
                            }
                        }
                    }
                    if (nackRetry)
                    {
                        continue;
                    }

                    // No ACK within about 4 s spends an attempt. When none remain and either no
                    // NACK was seen or NakRecovered is already set, it fails with a message.
                    n--;
                    if (n <= 0)
                    {
                        if (!s_Command.nack_rcved || NakRecovered)
                        {
                            WatchDog.Enabled = false;
                            MessageBox.Show("command no response");            
                            m_CommunicationOK = false;
                            return false;
                        }

                        for (i = 0; i < 10; i++)
                        {
                            if (xc_putc(0))
                            {
                                m_CommunicationOK = false;
                                return false;
                            }
                        }
                        NakRecovered = true;                 
                    }
                }
            }
        }
        #endregion

        private void WatchDog_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread. It sets the flag the SendCommand wait loop polls and
            // stops the timer, so it fires once per enable.
            s_Command.cmdTimedOut = true;
            WatchDog.Enabled = false;
        }
        public void GetCommandLength(ushort len)
        {
            // Writes the frame length big-endian into cmdBuffer[1] and [2], so 0x0103 gives 0x01,
            // 0x03. The value counts function, object, payload and checksum, so a payload of P
            // bytes needs P + 3.
            s_Command.cmdBuffer[1] = (byte)((len >> 8) & 0xFF);
            s_Command.cmdBuffer[2] = (byte)((len) & 0xFF);
        }
        

        //Public serial connection related definitions/attributes
        public string s_PortName;
        /// <summary>
        /// ConnectAVirtualSerialPort creates and opens it, and CloseAndDisposeSerialPort sets it
        /// back to null; other threads test it for null before use.
        /// </summary>
        public System.IO.Ports.SerialPort s_ComPort;
        public byte[] OUTBuffer;
        public byte[] INBuffer;
        public AppDataStructureClass.COMMAND s_Command;
        public bool NakRecovered;
        /// <summary>
        /// Running byte sum of the frame BuildPacket is assembling.
        /// </summary>
        public byte CheckSum;
        /// <summary>
        /// Declared frame length, from the two bytes after the start symbol.
        /// </summary>
        public int ContentCNT;
        public byte Nmsb;
        public byte Nlsb;
        /// <summary>
        /// Set true at the start of each SendCommand attempt and false when it gives up.
        /// </summary>
        public bool m_CommunicationOK;
        public System.Timers.Timer WatchDog;
        /// <summary>
        /// Size of INBuffer, pkBuffer and decodeBuffer; a DataReceived burst larger than this is
        /// discarded.
        /// </summary>
        public readonly int MAX_INBUF = 2048;
        /// <summary>
        /// Size of cmdBuffer. A SET frame needs the payload plus 6 bytes, so a payload can be at
        /// most 506 bytes.
        /// </summary>
        public readonly int MAX_OUTBUF = 512;

        public ushort m_SampleBinaryValue;
        public ushort m_ValueFromLogger;
        public float m_SampleValue_Channel_1;
        public float m_SampleValue_Channel_2;
        public ushort m_ValueFromLogger_Channel_2;

        public uint m_TotalBlockNumber;
        public ushort m_RecordBlockNumber;
        public FileStream m_RecordToFileStream;
        public System.Timers.Timer m_ReadRecordDatatimer;
        public System.Timers.Timer m_PlotRecordedDataTimer;
        public bool m_SaveRecordData = false;
        public bool m_CheckBlock = false;
        public bool m_RecordDataReaded = false;
        public bool m_RecordingBeforeReadData = false;
        public System.Timers.Timer m_RecordingBeforeReadDataTimer;
        public struct MemoryRead_S
        {
            public bool OverWritten;
            public uint TotalBlockNumber;
            public uint RecordBlockNumber;
            public uint FirstRecordBlockNumber;
            public int BufferLength;
            public byte[] FirstBlockBuff;
            public int FirstBlockBuffEndIndex;
            public uint PrintBlockNumber;
        }
        public MemoryRead_S m_MemoryRead;

        public string m_UserSavedRecordFileName = "";
        /// <summary>
        /// Set to 256 after a single-calibration decode and to 512 after a multi-calibration one.
        /// </summary>
        public int m_HeaderEndAtFile = 256;

        public AppDataStructureClass.CRC_CHECK_S m_CRC_Check;
        public long m_MaxFileLength = 0x10100;
        public void ReInitializeCmd()
        {
            // Clears command state before a new request. Resetting decodePkIndex makes the next
            // reply's bytes start at decodeBuffer[0], where the Send methods look for the echo.
            s_Command.cmdFunc = 0xff;
            s_Command.ack_rcved = false;
            s_Command.nack_rcved = false;
            s_Command.cmdTimedOut = false;
            s_Command.buildingPk = false;
            s_Command.decodePkIndex = 0;
            s_Command.buildPkIndex = 0;
        }

        //Use this when set command
        public void ReinitializeCmdBuffer()
        {
            // Starts at 1 so the start symbol that InitializeUUTDevice placed in cmdBuffer[0]
            // stays.
            for (int i = 1; i < s_Command.cmdBuffer.Length; i++)
            {
                s_Command.cmdBuffer[i] = 0x00;
            }
        }

        public void ReinitializeRecordStatus()
        {
            CDLRecordStatus.b_diag = 0x00;
            CDLRecordStatus.batt_lev = 0x00;
            CDLRecordStatus.batt_lev_live = 0x00;
            CDLRecordStatus.dig_trig_fl = 0x00;
            CDLRecordStatus.rec_fl = 0x00;
            CDLRecordStatus.rec_wr_pt = 0x00;
            CDLRecordStatus.trig_fl = 0x00;
        }

        //Static Info
        public void ReInitializeStaticInfo()
        {
            // Zeroes static info before a read. The shared loop clears b_FWrev and b_HWrev only
            // for indices below the length of b_FWrev.
            CDLStaticInfo.w_memsiz = 0;
            CDLStaticInfo.w_base_per = 0;
            for (int i = 0; i < CDLStaticInfo.b_model.Length; i++)
            {
                CDLStaticInfo.b_model[i] = 0;
                if (i < CDLStaticInfo.b_FWrev.Length)
                {
                    CDLStaticInfo.b_FWrev[i] = 0;
                    CDLStaticInfo.b_HWrev[i] = 0;
                }
            }
        }

        public void ReInitializeStaticCfg()
        {
            // Called before each static-config read, so a missed reply shows revision 0.
            CDLStaticCfg.b_cfgrev = 0x00;
            for (int i = 0; i < CDLStaticCfg.b_senstyp.Length; i++)
                CDLStaticCfg.b_senstyp[i] = 0x00;
        }

        public void ReInitializeDynamicInfo()
        {
            for (int i = 0; i < CDLDynamicInfo.b_serial.Length; i++)
                CDLDynamicInfo.b_serial[i] = 0x00;
        }

        public void ReinitializePressureDisplayMenu()
        {
            // Restores the pressure-display menus to all end flags and clears the lock, date and
            // decimal settings; defaultUnit and availableUnits are kept.
            CDLAppCfgC.LockAdmin = 0;
            CDLAppCfgC.DateFormat = 0;
            CDLAppCfgC.DecimalPlaces = 0;
            for (int i = 0; i < PRESSUREDISPLAYMENUNUMBER; i++)
            {
                CDLAppCfgC.NormalMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
                CDLAppCfgC.AdminMenuList[i] = PRESSUREDISPLAYMENUENDFLAG;
            }
        }

        public bool SendGetStaticInfoCmd()
        {
            // Template for the simple GET requests. It resets command state and the target
            // structure, builds a 6-byte frame and sends it. It then polls every 10 ms, up to 1000
            // times (about 10 s), until decodeBuffer echoes CMD_GET and this object and a frame
            // has arrived. The return value comes from that poll, not from SendCommand, and the
            // caller runs DecodeReceiveBuffer afterwards.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            ReInitializeStaticInfo();

            /*[02] xxxx AppDataStructureClass.CMD_GET [05]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETSTATICINFOCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            // The checksum is the two's complement of the byte sum. If the first five bytes sum to
            // 0x1A5, the low byte 0xA5 is negated to 0x5B, so the whole frame sums to 0x100, which
            // is 0 modulo 256, the check BuildPacket applies to replies.
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                        + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                        + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];
            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETSTATICINFOCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETSTATICINFOCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        public bool SendGetRecordStatusCmd()
        {
            // Same pattern for the record status; the caller must decode with
            // SERIALCOMMGETRECORDSTATUSCMD to refresh CDLRecordStatus.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETRECORDSTATUSCMD;
            //CheckSum

            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                        + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                        + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETRECORDSTATUSCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETRECORDSTATUSCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetStaticCfgCmd()
        {
            // Same pattern for STAT_CFG, whose b_cfgrev picks the calibration path afterwards.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            ReInitializeStaticCfg();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETSTATICCFGCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                        + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                        + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];
            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETSTATICCFGCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETSTATICCFGCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetDynamicInfoCmd()
        {
            // Same pattern for DYNAMIC_INFO, except for the shorter wait below.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            ReInitializeDynamicInfo();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];
            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD, false);

            int k = 1000;
            // With m_SendCmdRetry below 3 the wait drops to 50 polls, about 0.5 s.
            if (m_SendCmdRetry < 3)
            {
                k = 50;
            }
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetDynamicConfigCmd()
        {
            // Reads APPL_CFG; the caller decodes it with SERIALCOMMGETDYNAMICCONFIGCMD.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETDYNAMICCONFIGCMD; //0x02

            //CheckSum           
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETDYNAMICCONFIGCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETDYNAMICCONFIGCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetAppConfigBCmd()
        {
            // Reads APPL_CFG_B, which carries the external inputs, gated counters, unit strings
            // and state tags.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];
            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetCalibrationCmd()
        {
            // Reads the calibration; DecodeReceiveBuffer then decides between the single and
            // multi-calibration layouts from the payload.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetCalibrationGainCmd()
        {
            // Reads CAL_PARMS_B_GAIN, used on the two-point path for configuration revisions below
            // MainForm.m_NeedMultiCalPoints_Revision.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetMultiCalibrationPtsCmd()
        {
            // Reads the CAL_DATA point table used from MainForm.m_NeedMultiCalPoints_Revision up.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetConfigCCmd()
        {
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            // Menus are reset before asking, so a failed read leaves end flags rather than the
            // previous unit's entries.
            ReinitializePressureDisplayMenu();

            /*[02] xxxx AppDataStructureClass.CMD_GET [5]a5 [00]00 */
            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALGETCONFIGCCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALGETCONFIGCCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALGETCONFIGCCMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetRealtimeDataCmd()
        {
            // Sends the prebuilt sample request and waits only for any frame to arrive, not for a
            // matching echo. BuildPacket decodes the sample itself because SendCommand sets
            // objName to SERIALCOMMGETSAMPLECMD.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            // Array.ConstrainedCopy copies all six bytes or none.
            Array.ConstrainedCopy(m_ReadSample_Buf, 0, s_Command.cmdBuffer, 0, m_ReadSample_Buf.Length);

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETSAMPLECMD, false);
            int k = 1000;
            while (!s_Command.cmdPacketRcved)
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public bool SendGetOutputScaleCmd()
        {
            // Reads OUTPUT_SCALE; a decode with SERIALCOMMGETOUTPUTSCALECMD replaces
            // CDLOutputScale.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            GetCommandLength(0x0003);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETOUTPUTSCALECMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1]
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3]
                                            + s_Command.cmdBuffer[4]);
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];

            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETOUTPUTSCALECMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETOUTPUTSCALECMD) || (!s_Command.cmdPacketRcved))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        public void DecodeDataFromRealTime()
        {
            // Turns CDLRealTimeSample into display values for pressure-family loggers: the
            // pressure channel goes to m_SampleValue_Channel_1 and the temperature channel to
            // m_SampleValue_Channel_2. Raw counts are kept in m_SampleBinaryValue,
            // m_ValueFromLogger and m_ValueFromLogger_Channel_2, and other logger names update
            // only those raw fields. Exceptions are shown in a message box.
            try
            {
                double outBar = 0.0;
                double outUnit = 0.0;
                double outUnit_MA = 0.0;

                // With a single channel, bit 0 of m_AvailableChan selects ch_data[0], failing that
                // bit 1 selects ch_data[1], and a mask of 0 leaves the sample at 0.
                if (m_UUT_Info.m_TotalChans == 1)
                {
                    ushort sp_sample = 0x00;
                    if ((m_UUT_Info.m_AvailableChan & 0x01) == 1)
                    {
                        sp_sample = CDLRealTimeSample.ch_data[0];
                        
                    }
                    else if ((m_UUT_Info.m_AvailableChan & 0x02) == 2)
                    {
                        sp_sample = CDLRealTimeSample.ch_data[1];
                    }

                    m_SampleBinaryValue = sp_sample;
                    m_ValueFromLogger = sp_sample;                   
                    
                    if ((m_UUT_Info.m_AvailableChan & 0x01) == 1)
                    {
                        if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {
                            // Same revision split as GetDeviceInforAll: below
                            // MainForm.m_NeedMultiCalPoints_Revision the two-point path with
                            // channel 0 calibration, otherwise the multi-point table.
                            if (CDLStaticCfg.b_cfgrev < MainForm.m_NeedMultiCalPoints_Revision)
                            {
                                outBar = Sens_to_Pressure(sp_sample, CDLStaticCfg.b_senstyp[0], m_PressureScale, m_Gauge, 0);
                            }
                            else
                            {
                                outBar = Sens_to_Pressure_Combine_TwoPt_and_MultiPts(CDLStaticCfg.b_cfgrev, sp_sample, CDLStaticCfg.b_senstyp[0], m_PressureScale, m_Gauge, 0);
                            }
                            outUnit = outBar;

                            m_SampleValue_Channel_1 = (float)outUnit;
                        }
                    }
                    else if ((m_UUT_Info.m_AvailableChan & 0x02) == 2)
                    {
                        if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
                        {
                            // Temperature arrives in hundredths: 2500 becomes 25.00 for Celsius,
                            // or 2500 × 0.09 / 5 + 32 = 77.0 when MainForm.m_Degree is "DegreeF".
                            outUnit = Sens_to_Temp(sp_sample, CDLStaticCfg.b_senstyp[1]);
                            outUnit_MA = outUnit * 0.09 / 5 + 32;
                            if (MainForm.m_Degree == "DegreeF")
                            {
                                outUnit = outUnit * 0.09 / 5 + 32;
                            }
                            else
                            {
                                outUnit /= 100;
                            }
                            m_SampleValue_Channel_2 = (float)outUnit;
                        }
                    }
                }
                else
                {
                    // With m_TotalChans other than 1, ch_data[0] is always treated as pressure and
                    // ch_data[1] as temperature, whatever m_AvailableChan holds.
                    ushort sp_sample = CDLRealTimeSample.ch_data[0];
                    m_SampleBinaryValue = sp_sample;
                    m_ValueFromLogger = sp_sample;

                    if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
                    {
                        if (CDLStaticCfg.b_cfgrev < MainForm.m_NeedMultiCalPoints_Revision)
                        {
                            outBar = Sens_to_Pressure(sp_sample, CDLStaticCfg.b_senstyp[0], m_PressureScale, m_Gauge, 0);
                        }
                        else
                        {
                            outBar = Sens_to_Pressure_Combine_TwoPt_and_MultiPts(CDLStaticCfg.b_cfgrev, sp_sample, CDLStaticCfg.b_senstyp[0], m_PressureScale, m_Gauge, 0);
                        }
                        outUnit = outBar;
                        m_SampleValue_Channel_1 = (float)outUnit;
                    }


                    sp_sample = CDLRealTimeSample.ch_data[1];
                    m_ValueFromLogger_Channel_2 = sp_sample;
                    if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
                    {
                        outUnit = Sens_to_Temp(sp_sample, CDLStaticCfg.b_senstyp[1]);
                        outUnit_MA = outUnit * 0.09 / 5;
                        if (MainForm.m_Degree == "DegreeF")
                        {
                            outUnit = outUnit * 0.09 / 5 + 32;
                        }
                        else
                        {
                            outUnit /= 100;
                        }
                        m_SampleValue_Channel_2 = (float)outUnit;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public bool SendWriteDynamicInfoCmd(string serialNum)
        {
            // Writes a serial number. The frame carries a marshaled DYNAMIC_INFO built from
            // serialNum through MainForm.enc, with a payload length from
            // Marshal.SizeOf(CDLDynamicInfo). The wait checks only the echoed CMD_SET and object,
            // not cmdPacketRcved.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            //serial number
            int pkSize = Marshal.SizeOf(CDLDynamicInfo) + 3;
            GetCommandLength((ushort)pkSize);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD;

            DCConfig.CData.DYNAMIC_INFO tmp;
            tmp = new DCConfig.CData.DYNAMIC_INFO();
            tmp.b_serial = new byte[CDLAppConfig.MaxLimit.SERIALSZ + 1];
            tmp.b_serial = MainForm.enc.GetBytes(serialNum);

            byte[] tmpCDLbag = MainForm.StructureToByteArray(tmp);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, (pkSize - 3));

            int index = 5 + pkSize - 3;

            s_Command.cmdBuffer[index] = 0;
            // SET frames compute the checksum over every byte before it, start symbol and length
            // included, and then negate it, as the fixed five-byte sum of the GET requests does.
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETDYNAMICINFOCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        public bool SendWriteCalibrationCmd(DCConfig.CData.CAL_PARMS calibration)
        {
            // The payload size comes from CDLCalibration while the bytes come from the calibration
            // argument; both are CAL_PARMS.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            int pkSize = Marshal.SizeOf(CDLCalibration) + 3;
            GetCommandLength((ushort)pkSize);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD;

            byte[] tmpCDLbag = MainForm.StructureToByteArray(calibration);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, pkSize - 3);
            int index = 5 + pkSize - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETCALIBRATIONCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }
        public bool SendWriteGainCmd(DCConfig.CData.CAL_PARMS_B_GAIN calWithGain)
        {
            // Payload size comes from CDLCalibrationWithGain and the bytes from calWithGain; the
            // wait matches only the echo.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            int pkSize = Marshal.SizeOf(CDLCalibrationWithGain) + 3;
            GetCommandLength((ushort)pkSize);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD;

            byte[] tmpCDLbag = MainForm.StructureToByteArray(calWithGain);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, pkSize - 3);
            int index = 5 + pkSize - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETCALIBRATIONGAINCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }

            return ret;           
        }

        public bool SendWriteMultiCalibrationPtsCmd(DCConfig.CData.CAL_DATA multiPtsCalWithGain)
        {
            // Payload size comes from CDLCalibrationMultipleCal and the bytes from
            // multiPtsCalWithGain.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            int pkSize = Marshal.SizeOf(CDLCalibrationMultipleCal) + 3;
            GetCommandLength((ushort)pkSize);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD;

            byte[] tmpCDLbag = MainForm.StructureToByteArray(multiPtsCalWithGain);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, pkSize - 3);
            int index = 5 + pkSize - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETCALMULTIPLEPTSCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    ret = false;
                    break;
                }
            }

            return ret;

        }
        public bool SendWriteDynamicConfigCmd()
        {
            // Writes the application configuration as three SET frames, in order. Object 0x03
            // carries the leading general and timer part of APPL_CFG, the second frame carries
            // APPL_CFG_B, and SERIALCOMMGETCALIBRATIONINFOCMD carries the channel and alarm part
            // that follows in the same APPL_CFG image. Pressure-display loggers also get
            // APPL_CFG_C between the second and third frames. Only the last SendCommand result is
            // returned.
            bool ret = true;
            ReInitializeCmd();
            ReinitializeCmdBuffer();

            int i;
            // Byte counts of the APPL_CFG sections as serialized: 26 bytes plus the unit tag, the
            // timer array, the channels at one b_proctyp byte plus the tag each, and the alarm
            // array. The first frame covers params0 + params1 bytes and the third the next params2
            // + params3.
            int params0 = 26 + CDLAppConfig.m_Appl_Cfg.b_unittag.Length;
            int params1 = Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg.timr[0]) * CDLAppConfig.m_Appl_Cfg.timr.Length;
            int params2 = (1 + CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag.Length) * CDLAppConfig.m_Appl_Cfg.ch.Length;
            int params3 = Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg.alm[0]) * CDLAppConfig.m_Appl_Cfg.alm.Length;

            int pkSize = params0 + params1 + 3;
            GetCommandLength((ushort)pkSize);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = 0x03;

            byte[] tmpCDLbag = MainForm.StructureToByteArray(CDLAppConfig.m_Appl_Cfg);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, pkSize-3);

            int index = 5 + pkSize - 3;

            s_Command.cmdBuffer[index] = 0;
            for (i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];
            ret = SendCommand(AppDataStructureClass.CMD_SET, 0x03, false);
            Thread.Sleep(20);
            
            // A mismatched echo only adds a 10 ms pause; the method goes on to the next frame
            // either way.
            if (s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET || s_Command.decodeBuffer[1] != 0x03 || s_Command.decodeBuffer[2] != AppDataStructureClass.ACK)
            {
                Thread.Sleep(10);
            }

            ReInitializeCmd();
            ReinitializeCmdBuffer();
            
            // APPL_CFG_B is sent as its first params91 bytes: 2 bytes, the external-input array,
            // the gated counters, two unit strings and the state-tag block.
            int params4 = 2;
            int params5 = Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg_B.ext_inp[0]) * CDLAppConfig.m_Appl_Cfg_B.ext_inp.Length;
            int params6 = Marshal.SizeOf(CDLAppConfig.m_Appl_Cfg_B.g_cntr[0]) * CDLAppConfig.m_Appl_Cfg_B.g_cntr.Length;
            int params7 = (CDLAppConfig.MaxLimit.NEUNITSZ + 1) * 2;
            int params8 = 5 + (CDLAppConfig.MaxLimit.ST_TAGSZ + 1) * 2 * CDLAppConfig.MaxLimit.NCHANS;
            
            int params9 = params4 + params5 + params6 + params7;
            int params91 = params9 + params8;
            int sizes = params91 + 3;
            GetCommandLength((ushort)sizes);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD;
            
            byte[] tmpCDLbagB = MainForm.StructureToByteArray(CDLAppConfig.m_Appl_Cfg_B);
            
            Array.Copy(tmpCDLbagB, 0, s_Command.cmdBuffer, 5, params91);
            
            index = 5 + params91;

            s_Command.cmdBuffer[index] = 0;
            for (i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];
            ret = SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD, false);
            Thread.Sleep(20);
            
            if (s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET || s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETAPPCONFIGBCMD || s_Command.decodeBuffer[2] != AppDataStructureClass.ACK)
            {
                Thread.Sleep(10);
            }

            if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
            {
                SendWriteConfigCCmd();
            }

            ReInitializeCmd();
            ReinitializeCmdBuffer();

            int pkSize2 = params2 + params3 + 3;
            GetCommandLength((ushort)pkSize2);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETCALIBRATIONINFOCMD;//0x04;

            Array.Copy(tmpCDLbag, params0 + params1, s_Command.cmdBuffer, 5, pkSize2 - 3);//Don't include the part of cal blk
            index = 5 + pkSize2 - 3;

            s_Command.cmdBuffer[index] = 0;
            for (i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];            
           
            ret = SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETCALIBRATIONINFOCMD, false);

            Thread.Sleep(20);
            return ret;
        }

        public void SendWriteConfigCCmd()
        {
            // Sends the whole marshaled APPL_CFG_C. Nothing waits beyond SendCommand itself, and a
            // mismatched echo only adds 10 ms.
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = Marshal.SizeOf(CDLAppCfgC) + 3;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALGETCONFIGCCMD;
            byte[] tmpCDLbag = MainForm.StructureToByteArray(CDLAppCfgC);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, size - 3);
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];
            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALGETCONFIGCCMD, false);
            if (s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET || s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALGETCONFIGCCMD)
            {
                Thread.Sleep(10);
            }
        }

        public void SendWriteRecordStatusCmd(bool recodOn)
        {
            // Edits CDLRecordStatus.rec_fl and sends the whole structure. By operator precedence
            // the off case is (rec_fl & ~REC_ENB) | REC_FLUSH_PACE_F, so from 0x84, on gives 0x8C
            // and off gives 0x0C.
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = Marshal.SizeOf(CDLRecordStatus) + 3;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETRECORDSTATUSCMD;

            if (recodOn)
            {
                CDLRecordStatus.rec_fl = (byte)(CDLRecordStatus.rec_fl | REC_ENB | REC_FLUSH_PACE_F);
            }
            else
            {
                CDLRecordStatus.rec_fl = (byte)(CDLRecordStatus.rec_fl & ~REC_ENB | REC_FLUSH_PACE_F);
            }

            byte[] tmpCDLbag = MainForm.StructureToByteArray(CDLRecordStatus);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, size - 3);
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];

            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETRECORDSTATUSCMD, false);
            if (s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET || s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETRECORDSTATUSCMD)
            {
                Thread.Sleep(10);
            }
        }

        public void SendWriteCalibrationSpeedCmd(byte hilospeed)
        {
            // Length 4 means one payload byte at cmdBuffer[5] and the checksum at cmdBuffer[6]. No
            // echo wait follows.
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = 4;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMSETCALIBRATIONSPEEDCMD;
            s_Command.cmdBuffer[5] = hilospeed;
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMSETCALIBRATIONSPEEDCMD, false);
        }

        public void SendAConfigToLogger(string cfgFileName)
        {
            // Loads a binary configuration with ReadConfig and writes it with
            // SendWriteDynamicConfigCmd. A missing file or a failed read shows a message and sends
            // nothing, and exceptions are swallowed.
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

                //Have to set LCD Timeout to zero, if not, the logger will show PRESS --KEYS when connect to device.
                if ((m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
                {
                    CDLAppConfig.m_Appl_Cfg.b_LCDto = 0;
                }
                
                Thread.Sleep(5);
                SendWriteDynamicConfigCmd();
                Thread.Sleep(5);
            }
            catch
            {
            }
        }

        public void SendSetDACOutPutCmd(byte hilo)
        {
            // Sends one mode byte; as with the other short SET frames, length 4 places the
            // checksum at cmdBuffer[6].
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = 4;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMSETDACOUTPUTCMD;
            s_Command.cmdBuffer[5] = hilo;
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];
            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMSETDACOUTPUTCMD, false);
            // This wait returns after a matching reply has been decoded, or gives up after about
            // 10 s.
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMSETDACOUTPUTCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    break;
                }
            }
        }

        public void SendDACCalibrationCmd(byte hilo, float calValue)
        {
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            // Length 8 means five payload bytes: the mode byte at [5] and the float at [6] to [9],
            // with the checksum at [10].
            size = 8;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMSETDACCALIBRATECMD;
            s_Command.cmdBuffer[5] = hilo;
            // BitConverter uses the machine's byte order, which is little-endian on the usual
            // Windows platforms.
            byte[] arry = System.BitConverter.GetBytes(calValue);
            Array.Copy(arry, 0, s_Command.cmdBuffer, 6, arry.Length);
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];
            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMSETDACCALIBRATECMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMSETDACCALIBRATECMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    break;
                }
            }
        }

        public void SendVerifyDACOutPutCmd(float verifyValue)
        {
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            // Length 7 means four float bytes at [5] to [8] and the checksum at [9].
            size = 7;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMVERIFYDACOUTPUTCMD;
            byte[] arry = System.BitConverter.GetBytes(verifyValue);
            Array.Copy(arry, 0, s_Command.cmdBuffer, 5, arry.Length);
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];
            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMVERIFYDACOUTPUTCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMVERIFYDACOUTPUTCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    break;
                }
            }
        }

        //Get Steps count
        public void SendGetStepsCountCmd()
        {
            // GET with no payload. The count comes back in decodeBuffer, and this method does not
            // call DecodeReceiveBuffer.
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = 3;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_GET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETSTEPSCOUNTCMD;

            //CheckSum
            s_Command.cmdBuffer[5] = 0;
            s_Command.cmdBuffer[5] = (byte)(s_Command.cmdBuffer[0] + s_Command.cmdBuffer[1] //STARTSYMB
                                            + s_Command.cmdBuffer[2] + s_Command.cmdBuffer[3] //Total Count
                                            + s_Command.cmdBuffer[4]); //AppDataStructureClass.CMD_GET //SERIALCOMMGETSTEPSCOUNTCMD
            s_Command.cmdBuffer[5] = (byte)-s_Command.cmdBuffer[5];
            SendCommand(AppDataStructureClass.CMD_GET, AppDataStructureClass.SERIALCOMMGETSTEPSCOUNTCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_GET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETSTEPSCOUNTCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    break;
                }
            }
        }

        public void SendWriteStepsCountCmd(byte stepcount)
        {
            // Length 4 places stepcount at cmdBuffer[5] and the checksum at [6]; the wait matches
            // only the echo.
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = 4;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMSETSTEPSCOUNTCMD;
            s_Command.cmdBuffer[5] = stepcount;
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];
            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMSETSTEPSCOUNTCMD, false);
            int k = 1000;
            while ((s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET) || (s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMSETSTEPSCOUNTCMD))
            {
                Thread.Sleep(10);
                k--;
                if (k == 0)
                {
                    break;
                }
            }
        }

        public void WriteConfigToDevice()
        {
            // Writes the configuration, then the two output scales for the transmitter model,
            // waits 3 s, and finally enables recording with SendWriteRecordStatusCmd(true).
            SendWriteDynamicConfigCmd();
            if (m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                SendWriteOutputScaleCmd();
                SendWriteOutputScaleMACmd();
            }
            System.Threading.Thread.Sleep(3000);
            SendWriteRecordStatusCmd(true);
        }

        public void SendWriteOutputScaleCmd()
        {
            // Sends CDLOutputScale, which is zero after InitializeUUTDevice unless a
            // SERIALCOMMGETOUTPUTSCALECMD reply has been decoded.
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = Marshal.SizeOf(CDLOutputScale) + 3;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETOUTPUTSCALECMD;

            byte[] tmpCDLbag = MainForm.StructureToByteArray(CDLOutputScale);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, size - 3);
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];
            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETOUTPUTSCALECMD, false);
            if (s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET || s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETOUTPUTSCALECMD)
            {
                Thread.Sleep(10);
            }
        }

        public void SendWriteOutputScaleMACmd()
        {
            // Sends the milliamp scale, whose fields hold the bit patterns of 20.0f and 4.0f set
            // by InitializeUUTDevice, under object SERIALCOMMGETOUTPUTSCALEMACMD.
            ReInitializeCmd();
            ReinitializeCmdBuffer();
            int size = 0;

            size = Marshal.SizeOf(CDLOutputMAScale) + 3;
            GetCommandLength((ushort)size);
            s_Command.cmdBuffer[3] = AppDataStructureClass.CMD_SET;
            s_Command.cmdBuffer[4] = AppDataStructureClass.SERIALCOMMGETOUTPUTSCALEMACMD;

            byte[] tmpCDLbag = MainForm.StructureToByteArray(CDLOutputMAScale);
            Array.Copy(tmpCDLbag, 0, s_Command.cmdBuffer, 5, size - 3);
            int index = 5 + size - 3;

            s_Command.cmdBuffer[index] = 0;
            for (int i = 0; i < index; i++)
            {
                s_Command.cmdBuffer[index] += s_Command.cmdBuffer[i];

            }
            s_Command.cmdBuffer[index] = (byte)-s_Command.cmdBuffer[index];

            SendCommand(AppDataStructureClass.CMD_SET, AppDataStructureClass.SERIALCOMMGETOUTPUTSCALEMACMD, false);
            if (s_Command.decodeBuffer[0] != AppDataStructureClass.CMD_SET || s_Command.decodeBuffer[1] != AppDataStructureClass.SERIALCOMMGETOUTPUTSCALEMACMD)
            {
                Thread.Sleep(10);
            }
        }
    }
}
