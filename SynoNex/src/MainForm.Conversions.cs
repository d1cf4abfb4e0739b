using System;
using System.Collections;
using System.IO;
using AldeNex;

namespace SynoNex
{
    /// <summary>
    /// Unit conversions between the logger's raw counts and the values shown. The ones the
    /// logger object already holds (Sens_to_Temp, getExtData, the pressure calibration, the
    /// MPa scale conversions) are AldeNex's; the rest are their inverses and the sensors AldeNex
    /// does not read.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>One atmosphere in MPa, the step between gauge and absolute pressure.</summary>
        const double ATMOSPHERE_MPA = 0.101325;

        #region Temperature
        public static double CelsiusToFarenheit(double t) { return t * 9.0 / 5.0 + 32.0; }
        public static double FarenheitToCelsius(double t) { return (t - 32.0) * 5.0 / 9.0; }

        /// <summary>Hundredths of a degree from a raw count (AldeNex's conversion).</summary>
        public static double Sens_to_Temp(ushort sens, byte sensorType) { return s_Device.Sens_to_Temp(sens, sensorType); }

        /// <summary>Raw count for a temperature in hundredths of a degree: the inverse of Sens_to_Temp.</summary>
        public static int Temp_to_Sens_Binary(ushort tempX100, byte sensorType)
        {
            short temp = (short)tempX100;
            switch (sensorType)
            {
                case 1:
                    return (ushort)(temp + s_Device.SHT1xFUDGE);
                case 3:
                case 10:
                case 11:
                case 12:
                    return (ushort)(((int)Math.Round(temp * 256.0 / 100.0) + 32768) >> 1);
                case 48:
                    return (int)Math.Round((temp + 4500) * (Math.Pow(2, 14) - 1) / 17500.0);
            }
            return 0;
        }

        /// <summary>CPS120 sensor temperature in hundredths of a degree: 14-bit count over -40..125 °C.</summary>
        public static int CPS120_Sens_to_Temp(ushort sens)
        {
            return (int)Math.Round((sens / Math.Pow(2, 14) * 165.0 - 40.0) * 100.0);
        }

        /// <summary>Inverse of CPS120_Sens_to_Temp.</summary>
        public static int CPS210_Temp_to_Sens_Binary(ushort tempX100)
        {
            return (int)Math.Round(((short)tempX100 / 100.0 + 40.0) / 165.0 * Math.Pow(2, 14));
        }

        /// <summary>
        /// XT loggers: offset-binary hundredths of a degree corrected by the channel's 16.16
        /// calibration.
        /// </summary>
        public static double ExtremLogger_Sense_to_Temp(ushort sens, int chan, bool calibrated)
        {
            double hundredths = sens - 32768;
            if (calibrated)
            {
                DCConfig.CData.CALBLK_EXTREMELOGGER cb = s_Device.CDLCalibration_ExtremeLogger.cb[chan];
                hundredths = hundredths * cb.scale / 65536.0 + (short)cb.offset;
            }
            return hundredths / 100.0;
        }

        /// <summary>Inverse of ExtremLogger_Sense_to_Temp; checkLimit keeps the value inside the XT range.</summary>
        public static int ExtremLogger_Temp_to_Sens_Binary(double celsius, int chan, bool checkLimit)
        {
            if (checkLimit)
                celsius = Math.Max((double)m_ExtremeTempLoggerMinMax[0].min, Math.Min((double)m_ExtremeTempLoggerMinMax[0].max, celsius));
            DCConfig.CData.CALBLK_EXTREMELOGGER cb = s_Device.CDLCalibration_ExtremeLogger.cb[chan];
            double hundredths = (celsius * 100.0 - (short)cb.offset) * 65536.0 / cb.scale;
            return ClampCount(hundredths + 32768);
        }

        public static double ExtremTempPressureLogger_Sense_to_Temp(ushort sens, int chan, bool calibrated)
        {
            return ExtremLogger_Sense_to_Temp(sens, chan, calibrated);
        }

        public static int ExtremTempPressureLogger_Temp_to_Sens_Binary(double celsius, int chan, bool checkLimit)
        {
            return ExtremLogger_Temp_to_Sens_Binary(celsius, chan, checkLimit);
        }

        /// <summary>XT temperature channel of the humidity models: offset-binary hundredths.</summary>
        public static double XT_TemperatureChan_Sense_to_Temp(ushort sens) { return (sens - 32768) / 100.0; }
        public static int XT_TemperatureChan_Temp_to_Sense(double value) { return ClampCount(value * 100.0 + 32768); }
        #endregion

        #region Humidity
        /// <summary>
        /// Relative humidity in hundredths of a percent. Type 2 is the 12-bit SHT1x count
        /// (second-order fit), type 49 the 16-bit count over -6..119 %.
        /// </summary>
        public static int Sens_to_Humid(ushort sens, byte sensorType)
        {
            double rh = 0;
            if (sensorType == 2)
                rh = -2.0468 + 0.0367 * sens - 1.5955e-6 * sens * sens;
            else if (sensorType == 49)
                rh = -6.0 + 125.0 * sens / 65536.0;
            return (int)Math.Round(rh * 100.0);
        }

        /// <summary>Inverse of Sens_to_Humid.</summary>
        public static ushort Humid_to_Sens(ushort humX100, byte sensorType)
        {
            double rh = humX100 / 100.0;
            if (sensorType == 2)
            {
                double a = -1.5955e-6, b = 0.0367, c = -2.0468 - rh;
                return (ushort)ClampCount((-b + Math.Sqrt(b * b - 4 * a * c)) / (2 * a));
            }
            if (sensorType == 49)
                return (ushort)ClampCount((rh + 6.0) * 65536.0 / 125.0);
            return 0;
        }

        /// <summary>Readings just outside 0..100 % near the ends of the fit are shown as 0 or 100 %.</summary>
        public static double MakeLowHumidCorrection(double value, byte sensorType)
        {
            if (value < 0)
                return 0;
            if (value > 100)
                return 100;
            return value;
        }

        /// <summary>XT humidity channel: hundredths of a percent.</summary>
        public static double XT_HumidityChan_Sense_to_Hum(ushort sens) { return sens / 100.0; }
        public static int XT_HumidityChan_Hum_to_Sense(double value) { return ClampCount(value * 100.0); }
        #endregion

        #region External inputs
        /// <summary>Engineering value of an external-input count (AldeNex's conversion).</summary>
        public static double getExtData(ushort raw, int chan) { return s_Device.getExtData(raw, chan); }

        /// <summary>Count for an engineering value: the inverse of getExtData.</summary>
        public static ushort setExtData(double value, int chan)
        {
            DCConfig.CData.EXT_INP_PARAMS ep = CDLAppConfig.m_Appl_Cfg_B.ext_inp[chan];
            double units = value / Math.Pow(10, -ep.decpt) - ep.unitsoffset;
            double temp = ep.unitsscale == 0 ? 0 : units * 65536.0 / ep.unitsscale;
            DCConfig.CData.CALBLK cb = s_Device.CDLCalibration.cb[chan];
            temp = cb.scale == 0 ? 0 : (temp - (short)cb.offset) * 65536.0 / cb.scale;
            return (ushort)ClampCount(Math.Round(temp) + 0x4000);
        }
        #endregion

        #region Pressure
        public static float MPAToOtherScale(float valueMPa, int scale) { return AldeNex.MainForm.MPAToOtherScale(valueMPa, scale); }
        public static float OtherScaleToMPA(float value, int scale) { return AldeNex.MainForm.OtherScaleToMPA(value, scale); }
        public static double ConvertToScale(double valueMPa, int scale) { return MPAToOtherScale((float)valueMPa, scale); }

        /// <summary>Moves a pressure between gauge and absolute by one atmosphere, following m_Gauge.</summary>
        public static float SwitchBetweenGaugeAndAbsolute(float value, int scale)
        {
            float atm = MPAToOtherScale((float)ATMOSPHERE_MPA, scale);
            return m_Gauge ? value - atm : value + atm;
        }

        /// <summary>
        /// Pressure from a count (AldeNex's two-point or multi-point calibration); with checkLimit
        /// the result stays inside the model's alarm range.
        /// </summary>
        public static double Sens_to_Pressure_Combine_TwoPt_and_MultiPts(int cfgRevision, ushort sens, byte sensorType, int scale, bool gauge, int chan, bool checkLimit)
        {
            double val = s_Device.Sens_to_Pressure_Combine_TwoPt_and_MultiPts(cfgRevision, sens, sensorType, scale, gauge, chan);
            if (checkLimit)
                val = LimitToAlarmRange(val, scale);
            return val;
        }

        /// <summary>Count for a pressure: the inverse of AldeNex's two-point Sens_to_Pressure.</summary>
        public static int Pressure_to_Sens_binary(double value, byte sensorType, int scale, bool gauge, int chan, bool checkLimit)
        {
            if (checkLimit)
                value = LimitToAlarmRange(value, scale);
            double mpa = scale == 0 ? value : OtherScaleToMPA((float)value, scale);
            double range;
            switch (sensorType)
            {
                case 4: range = s_Device.MPA1CONST; break;
                case 5: range = s_Device.MPA2_5CONST; break;
                case 6: range = s_Device.MPA4CONST; break;
                default: return 0;
            }
            double temp = mpa / (s_Device.MVCONST / (double)(s_Device.PRESSURExFUDGE - 1) * range);
            DCConfig.CData.CALBLK cb = s_Device.CDLCalibration.cb[chan];
            double sens = (temp - (short)cb.offset) * 65536.0 / cb.scale + s_Device.PRESSURExFUDGE;
            return ClampCount(Math.Round(sens));
        }

        /// <summary>
        /// Count for a pressure: two-point calibration before configuration revision
        /// m_NeedMultiCalPoints_Revision, the multi-point table (kPa points) from it on.
        /// </summary>
        public static ushort Pressure_to_Sens_binary_Combine_TwoPt_and_MultiPts(byte cfgRevision, double value, byte sensorType, int scale, bool gauge, int chan, bool checkLimit)
        {
            if (cfgRevision < m_NeedMultiCalPoints_Revision)
                return (ushort)Pressure_to_Sens_binary(value, sensorType, scale, gauge, chan, checkLimit);
            if (checkLimit)
                value = LimitToAlarmRange(value, scale);
            double kPa = MPAToOtherScale(OtherScaleToMPA((float)value, scale), 1);
            DCConfig.CData.CAL_POINT[] pts = s_Device.CDLCalibrationMultipleCal.cal_points;
            int last = 1;
            for (int i = 1; i < pts.Length && pts[i].adc_count != 0xFFFF; i++)
            {
                last = i;
                if (kPa < pts[i].ref_pressure)
                    break;
            }
            DCConfig.CData.CAL_POINT p1 = pts[last - 1], p2 = pts[last];
            if (p2.ref_pressure == p1.ref_pressure)
                return p1.adc_count;
            double sens = p1.adc_count + (kPa - p1.ref_pressure) * (p2.adc_count - p1.adc_count) / (p2.ref_pressure - p1.ref_pressure);
            return (ushort)ClampCount(Math.Round(sens));
        }

        /// <summary>CPS120 barometric pressure: 14-bit count over 30..120 kPa, in the given scale.</summary>
        public static double CPS120_Sens_to_Pressure(ushort sens, int chan, int scale)
        {
            double kPa = sens / Math.Pow(2, 14) * 90.0 + 30.0;
            return MPAToOtherScale((float)(kPa / 1000.0), scale);
        }

        /// <summary>XT temperature/pressure logger: the count spans min..max psi linearly.</summary>
        public static double ExtremTempPressureLogger_Sense_to_Pressure(ushort sens, int min, int max, int scale, bool convert)
        {
            double psi = min + (max - min) * sens / 65535.0;
            if (!convert)
                return psi;
            return MPAToOtherScale(OtherScaleToMPA((float)psi, 4), scale);
        }

        /// <summary>Inverse of ExtremTempPressureLogger_Sense_to_Pressure; checkLimit keeps min..max.</summary>
        public static int ExtremTempPressureLogger_Pressure_to_Sens_Binary(float value, float min, float max, int scale, bool checkLimit)
        {
            double psi = MPAToOtherScale(OtherScaleToMPA(value, scale), 4);
            if (checkLimit)
                psi = Math.Max(min, Math.Min(max, psi));
            return ClampCount((psi - min) * 65535.0 / (max - min));
        }

        static double LimitToAlarmRange(double value, int scale)
        {
            double max = MPAToOtherScale(OtherScaleToMPA(m_PressureLoggerAlarmMax, 4), scale);
            double min = MPAToOtherScale(OtherScaleToMPA(m_PressureLoggerAlarmMin, 4), scale);
            return Math.Max(Math.Min(min, max), Math.Min(Math.Max(min, max), value));
        }

        static int ClampCount(double count)
        {
            return (int)Math.Max(0, Math.Min(0xFFFF, count));
        }
        #endregion

        #region Serial-number codes and unit ranges
        /// <summary>Unit-range file beside the program: code,maxScale,scale_type,type,0xHHHH per line.</summary>
        public static string m_UnitRangeFileName = "UnitRanges.txt";
        static ArrayList s_UnitRangeList;

        static ArrayList UnitRanges
        {
            get
            {
                if (s_UnitRangeList == null)
                    s_UnitRangeList = ReadUnitRanges(Path.Combine(AppPath, m_UnitRangeFileName));
                return s_UnitRangeList;
            }
        }

        public static ArrayList ReadUnitRanges(string fileName)
        {
            ArrayList list = new ArrayList();
            if (!File.Exists(fileName))
                return list;
            foreach (string s in File.ReadAllLines(fileName))
            {
                if (s == "" || s.StartsWith("//") || !s.Contains(","))
                    continue;
                string[] words = s.Split(',');
                try
                {
                    AppDataStructureClass.UNIT_RANGE_S r = new AppDataStructureClass.UNIT_RANGE_S();
                    r.code = words[0];
                    r.maxScale = double.Parse(words[1], DefaultCulture);
                    r.scale_type = words[2];
                    r.type = words[3];
                    r.availableUnits = ushort.Parse(words[4].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    r.defaultFullScale = r.maxScale;
                    r.defaultZeroScale = 0;
                    list.Add(r);
                }
                catch { }
            }
            return list;
        }

        /// <summary>
        /// The scale code appended to a serial number: its last two characters when they start
        /// with a letter. Pressure display loggers always carry one; other loggers only when
        /// needToDisplaySerial is set.
        /// </summary>
        public static string GetCodeFromSerialNumber(string serialNum, bool needToDisplaySerial)
        {
            string strCode = "";
            bool shouldDisplaySerial = m_LoggerName == PRESSUREDISPLAYLOGGER || m_LoggerName == PRESSUREDISPLAYTRANSMITTERLOGGER || needToDisplaySerial;
            if (shouldDisplaySerial && serialNum != null && serialNum.Length > 2)
                strCode = serialNum.Substring(serialNum.Length - 2, 2);
            if (strCode.Length > 0 && !Char.IsLetter(strCode[0]))
                strCode = "";
            return strCode;
        }

        static bool FindUnitRange(string code, out AppDataStructureClass.UNIT_RANGE_S range)
        {
            foreach (AppDataStructureClass.UNIT_RANGE_S r in UnitRanges)
            {
                if (r.code == code)
                {
                    range = r;
                    return true;
                }
            }
            range = new AppDataStructureClass.UNIT_RANGE_S();
            return false;
        }

        public static ushort GetAvailableUnits(string code)
        {
            AppDataStructureClass.UNIT_RANGE_S r;
            return FindUnitRange(code, out r) ? r.availableUnits : (ushort)0;
        }

        /// <summary>Scale-type text of a serial-number code ("" when unknown).</summary>
        public static string GetScaleType(string code)
        {
            AppDataStructureClass.UNIT_RANGE_S r;
            return FindUnitRange(code, out r) ? r.scale_type : "";
        }

        /// <summary>Scale code of a unit name (as AldeNex numbers them); unknown names give 0 (MPa).</summary>
        public static int GetPressureType(string unitText)
        {
            string s = unitText.ToLower();
            if (s.Contains("mpa")) return 0;
            if (s.Contains("kpa")) return 1;
            if (s.Contains("millibar") || s.Contains("mbar")) return 6;
            if (s.Contains("bar")) return 2;
            if (s.Contains("atm")) return 3;
            if (s.Contains("psi")) return 4;
            if (s.Contains("pascal")) return 5;
            if (s.Contains("h2o")) return 7;
            if (s.Contains("mmhg")) return 8;
            if (s.Contains("torr")) return 9;
            if (s.Contains("inhg")) return 10;
            if (s.Contains("cmhg")) return 13;
            return 0;
        }

        /// <summary>
        /// Default output full and zero scale of the serial's range, in the unit newScale (both 0,
        /// and false returned, when the serial has no known range).
        /// </summary>
        public static bool GetDefaultFullAndZeroScale(string serialNo, int newScale, out float defaultFull, out float defaultZero)
        {
            defaultFull = 0;
            defaultZero = 0;
            AppDataStructureClass.UNIT_RANGE_S r;
            if (!FindUnitRange(GetCodeFromSerialNumber(serialNo, false), out r))
                return false;
            defaultFull = (float)r.defaultFullScale;
            defaultZero = (float)r.defaultZeroScale;
            int oldScale = GetPressureType(r.scale_type);
            if (oldScale == newScale)
                return true;
            defaultFull = MPAToOtherScale(OtherScaleToMPA(defaultFull, oldScale), newScale);
            defaultZero = MPAToOtherScale(OtherScaleToMPA(defaultZero, oldScale), newScale);
            return true;
        }

        /// <summary>
        /// True when value (in unit) lies outside the serial's default zero..full range, which is
        /// returned too; a serial with no known range has no value outside it.
        /// </summary>
        public static bool IsValueOutOfRange(string serialNo, float value, int unit, out float defaultZero, out float defaultFull)
        {
            return GetDefaultFullAndZeroScale(serialNo, unit, out defaultFull, out defaultZero)
                && (value < Math.Min(defaultZero, defaultFull) || value > Math.Max(defaultZero, defaultFull));
        }
        #endregion
    }
}
