/*
 * Loads and saves the application's unit-range table and its Setups.ini preferences, and derives
 * per-device values such as battery voltage, pressure scale codes and default scales.
 * ReadUnitRanges fills m_Unit_Range_list from a comma-separated file next to the executable.
 * GetAvailableUnits and GetDefaultFullAndZeroScale then look rows up by the two-character code
 * that GetCodeFromSerialNumber cuts from a serial number. ReadSetups parses the same section
 * headers and key=value lines that WriteSetups and WriteDefaultSetups emit, so the three methods
 * must stay in step. SaveDeviceInforAndAppConfigToBinaryFile serializes a device's configuration
 * structures one after another into a temporary binary file, using seeks to place later blocks.
 */
using System;

using System.Text;

using System.IO;
using System.Globalization;
using Microsoft.Win32;

using System.Windows.Forms;
using AldeNex;



namespace AldeNex
{
	public partial class MainForm:System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns the last two characters of the serial number, or an empty string. For example,
        /// "ABC12XY" gives "XY", while "ABC1234" gives "34", which is then rejected because '3' is
        /// not a letter. Pressure-display loggers always take the suffix whatever
        /// needToDisplaySerial says; every other logger takes it only when the flag is true.
        /// </summary>
        public string GetCodeFromSerialNumber(string loggerName, string serialNum, bool needToDisplaySerial)
        {
            string strCode = "";
            bool shouldDisplaySerial = false;
            if (loggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || loggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                shouldDisplaySerial = true;
            }
            else
            {
                shouldDisplaySerial = needToDisplaySerial;
            }
            if (shouldDisplaySerial)
            {
                // The length must exceed 2, so a serial of exactly two characters yields no code.
                if (serialNum != "" && serialNum.Length > 2)
                {
                    strCode = serialNum.Substring(serialNum.Length - 2, 2);
                }
            }
            // Only a code that starts with a letter is kept; a numeric suffix is treated as "no
            // code".
            if ((strCode.Length > 0) && (!Char.IsLetter(strCode[0])))
            {
                strCode = "";
            }
            return strCode;

        }

        /// <summary>
        /// Linear search of m_Unit_Range_list; the first row whose code matches wins. It returns 0
        /// when the list is empty or nothing matches, so callers cannot tell "no row" from a row
        /// whose units value is 0.
        /// </summary>
        public  UInt16 GetAvailableUnits(string code)
        {
            int i;
            UInt16 ret = 0;

            for (i = 0; i < m_Unit_Range_list.Count; ++i)
            {
                if (((AppDataStructureClass.UNIT_RANGE_S)m_Unit_Range_list[i]).code == code)
                {
                    ret = ((AppDataStructureClass.UNIT_RANGE_S)m_Unit_Range_list[i]).availableUnits;
                    break;
                }
            }
            return ret;

        }

        /// <summary>
        /// Rebuilds m_Unit_Range_list from the unit range file in the startup folder. If the file
        /// is missing, the method returns before Clear, so any previously loaded rows survive.
        /// </summary>
        public void ReadUnitRanges()
        {
            string fileName = Application.StartupPath + "\\" + m_UnitRangeFileName;

            if (File.Exists(fileName) == false)
            { return; }

            StreamReader sr = new StreamReader(fileName);

            try
            {
                string s;
                string[] words = null;
                // Clearing happens only after the file has opened, so a reload replaces the table
                // rather than appending to it.
                m_Unit_Range_list.Clear();

                while ((s = sr.ReadLine()) != null)
                {
                    //process each line of text read from the ini file
                    if (s == "")
                        continue;
                    // Lines starting with "//" are comments; lines with no comma are also ignored
                    // by the check below.
                    if (s.StartsWith("//"))
                        continue;
                    // Each data row needs five comma-separated fields: code, maximum scale, scale
                    // type, type, and a hex units value.
                    if (s.Contains(","))
                    {
                        words = s.Split(',');
                        AppDataStructureClass.UNIT_RANGE_S aUnitRange;
                        aUnitRange = new AppDataStructureClass.UNIT_RANGE_S();
                        try
                        {
                            aUnitRange.code = words[0];
                            // double.Parse uses the current culture, so a decimal point in the
                            // file only parses under cultures that use '.' as the separator.
                            aUnitRange.maxScale = double.Parse(words[1]);
                            aUnitRange.scale_type = words[2];
                            aUnitRange.type = words[3];
                            // The first two characters of the fifth field are dropped before the
                            // hex parse. For example, "0x001F" becomes "001F", which gives 31.
                            aUnitRange.availableUnits = UInt16.Parse(words[4].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            // Defaults start as the full maximum scale, with zero at 0;
                            // GetDefaultFullAndZeroScale later converts these between pressure
                            // units.
                            aUnitRange.defaultFullScale = aUnitRange.maxScale;
                            aUnitRange.defaultZeroScale = 0;
                            // A row with too few fields or an unparsable number throws inside this
                            // inner try and is skipped silently, leaving the other rows intact.
                            m_Unit_Range_list.Add(aUnitRange);
                        }
                        catch
                        { }
                    }

                }

            }



            catch (Exception ex)
            {
                // Only errors from reading the stream reach here; the reader is still closed
                // below, because the catch does not rethrow.
                MessageBox.Show(ex.Message);
            }

            sr.Close();
            sr.Dispose();
            sr = null;

        }


        /// <summary>
        /// Reads Setups.ini line by line, with s2 holding the most recent section header. Lines
        /// under a state-tag header are appended verbatim to the matching list. Lines under
        /// [Preferences] are parsed as key=value. Lines under [Printer], or before any header, are
        /// ignored.
        /// </summary>
        public void ReadSetups()
        {
            int a = 0;
            int b = 0;
            int c = 0;

            var sePath = MainForm.APPLICATIONDATAFOLDER + "\\Setups.ini";

            if (File.Exists(sePath) == false)
            { return; }

            StreamReader sr = new StreamReader(sePath);

            try
            {
                string s;
                string s2 = "";
                string s3 = "";
                // All four tag lists are emptied only once the file exists, so a missing file
                // leaves the current tags in place.
                m_StateTagList.ch1LoList.Clear();
                m_StateTagList.ch1HiList.Clear();
                m_StateTagList.ch2LoList.Clear();
                m_StateTagList.ch2HiList.Clear();

                while ((s = sr.ReadLine()) != null)
                {
                    //process each line of text read from the ini file
                    if (s == "")
                        continue;

                    // A header is recognised when the line merely contains the bracketed text. The
                    // switch below compares s2 exactly, though, so a header line carrying extra
                    // characters falls to default, and its section's lines are dropped.
                    if (s.Contains("[state tag ch1lo]"))
                    {
                        s2 = s;
                        continue;
                    }

                    if (s.Contains("[state tag ch1hi]"))
                    {
                        s2 = s;
                        continue;
                    }

                    if (s.Contains("[state tag ch2lo]"))
                    {
                        s2 = s;
                        continue;
                    }
                    if (s.Contains("[state tag ch2hi]"))
                    {
                        s2 = s;
                        continue;
                    }

                    if (s.Contains("[Preferences]"))
                    {
                        s2 = s;
                        continue;
                    }

                    if (s.Contains("[Printer]"))
                    {
                        s2 = s;
                        continue;
                    }

                    // The continue statements inside this switch skip to the next line of the
                    // file, not just out of the switch.
                    switch (s2)
                    {
                        case "[state tag ch1lo]":
                            m_StateTagList.ch1LoList.Add(s);
                            break;
                        case "[state tag ch1hi]":
                            m_StateTagList.ch1HiList.Add(s);
                            break;
                        case "[state tag ch2lo]":
                            m_StateTagList.ch2LoList.Add(s);
                            break;
                        case "[state tag ch2hi]":
                            m_StateTagList.ch2HiList.Add(s);
                            break;
                        case "[Preferences]":
                            {
                                // The value is everything after the first '='. If a line has no
                                // '=', IndexOf returns -1 and the whole line becomes the value.
                                s3 = s.Substring(s.IndexOf("=") + 1);

                                // Keys are matched by substring in this order, so a line is
                                // handled by the first key name it contains.
                                if (s.Contains("Decimals"))
                                {
                                    try
                                    {
                                        m_Decimals = Int16.Parse(s3);
                                    }

                                    catch
                                    {
                                        // An unparsable Decimals value falls back to 2 instead of
                                        // aborting the read.
                                        m_Decimals = 2;
                                    }

                                    continue;
                                }

                                if (s.Contains("Degree"))
                                {
                                    m_Degree = s3;
                                    continue;
                                }

                                if (s.Contains("CheckUpdate"))
                                {
                                    // A boolean value "true" or "false" in any case is mapped to
                                    // 0. Any other non-numeric value makes Int16.Parse throw. The
                                    // outer catch then shows the error, and the remaining lines
                                    // are never read.
                                    if (s3.ToLower() == "true" || s3.ToLower() == "false")
                                    {
                                        s3 = "0";
                                    }
                                    m_CheckUpdate = Int16.Parse(s3);
                                    continue;
                                }

                                if (s.Contains("UpdateDateTime"))
                                {
                                    // The three numbers from GetCorrectDateFormat are joined as
                                    // a/b/c, with the first two padded to two digits. The text
                                    // after the last space, which is the time that WriteSetups
                                    // writes, is appended, and the result is parsed with
                                    // DefaultCulture.
                                    GetCorrectDateFormat(s3, out a, out b, out c);
                                    var tempdateTime = a.ToString("D2") + "/" + b.ToString("D2") + "/" + c.ToString() + " " + s3.Substring(s3.LastIndexOf(' ') + 1);
                                    m_UpdateDateTime = DateTime.Parse(tempdateTime, DefaultCulture);
                                }

                                // Unrecognised keys under [Preferences] are ignored.
                                continue;
                            }


                        default:
                            continue;
                    }

                }


            }



            catch (Exception ex)
            {
                // Settings read before the failing line keep their new values; everything after it
                // keeps its previous value.
                MessageBox.Show(ex.Message);
            }

            sr.Close();
            sr.Dispose();
            sr = null;

        }

        

        /// <summary>
        /// Rewrites Setups.ini from the current fields in the layout ReadSetups expects. Each
        /// state-tag section is followed by a blank line, and [Preferences] comes last. No
        /// [Printer] section is written.
        /// </summary>
        public void WriteSetups()
        {
            var sePath = MainForm.APPLICATIONDATAFOLDER + "\\Setups.ini";

            if (File.Exists(sePath))
            {
                try
                {
                    // A failed delete is ignored; the writer below opens with append set to false,
                    // which truncates the file anyway.
                    File.Delete(sePath);
                }
                catch
                {

                }
            }


            // The writer is created outside the try, so a failure to open the file, for example a
            // missing folder, propagates to the caller.
            StreamWriter sr = new StreamWriter(sePath, false);
            try
            {
                sr.WriteLine("[state tag ch1lo]");
                for (int i = 0; i < m_StateTagList.ch1LoList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch1LoList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[state tag ch1hi]");
                for (int i = 0; i < m_StateTagList.ch1HiList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch1HiList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[state tag ch2lo]");
                for (int i = 0; i < m_StateTagList.ch2LoList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch2LoList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[state tag ch2hi]");
                for (int i = 0; i < m_StateTagList.ch2HiList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch2HiList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[Preferences]");
                sr.WriteLine("Decimals=" + m_Decimals.ToString());
                sr.WriteLine("Degree=" + m_Degree);
                sr.WriteLine("CheckUpdate=" + m_CheckUpdate.ToString());
                // The date part comes from ReturnCorrectDateFormat, and the time is built as
                // HH:mm:ss from its components. The space before the time is what ReadSetups
                // relies on to split the time off.
                sr.WriteLine("UpdateDateTime=" + ReturnCorrectDateFormat(m_UpdateDateTime) + " " + m_UpdateDateTime.Hour.ToString("D2") + ":" + m_UpdateDateTime.Minute.ToString("D2") + ":" + m_UpdateDateTime.Second.ToString("D2"));
            }



            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            sr.Close();
            sr.Dispose();
            sr = null;
        }

        /// <summary>
        /// Creates the application data folder if needed, then writes Setups.ini only when it does
        /// not yet exist. An existing file is never overwritten here. The content comes from the
        /// current fields, in exactly the layout WriteSetups uses.
        /// </summary>
        public void WriteDefaultSetups()
        {
            var sePath = MainForm.APPLICATIONDATAFOLDER + "\\Setups.ini";
            if (Directory.Exists(MainForm.APPLICATIONDATAFOLDER) == false)
            {
                Directory.CreateDirectory(MainForm.APPLICATIONDATAFOLDER);
            }
            if (File.Exists(sePath))
            {
                return;
            }


            StreamWriter sr = new StreamWriter(sePath, false);
            try
            {
                sr.WriteLine("[state tag ch1lo]");
                for (int i = 0; i < m_StateTagList.ch1LoList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch1LoList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[state tag ch1hi]");
                for (int i = 0; i < m_StateTagList.ch1HiList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch1HiList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[state tag ch2lo]");
                for (int i = 0; i < m_StateTagList.ch2LoList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch2LoList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[state tag ch2hi]");
                for (int i = 0; i < m_StateTagList.ch2HiList.Count; i++)
                {
                    sr.WriteLine((string)m_StateTagList.ch2HiList[i]);
                }
                sr.WriteLine("");

                sr.WriteLine("[Preferences]");
                sr.WriteLine("Decimals=" + m_Decimals.ToString());
                sr.WriteLine("Degree=" + m_Degree);
                sr.WriteLine("CheckUpdate=" + m_CheckUpdate.ToString());
                
                sr.WriteLine("UpdateDateTime=" + ReturnCorrectDateFormat(m_UpdateDateTime) + " " + m_UpdateDateTime.Hour.ToString("D2") + ":" + m_UpdateDateTime.Minute.ToString("D2") + ":" + m_UpdateDateTime.Second.ToString("D2"));
            }



            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            sr.Close();
            sr.Dispose();
            sr = null;
        }

        /// <summary>
        /// Returns the battery voltage and sets displayBatteryValue through the out parameter. Both
        /// start at 0 and stay 0 when the raw reading is 255 or any step throws. The hardware
        /// revision string is decoded for every logger type, so an unparsable revision zeroes the
        /// result even for branches that never use HWRev.
        /// </summary>
        public static double CalculateBatteryValue(UUTDevice aDevice, out double displayBatteryValue)
        {
            double batteryVoltage = 0;
            displayBatteryValue = batteryVoltage;
            try
            {
                string hardVersion = enc.GetString(aDevice.CDLStaticInfo.b_HWrev);
                // The revision bytes are treated as a NUL-terminated string; anything after the
                // first NUL is cut off before parsing.
                int strLength = hardVersion.IndexOf('\0');
                if (strLength != -1)
                {
                    hardVersion = hardVersion.Substring(0, strLength);
                }

                double HWRev = System.Convert.ToDouble(hardVersion, System.Globalization.CultureInfo.InvariantCulture);
                byte cfgrev = aDevice.CDLStaticCfg.b_cfgrev;
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                {
                    if (aDevice.CDLRecordStatus.batt_lev != 255)
                    {
                        // A raw level scales as raw*6*11/10/256. For example, 128 gives
                        // 128*66/10/256 = 3.3. The display multiple is applied only when the
                        // reading is valid; otherwise the display value stays 0.
                        batteryVoltage = ((double)aDevice.CDLRecordStatus.batt_lev) * 6 * 11 / 10 / 256;
                        displayBatteryValue = batteryVoltage * m_BatteryDisplayMultiple;
                    }


                }
                else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
                {
                    // Older configuration revisions use the linear formula together with the
                    // pressure-display multiple. On newer revisions, the display value equals the
                    // voltage.
                    if (cfgrev < m_NeedMultiCalPoints_Revision)
                    {
                        if (aDevice.CDLRecordStatus.batt_lev != 255)
                        {
                            batteryVoltage = ((double)aDevice.CDLRecordStatus.batt_lev) * 6 * 11 / 10 / 256;
                        }
                        displayBatteryValue = batteryVoltage * m_BatteryDisplayMultiple_PressureDisplay;
                    }
                    else
                    {
                        if (HWRev >= NEWBATTERYHWREVISION_PRESSUREDISPLAYLOGGER)
                        {
                            if(aDevice.CDLRecordStatus.batt_lev != 255)
                            { 
                                batteryVoltage = ((double)aDevice.CDLRecordStatus.batt_lev) * 6 * 11 / 10 / 256;
                            }
                        }
                        else
                        {
                            if(aDevice.CDLRecordStatus.batt_lev != 255)
                            {
                                // Older hardware maps the raw level through the two-point line
                                // between (Battery_ADC_Lo, Battery_Voltage_Lo) and
                                // (Battery_ADC_Hi, Battery_Voltage_Hi).
                                batteryVoltage = CalculateValueByMandB(aDevice.CDLRecordStatus.batt_lev, Battery_ADC_Lo, Battery_Voltage_Lo, Battery_ADC_Hi, Battery_Voltage_Hi);
                            }
                        }
                        displayBatteryValue = batteryVoltage;
                    }
                }

                else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER 
                    || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER||
                    aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER|| aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
                {

                    if (aDevice.CDLRecordStatus.batt_lev != 255)
                    {
                        // These extreme-temperature families use a different scale. For example, a
                        // raw level of 128 gives 128/256*4.4 = 2.2.
                        batteryVoltage = ((double)aDevice.CDLRecordStatus.batt_lev) / 256 * 4.4;
                    }
                    displayBatteryValue = batteryVoltage;
                }
                else
                {
                    if (HWRev < NEWBATTERYHWREVISION)
                    {
                        if (aDevice.CDLRecordStatus.batt_lev != 255)
                        {
                            batteryVoltage = ((double)aDevice.CDLRecordStatus.batt_lev) * 6 * 11 / 10 / 256;
                        }
                        displayBatteryValue = batteryVoltage;

                    }
                    else
                    {
                        // Newer hardware reads batt_lev_live instead of batt_lev, with the same
                        // linear formula.
                        if (aDevice.CDLRecordStatus.batt_lev_live != 255)
                        {
                            batteryVoltage = ((double)aDevice.CDLRecordStatus.batt_lev_live) * 6 * 11 / 10 / 256;
                        }
                        displayBatteryValue = batteryVoltage;
                    }
                }

            }
            catch
            {
            }

            return batteryVoltage;
        }

        /// <summary>
        /// Evaluates the straight line through (x1,y1) and (x2,y2) at sens. For example, the points
        /// (100,1.0) and (200,2.0) give m=0.01 and b=0, so sens 150 returns 1.5. When x1 equals x2,
        /// the sentinel -999.99 is returned.
        /// </summary>
        public static double CalculateValueByMandB(System.UInt16 sens, System.UInt16 x1, float y1, System.UInt16 x2, float y2)
        {
            double returnSens = -999.99;
            float m = (float)1.0;
            float b = (float)0.0;

            try
            {
                // The UInt16 subtraction is done in int, so x2 below x1 gives a negative
                // difference and therefore a valid negative slope, not a wrap-around.
                if (x2 - x1 != 0)
                {
                    m = (y2 - y1) / (x2 - x1);
                    b = y2 - m * x2;
                    returnSens = m * sens + b;
                }
            }
            catch
            {

            }
            return returnSens;
        }

        /// <summary>
        /// Maps a unit name to a numeric pressure-scale code by case-insensitive substring search.
        /// The first match in the chain wins, and unmatched text returns 0, the same code as MPa.
        /// </summary>
        public int GetPressureType(string aStr)
        {
            int pressureType = 0;

            aStr = aStr.ToLower();

            if (aStr.Contains("mpa"))
            {
                pressureType = 0;
            }
            else if (aStr.Contains("kpa"))
            {
                pressureType = 1;
            }
            else if (aStr.Contains("millibar"))
            {
                pressureType = 6;
            }
            else if (aStr.Contains("bar"))
            {
                pressureType = 2;
            }
            else if (aStr.Contains("atm"))
            {
                pressureType = 3;
            }
            else if (aStr.Contains("psi"))
            {
                pressureType = 4;
            }
            else if (aStr.Contains("pascal"))
            {
                pressureType = 5;
            }

            else if (aStr.Contains("1h2o"))
            {
                pressureType = 7;
            }
            else if (aStr.Contains("mmhg"))
            {
                pressureType = 8;
            }
            else if (aStr.Contains("torr"))
            {
                pressureType = 9;
            }
            else if (aStr.Contains("inhg"))
            {
                pressureType = 10;
            }
            else if (aStr.Contains("cmhg"))
            {
                pressureType = 13;
            }
            else
            {

                pressureType = 0;
            }

            return pressureType;
        }


        /// <summary>
        /// Looks up the unit-range row for the serial's code and returns its default full and zero
        /// scales, converted to newScale. Both outputs stay 0 when no row matches or anything
        /// throws, including when no device is plugged in.
        /// </summary>
        public void GetDefaultFullAndZeroScale(string serialNo, int newScale, out float defaultFull, out float defaultZero)
        {
            int i;
            int oldScale = -1;
            float convertedFull = 0, convertedZero = 0;

            defaultFull = 0;
            defaultZero = 0;
            try
            {
                // Passing false means only the pressure-display logger types derive a non-empty
                // code from the serial.
                string code = GetCodeFromSerialNumber(m_PluggedInDevice.m_UUT_Info.m_LoggerName, serialNo, false);

                for (i = 0; i < m_Unit_Range_list.Count; i++)
                {
                 
                    AppDataStructureClass.UNIT_RANGE_S aUnitRange = ((AppDataStructureClass.UNIT_RANGE_S)m_Unit_Range_list[i]);
                    if (aUnitRange.code == code)
                    {
                      


                        defaultFull = (float)aUnitRange.defaultFullScale;
                        defaultZero = (float)aUnitRange.defaultZeroScale;
                        oldScale = GetPressureType(aUnitRange.scale_type);
                        // When the row's stored unit already equals newScale, the raw defaults are
                        // returned without conversion.
                        if (oldScale == newScale)
                            break;

                        // The conversion goes through MPa as a common unit: old unit to MPa, then
                        // MPa to the requested unit. Both values are narrowed to float.
                        convertedFull = (float)OtherScaleToMPA(defaultFull, oldScale);
                        defaultFull = (float)MPAToOtherScale(convertedFull, newScale);

                        convertedZero = (float)OtherScaleToMPA(defaultZero, oldScale);
                        defaultZero = (float)MPAToOtherScale(convertedZero, newScale);

                        break;
                    }

                }

            } catch
            {

            }
        }


        /// <summary>
        /// Builds a tag buffer of ST_TAGSZ+1 bytes, with each character stored as its low byte and
        /// the final byte set to 0 as a terminator. Text of ST_TAGSZ characters or fewer fits. Text
        /// of exactly ST_TAGSZ+1 characters has its last character overwritten by the terminator,
        /// and longer text throws IndexOutOfRangeException.
        /// </summary>
        private byte[] SetStateTag(UUTDevice aDevice, string tagText)
        {
            int j;
            byte[] expectedTag = new byte[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];

            for (j = 0; j < tagText.Length; ++j)
            {
                expectedTag[j] = (byte)tagText[j];
            }

            expectedTag[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ] = 0;

            return expectedTag;
        }



        /// <summary>
        /// On each tick, the scheduled start time is pushed forward to now whenever it has fallen
        /// into the past, so the picker never shows a start time that has already passed.
        /// </summary>
        private void recordlaterTimePickertimer_Tick(object sender, System.EventArgs e)
        {
            if (DateTime.Compare(this.recordlaterpagestartrecordtimedateTimePicker.Value, DateTime.Now) < 0)
            {
                this.recordlaterpagestartrecordtimedateTimePicker.Value = DateTime.Now;
            }
        }



  

      

        /// <summary>
        /// Writes the device's structures back to back into the temp config file, truncating any
        /// previous file. The order is static info, dynamic info, static config, application config
        /// and application config B, then padding, then calibration data chosen by gain support,
        /// multi-calibration and logger type. Every exception is swallowed, so callers get no
        /// signal of failure.
        /// </summary>
        public void SaveDeviceInforAndAppConfigToBinaryFile(UUTDevice aDevice)
        {
            try
            {
                int i;
                string folderName;


                folderName = MainForm.APPLICATIONDATAFOLDER + "\\" + m_TempConfigFileName;
                FileStream fs = new FileStream(folderName, FileMode.Create, FileAccess.Write, FileShare.None);
                byte[] bytes = StructureToByteArray(aDevice.CDLStaticInfo);
                fs.Write(bytes, 0, bytes.Length);

                bytes = StructureToByteArray(aDevice.CDLDynamicInfo);
                fs.Write(bytes, 0, bytes.Length);

                bytes = StructureToByteArray(aDevice.CDLStaticCfg);
                fs.Write(bytes, 0, bytes.Length);

                bytes = StructureToByteArray(aDevice.CDLAppConfig.m_Appl_Cfg);
                fs.Write(bytes, 0, bytes.Length);

                bytes = StructureToByteArray(aDevice.CDLAppConfig.m_Appl_Cfg_B);
                fs.Write(bytes, 0, bytes.Length);

                // The padding count is the length of m_SpareArray, or of m_SpareArray_2 for
                // gain-checking devices. The bytes written come from the buffer that was just
                // filled.
                if (aDevice.m_UUT_Info.m_NeedCheckGain == false)
                {
                    fs.Write(bytes, 0, m_SpareArray.Length);
                }
                else
                {
                    fs.Write(bytes, 0, m_SpareArray_2.Length);
                }

                if (aDevice.m_UUT_Info.m_NeedCheckGain == false)
                {
                    if (aDevice.m_DataHasMultiCalibration == false)
                    {
                        // The extreme-temperature families serialize their calibration with the
                        // extreme-logger layout; all other types use the standard layout.
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER 
                            || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
                        {
                            bytes = StructureToByteArray(aDevice.CDLCalibration_ExtremeLogger);
                        }
                        else
                        {
                            bytes = StructureToByteArray(aDevice.CDLCalibration);
                        }
                        fs.Write(bytes, 0, bytes.Length);
                        // After single calibration, the position moves to offset 256, so any
                        // pressure-display blocks below start there.
                        fs.Seek(256, SeekOrigin.Begin);
                    }
                    else
                    {
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER
    || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
                        {
                            bytes = StructureToByteArray(aDevice.CDLDefaultCalibrationForMultiCal_ExtremeLogger);
                            // For multi-calibration, only the first 4 bytes of the default
                            // calibration structure are written. These are followed by the fixed
                            // CalibrationB array and then the channel 1 and channel 2 lists, in
                            // that order.
                            fs.Write(bytes, 0, 4);
                            for (i = 0; i < aDevice.CDLCalibrationB.Length; i++)
                            {
                                bytes = StructureToByteArray(aDevice.CDLCalibrationB[i]);
                                fs.Write(bytes, 0, bytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan1.Count; i++)
                            {
                                bytes = StructureToByteArray((DCConfig.CData.CALBLK_B_EXTREMELOGGER)aDevice.m_CalibrationBs_Chan1[i]);
                                fs.Write(bytes, 0, bytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan2.Count; i++)
                            {
                                bytes = StructureToByteArray((DCConfig.CData.CALBLK_B_EXTREMELOGGER)aDevice.m_CalibrationBs_Chan2[i]);
                                fs.Write(bytes, 0, bytes.Length);
                            }
                        }
                        else
                        {
                            bytes = StructureToByteArray(aDevice.CDLDefaultCalibrationForMultiCal);
                            fs.Write(bytes, 0, 4);
                            for (i = 0; i < aDevice.CDLCalibrationB.Length; i++)
                            {
                                bytes = StructureToByteArray(aDevice.CDLCalibrationB[i]);
                                fs.Write(bytes, 0, bytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan1.Count; i++)
                            {
                                bytes = StructureToByteArray((DCConfig.CData.CALBLK_B)aDevice.m_CalibrationBs_Chan1[i]);
                                fs.Write(bytes, 0, bytes.Length);
                            }
                            for (i = 0; i < aDevice.m_CalibrationBs_Chan2.Count; i++)
                            {
                                bytes = StructureToByteArray((DCConfig.CData.CALBLK_B)aDevice.m_CalibrationBs_Chan2[i]);
                                fs.Write(bytes, 0, bytes.Length);
                            }
                        }

                        // Later blocks for multi-calibration devices start at offset 512.
                        fs.Seek(512, SeekOrigin.Begin);
                    }
                }
                else
                {
                    // Gain-checking devices below the multi-point revision write the gain
                    // calibration. At or above it, pressure types write the multiple-calibration
                    // block, barometers write the gain block, and any other type writes no
                    // calibration here.
                    if (aDevice.CDLStaticCfg.b_cfgrev < m_NeedMultiCalPoints_Revision)
                    {
                        bytes = StructureToByteArray(aDevice.CDLCalibrationWithGain);
                        fs.Write(bytes, 0, bytes.Length);
                    }
                    else
                    {
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                        {
                            bytes = StructureToByteArray(aDevice.CDLCalibrationMultipleCal);
                            fs.Write(bytes, 0, bytes.Length);
                        }
                        else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                        {
                            bytes = StructureToByteArray(aDevice.CDLCalibrationWithGain);
                            fs.Write(bytes, 0, bytes.Length);
                        }
                    }

                    fs.Seek(512, SeekOrigin.Begin);
                }

                // Both pressure-display types append the C application config; the transmitter
                // variant also adds its two output scale blocks after it.
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    bytes = StructureToByteArray(aDevice.CDLAppCfgC);
                    fs.Write(bytes, 0, bytes.Length);
                }

                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    bytes = StructureToByteArray(aDevice.CDLOutputScale);
                    fs.Write(bytes, 0, bytes.Length);

                    bytes = StructureToByteArray(aDevice.CDLOutputMAScale);
                    fs.Write(bytes, 0, bytes.Length);
                }

                // The position is moved to offset 768 just before closing; no further bytes are
                // written after this seek.
                fs.Seek(768, SeekOrigin.Begin);
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            catch
            {

            }
        }



    }
}
