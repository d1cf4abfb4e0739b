/*
 * Loads and saves application settings, computes battery voltages, converts default pressure
 * scales and writes device configuration to a binary file, all on MainForm state. ReadUnitRanges
 * fills m_Unit_Range_list from a comma-separated file, and GetDefaultFullAndZeroScale later
 * searches that list, so it has to run first. ReadSetups, WriteSetups and WriteDefaultSetups share
 * one Setups.ini layout: four state-tag sections and a Preferences section, held in m_StateTagList
 * and the preference fields. CalculateBatteryValue picks a formula by logger name and revision and
 * uses CalculateValueByMandB for two-point interpolation. SaveDeviceInforAndAppConfigToBinaryFile
 * serializes device structures through StructureToByteArray in a fixed order and at fixed offsets.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Globalization;
using System.Security.Principal;
using FTD2XX_NET;
using DCConfig;
using Downloader;
using HardwareProfile;

namespace AldeNex
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        #region Methods

        /// <summary>
        /// Splits each usable line into five fields: code, maximum scale, scale type, type, and a
        /// hexadecimal available-units mask. For example, "A,100,psi,T,0x00FF" gives maxScale 100,
        /// availableUnits 255, defaultFullScale 100 and defaultZeroScale 0.
        /// </summary>
        public void ReadUnitRanges()
        {
            string path;
            string[] strings;
            
            path = Application.StartupPath + "\\" + m_UnitRangeFileName;
            // A missing file returns before the list is cleared, so any earlier contents stay.
            if (!System.IO.File.Exists(path)) return;
            System.IO.StreamReader fileStream = new System.IO.StreamReader(path);
            try
            {
                string str;
                // Cleared only after the file opens, so a second call replaces the entries instead
                // of adding duplicates.
                m_Unit_Range_list.Clear();
                while ((str = fileStream.ReadLine()) != null)
                {
                    // Blank lines, lines starting with "//" and lines without a comma are skipped.
                    if (str != "" && !str.StartsWith("//") && str.Contains(","))
                    {
                        strings = str.Split(',');
                        AppDataStructureClass.UNIT_RANGE_S range = new AppDataStructureClass.UNIT_RANGE_S();
                        // The range is added only after every field parses, so a short line
                        // (IndexOutOfRangeException) or a bad number drops just that line and
                        // reading goes on. double.Parse uses the current culture.
                        try
                        {
                            range.code = strings[0];
                            range.maxScale = double.Parse(strings[1]);
                            range.scale_type = strings[2];
                            range.type = strings[3];
                            // Substring(2) drops the first two characters, such as a "0x" prefix,
                            // because AllowHexSpecifier does not accept a prefix. A value above
                            // 0xFFFF overflows UInt16, and the line is dropped.
                            range.availableUnits = UInt16.Parse(strings[4].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            range.defaultFullScale = range.maxScale;
                            range.defaultZeroScale = 0.0;
                            m_Unit_Range_list.Add(range);
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Read errors end the loop with a message. The stream is still closed below,
                // because the close follows the catch.
                MessageBox.Show(e.Message);
            }
            fileStream.Close();
            fileStream.Dispose();
            fileStream = null;
        }

        /// <summary>
        /// A header line sets keyword to the whole line, and later lines go to that section.
        /// Detection uses Contains but the switch needs an exact match, so a header with extra
        /// characters (for example a trailing space) makes its section's lines fall to default and
        /// be ignored. Lines before any header and lines under [Printer] are also ignored.
        /// </summary>
        public void ReadSetups()
        {
            int year;
            int month;
            int date;
            string path;
            string[] strings;
            string keyword;
            string content;
            string tmpStr;

            year = 0;
            month = 0;
            date = 0;

            path = APPLICATIONDATAFOLDER + "\\Setups.ini";

            keyword = null;
            if (!System.IO.File.Exists(path)) return;
            System.IO.StreamReader fileStream = new System.IO.StreamReader(path);
            try
            {
                string str;

                keyword = "";
                content = "";
                // Only the four tag lists are reset. Preference fields keep their current values
                // when the file lacks a key.
                m_StateTagList.ch1LoList.Clear();
                m_StateTagList.ch1HiList.Clear();
                m_StateTagList.ch2LoList.Clear();
                m_StateTagList.ch2HiList.Clear();
                while ((str = fileStream.ReadLine()) != null)
                {
                    if (str != "")
                    {
                        if (str.Contains("[state tag ch1lo]")) keyword = str;
                        else if (str.Contains("[state tag ch1hi]")) keyword = str;
                        else if (str.Contains("[state tag ch2lo]")) keyword = str;
                        else if (str.Contains("[state tag ch2hi]")) keyword = str;
                        else if (str.Contains("[Preferences]")) keyword = str;
                        else if (str.Contains("[Printer]")) keyword = str;
                        else
                        {
                            switch (keyword)
                            {
                                case "[state tag ch1lo]":
                                    m_StateTagList.ch1LoList.Add(str);
                                    break;
                                case "[state tag ch1hi]":
                                    m_StateTagList.ch1HiList.Add(str);
                                    break;
                                case "[state tag ch2lo]":
                                    m_StateTagList.ch2LoList.Add(str);
                                    break;
                                case "[state tag ch2hi]":
                                    m_StateTagList.ch2HiList.Add(str);
                                    break;
                                case "[Preferences]":
                                    // The value is the text after the first '='. With no '=',
                                    // IndexOf gives -1, so the whole line is used.
                                    tmpStr = str.Substring(str.IndexOf("=") + 1);
                                    // Keys are checked by Contains in this order, so any line that
                                    // mentions "Decimals" takes the first branch.
                                    if (str.Contains("Decimals"))
                                    {
                                        try
                                        {
                                            m_Decimals = short.Parse(tmpStr);
                                        }
                                        catch
                                        {
                                            // An unparsable decimals value falls back to 2 instead
                                            // of stopping the read.
                                            m_Decimals = 2;
                                        }
                                    }
                                    else if (str.Contains("Degree"))
                                    {
                                        m_Degree = tmpStr;
                                    }
                                    else if (str.Contains("CheckUpdate"))
                                    {
                                        // A stored "true" or "false" (any case) becomes 0. Any
                                        // other non-numeric text makes short.Parse throw into the
                                        // outer catch, and the rest of the file is not read.
                                        if (tmpStr.ToLower() == "true" || tmpStr.ToLower() == "false") tmpStr = "0";
                                        m_CheckUpdate = short.Parse(tmpStr);
                                    }
                                    else if (str.Contains("UpdateDateTime"))
                                    {
                                        // GetCorrectDateFormat fills month, day and year from the
                                        // value. The code rebuilds it as zero-padded
                                        // month/day/year (month 3 becomes "03") plus the text
                                        // after the last space as the time, then parses it with
                                        // DefaultCulture.
                                        GetCorrectDateFormat(tmpStr, out month, out date, out year);
                                        content = month.ToString("D2") + "/" + date.ToString("D2") + "/" + year.ToString() + " " + tmpStr.Substring(tmpStr.LastIndexOf(' ') + 1);
                                        m_UpdateDateTime = DateTime.Parse(content, DefaultCulture);
                                    }
                                    break;
                                default:
                                    break;
                            }//switch (keyword)
                        }//else
                    }//if (str != "")
                }//while ((str = fileStream.ReadLine()) != null)
            }//try
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            fileStream.Close();
            fileStream.Dispose();
            fileStream = null;
        }


        /// <summary>
        /// Rewrites Setups.ini from memory with the same headers ReadSetups matches exactly. The
        /// blank separator lines are skipped by ReadSetups' empty-line check, so a write followed
        /// by a read gives the same lists. No [Printer] section is written.
        /// </summary>
        public void WriteSetups()
        {
            int i;
            string path;

            path = APPLICATIONDATAFOLDER + "\\Setups.ini";
            if (System.IO.File.Exists(path))
            {
                try
                {
                    // A failed delete is ignored, because the writer below opens with append false
                    // and truncates the file anyway.
                    System.IO.File.Delete(path);
                }
                catch
                {
                }
            }

            // Opened outside the try, so a missing folder or a locked file throws to the caller,
            // not the message box.
            System.IO.StreamWriter fileStream = new System.IO.StreamWriter(path, false);
            try
            {
                fileStream.WriteLine("[state tag ch1lo]");
                for (i = 0; i < m_StateTagList.ch1LoList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch1LoList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[state tag ch1hi]");
                for (i = 0; i < m_StateTagList.ch1HiList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch1HiList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[state tag ch2lo]");
                for (i = 0; i < m_StateTagList.ch2LoList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch2LoList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[state tag ch2hi]");
                for (i = 0; i < m_StateTagList.ch2HiList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch2HiList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[Preferences]");
                fileStream.WriteLine("Decimals=" + m_Decimals.ToString());
                fileStream.WriteLine("Degree=" + m_Degree);
                fileStream.WriteLine("CheckUpdate=" + m_CheckUpdate.ToString());
                // The time is written as zero-padded 24-hour hh:mm:ss after a space, which is the
                // last token ReadSetups takes as the time.
                fileStream.WriteLine("UpdateDateTime=" + ReturnCorrectDateFormat(m_UpdateDateTime) + " " + m_UpdateDateTime.Hour.ToString("D2") + ":" + m_UpdateDateTime.Minute.ToString("D2") + ":" + m_UpdateDateTime.Second.ToString("D2"));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            fileStream.Close();
            fileStream.Dispose();
            fileStream = null;
        }

        /// <summary>
        /// Creates the data folder if needed and writes the same layout as WriteSetups, but only
        /// when Setups.ini is absent, so an existing file is never changed.
        /// </summary>
        public void WriteDefaultSetups()
        {
            int i;
            string path;

            path = APPLICATIONDATAFOLDER + "\\Setups.ini";

            if (!System.IO.Directory.Exists(APPLICATIONDATAFOLDER))
            {
                System.IO.Directory.CreateDirectory(APPLICATIONDATAFOLDER);
            }
            
            // Returning here keeps an existing file, including any [Printer] section that
            // WriteSetups would drop.
            if (System.IO.File.Exists(path)) return;
            System.IO.StreamWriter fileStream = new System.IO.StreamWriter(path, false);
            try
            {
                fileStream.WriteLine("[state tag ch1lo]");
                for (i = 0; i < m_StateTagList.ch1LoList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch1LoList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[state tag ch1hi]");
                for (i = 0; i < m_StateTagList.ch1HiList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch1HiList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[state tag ch2lo]");
                for (i = 0; i < m_StateTagList.ch2LoList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch2LoList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[state tag ch2hi]");
                for (i = 0; i < m_StateTagList.ch2HiList.Count; i++)
                    fileStream.WriteLine((string)m_StateTagList.ch2HiList[i]);
                fileStream.WriteLine("");

                fileStream.WriteLine("[Preferences]");
                fileStream.WriteLine("Decimals=" + m_Decimals.ToString());
                fileStream.WriteLine("Degree=" + m_Degree);
                fileStream.WriteLine("CheckUpdate=" + m_CheckUpdate.ToString());
                fileStream.WriteLine("UpdateDateTime=" + ReturnCorrectDateFormat(m_UpdateDateTime) + " " + m_UpdateDateTime.Hour.ToString("D2") + ":" + m_UpdateDateTime.Minute.ToString("D2") + ":" + m_UpdateDateTime.Second.ToString("D2"));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            fileStream.Close();
            fileStream.Dispose();
            fileStream = null;
        }
        
        /// <summary>
        /// Calculate Battery Value based on battery ADC value
        /// </summary>
        public double CalculateBatteryValue(UUTDevice aDevice, out double displayBatteryValue)
        {
            #region Variables and Initialization

            // Both results start at 0. A batt_lev of 255 counts as no reading and leaves the value
            // at 0.
            double batteryValue = 0;
            displayBatteryValue = batteryValue;

            #endregion
           
            try
            {
                #region get the battery value

                // The hardware revision comes from bytes cut at the first NUL and parsed with the
                // invariant culture. This runs before the branch, so an unparsable revision sends
                // every logger type to the empty catch, which returns 0.
                string tmpStr = enc.GetString(aDevice.CDLStaticInfo.b_HWrev);
                int idx = tmpStr.IndexOf('\0');
                if (idx != -1)
                {
                    tmpStr = tmpStr.Substring(0, idx);
                }
                double currentBatteryHWRevision = Convert.ToDouble(tmpStr, System.Globalization.CultureInfo.InvariantCulture);
                byte cfgrev = aDevice.CDLStaticCfg.b_cfgrev;

                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                {
                    if (aDevice.CDLRecordStatus.batt_lev != 255)
                    {
                        // Fixed scaling of batt_lev*6*11/10/256. For example, 200 gives 1200, then
                        // 13200, then 1320, then 5.15625.
                        batteryValue = (double)aDevice.CDLRecordStatus.batt_lev * 6.0 * 11.0 / 10.0 / 256.0;
                        // Only this branch multiplies the display value, and only when a reading
                        // exists; otherwise the display value stays 0.
                        displayBatteryValue = batteryValue * m_BatteryDisplayMultiple;
                    }
                }
                else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
                {
                    // Configs below m_NeedMultiCalPoints_Revision use the fixed formula with the
                    // pressure-display multiplier. Newer ones interpolate between two calibration
                    // points, and the display value equals the raw one.
                    if (cfgrev < m_NeedMultiCalPoints_Revision)
                    {
                        if (aDevice.CDLRecordStatus.batt_lev != 255)
                        {
                            batteryValue = (double)aDevice.CDLRecordStatus.batt_lev * 6.0 * 11.0 / 10.0 / 256.0;
                        }
                        displayBatteryValue = batteryValue * m_BatteryDisplayMultiple_PressureDisplay;
                    }
                    else
                    {
                        if (aDevice.CDLRecordStatus.batt_lev != 255)
                        {
                            // Linear fit through (Battery_ADC_Lo, Battery_Voltage_Lo) and
                            // (Battery_ADC_Hi, Battery_Voltage_Hi). Equal ADC points return
                            // -999.99.
                            batteryValue = CalculateValueByMandB(aDevice.CDLRecordStatus.batt_lev, Battery_ADC_Lo, Battery_Voltage_Lo, Battery_ADC_Hi, Battery_Voltage_Hi);
                        }
                        displayBatteryValue = batteryValue;
                    }
                }
                else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    if (aDevice.CDLRecordStatus.batt_lev != 255)
                    {
                        // Different scaling, with full scale 4.4 over 255. For example, 128 gives
                        // 563.2/255 ≈ 2.2086.
                        batteryValue = (double)aDevice.CDLRecordStatus.batt_lev * 4.4 / 255;
                    }
                    displayBatteryValue = batteryValue;
                }
                else
                {
                    // Revisions below NEWBATTERYHWREVISION read batt_lev. Newer ones read
                    // batt_lev_live, with the same scaling and the same 255 no-reading rule.
                    if (currentBatteryHWRevision < NEWBATTERYHWREVISION)
                    {
                        if (aDevice.CDLRecordStatus.batt_lev != 255)
                        {
                            batteryValue = (double)aDevice.CDLRecordStatus.batt_lev * 6.0 * 11.0 / 10.0 / 256.0;
                        }
                        displayBatteryValue = batteryValue;
                    }
                    else
                    {
                        if (aDevice.CDLRecordStatus.batt_lev_live != 255)
                        {
                            batteryValue = (double)aDevice.CDLRecordStatus.batt_lev_live * 6.0 * 11.0 / 10.0 / 256.0;
                        }
                        displayBatteryValue = batteryValue;
                    }
                }

                #endregion
            }
            catch
            {
              
            }
          
            // Returns the raw value. The possibly multiplied value goes out through
            // displayBatteryValue.
            return batteryValue;
        }

        /// <summary>
        /// Evaluates the line through (x1,y1) and (x2,y2) at sens. For example, with (100,1) and
        /// (200,3), m is 0.02 and b is 3-4=-1, so sens 150 gives 2. Equal x values leave the
        /// -999.99 sentinel.
        /// </summary>
        public double CalculateValueByMandB(UInt16 sens, UInt16 x1, float y1, UInt16 x2, float y2)
        {
            #region Variables and Initialization

            double returnValue = -999.99;
            double rtnValue = -999.99;
            float m = 1;//slope value   
            float b = 0;//intercept value            

            #endregion


            try
            {
                // The UInt16 operands are promoted to int, so x2 < x1 gives a negative difference
                // and a negative slope, not a wrapped value.
                if (x2 - x1 != 0)
                {
                    m = (y2 - y1) / (x2 - x1);
                    b = y2 - m * x2;
                    returnValue = m * sens + b;
                    rtnValue = returnValue;
                }
            }
            catch
            { }

            return rtnValue;
        }

        /// <summary>
        /// Maps unit text to a numeric scale code, ignoring case. Unknown text gives 0, the same
        /// code as MPa. Codes 11 and 12 are never returned.
        /// </summary>
        public int GetPressureType(string aStr)
        {
            int rtnInteger = 0;

            aStr = aStr.ToLower();
            if (aStr.Contains("mpa"))
                rtnInteger = 0;
            else if (aStr.Contains("kpa"))
                rtnInteger = 1;
            else if (aStr.Contains("millibar"))
                rtnInteger = 6;
            else if (aStr.Contains("bar"))
                rtnInteger = 2;
            else if (aStr.Contains("atm"))
                rtnInteger = 3;
            else if (aStr.Contains("psi"))
                rtnInteger = 4;
            else if (aStr.Contains("pascal"))
                rtnInteger = 5;
            else if (aStr.Contains("1h2o"))
                rtnInteger = 7;
            else if (aStr.Contains("mmhg"))
                rtnInteger = 8;
            else if (aStr.Contains("torr"))
                rtnInteger = 9;
            else if (aStr.Contains("inhg"))
                rtnInteger = 10;
            else if (aStr.Contains("cmhg"))
            {
                rtnInteger = 13;
            }
            else
                rtnInteger = 0;

            return rtnInteger;
        }

        /// <summary>
        /// Looks up the plugged-in device's code from serialNo, takes the first matching unit range
        /// and returns its default full and zero scales in the newScale unit. With no match, or on
        /// any exception, the outputs stay 0 or partly set. m_Unit_Range_list must already be
        /// loaded.
        /// </summary>
        public void GetDefaultFullAndZeroScale(string serialNo, int newScale, out float defaultFull, out float defaultZero)
        {
            #region Variables and Initialization

            int i;
            int scale = -1;
            float scaleValue = 0;
            float scaleValueMPA = 0;
            
            defaultFull = 0;
            defaultZero = 0;


            #endregion
          

            try
            {
                string code = GetCodeFromSerialNumber(m_PluggedInDevice.m_UUT_Info.m_LoggerName, serialNo, false);
                for (i = 0; i < m_Unit_Range_list.Count; i++)//Find maxScale in the array already read from the unit range file based on this logger's serial number
                {
                    AppDataStructureClass.UNIT_RANGE_S range = (AppDataStructureClass.UNIT_RANGE_S)m_Unit_Range_list[i];
                    if (range.code == code)
                    {
                        defaultFull = (float)range.defaultFullScale;
                        defaultZero = (float)range.defaultZeroScale;
                        scale = GetPressureType(range.scale_type);
                        // The stored defaults are already in the requested unit, so they are
                        // returned unconverted.
                        if (scale == newScale) break;//break out, don't need convert default full/zero scale values
                        // Each value is converted to MPa and then to the target unit, so each unit
                        // needs only a conversion to and from MPa.
                        scaleValue = OtherScaleToMPA(defaultFull, scale); // convert default full scale value to MPA
                        defaultFull = MPAToOtherScale(scaleValue, newScale); //convert default full scale value to new selected scale 
                        scaleValueMPA = OtherScaleToMPA(defaultZero, scale); // convert default zero scale value to MPA
                        defaultZero = MPAToOtherScale(scaleValueMPA, newScale); //convert default zero scale value to new selected scale 
                        break;
                    }
                }
            }
            catch
            { }
        }



        /// <summary>
        /// Builds a byte buffer of ST_TAGSZ+1 bytes. Each character is cast to a byte, which keeps
        /// only the low 8 bits of its UTF-16 code. Unused bytes stay zero from allocation, and the
        /// last byte is always zeroed as a terminator, so at most ST_TAGSZ characters survive. Text
        /// longer than the buffer throws IndexOutOfRangeException to the caller.
        /// </summary>
        private Byte[] SetStateTag(UUTDevice aDevice, string tagText)
        {
            int i;
            Byte[] pTagString = new Byte[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            for (i = 0; i < tagText.Length; i++)
            {
                pTagString[i] = (Byte)tagText[i];
            }
            pTagString[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ] = 0;
            return pTagString;
        }

        #endregion


        #region Events
        private void recordlaterTimePickertimer_Tick(object sender, EventArgs e)
        {
            // Keeps the scheduled start time from falling into the past: on each tick, a value
            // earlier than now is reset to now.
            if (DateTime.Compare(this.recordlaterpagestartrecordtimedateTimePicker.Value, DateTime.Now) < 0)
                this.recordlaterpagestartrecordtimedateTimePicker.Value = DateTime.Now;
        }

        #endregion

        #region Save and Restore App and Device Cfg

        /// <summary>
        /// Overwrites the temporary config file with exclusive access. It writes the static info,
        /// dynamic info, static config, application config and application config B in that order,
        /// then padding, then a calibration block chosen by gain flag, multi-cal flag, logger name
        /// and config revision, then display and output blocks. Any exception is swallowed.
        /// </summary>
        public void SaveDeviceInforAndAppConfigToBinaryFile(UUTDevice aDevice)
        {
            try
            {
                int i;
                string s = APPLICATIONDATAFOLDER + "\\" + m_TempConfigFileName;
                FileStream fs = new FileStream(s, FileMode.Create, FileAccess.Write, FileShare.None);
                Byte[] dataBytes = StructureToByteArray(aDevice.CDLStaticInfo);
                fs.Write(dataBytes, 0, dataBytes.Length);
                dataBytes = StructureToByteArray(aDevice.CDLDynamicInfo);
                fs.Write(dataBytes, 0, dataBytes.Length);

                dataBytes = StructureToByteArray(aDevice.CDLStaticCfg);
                fs.Write(dataBytes, 0, dataBytes.Length);

                dataBytes = StructureToByteArray(aDevice.CDLAppConfig.m_Appl_Cfg);
                fs.Write(dataBytes, 0, dataBytes.Length);


                dataBytes = StructureToByteArray(aDevice.CDLAppConfig.m_Appl_Cfg_B);
                fs.Write(dataBytes, 0, dataBytes.Length);

                if (!aDevice.m_UUT_Info.m_NeedCheckGain)
                {
                    // The padding length is the length of m_SpareArray, or of m_SpareArray_2 when
                    // gain checking applies. The bytes are taken from the start of dataBytes, and
                    // if that length exceeds dataBytes, Write throws and the save stops.
                    fs.Write(dataBytes, 0, m_SpareArray.Length);
                }
                else
                {
                    fs.Write(dataBytes, 0, m_SpareArray_2.Length);
                }
                if (!aDevice.m_UUT_Info.m_NeedCheckGain)
                {
                    if (!aDevice.m_DataHasMultiCalibration)
                    {
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER ||
                            aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                        {
                            dataBytes = StructureToByteArray(aDevice.CDLCalibration_ExtremeLogger);
                        }
                        else
                        {
                            dataBytes = StructureToByteArray(aDevice.CDLCalibration);
                        }
                        
                        fs.Write(dataBytes, 0, dataBytes.Length);
                        // The next block starts at absolute offset 256, whatever the length of the
                        // calibration structure.
                        fs.Seek(256, SeekOrigin.Begin);
                    }
                    else
                    {
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER ||
                            aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                        {                        
                            dataBytes = StructureToByteArray(aDevice.CDLDefaultCalibrationForMultiCal_ExtremeLogger);
                            
                            // Only the first 4 bytes of the default multi-cal structure are
                            // written. Then come every CDLCalibrationB entry and the channel 1 and
                            // channel 2 lists, each cast to the extreme-logger block type.
                            fs.Write(dataBytes, 0, 4);
                            for (i = 0; i < aDevice.CDLCalibrationB.Length; i++)
                            {
                                dataBytes = StructureToByteArray(aDevice.CDLCalibrationB[i]);
                                fs.Write(dataBytes, 0, dataBytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan1.Count; i++)
                            {
                                dataBytes = StructureToByteArray((CData.CALBLK_B_EXTREMELOGGER)(aDevice.m_CalibrationBs_Chan1[i]));
                                fs.Write(dataBytes, 0, dataBytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan2.Count; i++)
                            {
                                dataBytes = StructureToByteArray((CData.CALBLK_B_EXTREMELOGGER)(aDevice.m_CalibrationBs_Chan2[i]));
                                fs.Write(dataBytes, 0, dataBytes.Length);
                            }
                        }
                        else
                        {
                            dataBytes = StructureToByteArray(aDevice.CDLDefaultCalibrationForMultiCal);

                            fs.Write(dataBytes, 0, 4);
                            for (i = 0; i < aDevice.CDLCalibrationB.Length; i++)
                            {
                                dataBytes = StructureToByteArray(aDevice.CDLCalibrationB[i]);
                                fs.Write(dataBytes, 0, dataBytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan1.Count; i++)
                            {
                                // Non-extreme loggers store CALBLK_B items in the channel lists.
                                // An item of another type makes the cast throw and ends the save.
                                dataBytes = StructureToByteArray((CData.CALBLK_B)(aDevice.m_CalibrationBs_Chan1[i]));
                                fs.Write(dataBytes, 0, dataBytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan2.Count; i++)
                            {
                                dataBytes = StructureToByteArray((CData.CALBLK_B)(aDevice.m_CalibrationBs_Chan2[i]));
                                fs.Write(dataBytes, 0, dataBytes.Length);
                            }
                        }
                        
                        // Multi-cal data pushes the following blocks to offset 512.
                        fs.Seek(512, SeekOrigin.Begin);
                    }
                }
                else
                {
                    // Gain-checked devices below the multi-cal revision store the gain
                    // calibration. Newer pressure types store the multi-cal block, barometers the
                    // gain block, and any other logger name writes nothing here.
                    if (aDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)
                    {
                        dataBytes = StructureToByteArray(aDevice.CDLCalibrationWithGain);
                        fs.Write(dataBytes, 0, dataBytes.Length);
                    }
                    else
                    {
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER ||
                            aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                            aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                        {
                            dataBytes = StructureToByteArray(aDevice.CDLCalibrationMultipleCal);
                            fs.Write(dataBytes, 0, dataBytes.Length);
                        }
                        else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                        {
                            dataBytes = StructureToByteArray(aDevice.CDLCalibrationWithGain);    
                            fs.Write(dataBytes, 0, dataBytes.Length);
                        }
                    }
                    fs.Seek(512, SeekOrigin.Begin);
                }

                // Display loggers add application config C at the current offset, 256 or 512. The
                // transmitter also adds the output scale and the mA output scale after it.
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    dataBytes = StructureToByteArray(aDevice.CDLAppCfgC);
                    fs.Write(dataBytes, 0, dataBytes.Length);
                }
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    dataBytes = StructureToByteArray(aDevice.CDLOutputScale);
                    fs.Write(dataBytes, 0, dataBytes.Length);
                    dataBytes = StructureToByteArray(aDevice.CDLOutputMAScale);
                    fs.Write(dataBytes, 0, dataBytes.Length);

                }
                fs.Seek(512 + 256, SeekOrigin.Begin);
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            catch
            {
            }
        }
        #endregion
    }
}
