/*
 * Fills the main form's logger panel and the record-mode wizard page from a connected device's
 * configuration and status, or resets them to a "not connected" state.
 * SetSomeControlsForConnection writes the unit tag, recording state, serial number, battery,
 * memory, sampling rate and recording duration, and calls GetInputLabel once for each of the two
 * channels. GetInputLabel decodes the null-padded channel tags and picks unit text by logger
 * model, sometimes by reading the caption of a unit button on a settings page. The button and
 * panel mouse handlers swap images and cursors, and the panel handlers share m_ToolTipIsShown to
 * show the no-logger tooltip once per hover. GetCodeFromSerialNumber takes a two-character code
 * from a serial number, and GetAvailableUnits looks that code up in m_Unit_Range_list.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Data;
using FTD2XX_NET;


using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Management;
using System.Net.Sockets;
using AldeNex.Utilities;
using AldeNex.Properties;

namespace AldeNex
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region basic function on this form 
        //-------------------------------------------------------------------------------------
        //Handle the channel infor, like pressure or temperature, unit, tag
        public string GetInputLabel(UUTDevice aDevice, int chanNum)
        {
            // Every local starts empty or zero, so a logger name that matches none of the branches
            // below returns an empty label.
            string input_label_tmp = "";
            string s_head_tag_tmp = "";
            string s1_head_tag_tmp = "";
            string str_tmp = "";
            int aIndex_tmp = 0;



            //the "chanNUm" value accepted here will be 0 or 1.


            //Get the head tags of each channel
            s_head_tag_tmp = enc.GetString(aDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag);
            //get the character before the specified
            aIndex_tmp = s_head_tag_tmp.IndexOf('\0');
            // IndexOf gives -1 when the decoded tag has no NUL terminator, that is, when it fills
            // the whole byte array; the full text is then kept and only trimmed.
            if (aIndex_tmp != -1)
            {
                // Keeps only the characters before the first NUL; for example, bytes decoding to
                // "TANK\0\0\0" leave "TANK".
                s_head_tag_tmp = s_head_tag_tmp.Substring(0, aIndex_tmp);
            }
            s_head_tag_tmp = s_head_tag_tmp.Trim();


            // The channel 2 tag is decoded the same way from ch[1]. Both tags are always decoded,
            // whatever chanNum is, so each branch can use the one it needs.
            s1_head_tag_tmp = enc.GetString(aDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag);
            aIndex_tmp = s1_head_tag_tmp.IndexOf('\0');
            if (aIndex_tmp != -1)
            {
                s1_head_tag_tmp = s1_head_tag_tmp.Substring(0, aIndex_tmp);
            }
            s1_head_tag_tmp = s1_head_tag_tmp.Trim();


            // The label depends on m_LoggerName. This if/else-if chain sets it for the pressure,
            // barometer and temperature/humidity families; the event logger is tested by a
            // separate if after the chain.
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
            {
                //Need to identify the unit
                if (chanNum == 0)
                {
                    // For this model the label has no unit text, only the channel name and the
                    // tag.
                    input_label_tmp = "CH 1 Pressure " + s_head_tag_tmp;
                }
                else
                {
                    input_label_tmp = "CH 2 Temperature " + s1_head_tag_tmp;
                }
            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                // Only 0 selects the first channel; any other chanNum value falls into the
                // second-channel branch.
                if (chanNum == 0)
                {
                    //Need to identify the unit
                    if (aDevice.CDLAppCfgC.defaultUnit == 0)
                    {
                        // The unit text is the trimmed caption of the transmitter page button that
                        // matches defaultUnit, for values 0 to 10. Any other value leaves str_tmp
                        // empty, and the label then holds two spaces between "Pressure" and the
                        // tag.
                        str_tmp = xmitterStandardPageChan1PSIbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 1)
                    {
                        str_tmp = xmitterStandardPageChan1kpabtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 2)
                    {
                        str_tmp = xmitterStandardPageChan1mpabtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 3)
                    {
                        str_tmp = xmitterStandardPageChan1barbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 4)
                    {
                        str_tmp = xmitterStandardPageChan1atmbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 5)
                    {
                        str_tmp = xmitterStandardPageChan1torrbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 6)
                    {
                        str_tmp = xmitterStandardPageChan1mmhgbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 7)
                    {
                        str_tmp = xmitterStandardPageChan1cmhgbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 8)
                    {
                        str_tmp = xmitterStandardPageChan1inhgbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 9)
                    {
                        str_tmp = xmitterStandardPageChan1millibarbtn.Text.Trim();
                    }
                    else if (aDevice.CDLAppCfgC.defaultUnit == 10)
                    {
                        str_tmp = xmitterStandardPageChan1h2obtn.Text.Trim();
                    }
                    // Example: with defaultUnit 3 and tag "LINE A", the result is "CH 1 Pressure "
                    // plus the bar button caption, a space, and "LINE A".
                    input_label_tmp = "CH 1 Pressure " + str_tmp + " " + s_head_tag_tmp;

                }
                else
                {
                    // The temperature unit comes from bits of w_LCDfunct: bit 1 gives °C and bit 3
                    // gives °F. Bit 3 is tested second, so it wins when both are set (for example
                    // 0x0A gives °F). If neither bit is set, no unit is shown.
                    if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1) & 0x01) != 0)
                    {
                        str_tmp = "°C";
                    }
                    if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3) & 0x01) != 0)
                    {
                        str_tmp = "°F";
                    }
                    input_label_tmp = "CH 2 Temperature " + str_tmp + " " + s1_head_tag_tmp;
                }
            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
            {
                // For the barometer, an inputtyp of 0xFF or 0xFE on an input labels it as pressure
                // or temperature; any other value takes its description from
                // GetExternalInputString.
                if (chanNum == 0)
                {
                    //Need to identify the unit
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFF ||
                        aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFE)
                    {
                        // icon_sel picks the barometric page button whose caption becomes the
                        // unit, and both 0xC000 and 0x8000 map to the kPa button. A value matching
                        // no case leaves the unit empty. These captions are not trimmed, unlike
                        // those in the transmitter branch.
                        if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0x1000)
                        {
                            str_tmp = barometricChan1pagepsibtn.Text;
                        }
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0xC000 ||
                            aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0x8000)
                        {
                            str_tmp = barometricChan1pagekpabtn.Text;
                        }
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0x1)
                        {
                            str_tmp = barometricChan1pagebarbtn.Text;
                        }
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0x3)
                        {
                            str_tmp = barometricChan1pagembarbtn.Text;
                        }
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0x18)
                        {
                            str_tmp = barometricChan1pageatmbtn.Text;
                        }
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0x80)
                        {
                            str_tmp = barometricChan1pageinhgbtn.Text;
                        }
                        else if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == (ushort)0x800)
                        {
                            str_tmp = barometricChan1pagemmhgbtn.Text;
                        }
                        input_label_tmp = "CH 1 Pressure " + str_tmp + " " + s_head_tag_tmp;
                    }
                    else
                    {
                        // The text returned for input 0 takes the place of the word "Pressure",
                        // giving "CH 1 <text> <tag>".
                        str_tmp = GetExternalInputString(aDevice, 0);
                        input_label_tmp = "CH 1 " + str_tmp + " " + s_head_tag_tmp;
                    }

                }
                else
                {
                    // The second channel runs the same input-type test on ext_inp[1], and falls
                    // back to the same °C/°F bit test as the pressure-display models.
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 0xFF ||
                        aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 0xFE)
                    {
                        if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1) & 0x01) != 0)
                        {
                            str_tmp = "°C";
                        }
                        if (((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3) & 0x01) != 0)
                        {
                            str_tmp = "°F";
                        }
                        input_label_tmp = "CH 2 Temperature " + str_tmp + " " + s1_head_tag_tmp;
                    }
                    else
                    {
                        // Same as the first channel, but with input index 1 and the second tag.
                        str_tmp = GetExternalInputString(aDevice, 1);
                        input_label_tmp = "CH 2 " + str_tmp + " " + s1_head_tag_tmp;
                    }
                }
            }
            else if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTENTTEMPHUMIDITYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER)
            {
                // This family covers several temperature and humidity models. Each channel first
                // checks whether its ext_inp entry is in external-input mode.
                if (chanNum == 0)
                {
                    //Need to identify the first channel is external input or not
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFF ||
                        aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFE)
                    {
                        // Only these two models put a unit in the first-channel label, and they
                        // read bit 0 of w_LCDfunct instead of bits 1 and 3. The unit defaults to
                        // °F and switches to °C when bit 0 is set: 0x01 gives °C, 0x00 gives °F.
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER ||
                            aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                        {
                            str_tmp = "°F";
                            if ((aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x01) != 0)
                                str_tmp = "°C";

                            input_label_tmp = "CH 1 Temperature " + str_tmp + " " + s_head_tag_tmp;
                        }
                        else
                        {
                            // The other models in this group get no unit text on channel 1.
                            input_label_tmp = "CH 1 Temperature " + s_head_tag_tmp;
                        }

                    }
                    else
                    {
                        str_tmp = GetExternalInputString(aDevice, 0);
                        input_label_tmp = "CH 1 " + str_tmp + " " + s_head_tag_tmp;
                    }
                }
                else
                {
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 0xFF ||
                        aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 0xFE)
                    {
                        // Only the two temp/humidity models label channel 2 as humidity; every
                        // other model in the group labels it as temperature.
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER ||
                            aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER)
                        {
                            input_label_tmp = "CH 2 Humidity %RH " + s1_head_tag_tmp;
                        }
                        else
                        {
                            input_label_tmp = "CH 2 Temperature " + s1_head_tag_tmp;
                        }
                    }
                    else
                    {
                        // For an external input on channel 2, the text returned for index 1
                        // replaces the measurement name.
                        str_tmp = GetExternalInputString(aDevice, 1);
                        input_label_tmp = "CH 2 " + str_tmp + " " + s1_head_tag_tmp;
                    }



                }
            }
            // This is a plain if, not another else-if, so a match here replaces whatever label the
            // chain above set.
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER)
            {
                if (chanNum == 0)
                {
                    // On the event logger, channel 1 reads as temperature when inputtyp is 0xFF or
                    // 0xFE, and as a state input otherwise.
                    if (aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFF ||
                        aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 0xFE)
                    {
                        // label as temp
                        input_label_tmp = "CH 1 Temperature " + s_head_tag_tmp;
                    }
                    else
                    {
                        //label as state
                        input_label_tmp = "CH 1 State " + s_head_tag_tmp;
                    }
                }
                else
                {
                    // Channel 2 of the event logger is always labelled as a state input, whatever
                    // its input type.
                    input_label_tmp = "CH 2 State " + s1_head_tag_tmp;
                }
            }

            // The result may be empty when no model branch matched.
            return input_label_tmp;
        }


        //-------------------------------------------------------------------------------------


        public void SetSomeControlsForConnection(UUTDevice aDevice, bool dutConnected, string notConnectedmsg)
        {
            int ret_index = 0;
            string str_tmp = "";
            string unitTag_str_tmp = "", loggerInfo = "";
            int hour_tmp = 0, minute_tmp = 0, second_tmp = 0;
            int totalSecond_tmp = 0;
            long tmpSeconds1 = 0;
            long tmpMinutes1 = 0;
            long tmpHours1 = 0;
            long tmpDays1 = 0;
            int InforPanelOriginalLocation_xValue_tmp = 0;
            // The info panel stays visible in both states; only its size and the set of text boxes
            // shown change between connected and not connected.
            SetVisible(loggerinforpanel, true);
            // If not connected, then need to disable all buttons.
            if (dutConnected)
            {
                // The visibility of the unit tag box acts as the marker for the large layout, so
                // the resize and the show calls run only when switching from the small layout.
                if (!loggerunittagtextBox.Visible)
                {
                    SetSize(loggerinforpanel, m_InforPanel_BigSize);    // for setting the size
                    SetVisible(loggerrecordingtextBox, true);   // for loggerrecordingInfor
                    SetVisible(loggerunittagtextBox, true);
                    SetVisible(loggerinfor2textBox, true);
                    SetVisible(loggerMemorytextBox, true);
                    SetVisible(loggerbatterytextBox, true);
                }

                //Unit tag
                unitTag_str_tmp = enc.GetString(aDevice.CDLAppConfig.m_Appl_Cfg.b_unittag);
                // The unit tag is cut at the first NUL like the channel tags, but it is not
                // trimmed, so any padding spaces stay in the displayed text.
                ret_index = unitTag_str_tmp.IndexOf('\0');
                if (ret_index != -1)
                {
                    unitTag_str_tmp = unitTag_str_tmp.Substring(0, ret_index);
                }

                // Each value is written both to the main info panel and to the matching
                // record-mode wizard page box, so the two views show the same text.
                SetText(loggerunittagtextBox, unitTag_str_tmp);
                SetColor(loggerunittagtextBox, DARKBLUE_COLOR);
                SetText(recordemodeWizardPageUnitTagtextBox, unitTag_str_tmp);
                SetColor(recordemodeWizardPageUnitTagtextBox, DARKBLUE_COLOR);

                //Set to configuration
                SetText(loggerinfor1textBox, aDevice.m_UUT_Info.m_LoggerName_Displaying);
                SetColor(loggerinfor1textBox, DARKBLUE_COLOR);
                // White text on the dark blue background; the not-connected branch sets this same
                // box to red, and the panel MouseMove handler reads that colour.
                SetForeColor(loggerinfor1textBox, WHITE_COLOR);
                SetText(recordemodeWizardPageloggernametextBox, aDevice.m_UUT_Info.m_LoggerName_Displaying);   // rec
                SetColor(recordemodeWizardPageloggernametextBox, DARKBLUE_COLOR);       // rec

                //if the logger is currently running, saying "Logging now..."
                if (((aDevice.CDLRecordStatus.rec_fl >> 2) & 0x01) == 0x01)  // if TRUE then  
                {
                    // Bit 2 of rec_fl set marks the logger as recording; for example, rec_fl 0x04
                    // gives (0x04 >> 2) & 1 = 1. That case shows
                    // LangCVT[PRESSUREDISPLAY_UNITS_NUMBER] alone on yellow, while the else branch
                    // prefixes LangCVT[10] and uses dark blue.
                    str_tmp = LangCVT[PRESSUREDISPLAY_UNITS_NUMBER];
                    SetColor(loggerrecordingtextBox, YELLOW_COLOR);
                    SetForeColor(loggerrecordingtextBox, DARKBLUE_COLOR);
                    SetColor(recordemodeWizardPageRecordingstatustextBox, YELLOW_COLOR);  // rec
                    SetForeColor(recordemodeWizardPageRecordingstatustextBox, DARKBLUE_COLOR);      // rec     
                }
                else
                {
                    str_tmp = LangCVT[10] + " " + LangCVT[PRESSUREDISPLAY_UNITS_NUMBER];
                    SetColor(loggerrecordingtextBox, DARKBLUE_COLOR);
                    SetForeColor(loggerrecordingtextBox, WHITE_COLOR);
                    SetColor(recordemodeWizardPageRecordingstatustextBox, DARKBLUE_COLOR);  // rec
                    SetForeColor(recordemodeWizardPageRecordingstatustextBox, WHITE_COLOR);      // rec     
                }
                // The recording text is written after the colour choice, so both boxes get the
                // same string.
                SetText(loggerrecordingtextBox, str_tmp);
                SetText(recordemodeWizardPageRecordingstatustextBox, str_tmp);  // rec

                //Serial Number  
                str_tmp = "S/No: " + aDevice.m_UUT_Info.m_SerialNumber;
                // The serial number is shown with an "S/No: " prefix in both the panel and the
                // wizard page.
                SetText(loggerinfor2textBox, str_tmp);
                SetColor(loggerinfor2textBox, DARKBLUE_COLOR);
                SetText(recordemodeWizardPageSerialNotextBox, str_tmp);      // rec
                SetColor(recordemodeWizardPageSerialNotextBox, DARKBLUE_COLOR);   // rec

                // Change panel size
                loggerInfo = "";
                // The transmitter model shows no battery reading. The memory box is widened into
                // the space the battery box would use, and the battery region is skipped, so
                // loggerInfo stays empty.
                if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    // Example: a unit tag box 400 wide and a serial box 150 wide give 250, and
                    // adding the widths of the name box and the recording box gives the new memory
                    // box width.
                    InforPanelOriginalLocation_xValue_tmp = loggerunittagtextBox.Width - loggerinfor2textBox.Width;
                    SetSize(loggerMemorytextBox, new Size(InforPanelOriginalLocation_xValue_tmp + loggerinfor1textBox.Width + loggerrecordingtextBox.Width,
                        loggerMemorytextBox.Height));

                    SetSize(recordemodeWizardPagememoryInfortextBox, new Size(InforPanelOriginalLocation_xValue_tmp + loggerinfor1textBox.Width + loggerrecordingtextBox.Width,
                        loggerMemorytextBox.Height));
                }
                else
                {
                    // Other models subtract the battery box width as well, so the memory box
                    // leaves room for it. For example, 400 - 150 - 100 = 150 before the name and
                    // recording widths are added.
                    InforPanelOriginalLocation_xValue_tmp = loggerunittagtextBox.Width - loggerinfor2textBox.Width - loggerbatterytextBox.Width;
                    SetSize(loggerMemorytextBox, new Size(InforPanelOriginalLocation_xValue_tmp + loggerinfor1textBox.Width + loggerrecordingtextBox.Width,
                        loggerMemorytextBox.Height));

                    SetSize(recordemodeWizardPagememoryInfortextBox, new Size(InforPanelOriginalLocation_xValue_tmp + loggerinfor1textBox.Width + loggerrecordingtextBox.Width,
                        loggerMemorytextBox.Height));

                    #region battery
                    // The battery text is LangCVT[14], a colon, and a status word chosen below.
                    loggerInfo = LangCVT[14] + ": ";
                    // A batt_lev of 0xFF together with a battery value of exactly 0.0 is shown as
                    // "---" on dark blue.
                    if ((aDevice.CDLRecordStatus.batt_lev == 0xFF) &&
                        (aDevice.m_UUT_Info.m_BatteryValue == 0.0f))
                    {
                        unitTag_str_tmp = "---";
                        SetColor(loggerbatterytextBox, DARKBLUE_COLOR);//DARKBLUE_COLOR
                        SetForeColor(loggerbatterytextBox, WHITE_COLOR);
                        SetColor(recordemodeWizardPageBatteruInfortextBox, DARKBLUE_COLOR);
                        SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                    }
                    else if (aDevice.m_UUT_Info.m_BatteryValue < 1.0f)
                    {
                        if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER)
                        {
                            unitTag_str_tmp = LangCVT[8];	//"Low"
                            SetColor(loggerbatterytextBox, RED_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);
                            SetColor(recordemodeWizardPageBatteruInfortextBox, RED_COLOR); 
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }
                        else
                        {
                            unitTag_str_tmp = "";
                            SetColor(loggerbatterytextBox, DARKBLUE_COLOR);
                            SetForeColor(loggerbatterytextBox, WHITE_COLOR);
                            SetColor(recordemodeWizardPageBatteruInfortextBox, DARKBLUE_COLOR);
                            SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                        }												
                    }

                    else if (aDevice.m_UUT_Info.m_BatteryValue >= aDevice.m_UUT_Info.m_BatteryGood)
                    {
                        unitTag_str_tmp = LangCVT[7]; //"Good"
                        SetColor(loggerbatterytextBox, LIMEGREEN_COLOR);				
                        SetForeColor(loggerbatterytextBox, WHITE_COLOR);
                        SetColor(recordemodeWizardPageBatteruInfortextBox, LIMEGREEN_COLOR); 
                        SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                    }
                    else if (aDevice.m_UUT_Info.m_BatteryValue >= aDevice.m_UUT_Info.m_BatteryLow)
                    {
                        unitTag_str_tmp = LangCVT[9]; //"OK"
                        SetColor(loggerbatterytextBox, YELLOW_COLOR);				
                        SetForeColor(loggerbatterytextBox, DARKBLUE_COLOR);
                        SetColor(recordemodeWizardPageBatteruInfortextBox, YELLOW_COLOR); 
                        SetForeColor(recordemodeWizardPageBatteruInfortextBox, DARKBLUE_COLOR);
                    }
                    else
                    {
                        unitTag_str_tmp = LangCVT[8];	//"Low"
                        SetColor(loggerbatterytextBox, RED_COLOR);
                        SetForeColor(loggerbatterytextBox, WHITE_COLOR);
                        SetColor(recordemodeWizardPageBatteruInfortextBox, RED_COLOR);
                        SetForeColor(recordemodeWizardPageBatteruInfortextBox, WHITE_COLOR);
                    }

                    // The status word chosen above is appended after the label and colon.
                    loggerInfo += unitTag_str_tmp;
                    #endregion
                }

                // For the transmitter model loggerInfo is still empty at this point, so both
                // battery boxes are cleared.
                SetText(loggerbatterytextBox, loggerInfo);
                SetText(recordemodeWizardPageBatteruInfortextBox, loggerInfo);

                #region memory
                //Memory
                loggerInfo = LangCVT[12] + ": ";
                // When bit 15 of w_rec_mod_trig is set (mask 0x8000), the memory text shows
                // LangCVT[15] instead of a free-memory percentage.
                if ((aDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 0x8000) == 0x8000)
                {
                    loggerInfo = loggerInfo + " " + LangCVT[15];
                    SetColor(loggerMemorytextBox, DARKBLUE_COLOR);
                    SetForeColor(loggerMemorytextBox, WHITE_COLOR);
                    SetColor(recordemodeWizardPagememoryInfortextBox, DARKBLUE_COLOR);
                    SetForeColor(recordemodeWizardPagememoryInfortextBox, WHITE_COLOR);
                }
                else
                {
                    // "F0" rounds to a whole percent, but the colour test uses the unrounded
                    // value. For example, 49.6 is shown as "50%" yet still gets the yellow
                    // background because 49.6 < 50.
                    loggerInfo = loggerInfo + " " + aDevice.m_UUT_Info.m_FreeMemory.ToString("F0") + "% " + LangCVT[13];
                    if (aDevice.m_UUT_Info.m_FreeMemory < 50.0f)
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

                SetText(loggerMemorytextBox, loggerInfo);
                SetText(recordemodeWizardPagememoryInfortextBox, loggerInfo);
                #endregion

                #region sampling interval

                // The sample period in seconds is w_sampleper multiplied by BASEPERIOD. For
                // example, if w_sampleper were 12 and BASEPERIOD 5, the total would be 60 seconds.
                totalSecond_tmp = aDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper * aDevice.CDLAppConfig.MaxLimit.BASEPERIOD;
                // The total is split into hour, minute and second parts, which are formatted
                // separately below.
                ConvertSecToHourMinSec(totalSecond_tmp, out hour_tmp, out minute_tmp, out second_tmp);
                //save the hour, min, sec separately....

                //"Sampling Rate: 3 Hr, 20 Min, 10 Sec"
                unitTag_str_tmp = "";
                // Only non-zero parts are added, each separated by a single space. For example,
                // hour 3, minute 0 and second 10 give "3 Hr 10 Sec", and a zero total leaves the
                // text empty after the colon.
                if (hour_tmp != 0)
                {
                    unitTag_str_tmp = hour_tmp.ToString() + " Hr";
                }
                if (minute_tmp != 0)
                {
                    if (unitTag_str_tmp != "") unitTag_str_tmp += " ";
                    unitTag_str_tmp = unitTag_str_tmp + minute_tmp.ToString() + " Min";
                }
                if (second_tmp != 0)
                {
                    if (unitTag_str_tmp != "") unitTag_str_tmp += " ";
                    unitTag_str_tmp = unitTag_str_tmp + second_tmp.ToString() + " Sec";
                }
                // The sampling rate is shown only on the record-mode wizard page, not in the main
                // info panel.
                SetColor(recordemodeWizardPagesampleratetextBox, DARKBLUE_COLOR);
                SetForeColor(recordemodeWizardPagesampleratetextBox, WHITE_COLOR);

                SetText(recordemodeWizardPagesampleratetextBox, LangCVT[28] + ": " + unitTag_str_tmp);  // rec
                #endregion

                #region recording interval
                //try to find the total time for recording....
                CalculateSampleTime(aDevice, out tmpSeconds1, out tmpMinutes1, out tmpHours1, out tmpDays1);


                //"Record Duration: 5 Days, 7Hr 5m 10 seconds"
                //then make the string to display...
                unitTag_str_tmp = "";
                // The days part appears only when it is positive. Hours, minutes and seconds are
                // always two digits via "D2", so 5 days 7 h 5 m 10 s becomes "5 Days 07h 05m 10s
                // ", with a trailing space.
                if (tmpDays1 > 0)
                {
                    unitTag_str_tmp = tmpDays1.ToString() + " Days ";
                }

                unitTag_str_tmp = unitTag_str_tmp + tmpHours1.ToString("D2") + "h " + tmpMinutes1.ToString("D2") + "m "
                    + tmpSeconds1.ToString("D2") + "s ";

                SetColor(recordemodeWizardPagerecordtimetextBox, DARKBLUE_COLOR);
                SetForeColor(recordemodeWizardPagerecordtimetextBox, WHITE_COLOR);
                // The duration text is prefixed with LangCVT[29] and shown only on the wizard
                // page.
                SetText(recordemodeWizardPagerecordtimetextBox, LangCVT[29] + ": " + unitTag_str_tmp);

                #endregion

                #region label for each channel

                // ** Label Property
                // Normal Device : Temperature / Pressure / Humidity / Other
                // CTemp Device :  Pressure / Temperature 
                //
                unitTag_str_tmp = GetInputLabel(aDevice, 0);
                // The channel boxes receive GetInputLabel for chanNum 0 and then 1, with the same
                // dark blue and white styling as the other fields.
                SetColor(recordemodeWizardPagechan1infortextBox, DARKBLUE_COLOR);  // rec
                SetForeColor(recordemodeWizardPagechan1infortextBox, WHITE_COLOR);      // rec
                SetText(recordemodeWizardPagechan1infortextBox, unitTag_str_tmp);   // rec
                // Channel 2 uses chanNum 1, which GetInputLabel treats as the second channel.
                unitTag_str_tmp = GetInputLabel(aDevice, 1);
                SetColor(recordemodeWizardPagechan2infortextBox, DARKBLUE_COLOR);   // rec
                SetForeColor(recordemodeWizardPagechan2infortextBox, WHITE_COLOR);      // rec
                SetText(recordemodeWizardPagechan2infortextBox, unitTag_str_tmp);   // rec   
                #endregion

               
               



                // When connected, the three action buttons are enabled and given their normal
                // images. The else branch disables them and swaps in the disabled images, so each
                // button's look matches its enabled state.
                SetEnable(startrecordingBtn, true);
                SetEnable(configbtn, true);
                SetEnable(stoprecordingbtn, true);

                SetBackGroundImage(configbtn, Resources.logger_setup__normal);
                SetBackGroundImage(startrecordingBtn, Resources.start_recording_normal);
                SetBackGroundImage(stoprecordingbtn, Resources.stop_recording_normal);
            }
            else
            {
                //Make it invisible..
                if (loggerrecordingtextBox.Visible)
                {
                    // The layout shrinks only if the recording box is currently visible, which
                    // mirrors the one-time switch in the connected branch.
                    SetSize(loggerinforpanel, m_InforPanel_SmallSize);  // for setting the size
                    SetVisible(loggerrecordingtextBox, false);  // for loggerrecordingInfor
                    SetVisible(loggerunittagtextBox, false);
                    SetVisible(loggerinfor2textBox, false);
                    SetVisible(loggerMemorytextBox, false);
                    SetVisible(loggerbatterytextBox, false);
                }

                // The message goes into the name box on a red background. Because that background
                // is no longer dark blue, the panel MouseMove handler will show the no-logger
                // tooltip.
                SetText(loggerinfor1textBox, notConnectedmsg);
                // Clears the serial number text left over from a previous connection.
                SetText(loggerinfor2textBox, "");
                SetColor(loggerinfor1textBox, RED_COLOR);
                SetForeColor(loggerinfor1textBox, WHITE_COLOR);


                SetEnable(startrecordingBtn, false);
                SetEnable(configbtn, false);
                SetEnable(stoprecordingbtn, false);

                SetBackGroundImage(configbtn, Resources.logger_setup_disable);
                SetBackGroundImage(startrecordingBtn, Resources.start_recording_disable);
                SetBackGroundImage(stoprecordingbtn, Resources.stop_recording_disable);
            }

            // DoEvents processes pending window messages, so the updated panel is repainted before
            // the caller continues.
            Application.DoEvents();
        }


        // Handle button images
        /// <summary>
        /// Mouse Enter the botton, button icon change to mouse over image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startrecordingBtn_MouseEnter(object sender, System.EventArgs e)
        {
            // Shows the hover image and the hand cursor; the matching MouseLeave handler restores
            // the normal image and the default cursor.
            startrecordingBtn.BackgroundImage = Resources.start_recording_mouseover;  //Mouse move over...
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        ///Mouse leave, button icon change to normal image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startrecordingBtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the normal image; the image set here must match the one used when the
            // button is enabled in SetSomeControlsForConnection.
            startrecordingBtn.BackgroundImage = Resources.start_recording_normal;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Mouse Enter the botton, button icon change to mouse over image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configbtn_MouseEnter(object sender, System.EventArgs e)
        {
            // The hover image is always applied.
            configbtn.BackgroundImage = Resources.logger_setup_mouseover;  //Mouse move over...
            // The cursor is changed only when the wait cursor is not showing, so a busy indicator
            // is not replaced by the hand.
            if (this.Cursor != System.Windows.Forms.Cursors.WaitCursor)
            {
                this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }
        /// <summary>
        ///Mouse leave, button icon change to normal image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configbtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the setup button's normal image.
            configbtn.BackgroundImage = Resources.logger_setup__normal;
            // Same wait-cursor guard as on enter, so leaving the button during a busy period keeps
            // the wait cursor.
            if (this.Cursor != System.Windows.Forms.Cursors.WaitCursor)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Mouse Enter the botton, button icon change to mouse over image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stoprecordingbtn_MouseEnter(object sender, System.EventArgs e)
        {
            // The stop button follows the same hover pattern as the start button, with no
            // wait-cursor check.
            stoprecordingbtn.BackgroundImage = Resources.stop_recording_mouseover;  //Mouse move over...
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        ///Mouse leave, button icon change to normal image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stoprecordingbtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the stop button's normal image and the default cursor.
            stoprecordingbtn.BackgroundImage = Resources.stop_recording_normal;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Mouse Enter the botton, button icon change to mouse over image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advancedBrarivanBtn_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the manage-data button.
            advancedBrarivanBtn.BackgroundImage = Resources.manage_data_mouseover;  //Mouse move over...
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        ///Mouse leave, button icon change to normal image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advancedBrarivanBtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the manage-data button's normal image and the default cursor.
            advancedBrarivanBtn.BackgroundImage = Resources.manage_data_normal;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }



        /// <summary>
        /// One handler serves the three panels behind the start, setup and stop buttons; the sender
        /// decides which button's bounds are tested.
        /// </summary>
        private void startrecordingpanel_MouseMove(object sender, MouseEventArgs e)
        {
            // The sender is cast directly to Panel, so the handler is meant only for panel events.
            System.Windows.Forms.Panel aPanel = (System.Windows.Forms.Panel)sender;
            System.Windows.Forms.Button aButtonObject = null;
            

            if (aPanel == startrecordingpanel)
            {
                aButtonObject = startrecordingBtn;
            }
            else if (aPanel == configbtnpanel)
            {
                aButtonObject = configbtn;
            }
            else if (aPanel == stoprecordingbtnpanel)
            {
                aButtonObject = stoprecordingbtn;
            }

            // The tooltip is considered only while the name box is not dark blue (the
            // not-connected state sets it red) and no tooltip is showing yet, so it is not
            // re-shown on every mouse move.
            if (loggerinfor1textBox.BackColor != DARKBLUE_COLOR && m_ToolTipIsShown == false)
            {
                // The pointer must lie inside the button shrunk by 20 px on each side, and the
                // choices page must be the current wizard page. For example, a button at (10,10)
                // sized 100×60 accepts X from 31 to 89 and Y from 31 to 49.
                if ((e.X > aButtonObject.Location.X + 20 && e.X < aButtonObject.Location.X + aButtonObject.Size.Width - 20) &&
                    (e.Y > aButtonObject.Location.Y + 20 && e.Y < aButtonObject.Location.Y + aButtonObject.Size.Height - 20) &&
                    applicationwzard.CurrentPage == choiceswizardPage)
                {
                    // if the logger is unplugged, 
                    choicestoolTip.Show(NOLOGGERPLUGGEDIN, aPanel, e.X + 2, e.Y + 5, 5000);
                    // The flag stays set until MouseLeave clears it, which limits the tooltip to
                    // one showing per hover.
                    m_ToolTipIsShown = true;
                    // The "no" cursor signals that the action is unavailable while no logger is
                    // plugged in.
                    this.Cursor = System.Windows.Forms.Cursors.No;  // change to no logger symbol
                }
            }
        }//startrecordingpanel_MouseMove
        /// <summary>
        /// Uses the same panel-to-button mapping as MouseMove.
        /// </summary>
        private void startrecordingpanel_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Panel aPanel = (Panel)sender;
            Button aButtonObject = null;
            if (aPanel == startrecordingpanel)
            {
                aButtonObject = startrecordingBtn;
            }
            else if (aPanel == configbtnpanel)
            {
                aButtonObject = configbtn;
            }
            else if (aPanel == stoprecordingbtnpanel)
            {
                aButtonObject = stoprecordingbtn;
            }

            // The tooltip flag changes only when the button is disabled. On the choices page the
            // flag is cleared and the tooltip hidden; on any other page the flag is set to true,
            // which stops MouseMove from showing a tooltip until a leave on the choices page
            // clears it.
            if (!aButtonObject.Enabled)
            {
                if (applicationwzard.CurrentPage == choiceswizardPage)
                {
                    m_ToolTipIsShown = false;
                    choicestoolTip.Hide(aPanel);
                }
                else
                {
                    m_ToolTipIsShown = true;
                }
            }
            // The cursor is reset in every case, undoing the "no" cursor set by MouseMove.
            this.Cursor = System.Windows.Forms.Cursors.Default;

        }//startrecordingpanel_MouseLeave

        #endregion basic function on this form

        #region mouse move event on the recording buttons in the second window named Logger info

        /// <summary>
        /// Mouse Enter the botton, button icon change to mouse over image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recordNowBtn_MouseEnter(object sender, System.EventArgs e)
        {
            // The record-now button reuses the start-recording hover image.
            recordNowBtn.BackgroundImage = Resources.start_recording_mouseover;  //Mouse move over...
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        ///Mouse leave, button icon change to normal image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recordNowBtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the normal start-recording image and the default cursor.
            recordNowBtn.BackgroundImage = Resources.start_recording_normal;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }



        /// <summary>
        /// Mouse Enter the botton, button icon change to mouse over image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recordLaterBtn_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the record-later button.
            recordLaterBtn.BackgroundImage = Resources.record_later_mouseover;  //Mouse move over...
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        ///Mouse leave, button icon change to normal image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recordLaterBtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the record-later button's normal image.
            recordLaterBtn.BackgroundImage = Resources.record_later_normal;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// WRITE: Mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendcfgbtn_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the send-configuration button.
            sendcfgbtn.BackgroundImage = Resources.send_config_mouseover;  //Mouse move over...
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// WRITE: Mouse Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendcfgbtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the send-configuration button's normal image and the default cursor.
            sendcfgbtn.BackgroundImage = Resources.send_config_normal;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }



        /// <summary>
        /// Mouse Enter the botton, button icon change to mouse over image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resumerecordbtn_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the resume button.
            resumerecordbtn.BackgroundImage = Resources.Resume_MouseOver;  //Mouse move over...
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        ///Mouse leave, button icon change to normal image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resumerecordbtn_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the resume button's normal image and the default cursor.
            resumerecordbtn.BackgroundImage = Resources.Resume_normal;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion mouse move event on the recording buttons in the second window named Logger info


        #region code and engineering units related
        // CODE DEFINITION --------------------------------------------------------------

        public string GetCodeFromSerialNumber(string loggerName, string serialNum, bool needToDisplaySerial)
        {
            string str_return = "";
            bool needToAdd = false;
            // The two pressure-display models always extract a code; for every other model the
            // needToDisplaySerial argument decides.
            if ((loggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || 
                (loggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER))
            {
                needToAdd = true;
            }
            else
            {
                needToAdd = needToDisplaySerial;
            }

            if (needToAdd)
            {
                // Only serial numbers longer than two characters yield a code, made of their last
                // two characters; for example, "12345AB" gives "AB". A serial of exactly two
                // characters gives an empty code.
                if (serialNum != "" && serialNum.Length > 2)
                {
                    str_return = serialNum.Substring(serialNum.Length - 2, 2);
                }

                // Only the first of the two characters is checked: "A7" is kept, while "7A" or
                // "00" becomes an empty code.
                if (str_return.Length > 0)
                {
                    // Code should alphabet. In the re-programming mode, SN is zero.
                    // To prevent the wrong Code, letter is only accepted.
                    bool tempStatus = Char.IsLetter(str_return[0]);
                    if (tempStatus == false)
                    {
                        str_return = "";
                    }
                }
            }
            // The result is empty when extraction is not requested, the serial is too short, or
            // the code does not start with a letter.
            return str_return;
        }

        public ushort GetAvailableUnits(string code)
        {
            int i;
            // Starts at 0, which is also the result when no entry in m_Unit_Range_list has a
            // matching code.
            ushort mAvailableUnit = 0x00;

            // Scans the list in order, casting each item to UNIT_RANGE_S; the break returns the
            // availableUnits of the first entry whose code matches exactly, so a later duplicate
            // code is ignored.
            for (i = 0; i < m_Unit_Range_list.Count; i++)
            {
                if (((AppDataStructureClass.UNIT_RANGE_S)(m_Unit_Range_list[i])).code == code)
                {
                    mAvailableUnit = ((AppDataStructureClass.UNIT_RANGE_S)(m_Unit_Range_list[i])).availableUnits;
                    break;
                }


            }

            // The return value is the availableUnits field of the matching entry, or 0 when none
            // matched.
            return (mAvailableUnit);
        }

        #endregion code and engineering units related

    }//MainForm
} // namespace AldeNex
