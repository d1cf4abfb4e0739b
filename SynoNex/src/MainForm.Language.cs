namespace SynoNex
{
    /// <summary>
    /// Positions in MainForm.LangCVT read by ConfigControl_Load.
    /// </summary>
    public enum LanguageTags
    {
        LTAG_CYCLICSAMPLETIME = 3,
        LTAG_BATTERYLOW = 19,
        LTAG_BATTERYREPLACE = 20,
        LTAG_EIB200 = 21,
        LTAG_EIB201 = 22,
        LTAG_ESTIMATEDSAMPLETIME = 23,
        LTAG_INPUT = 24,
        LTAG_PRESSURE = 25,
        LTAG_REEDSWITCH = 26,
        LTAG_UNAVAILABLE = 27,
        LTAG_TEMPERATURE = 89,
        LTAG_Y = 92,
        LTAG_N = 93,
        LTAG_BATTERYGOOD = 106,
        LTAG_ALARM = 128,
        LTAG_TRIGGER = 152,
        LTAG_HUMIDITY = 195,
        LTAG_NA = 470,
    }

    /// <summary>
    /// Positions in MainForm.LangCVT read by AlarmConfig.
    /// </summary>
    public enum LANG_IDX
    {
        TEMPERATURE = 89,
        SETUP = 120,
        TYPE = 123,
        ALARM = 128,
        INPUT = 151,
        ENABLE = 161,
        ACTIVE = 243,
        AFTER = 244,
        ALARM_RECORD = 245,
        CHAN_1 = 246,
        CHAN_2 = 247,
        CONTINUOUS = 248,
        DB_DESC = 249,
        DEADBAND = 250,
        DURATION = 251,
        FOR = 252,
        FUNCTIONALITY = 253,
        HIGH = 254,
        HOLD = 255,
        LOCKOUT = 256,
        LOW = 257,
        PERIOD = 262,
        RECORD = 263,
        RECORDING = 264,
        SAMPLES = 265,
        SETPOINT = 266,
    }

    public partial class MainForm
    {
        /// <summary>
        /// The program's texts, by position. Windows read them in their constructors, so the
        /// table is filled when the class is first used.
        /// </summary>
        public static string[] LangCVT = EnglishTexts();

        /// <summary>
        /// Positions in LangCVT read by BeaconListItem.
        /// </summary>
        public enum LangItem
        {
            E_Connect = 148,
            E_SignalStrength = 514,
            E_Updated = 515,
            E_DisplayBeaconOnGraph = 516,
            E_Address = 518,
        }

        public enum Trace_Type
        {
            Analog,
            Digital,
        }

        private static string[] EnglishTexts()
        {
            string[] t = new string[552];
            for (int i = 0; i < t.Length; i++)
            {
                t[i] = "";
            }
            t[1] = "No Device Connected";
            t[2] = "Total Time";
            t[3] = "First Pre-Trig Sample Time:";
            t[6] = "File";
            t[7] = "Open";
            t[8] = "Save";
            t[9] = "Print";
            t[14] = "Device List";
            t[16] = "Record Status";
            t[17] = "On";
            t[18] = "Off";
            t[(int)LanguageTags.LTAG_BATTERYLOW] = "Low";
            t[(int)LanguageTags.LTAG_BATTERYREPLACE] = "Replace";
            t[(int)LanguageTags.LTAG_EIB200] = "EIB200";
            t[(int)LanguageTags.LTAG_EIB201] = "EIB201";
            t[(int)LanguageTags.LTAG_ESTIMATEDSAMPLETIME] = "Estimated Sample Time";
            t[(int)LanguageTags.LTAG_INPUT] = "Input Setup";
            t[(int)LanguageTags.LTAG_PRESSURE] = "Pressure";
            t[(int)LanguageTags.LTAG_REEDSWITCH] = "Reed Switch";
            t[(int)LanguageTags.LTAG_UNAVAILABLE] = "Unavailable";
            t[37] = "Clear";
            t[42] = "Date";
            t[46] = "Time";
            t[47] = "From";
            t[58] = "Eng. Units:";
            t[59] = "Max";
            t[60] = "Min";
            t[62] = "Average";
            t[63] = "Start Time";
            t[64] = "Stop Time";
            t[83] = "General";
            t[85] = "Decimal Places";
            t[89] = "Temperature";
            t[92] = "Yes";
            t[93] = "No";
            t[98] = "Sample Rate";
            t[103] = "Average";
            t[106] = "OK";
            t[107] = "Cancel";
            t[108] = "Scale";
            t[109] = "Meter";
            t[110] = "Feet";
            t[111] = "Printer:";
            t[112] = "Properties";
            t[113] = "Print Range";
            t[114] = "Current Page";
            t[115] = "All";
            t[116] = "Total Pages:";
            t[117] = "Margin";
            t[118] = "Preview";
            t[119] = "Channel";
            t[120] = "Setup";
            t[121] = "Visible";
            t[122] = "Marker";
            t[123] = "Type";
            t[124] = "Size";
            t[125] = "Line";
            t[126] = "Thickness";
            t[127] = "Data";
            t[128] = "Alarm";
            t[129] = "Trace";
            t[130] = "Color";
            t[131] = "Grid";
            t[132] = "Apply";
            t[133] = "None";
            t[134] = "Circle";
            t[135] = "Square";
            t[136] = "Diamond";
            t[137] = "Solid";
            t[138] = "Dot";
            t[139] = "Dash";
            t[140] = "Device";
            t[141] = "Information";
            t[142] = "Memory";
            t[143] = "Model";
            t[144] = "FW Revision";
            t[145] = "Serial";
            t[146] = "Number";
            t[147] = "List";
            t[148] = "Connect";
            t[151] = "Input";
            t[152] = "Trigger";
            t[153] = "Display";
            t[154] = "PC";
            t[155] = "Unit";
            t[156] = "Tag";
            t[157] = "Use PC System";
            t[158] = "Set";
            t[159] = "hrs";
            t[160] = "Cyclic Mode";
            t[161] = "Enable";
            t[162] = "Button";
            t[163] = "Battery Load:";
            t[164] = "Start";
            t[165] = "Recording";
            t[166] = "Send";
            t[167] = "Now";
            t[168] = "Press";
            t[169] = "Advanced";
            t[170] = "Battery";
            t[175] = "Free";
            t[176] = "Enabled";
            t[177] = "Source";
            t[178] = "End";
            t[179] = "Of";
            t[180] = "Samples";
            t[182] = "View";
            t[183] = "Read";
            t[184] = "Internal";
            t[185] = "External";
            t[186] = "Zero";
            t[187] = "Dec";
            t[188] = "Icons";
            t[189] = "Sample";
            t[190] = "Mode";
            t[191] = "Instantaneous";
            t[192] = "Hi";
            t[193] = "Lo";
            t[194] = "Peak";
            t[195] = "Humidity";
            t[196] = "Full";
            t[197] = "Point";
            t[199] = "State";
            t[200] = "Event";
            t[201] = "Total";
            t[202] = "Rate";
            t[203] = "Factor";
            t[204] = "Offset";
            t[205] = "Edge Detect:";
            t[206] = "Pos";
            t[207] = "Neg";
            t[208] = "Invert";
            t[209] = "Bias Voltage";
            t[210] = "In";
            t[211] = "High";
            t[212] = "Low";
            t[223] = "Fill";
            t[224] = "Record";
            t[226] = "These Days:";
            t[227] = "Sunday";
            t[228] = "Monday";
            t[229] = "Tuesday";
            t[230] = "Wednesday";
            t[231] = "Thursday";
            t[232] = "Friday";
            t[233] = "Saturday";
            t[234] = "LCD";
            t[235] = "Function";
            t[236] = "Out";
            t[237] = "Secs";
            t[239] = "LED";
            t[240] = "Blink";
            t[241] = "when";
            t[242] = "armed";
            t[(int)LANG_IDX.ACTIVE] = "active";
            t[(int)LANG_IDX.AFTER] = "After";
            t[(int)LANG_IDX.ALARM_RECORD] = "RECORD ON ALARM";
            t[(int)LANG_IDX.CHAN_1] = "Channel 1";
            t[(int)LANG_IDX.CHAN_2] = "Channel 2";
            t[(int)LANG_IDX.CONTINUOUS] = "Continuous";
            t[(int)LANG_IDX.DB_DESC] = "Point:";
            t[(int)LANG_IDX.DEADBAND] = "Reset";
            t[(int)LANG_IDX.DURATION] = "Duration";
            t[(int)LANG_IDX.FOR] = "For";
            t[(int)LANG_IDX.FUNCTIONALITY] = "Functionality";
            t[(int)LANG_IDX.HIGH] = "High";
            t[(int)LANG_IDX.HOLD] = "Hold";
            t[(int)LANG_IDX.LOCKOUT] = "Lockout";
            t[(int)LANG_IDX.LOW] = "Low";
            t[258] = "Calibration";
            t[259] = "Check the box to enable the calibration mode";
            t[260] = "Otherwise";
            t[261] = "leave it unchecked";
            t[(int)LANG_IDX.PERIOD] = "Period";
            t[(int)LANG_IDX.RECORD] = "Record";
            t[(int)LANG_IDX.RECORDING] = "Recording";
            t[(int)LANG_IDX.SAMPLES] = "Samples";
            t[(int)LANG_IDX.SETPOINT] = "Setpoint:";
            t[282] = "Stop Recording";
            t[284] = "Do you want to enable it";
            t[325] = "start time has passed. Move it to the unit time";
            t[326] = "The LCD display list is empty";
            t[327] = "Timer";
            t[328] = "start time is earlier than the unit time";
            t[329] = "Please set a later start time";
            t[330] = "The unit time differs from the PC time by more than 2 minutes";
            t[331] = "Do you want to send the configuration anyway";
            t[332] = "is already in the LCD display list";
            t[333] = "Calibration mode changes the readings of the device";
            t[334] = "At least one channel must be enabled";
            t[335] = "The offset must be a multiple of the scale factor";
            t[339] = "Not Recording";
            t[341] = "Synch Time";
            t[348] = "Avg";
            t[356] = "Channel 1 cannot be disabled in State or Event mode";
            t[357] = "RPM";
            t[361] = "Last";
            t[368] = "Delete";
            t[380] = "Confirm Password";
            t[389] = "Files";
            t[390] = "This file is already open";
            t[391] = "Please select another file";
            t[392] = "Opened files are more than";
            t[413] = "Dew Point";
            t[431] = "Log";
            t[432] = "Activity";
            t[433] = "Default";
            t[442] = "Resolution";
            t[443] = "the humidity is read at low resolution at this sample rate";
            t[450] = "Config";
            t[451] = "Load";
            t[452] = "This will increase ";
            t[453] = "battery consumption.";
            t[457] = "Real Time";
            t[458] = "The scale factor of a total or rate channel cannot be 0";
            t[464] = "Lock Admin Menu";
            t[465] = "Normal";
            t[466] = "Admin";
            t[467] = "Menu";
            t[470] = "N/A";
            t[474] = "Resume";
            t[475] = "Output";
            t[476] = "Current";
            t[478] = "Cannot connect to the device";
            t[487] = "Send factory Config";
            t[489] = "Wake Up Period";
            t[490] = "Advertising Period";
            t[492] = "Disconnect";
            t[493] = "Select a device to connect";
            t[494] = "Close";
            t[503] = "Advertising Settings";
            t[504] = "Enable Advertising";
            t[513] = "Bluetooth LE";
            t[(int)LangItem.E_SignalStrength] = "Signal Strength";
            t[(int)LangItem.E_Updated] = "Updated";
            t[(int)LangItem.E_DisplayBeaconOnGraph] = "Display Beacon on Graph";
            t[518] = "Address";
            t[519] = "Power";
            t[520] = "Connected";
            t[521] = "Disconnected";
            t[522] = "Plot Beacon";
            t[527] = "Click Bluetooth LE Button";
            t[528] = "on the main window";
            t[529] = "Please click button";
            t[544] = "Radio Revision";
            t[545] = "Press Device Button for Advertising";
            t[546] = "Turn On Bluetooth LE";
            t[547] = "Turn Off Bluetooth LE";
            t[548] = "The firmware of this device does not support Bluetooth LE";
            t[549] = "Please update the firmware";
            t[550] = "Turn off Bluetooth LE on this device?";
            t[551] = "Bluetooth LE";
            return t;
        }
    }
}
