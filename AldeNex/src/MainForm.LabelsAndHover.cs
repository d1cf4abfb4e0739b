/*
 * Builds the text and colours shown for a connected logger and swaps button images on hover.
 * SetSomeControlsForConnection is the entry point. It reads the device's configuration and status,
 * calls GetSampleRate, CalculateSampleTime and GetInputLabel (which uses GetExternalInputString),
 * and writes each value to both the main info panel and the record-mode wizard page through the
 * Set* helpers. The mouse handlers switch buttons between their normal and mouseover images and
 * set the cursor. The panel handlers show a "no logger" tooltip only while loggerinfor1textBox is
 * not dark blue, which is the state the disconnected branch leaves it in; they share the
 * m_ToolTipIsShown flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Text;
using System.Windows.Forms;



namespace AldeNex
{
    public partial class MainForm : Form
    {

        
      


        /// <summary>
        /// Maps the inputtyp code of external input chanNum to its range text. The codes are not in
        /// range order: 16 gives "4 - 20mA" and 17 gives "0 - 20mA". Any unlisted code returns an
        /// empty string. GetInputLabel only calls this with 0 or 1, and only when the code is
        /// neither 255 nor 0xFE.
        /// </summary>
        public string GetExternalInputString(UUTDevice aDevice, int chanNum)
        {
            string inputLabel_tmp = "";

            if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanNum].inputtyp == 0)
            {
                inputLabel_tmp = "500mV";
            }
            else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanNum].inputtyp == 1)
            {
                inputLabel_tmp = "1 V";
            }
            else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanNum].inputtyp == 2)
            {
                inputLabel_tmp = "5 V";
            }
            else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanNum].inputtyp == 3)
            {
                inputLabel_tmp = "10 V";
            }
            else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanNum].inputtyp == 17)
            {
                inputLabel_tmp = "0 - 20mA";
            }
            else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanNum].inputtyp == 16)
            {
                inputLabel_tmp = "4 - 20mA";
            }
            else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[chanNum].inputtyp == 18)
            {
                inputLabel_tmp = "10 - 50mA";
            }

            return inputLabel_tmp;
        }

        /// <summary>
        /// Returns the wizard-page text for channel chanNum, shaped as "CH n &lt;kind&gt;
        /// &lt;unit&gt; &lt;tag&gt;". Only 0 is channel 1; any other value is treated as channel 2.
        /// If the logger name matches no branch, the result is an empty string. Both channel tags
        /// are decoded on every call, whatever chanNum is.
        /// </summary>
        public string GetInputLabel(UUTDevice aDevice, Int32 chanNum)
        {
            String label = "";
            String icon = "";

            String dataString1 = "";
            String dataString2 = "";
            int strLen = 0;

            // The tag is a fixed-size byte buffer, so the decoded text is cut at the first NUL and
            // then trimmed. Example: bytes for "Tank A" followed by zeros give "Tank A". If the
            // buffer has no NUL, all of it is kept.
            dataString1 = enc.GetString(aDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag);
            strLen = dataString1.IndexOf('\0');

            if (strLen != -1)
            {
                dataString1 = dataString1.Substring(0, strLen);
            }
            dataString1 = dataString1.Trim();

            dataString2 = enc.GetString(aDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag);
            strLen = dataString2.IndexOf('\0');

            if (strLen != -1)
            {
                dataString2 = dataString2.Substring(0, strLen);
            }
            dataString2 = dataString2.Trim();

            // Plain pressure loggers get fixed channel words and no unit.
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
            {
                if (chanNum == 0)
                    label = "CH 1 Pressure " + dataString1;
                else
                    label = "CH 2 Temperature " + dataString2;

            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                if (chanNum == 0)
                {
                    // defaultUnit 0 to 10 picks the text of the matching unit button on the
                    // transmitter page, so the label uses the same wording as that page. Values
                    // outside 0 to 10 leave the unit empty, and the label then has two spaces
                    // before the tag.
                    if (aDevice.CDLAppCfgC.defaultUnit == 0)
                        icon = xmitterStandardPageChan1PSIbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 1)
                        icon = xmitterStandardPageChan1kpabtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 2)
                        icon = xmitterStandardPageChan1mpabtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 3)
                        icon = xmitterStandardPageChan1barbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 4)
                        icon = xmitterStandardPageChan1atmbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 5)
                        icon = xmitterStandardPageChan1torrbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 6)
                        icon = xmitterStandardPageChan1mmhgbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 7)
                        icon = xmitterStandardPageChan1cmhgbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 8)
                        icon = xmitterStandardPageChan1inhgbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 9)
                        icon = xmitterStandardPageChan1millibarbtn.Text.Trim();
                    else if (aDevice.CDLAppCfgC.defaultUnit == 10)
                        icon = xmitterStandardPageChan1h2obtn.Text.Trim();

                    label = "CH 1 Pressure " + icon + " " + dataString1;
                }

                else
                {
                    // Bit 1 of w_LCDfunct gives °C and bit 3 gives °F. Bit 3 is tested second, so
                    // it wins when both are set: w_LCDfunct 0x0A gives "°F". If neither bit is
                    // set, the unit is left blank.
                    if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1) & 1) != 0)
                        icon = "°C";
                    if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3) & 1) != 0)
                        icon = "°F";

                    label = "CH 2 Temperature " + icon + " " + dataString2;
                }
            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
            {
                if (chanNum == 0)
                {
                    // Input codes 255 and 0xFE (254) take the pressure-unit path. Any other code
                    // labels the channel as an external input with its range text.
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFE)
                    {
                        // icon_sel is matched against exact values, not bit masks. Both 0xC000 and
                        // 0x8000 select kPa, and any other value leaves the unit blank. These
                        // button texts are not trimmed, unlike the ones in the transmitter branch.
                        if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 0x1000)
                            icon = barometricChan1pagepsibtn.Text;
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 0xC000 || aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 0x8000)
                            icon = barometricChan1pagekpabtn.Text;
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 1)
                            icon = barometricChan1pagebarbtn.Text;
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 3)
                            icon = barometricChan1pagembarbtn.Text;
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 24)
                            icon = barometricChan1pageatmbtn.Text;
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 128)
                            icon = barometricChan1pageinhgbtn.Text;
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 2048)
                            icon = barometricChan1pagemmhgbtn.Text;

                        label = "CH 1 Pressure " + icon + " " + dataString1;
                    }
                    else
                    {
                        // Example: inputtyp 16 with tag "Line" gives "CH 1 4 - 20mA Line".
                        icon = GetExternalInputString(aDevice, 0);
                        label = "CH 1 " + icon + " " + dataString1;
                    }
                }
                else
                {
                    // Channel 2 follows the same 255/0xFE split, but its unit comes from the
                    // w_LCDfunct bits 1 and 3 rather than from icon_sel.
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 0xFE)
                    {
                        if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1) & 1) != 0)
                            icon = "°C";
                        if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3) & 1) != 0)
                            icon = "°F";

                        label = "CH 2 Temperature " + icon + " " + dataString2;

                    }
                    else
                    {
                        icon = GetExternalInputString(aDevice, 1);
                        label = "CH 2 " + icon + " " + dataString2;
                    }
                }
            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER
                || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER
                || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER
                || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY
                || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER
                || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER
                || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER
                || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)


            {
                // Covers the temperature/humidity and temperature-only models. For codes other
                // than 255/0xFE, both channels fall back to the external-input label.
                if (chanNum == 0)
                {
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFE)
                    {
                        // Only these two models show a unit on channel 1. The other models in this
                        // group show the tag alone.
                        if ((aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER)
                            || (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER))
                        {
                            // These two models read bit 0 of w_LCDfunct: set gives °C, clear gives
                            // °F. The unit is therefore never blank here, unlike the bit 1/bit 3
                            // test in the pressure branches.
                            if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct) & 1) != 0)
                                icon = "°C";
                            else
                                icon = "°F";
                            label = "CH 1 Temperature " + icon + " " + dataString1;
                        }
                        else
                            label = "CH 1 Temperature " + dataString1;

                    }
                    else
                    {
                        icon = GetExternalInputString(aDevice, 0);
                        label = "CH 1 " + icon + " " + dataString1;
                    }
                }
                else
                {
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 0xFE)
                    {
                        // Channel 2 reads as humidity only for the two temperature/humidity
                        // models. Every other model in this group labels channel 2 as temperature.
                        if ((aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER
                            || aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER))
                        {
                            label = "CH 2 Humidity %RH " + dataString2;
                        }
                        else
                            label = "CH 2 Temperature " + dataString2;
                    }
                    else
                    {
                        icon = GetExternalInputString(aDevice, 1);
                        label = "CH 2 " + icon + " " + dataString2;
                    }
                }

            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
            {
                // This model always gets fixed words with no unit, and its input codes are not
                // checked.
                if (chanNum == 0)
                    label = "CH 1 Temperature " + dataString1;
                else
                    label = "CH 2 Pressure " + dataString2;

            }

            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER)
            {
                // For event loggers, channel 1 is temperature only for codes 255/0xFE and a state
                // channel otherwise. Channel 2 is always a state channel.
                if (chanNum == 0)
                {
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFE)
                        label = "CH 1 Temperature " + dataString1;
                    else
                        label = "CH 1 State " + dataString1;
                }
                else
                {
                    label = "CH 2 State " + dataString2;
                }

            }


            // Empty when the logger name matched none of the branches above.
            return label;
        }

        /// <summary>
        /// Refreshes the info panel and the wizard-page summary for aDevice when dutConnected is
        /// true. Otherwise it collapses the panel, shows notConnectedmsg in red and disables the
        /// three action buttons. The panel itself is made visible in both cases.
        /// </summary>
        public void SetSomeControlsForConnection(UUTDevice aDevice, bool dutConnected, String notConnectedmsg)
        {
            String str = "";
            String str1 = "";
            String str2 = "";
            int strLen = 0;
            long duration = 0;


            int hour = 0;
            int min = 0;
            int sec = 0;
            int msecs = 0;
            long calSeconds = 0;
            long days = 0;
            long hours = 0;
            long mins = 0;


            SetVisible(loggerinforpanel, true);

            if (dutConnected)
            {
                // The visibility of the unit-tag box marks whether the panel is already in its
                // expanded layout. Resizing and showing the boxes therefore happens only on the
                // switch from the disconnected layout, not on every refresh.
                if (!loggerunittagtextBox.Visible)
                {
                    SetSize(loggerinforpanel, m_InforPanel_BigSize);
                    SetVisible(loggerrecordingtextBox, true);
                    SetVisible(loggerunittagtextBox, true);
                    SetVisible(loggerinfor2textBox, true);
                    SetVisible(loggerMemorytextBox, true);
                    SetVisible(loggerbatterytextBox, true);

                }

                // The unit tag is cut at the first NUL like the channel tags, but it is not
                // trimmed.
                str = enc.GetString(aDevice.CDLAppConfig.m_Appl_Cfg.b_unittag);
                strLen = str.IndexOf('\0');

                if (strLen != -1)
                {
                    str = str.Substring(0, strLen);
                }

                SetText(loggerunittagtextBox, str);
                SetColor(loggerunittagtextBox, DARKBLUE_COLOR);

                SetText(recordemodeWizardPageUnitTagtextBox, str);
                SetColor(recordemodeWizardPageUnitTagtextBox, DARKBLUE_COLOR);


                // The background of loggerinfor1textBox becomes dark blue here.
                // startrecordingpanel_MouseMove reads that colour to tell that a logger is
                // connected.
                SetText(loggerinfor1textBox, aDevice.m_UUT_Info.m_LoggerName_Displaying);
                SetColor(loggerinfor1textBox, DARKBLUE_COLOR);
                SetForeColor(loggerinfor1textBox, WHITE_COLOR);

                SetText(recordemodeWizardPageloggernametextBox, aDevice.m_UUT_Info.m_LoggerName_Displaying);
                SetColor(recordemodeWizardPageloggernametextBox, DARKBLUE_COLOR);

                // Bit 2 of rec_fl selects the yellow style with the status text alone. When the
                // bit is clear, the same LangCVT entry is prefixed with entry 10 and shown in dark
                // blue.
                if (((aDevice.CDLRecordStatus.rec_fl >> 2) & 1) == 1)
                {
                    str1 = LangCVT[PRESSUREDISPLAY_UNITS_NUMBER];

                    SetColor(loggerrecordingtextBox, YELLOW_COLOR);
                    SetForeColor(loggerrecordingtextBox, DARKBLUE_COLOR);

                    SetColor(recordemodeWizardPageRecordingstatustextBox, YELLOW_COLOR);
                    SetForeColor(recordemodeWizardPageRecordingstatustextBox, DARKBLUE_COLOR);



                }
                else
                {
                    str1 = LangCVT[10] + " " + LangCVT[PRESSUREDISPLAY_UNITS_NUMBER];

                    SetColor(loggerrecordingtextBox, DARKBLUE_COLOR);
                    SetForeColor(loggerrecordingtextBox, WHITE_COLOR);

                    SetColor(recordemodeWizardPageRecordingstatustextBox, DARKBLUE_COLOR);
                    SetForeColor(recordemodeWizardPageRecordingstatustextBox, WHITE_COLOR);



                }

                SetText(loggerrecordingtextBox, str1);
                SetText(recordemodeWizardPageRecordingstatustextBox, str1);

                // The serial text goes to both the main panel and the wizard page, and str2 is
                // then reused for the battery text.
                str2 = "S/No: " + aDevice.m_UUT_Info.m_SerialNumber;
                SetText(loggerinfor2textBox, str2);
                SetColor(loggerinfor2textBox, DARKBLUE_COLOR);

                SetText(recordemodeWizardPageSerialNotextBox, str2);
                SetColor(recordemodeWizardPageSerialNotextBox, DARKBLUE_COLOR);

                str2 = "";
                // For the transmitter model the memory boxes also take the battery box's width,
                // and the battery text stays empty because str2 is never appended to. Example:
                // unit tag 100, name 150, recording 100, serial 120 gives a width of 230. Other
                // models also subtract the battery width, so a battery box of 90 leaves 140.
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    int memoryWidth = loggerunittagtextBox.Width + loggerinfor1textBox.Width + loggerrecordingtextBox.Width - loggerinfor2textBox.Width;
                    Size aSize = new Size(memoryWidth, loggerMemorytextBox.Height);

                    SetSize(loggerMemorytextBox, aSize);
                    SetSize(recordemodeWizardPagememoryInfortextBox, aSize);
                }
                else
                {
                    int memoryWidth = loggerunittagtextBox.Width + loggerinfor1textBox.Width + loggerrecordingtextBox.Width - loggerinfor2textBox.Width - loggerbatterytextBox.Width;
                    Size aSize = new Size(memoryWidth, loggerMemorytextBox.Height);

                    SetSize(loggerMemorytextBox, aSize);
                    SetSize(recordemodeWizardPagememoryInfortextBox, aSize);


                    // Battery text is the LangCVT[14] label plus ": ", followed by a status word
                    // chosen below.
                    str2 = LangCVT[14] + ": ";

                    // batt_lev 255 together with a battery value of 0 is checked first.
                    // Extreme-temperature models show LangCVT[8] in red; other models show "---"
                    // in dark blue. batt_lev 255 with a non-zero value falls through to the value
                    // tests.
                    if ((aDevice.CDLRecordStatus.batt_lev == 255) && (aDevice.m_UUT_Info.m_BatteryValue == 0))
                    {
                        if ((aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER)
                            || (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                            || (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER))
                        {
                            str = LangCVT[8];

                            SetColor(loggerbatterytextBox, RED_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);

                            SetColor(recordemodeWizardPageBatteruInfortextBox, RED_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }
                        else
                        {
                            str = "---";

                            SetColor(loggerbatterytextBox, DARKBLUE_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);

                            SetColor(recordemodeWizardPageBatteruInfortextBox, DARKBLUE_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }

                    }
                    else if (aDevice.m_UUT_Info.m_BatteryValue < 1.0)
                    {
                        if ((aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER)
                            || (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                            || (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER))
                        {
                            str = LangCVT[8];

                            SetColor(loggerbatterytextBox, RED_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);

                            SetColor(recordemodeWizardPageBatteruInfortextBox, RED_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }
                        else
                        {
                            str = "";

                            SetColor(loggerbatterytextBox, DARKBLUE_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);

                            SetColor(recordemodeWizardPageBatteruInfortextBox, DARKBLUE_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }


                    }
                    else
                    {
                        // The thresholds are tested highest first. At or above m_BatteryGood the
                        // box shows green LangCVT[7]; at or above m_BatteryLow it shows yellow
                        // LangCVT[9]; below that it shows red LangCVT[8]. Example: good 3.0, low
                        // 2.7 and a value of 2.8 give yellow.
                        if (aDevice.m_UUT_Info.m_BatteryValue >= aDevice.m_UUT_Info.m_BatteryGood)
                        {
                            str = LangCVT[7];

                            SetColor(loggerbatterytextBox, LIMEGREEN_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);

                            SetColor(recordemodeWizardPageBatteruInfortextBox, LIMEGREEN_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }
                        else if (aDevice.m_UUT_Info.m_BatteryValue >= aDevice.m_UUT_Info.m_BatteryLow)
                        {
                            str = LangCVT[9];

                            SetColor(loggerbatterytextBox, YELLOW_COLOR);
                            SetForeColor(loggerbatterytextBox, DARKBLUE_COLOR);

                            SetColor(recordemodeWizardPageBatteruInfortextBox, YELLOW_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, DARKBLUE_COLOR);
                        }

                        else
                        {
                            str = LangCVT[8];

                            SetColor(loggerbatterytextBox, RED_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);

                            SetColor(recordemodeWizardPageBatteruInfortextBox, RED_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }
                    }

                    str2 += str;
                }

                SetText(loggerbatterytextBox, str2);
                SetText(recordemodeWizardPageBatteruInfortextBox, str2);

                // Memory text starts with the LangCVT[12] label. The extra leading space added
                // below leaves two spaces after the colon.
                str2 = LangCVT[12] + ": ";

                // When bit 15 of w_rec_mod_trig (0x8000) is set, the box shows LangCVT[15] in dark
                // blue instead of a free-memory percentage.
                if ((aDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 0x8000) == 0x8000)
                {
                    str2 += " " + LangCVT[15];

                    SetColor(loggerMemorytextBox, DARKBLUE_COLOR);
                    SetForeColor(loggerMemorytextBox, WHITE_COLOR);

                    SetColor(recordemodeWizardPagememoryInfortextBox, DARKBLUE_COLOR);
                    SetForeColor(recordemodeWizardPagememoryInfortextBox, WHITE_COLOR);


                }
                else
                {
                    // "F0" rounds to a whole percent, but the colour test uses the unrounded
                    // value. Example: 49.6 displays as "50%" yet still turns yellow because 49.6 <
                    // 50.0.
                    str2 += " " + aDevice.m_UUT_Info.m_FreeMemory.ToString("F0") + "% " + LangCVT[13];

                    if (aDevice.m_UUT_Info.m_FreeMemory < 50.0)
                    {
                        SetColor(loggerMemorytextBox, YELLOW_COLOR);
                        SetForeColor(loggerMemorytextBox, DARKBLUE_COLOR);

                        SetColor(recordemodeWizardPagememoryInfortextBox, YELLOW_COLOR);
                        SetForeColor(recordemodeWizardPagememoryInfortextBox, DARKBLUE_COLOR);
                    }
                    else

                    {
                        SetColor(loggerMemorytextBox, DARKBLUE_COLOR);
                        SetForeColor(loggerMemorytextBox, WHITE_COLOR);

                        SetColor(recordemodeWizardPagememoryInfortextBox, DARKBLUE_COLOR);
                        SetForeColor(recordemodeWizardPagememoryInfortextBox, WHITE_COLOR);

                    }
                }

                SetText(loggerMemorytextBox, str2);
                SetText(recordemodeWizardPagememoryInfortextBox, str2);

                // The sample rate is multiplied by 1000 and truncated to a long before it is split
                // into parts. Example: a rate of 0.5 becomes 500.
                duration = (long)(GetSampleRate(aDevice) * 1000f);

                ConvertSecToHourMinSec(duration, out hour, out min, out sec, out msecs);
                str = "";
                // Only non-zero parts are appended, separated by single spaces. Example: 0 h, 1
                // min, 30 s, 0 ms gives "1 Min 30 Sec". If every part is zero, the text after the
                // label is empty.
                if (hour != 0)
                    str = hour.ToString() + " Hr";
                if (min != 0)
                {
                    if (str != "")
                        str += " ";
                    str = str + min.ToString() + " Min";
                }
                if (sec != 0)
                {
                    if (str != "")
                        str += " ";
                    str = str + sec.ToString() + " Sec";
                }
                if (msecs != 0)
                {
                    if (str != "")
                        str += " ";
                    str = str + msecs.ToString() + " ms";
                }


                SetColor(recordemodeWizardPagesampleratetextBox, DARKBLUE_COLOR);
                SetForeColor(recordemodeWizardPagesampleratetextBox, WHITE_COLOR);
                SetText(recordemodeWizardPagesampleratetextBox, LangCVT[28] + ": " + str);

                // The out arguments come back in the order seconds, minutes, hours, days. Days are
                // shown only when above zero; the other parts are padded to two digits. Example: 0
                // days, 5 h, 3 min, 7 s gives "05h 03m 07s " with a trailing space.
                CalculateSampleTime(aDevice, out calSeconds, out mins, out hours, out days);

                str = "";
                if (days > 0)
                    str = days.ToString() + " Days ";
                str = str + hours.ToString("D2") + "h " + mins.ToString("D2") + "m " + calSeconds.ToString("D2") + "s ";

                SetColor(recordemodeWizardPagerecordtimetextBox, DARKBLUE_COLOR);
                SetForeColor(recordemodeWizardPagerecordtimetextBox, WHITE_COLOR);
                SetText(recordemodeWizardPagerecordtimetextBox, LangCVT[29] + ": " + str);


                // Channel labels are written only to the wizard-page boxes, not to the main info
                // panel.
                str = GetInputLabel(aDevice, 0);
                SetColor(recordemodeWizardPagechan1infortextBox, DARKBLUE_COLOR);
                SetForeColor(recordemodeWizardPagechan1infortextBox, WHITE_COLOR);
                SetText(recordemodeWizardPagechan1infortextBox, str);

                str = GetInputLabel(aDevice, 1);
                SetColor(recordemodeWizardPagechan2infortextBox, DARKBLUE_COLOR);
                SetForeColor(recordemodeWizardPagechan2infortextBox, WHITE_COLOR);
                SetText(recordemodeWizardPagechan2infortextBox, str);


                // These normal images are the same ones the mouse-leave handlers restore, so
                // hovering after connection stays consistent.
                SetEnable(startrecordingBtn, true);
                SetEnable(configbtn, true);
                SetEnable(stoprecordingbtn, true);

                SetBackGroundImage(configbtn, Properties.Resources.logger_setup__normal);
                SetBackGroundImage(startrecordingBtn, Properties.Resources.start_recording_normal);
                SetBackGroundImage(stoprecordingbtn, Properties.Resources.stop_recording_normal);

            }
            else
            {
                // loggerrecordingtextBox is shown and hidden together with the unit-tag box, so
                // either box serves as the marker of the expanded layout.
                if (loggerrecordingtextBox.Visible)
                {
                    SetSize(loggerinforpanel, m_InforPanel_SmallSize);
                    SetVisible(loggerrecordingtextBox, false);
                    SetVisible(loggerunittagtextBox, false);
                    SetVisible(loggerinfor2textBox, false);
                    SetVisible(loggerMemorytextBox, false);
                    SetVisible(loggerbatterytextBox, false);
                }

                SetText(loggerinfor1textBox, notConnectedmsg);
                SetText(loggerinfor2textBox, "");
                // The red background set here is what lets startrecordingpanel_MouseMove show the
                // "no logger" tooltip.
                SetColor(loggerinfor1textBox, RED_COLOR);
                SetForeColor(loggerinfor1textBox, WHITE_COLOR);
                SetEnable(startrecordingBtn, false);
                SetEnable(configbtn, false);
                SetEnable(stoprecordingbtn, false);

                SetBackGroundImage(configbtn, Properties.Resources.logger_setup_disable);
                SetBackGroundImage(startrecordingBtn, Properties.Resources.start_recording_disable);
                SetBackGroundImage(stoprecordingbtn, Properties.Resources.stop_recording_disable);

            }
            // Processes pending window messages so the new texts, colours and sizes are painted
            // before the method returns.
            Application.DoEvents();

        }

        /// <summary>
        /// Reads w_sampleper as a signed 16-bit code, so for example 0xFFF6 is read as -10.
        /// Negative codes are fixed rates: -10 gives 1.0, -5 gives 0.5, -2 gives 0.2, -1 gives 0.1,
        /// and any other negative code gives 1.0. Zero or positive codes are multiplied by
        /// MaxLimit.BASEPERIOD; for instance, a code of 6 with a period of 0.5 would give 3.0. If
        /// anything inside the try throws, the starting value 2.0 is returned.
        /// </summary>
        public float GetSampleRate(UUTDevice aDevice)
        {
            float sampRate = 2.0f;

            try
            {
                Int16 bcode = (Int16)aDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper;

                if (bcode < 0)
                {
                    if (bcode == -10)
                        sampRate = 1.0f;
                    else if (bcode == -5)
                        sampRate = 0.5f;
                    else if (bcode == -2)
                        sampRate = 0.2f;
                    else if (bcode == -1)
                        sampRate = 0.1f;
                    else
                        sampRate = 1.0f;
                }
                else
                    sampRate = (float)(bcode * aDevice.CDLAppConfig.MaxLimit.BASEPERIOD);
            }
            catch { }
            return sampRate;

        }



        /// <summary>
        /// Returns true for zero and negative sample-period codes and false for positive ones. A
        /// code of 0 therefore counts as fast, even though GetSampleRate turns it into a rate of 0.
        /// </summary>
        public static bool IsFastSampleRate(UUTDevice aDevice)
        {
            bool fasted = false;


            Int16 bcode = (Int16)aDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper;

            try
            {


                if (bcode > 0)
                {
                    fasted = false;
                }
                else
                    fasted = true;
            }
            catch
            {
                fasted = false;
            }

            return fasted;

        }




        /// <summary>
        /// Hover pair for the start button: enter shows the mouseover image with a hand cursor, and
        /// leave restores the normal image and the default cursor.
        /// </summary>
        private void startrecordingBtn_MouseEnter(object sender, EventArgs e)
        {
            startrecordingBtn.BackgroundImage = Properties.Resources.start_recording_mouseover;
            this.Cursor = Cursors.Hand;
        }

        private void startrecordingBtn_MouseLeave(object sender, EventArgs e)
        {
            startrecordingBtn.BackgroundImage = Properties.Resources.start_recording_normal;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The config hover pair leaves a wait cursor in place, so hovering cannot replace the busy
        /// indicator shown during a long operation.
        /// </summary>
        private void configbtn_MouseEnter(object sender, EventArgs e)
        {
            configbtn.BackgroundImage = Properties.Resources.logger_setup_mouseover;
            if (this.Cursor != Cursors.WaitCursor)
                this.Cursor = Cursors.Hand;
        }

        private void configbtn_MouseLeave(object sender, EventArgs e)
        {
            configbtn.BackgroundImage = Properties.Resources.logger_setup__normal;
            if (this.Cursor != Cursors.WaitCursor)
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hover pair for the stop button, matching the images that SetSomeControlsForConnection
        /// sets when a logger is connected.
        /// </summary>
        private void stoprecordingbtn_MouseEnter(object sender, EventArgs e)
        {
            stoprecordingbtn.BackgroundImage = Properties.Resources.stop_recording_mouseover;
            this.Cursor = Cursors.Hand;
        }

        private void stoprecordingbtn_MouseLeave(object sender, EventArgs e)
        {
            stoprecordingbtn.BackgroundImage = Properties.Resources.stop_recording_normal;
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Hover pair for the manage-data button. It only changes the image and the cursor.
        /// </summary>
        private void advancedBrarivanBtn_MouseEnter(object sender, EventArgs e)
        {
            advancedBrarivanBtn.BackgroundImage = Properties.Resources.manage_data_mouseover;
            this.Cursor = Cursors.Hand;
        }

        private void advancedBrarivanBtn_MouseLeave(object sender, EventArgs e)
        {
            advancedBrarivanBtn.BackgroundImage = Properties.Resources.manage_data_normal;
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Handles mouse moves over the three button panels. sender must be one of them, since it
        /// is mapped to its button and that button is then dereferenced. The tooltip appears only
        /// when the info box is not dark blue (disconnected), no tooltip is already showing, the
        /// wizard is on the choices page, and the pointer is inside the button rectangle inset by
        /// 20 pixels on each side. Example: a button at X 10 with width 100 accepts X values from
        /// 31 to 89.
        /// </summary>
        private void startrecordingpanel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel panel = (Panel)sender;
            Button button = null;

            if (panel == startrecordingpanel)
                button = startrecordingBtn;
            else if (panel == configbtnpanel)
                button = configbtn;
            else if (panel == stoprecordingbtnpanel)
                button = stoprecordingbtn;


            if (loggerinfor1textBox.BackColor != DARKBLUE_COLOR)
            {
                if (!m_ToolTipIsShown)
                {
                    if ((e.X > button.Location.X + 20) && (e.X < (button.Location.X + button.Size.Width - 20)))
                    {
                        if ((e.Y > button.Location.Y + 20) && (e.Y < (button.Location.Y + button.Size.Height - 20)))
                        {


                            if (applicationwzard.CurrentPage == choiceswizardPage)
                            {
                                choicestoolTip.Show(NOLOGGERPLUGGEDIN, panel, e.X + 2, e.Y + 5, 5000);
                                // Setting the flag stops the tooltip from being shown again on
                                // every later mouse move until MouseLeave clears it.
                                m_ToolTipIsShown = true;
                                this.Cursor = Cursors.No;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the mapped button is disabled, this clears the flag and hides the tooltip on the
        /// choices page. On any other page it sets the flag, which blocks MouseMove from showing
        /// the tooltip until a leave happens on the choices page. The cursor is reset in every
        /// case.
        /// </summary>
        private void startrecordingpanel_MouseLeave(object sender, EventArgs e)
        {
            Panel panel = (Panel)sender;
            Button button = null;

            if (panel == startrecordingpanel)
                button = startrecordingBtn;
            else if (panel == configbtnpanel)
                button = configbtn;
            else if (panel == stoprecordingbtnpanel)
                button = stoprecordingbtn;

            if (!button.Enabled)
            {
                if (applicationwzard.CurrentPage == choiceswizardPage)
                {
                    m_ToolTipIsShown = false;
                    choicestoolTip.Hide(panel);
                }
                else
                    m_ToolTipIsShown = true;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Record-now uses the same start-recording images as startrecordingBtn.
        /// </summary>
        private void recordNowBtn_MouseEnter(object sender, EventArgs e)
        {
            recordNowBtn.BackgroundImage = Properties.Resources.start_recording_mouseover;
            this.Cursor = Cursors.Hand;
        }

        private void recordNowBtn_MouseLeave(object sender, EventArgs e)
        {
            recordNowBtn.BackgroundImage = Properties.Resources.start_recording_normal;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hover pair for the record-later button, using its own normal and mouseover images.
        /// </summary>
        private void recordLaterBtn_MouseEnter(object sender, EventArgs e)
        {
            recordLaterBtn.BackgroundImage = Properties.Resources.record_later_mouseover;
            this.Cursor = Cursors.Hand;
        }

        private void recordLaterBtn_MouseLeave(object sender, EventArgs e)
        {
            recordLaterBtn.BackgroundImage = Properties.Resources.record_later_normal;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hover pair for the send-configuration button.
        /// </summary>
        private void sendcfgbtn_MouseEnter(object sender, EventArgs e)
        {
            sendcfgbtn.BackgroundImage = Properties.Resources.send_config_mouseover;
            this.Cursor = Cursors.Hand;
        }

        private void sendcfgbtn_MouseLeave(object sender, EventArgs e)
        {
            sendcfgbtn.BackgroundImage = Properties.Resources.send_config_normal;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hover pair for the resume button. Its resource names use a different letter case from
        /// the others.
        /// </summary>
        private void resumerecordbtn_MouseEnter(object sender, EventArgs e)
        {
            resumerecordbtn.BackgroundImage = Properties.Resources.Resume_MouseOver;
            this.Cursor = Cursors.Hand;
        }

        private void resumerecordbtn_MouseLeave(object sender, EventArgs e)
        {
            resumerecordbtn.BackgroundImage = Properties.Resources.Resume_normal;
            this.Cursor = Cursors.Default;
        }
    }
}
