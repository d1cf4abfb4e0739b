using System;
using DCConfig;

namespace SynoNex
{
    /// <summary>
    /// Values of EXT_INP_PARAMS.inputtyp, as ConfigControl.UpdateConfig.cs writes them. They are the logger's
    /// input types (DCConfig.CData.INPTYP) under the names the configuration screen uses; the
    /// numbers match the literals ConfigControl.DataTransferClasses.cs writes for the same choices.
    /// </summary>
    public enum ExtInput
    {
        MilliVolts = (int)CData.INPTYP.IT500mv,
        Volts_1 = (int)CData.INPTYP.IT1_00v,
        Volts_5 = (int)CData.INPTYP.IT5_00v,
        Volts_10 = (int)CData.INPTYP.IT10_0v,
        mA_4to20 = (int)CData.INPTYP.IT4_20ma,
        mA_0to20 = (int)CData.INPTYP.IT0_20ma,
        mA_10to50 = (int)CData.INPTYP.IT10_50ma,
        BinaryState = (int)CData.INPTYP.ITCNTX1,         // 144: state and event inputs
        Event_MilliVolts = (int)CData.INPTYP.ITSTATE,    // 160: the event logger's external inputs
        CounterMode = (int)CData.INPTYP.ITCNT32X1,       // 176: total and rate inputs
        AtpCO2Sensor_Internal = (int)CData.INPTYP.INTERNAL_1,
        IsInternal = (int)CData.INPTYP.ITINTERNAL,
    }

    /// <summary>
    /// Input types of the digital logger's external inputs as ConfigControl_Load reads them back:
    /// state/event inputs and counter (total/rate) inputs, the two kinds UpdateCDLAppConfig writes.
    /// </summary>
    public enum LightLoggerInputType
    {
        INPUT_FUNCTION_LIGHT = (int)ExtInput.BinaryState,
        INPUT_FUNCTION_FLOW = (int)ExtInput.CounterMode,
    }

    /// <summary>
    /// Positions in MainForm.m_LCDFunctions, the texts of the LCD display list.
    /// </summary>
    public enum LCDFUNCTION
    {
        TEMP = 0,
        HUMIDITY = 1,
        TIME24 = 3,
        BATTERY = 6,
        TEMPSTAMP = 7,
        HUMIDITYALARM = 8,
        TEMPALARM = 9,
        DIGITALCH0 = 10,
        DIGITALCH1 = 11,
        ALARM_DURATION = 12,
        ALARM_MAX_MIN = 13,
        BARO_STAMP = 14,
        PRESSURE = 16,
        BAROMETRIC_DETAILS = 17,
        TREND = 18,
        MIN_MAX_VALUE = 19,
        TIME_ABOVE_BELOW = 20,
    }

    /// <summary>
    /// Bits of the gated counters' reset word and of the digital trigger words.
    /// Ch1Bit/Ch2Bit are the external digital input bits of the trigger word (CData.TRIG_F).
    /// The code gives no number for the last three; they take trigger-word bits that TRIG_F
    /// leaves free.
    /// </summary>
    public enum DigitalCounterFuntion
    {
        Ch1TrottleBit = 0x1000,
        Ch2TrottleBit = 0x2000,
        Ch1Bit = (int)CData.TRIG_F.EXT_DIG_1,
        Ch2Bit = (int)CData.TRIG_F.EXT_DIG_2,
        EnableTimeStampBit = 0x0400,
        AboveTimeBit = 0x0800,
        DegF_Channel1_Bit = 0x0080,
    }

    /// <summary>
    /// GATED_CNTR.ctl: 1 keeps the last rate, 0 counts (a total, or a real-time rate).
    /// </summary>
    public enum DigitalCouterMode
    {
        CountTransitionTotal = 0,
        TransitionRate = 0,
        TransitionRate_Last = 1,
    }

    /// <summary>
    /// Positions in MainForm.m_ButtonFunctions. Entries 0 and 1 are bits of b_buttonfunct,
    /// entries 2 and 3 reset the two counters.
    /// </summary>
    public enum ButtonFunctionName
    {
        Clear_Alarms_1and2 = 1,
        StartTransit_1 = 2,
        StartTransit_2 = 3,
    }

    /// <summary>
    /// STAT_CFG.b_senstyp of the ATP/CO2 sensor.
    /// </summary>
    public enum SensorTyp
    {
        ATPCO2Sensor = 12,
    }

    /// <summary>
    /// CHAN.b_proctyp (CData.PROC_TYP).
    /// </summary>
    public enum ProcType
    {
        Instant = (int)CData.PROC_TYP.PT_NORMAL,
    }

    /// <summary>
    /// TIMR.b_ctl.
    /// </summary>
    public enum WatchDogSetting
    {
        Set_by_2ndTimerSampleNumber = 1,
    }

    /// <summary>
    /// Bluetooth LE transmit power, in dBm.
    /// </summary>
    public enum BLE_TX_Power_E
    {
        pluse4_dBm = 4,
        pluse0_dBm = 0,
        minus4_dBm = -4,
        minus8_dBm = -8,
    }

    /// <summary>
    /// Sensor types of STAT_CFG.b_senstyp, as the firmware defines them.
    /// </summary>
    public static class Firmware
    {
        public const byte SENS_TSMP = 0x01;
        public const byte SENS_HUMID = 0x02;
        public const byte SENS_DIG1 = 0x03;
        public const byte SENS_TTMP = 0x08;
        public const byte SENS_TYPE_J = 13;
        public const byte SENS_E_THER = 14;
        public const byte SENS_TC2 = 15;
        public const byte SENS_RTD2 = 48;
        public const byte SENS_HUMID2 = 49;
    }
}
