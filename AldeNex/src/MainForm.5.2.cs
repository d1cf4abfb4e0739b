/*
 * Fills the main form's configuration pages from a connected logger's stored configuration and
 * keeps the transmitter output-scale fields consistent when the user changes pressure units.
 * Load_Configuration reads tag byte buffers, bit flags and unit codes from the device's
 * configuration blocks, then writes only to the controls of the pages whose logger name matches
 * the device. For the pressure display transmitter it also converts the stored full and zero scale
 * into the default display unit and records that unit index in m_OutputScaleUnitBeforeChange. The
 * unit radio-button handler reads that field to convert the shown scale values from the old unit
 * to the new one through an MPa step, then updates it, so Load_Configuration must run before any
 * unit change is converted. The default button replaces both scale values with values looked up by
 * serial number, and the key-press handler limits what can be typed into a scale box.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using FTD2XX_NET;
using AdvancedWizard;
using System.Text;
using System.Management;

namespace AldeNex
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Copies one device's settings into the form's controls: common fields first, then the
        /// record rate and recording mode, then per-logger-type pages chosen by comparing
        /// m_LoggerName with each AppDataStructureClass constant, and finally the delayed-start
        /// time. The recording mode follows the top bit (32768) of w_rec_mod_trig: set checks the
        /// overwrite button, clear checks the stop-immediately button. All work sits in one try
        /// block, so the first exception shows its message and leaves every later control with its
        /// previous value, including the start-time timer, which stays off.
        /// </summary>
        private void Load_Configuration(UUTDevice device)
        {
            // Reused in turn for the unit tag, the record-rate text and the pressure range
            // caption, so each section must assign it before reading it.
            string tempStr = "";
            string tempStr1;
            string tempStr2;
            string unitStr = "";
            // Result of each search for the first NUL in a decoded fixed-size buffer; -1 means the
            // buffer had no terminator and the whole string is kept.
            int nullIndex = 0;
            // Scale index for the default pressure unit, later passed to MPAToOtherScale for the
            // transmitter's output scale. It keeps 0, the same index given to MPa below, when the
            // default unit matches no branch or the device is not a pressure display model.
            int AH = 0;
            // Trimmed text of the checked default-unit button, shown beside the transmitter's
            // scale boxes; unitStr keeps the untrimmed text for the chosen-unit label.
            string unitShortName = "";
            // Key into m_RecordRateCollection, the product of the sampling period and the base
            // period.
            int rateGroup;
            // True when bit 128 of the channel's b_proctyp byte is clear; for example 0x05 gives
            // true and 0x85 gives false.
            bool chan1PTSEnable;
            bool chan2PTSEnable;
            // True when the channel's external input type is 254 or 255. On most pages below a
            // true value makes the unit label and unit panel visible; on the event page it hides
            // the state-tag panel instead.
            bool chan1PTSHidden;
            bool chan2PTSHidden;
           
         
            try
            {
                //Common setting on every page, unit's tag, logger name...etc.
                SetColor(loggernametextBox, DARKBLUE_COLOR);
                // Shows the display form of the logger name, while every page test below compares
                // m_LoggerName.
                SetText(loggernametextBox, device.m_UUT_Info.m_LoggerName_Displaying);
                SetText(serialnumbervaluelabel, device.m_UUT_Info.m_SerialNumber);
                // The tag is a fixed-size byte buffer padded with NULs, so it is decoded with enc,
                // cut at the first NUL and trimmed; for example the bytes of "Room 1" followed by
                // zeros give "Room 1".
                tempStr = enc.GetString(device.CDLAppConfig.m_Appl_Cfg.b_unittag);
                nullIndex = tempStr.IndexOf('\0');
                if (nullIndex != -1)
                {
                   tempStr = tempStr.Substring(0, nullIndex);
                }
                tempStr = tempStr.Trim();
                SetText(unittagvaluetextBox, tempStr);

                //Record rate
                rateGroup = (int)device.CDLAppConfig.m_Appl_Cfg.w_sampleper * (int)device.CDLAppConfig.MaxLimit.BASEPERIOD;
                // Example: a w_sampleper of 4 and a BASEPERIOD of 15 give key 60. When the key is
                // known and its text is in the combo box, that item is selected; a known key whose
                // text is missing, or an unknown key, selects the first item; an empty combo box
                // gets no selection.
                if (m_RecordRateCollection.ContainsKey(rateGroup))
                {
                  tempStr =  m_RecordRateCollection[rateGroup];
                  if (recordratepageratebox.Items.Count > 0)
                  {
                    if (recordratepageratebox.Items.Contains(tempStr))
                    {
                        // FindStringExact matches the whole item text without regard to case, so
                        // it finds the item that Contains just confirmed.
                        recordratepageratebox.SelectedIndex = recordratepageratebox.FindStringExact(tempStr);
                    }
                    else
                    {
                        recordratepageratebox.SelectedIndex = 0;
                    }
                  }
                }
                else
                {
                    // The fallback runs for any sample period with no entry in
                    // m_RecordRateCollection.
                    if (recordratepageratebox.Items.Count > 0)
                      recordratepageratebox.SelectedIndex = 0;
                }           

                //Start Recording Mode part
                if ((device.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 32768) == 32768)
                    recordratepageoverwritebtn.Checked = true;
                else
                    recordratepagestopimmediatebtn.Checked = true;
                


                //scan the unit temperature measurement tag
                tempStr1 = enc.GetString(device.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag);
                // Both channel tags are decoded the same way as the unit tag and kept in tempStr1
                // and tempStr2, which are written only to the page that matches the logger type.
                nullIndex = tempStr1.IndexOf('\0');
                if (nullIndex != -1)
                {
                    tempStr1 = tempStr1.Substring(0, nullIndex);
                }
                tempStr1 = tempStr1.Trim();
                //scan the unit humidity measurement tag
                tempStr2 = enc.GetString(device.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag);
                nullIndex = tempStr2.IndexOf('\0');
                if (nullIndex != -1)
                {
                    tempStr2 = tempStr2.Substring(0, nullIndex);
                }
                tempStr2 = tempStr2.Trim();

                // Both enable flags are computed for every device, even those whose pages use only
                // channel 1.
                if ((device.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp & 128) == 0)
                    chan1PTSEnable = true;
                else
                    chan1PTSEnable = false;

                if ((device.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp & 128) == 0)
                    chan2PTSEnable = true;
                else
                    chan2PTSEnable = false;

                // Entry 0 of ext_inp belongs to channel 1 and entry 1 to channel 2, matching the
                // ch indexes used for the tags.
                if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 ||
                    device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254)
                    chan1PTSHidden = true;
                else
                    chan1PTSHidden = false;

                if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 ||
                    device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254)
                    chan2PTSHidden = true;
                else
                    chan2PTSHidden = false;
        

                // Both pressure display variants share the standard channel 1 page: tag, which
                // unit buttons are enabled, the default unit, the range caption and the
                // chosen-unit layout. This block must run before the transmitter block below,
                // which uses the AH and unitShortName it sets.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                    device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    SetText(xmitterStandardPageChan1TagtextBox, tempStr1);
                    //Get the corresponding display units
                    string[] tempUnitList = new string[m_PressureDisplay_Unit_Set[0].m_AvailabelUnits_S.Length];
                    // An empty code skips the lookup, so the match below uses whatever
                    // availableUnits already held in CDLAppCfgC.
                    string unitType = device.m_UUT_Info.m_Code;

                    UInt16 availUnits=0;
                    if (unitType != "")
                    {
                        // The mask is written back to the device object so the search below, and
                        // later code reading CDLAppCfgC, see the same value.
                        availUnits = GetAvailableUnits(unitType);
                        device.CDLAppCfgC.availableUnits = availUnits;
                    }
                    // The first entry whose mask equals the device's is copied. If none match,
                    // tempUnitList stays all null and the loop below leaves every unit button
                    // disabled.
                    for (int i = 0; i < m_PressureDisplay_Unit_Set.Length; i++)
                    {
                        if (device.CDLAppCfgC.availableUnits == m_PressureDisplay_Unit_Set[i].availabeUnits)
                        {
                            // tempUnitList is sized from entry 0's list, so the copy takes that
                            // many elements and the matching entry's list must be at least that
                            // long.
                            Array.Copy(m_PressureDisplay_Unit_Set[i].m_AvailabelUnits_S, tempUnitList, tempUnitList.Length);
                            break;
                        }
                    }

                    // Every radio button in the panel is disabled, then re-enabled if its text
                    // equals a listed unit ignoring case; other controls in the panel are left
                    // alone.
                    for (int i = 0; i < this.xmitterStandardPageChan1Unitpanel1.Controls.Count; i++)
                    {
                        object o = this.xmitterStandardPageChan1Unitpanel1.Controls[i];
                        // Comparing the exact type name matches only plain RadioButton controls,
                        // not types derived from it.
                        if (o.GetType().ToString() == "System.Windows.Forms.RadioButton")
                        {
                            ((RadioButton)o).Enabled = false;
                            for (int j2 = 0; j2 < tempUnitList.Length; j2++)
                            {
                                // Null slots come from a list shorter than the buffer or from no
                                // match, and are skipped.
                                if ((tempUnitList[j2] != null) && (((RadioButton)o).Text.ToUpper() == tempUnitList[j2].ToUpper()))
                                {
                                    ((RadioButton)o).Enabled = true;
                                    break;
                                }
                            }
                        }
                    }


                    
                    
                    //should set planned type to display
                    if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.PSI)
                    {
                        // Each branch checks one unit button and sets its scale index; for example
                        // a default of PSI checks the PSI button, sets AH to 4 and takes that
                        // button's text. A default matching no branch checks nothing and leaves
                        // unitStr empty, so the label below is blanked.
                        xmitterStandardPageChan1PSIbtn.Checked = true;
                        AH = 4;
                        unitShortName = this.xmitterStandardPageChan1PSIbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1PSIbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.KPA)
                    {
                        xmitterStandardPageChan1kpabtn.Checked = true;
                        AH = 1;
                        unitShortName = this.xmitterStandardPageChan1kpabtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1kpabtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.MPA)
                    {
                        xmitterStandardPageChan1mpabtn.Checked = true;
                        AH = 0;
                        unitShortName = this.xmitterStandardPageChan1mpabtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1mpabtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.BAR)
                    {
                        xmitterStandardPageChan1barbtn.Checked = true;
                        AH = 2;
                        unitShortName = this.xmitterStandardPageChan1barbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1barbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.ATM)
                    {
                        xmitterStandardPageChan1atmbtn.Checked = true;
                        AH = 3;
                        unitShortName = this.xmitterStandardPageChan1atmbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1atmbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.TORR)
                    {
                        xmitterStandardPageChan1torrbtn.Checked = true;
                        AH = 9;
                        unitShortName = this.xmitterStandardPageChan1torrbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1torrbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.MMHG)
                    {
                        xmitterStandardPageChan1mmhgbtn.Checked = true;
                        AH = 8;
                        unitShortName = this.xmitterStandardPageChan1mmhgbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1mmhgbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.CMHG)
                    {
                        xmitterStandardPageChan1cmhgbtn.Checked = true;
                        AH = 13;
                        unitShortName = this.xmitterStandardPageChan1cmhgbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1cmhgbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.INHG)
                    {
                        xmitterStandardPageChan1inhgbtn.Checked = true;
                        AH = 10;
                        unitShortName = this.xmitterStandardPageChan1inhgbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1inhgbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.MILLIBAR)
                    {
                        xmitterStandardPageChan1millibarbtn.Checked = true;
                        AH = 6;
                        unitShortName = this.xmitterStandardPageChan1millibarbtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1millibarbtn.Text;
                    }
                    else if (device.CDLAppCfgC.defaultUnit == (byte)AppDataStructureClass.PressureUnit.H2O)
                    {
                        xmitterStandardPageChan1h2obtn.Checked = true;
                        AH = 7;
                        unitShortName = this.xmitterStandardPageChan1h2obtn.Text.Trim();
                        unitStr = this.xmitterStandardPageChan1h2obtn.Text;
                    }
                    // Gets the untrimmed button text, while the transmitter's scale labels later
                    // get the trimmed unitShortName.
                    xmitterStandardPageChan1choosenUnitlabel.Text = unitStr;

                    //The sensor's pressure range, it it is --picked at the beginning of the device-- then device.m_UUT_Info.m_Code will have valid value
                    //else it will be "" 
                    if (device.m_UUT_Info.m_Code == "A0")
                    {
                        // Maps the two-character model code to a range caption: A0 to G0 are
                        // absolute psi ranges, H0 to N0 gauge psi ranges, O0 to R0 torr ranges.
                        // Each caption starts with the localized text from LangCVT; for example
                        // "C0" gives the PSIA caption followed by " 350 PSIA".
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 35 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "B0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 150 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "C0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 350 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "D0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 550 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "E0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 2000 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "F0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 5800 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "G0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 30000 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "H0")
                    {
                        // The gauge ranges also take their prefix from the PSIA language key.
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 35 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "I0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 150 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "J0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 350 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "K0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 550 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "L0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 2000 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "M0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 5800 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "N0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 30000 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "O0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 380 Torr";
                    }
                    else if (device.m_UUT_Info.m_Code == "P0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 760 Torr";
                    }
                    else if (device.m_UUT_Info.m_Code == "Q0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 760 TorrA";
                    }
                    else if (device.m_UUT_Info.m_Code == "R0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 760 TorrC";
                    }
                    else
                    {
                        // An empty or unknown code gives an empty range label on this page.
                        tempStr = "";
                    }
                    SetText(xmitterStandardPageChan1Rangelabel, tempStr);

                    Point p;
                    
                    // Places the chosen-unit label 8 pixels to the right of the static unit label,
                    // keeping its own vertical position.
                    p = new Point(xmitterStandardPageChan1Unitlabel.Location.X +
                        xmitterStandardPageChan1Unitlabel.Width + 8, xmitterStandardPageChan1choosenUnitlabel.Location.Y);
                    SetLocation(xmitterStandardPageChan1choosenUnitlabel, p);
                    // Called after the move, so it works from the label's new position and its new
                    // text.
                    ChangePanelSize(xmitterStandardPageChan1choosenUnitpanel, xmitterStandardPageChan1Unitlabel, xmitterStandardPageChan1choosenUnitlabel, 15);
                }

                // The plain pressure logger uses its own page; the range table is the same as
                // above except that an unknown or empty code shows only the localized PSIA
                // caption.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
                {
                    SetText(doorknobchan1tagtextBox, tempStr1);
                    doorknobchan1enablecheckBox.Checked = chan1PTSEnable;

                    if (device.m_UUT_Info.m_Code == "A0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 35 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "B0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 150 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "C0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 350 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "D0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 550 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "E0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 2000 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "F0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 5800 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "G0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 30000 PSIA";
                    }
                    else if (device.m_UUT_Info.m_Code == "H0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 35 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "I0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 150 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "J0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 350 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "K0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 550 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "L0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 2000 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "M0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 5800 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "N0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] + " 30000 PSIG";
                    }
                    else if (device.m_UUT_Info.m_Code == "O0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 380 Torr";
                    }
                    else if (device.m_UUT_Info.m_Code == "P0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 760 Torr";
                    }
                    else if (device.m_UUT_Info.m_Code == "Q0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 760 TorrA";
                    }
                    else if (device.m_UUT_Info.m_Code == "R0")
                    {
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsTorr] + " 760 TorrC";
                    }
                    else
                    {
                        // Unlike the pressure display branch, the fallback keeps the caption
                        // rather than clearing the label.
                        tempStr = LangCVT[(int)CDataManipulation.LanguageKey.BarometricEngUnitsPSIA] ;
                    }
                    SetText(doorknobchan1typelabel, tempStr);  
                }
                // Channel 2 of the same logger type goes to its own page.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER)
                {
                    SetText(doorknobpressurechan2pagetagbox, tempStr2);
                    doorknobpressurechan2pageenablebox.Checked = chan2PTSEnable;
                }

                // Applies to the pressure display logger only, not the transmitter variant, which
                // has no second channel handled here.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
                {
                    SetText(standardPressureDisplaypagechan2Tagbix, tempStr2);
                    standardPressureDisplaypagechan2Enablebox.Checked = chan2PTSEnable;

                    // Bit 1 of w_LCDfunct checks the °C button and bit 3 the °F button. Neither
                    // bit set leaves both buttons as they were; both set runs both assignments,
                    // with the °F one last.
                    if (((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1) & 1) != 0)
                        standardPressureDisplaypagechan2DegCBtn.Checked = true;
                    if (((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3) & 1) != 0)
                        standardPressureDisplaypagechan2DegFbtn.Checked = true;
                }

                // Relies on AH and unitShortName from the pressure display block above, which runs
                // for this same logger name.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    float f2;
                    // Turns the bytes of full_scale back into a float rather than converting the
                    // number.
                    f2 = BitConverter.ToSingle(BitConverter.GetBytes(device.CDLOutputScale.full_scale), 0);
                    // The stored value is treated as being in scale 1, the index this method gives
                    // to kPa, and is converted through MPa into the default unit's scale; for
                    // example a default of PSI converts from index 1 to index 4.
                    f2 = OtherScaleToMPA(f2, 1);
                    f2 = MPAToOtherScale(f2, AH);
                    // m_Decimals sets the digit count of the fixed-point format; for example 2
                    // gives "F2" and 150 shows as "150.00".
                    SetText(xmitterDisplayoutputscalepageoutputfullscaletextBox, f2.ToString("F" + m_Decimals));
                    SetText(xmitterDisplayoutputscalepageoutputfullscaleunitlabel, unitShortName);
                    // The unrounded float is kept apart from the rounded text shown in the box.
                    m_OutputFullScaleRealValue = f2;
                    f2 = BitConverter.ToSingle(BitConverter.GetBytes(device.CDLOutputScale.zero_scale), 0);
                    f2 = OtherScaleToMPA(f2, 1);
                    f2 = MPAToOtherScale(f2, AH);
                    SetText(xmitterDisplayoutputscalepageoutputloscaletextBox, f2.ToString("F" + m_Decimals));
                    SetText(xmitterDisplayoutputscalepageoutputloscaleunitlabel, unitShortName);
                    m_OutputLoScaleRealValue = f2;
                    // Records the unit of the numbers now shown, which the unit-change handler
                    // converts from.
                    m_OutputScaleUnitBeforeChange = AH;

                }

                // With the unit controls shown, bit 0 of w_LCDfunct chooses the °C button when set
                // and the °F button when clear; with them not shown, both buttons keep their
                // state.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER)
                {
                    SetText(tempHumidityPageChan1TagBox, tempStr1);
                    tempHumidityPageChan1EnableCheckbox.Checked = chan1PTSEnable;

                    if (chan1PTSHidden)
                    {
                        if (((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct) & 1) != 0)
                            tempHumidityPageChan1degCbtn.Checked = true;
                        else
                            tempHumidityPageChan1degFbtn.Checked = true;
                    }

                    tempHumidityPageChan1Temperaturelabel.Visible = chan1PTSHidden;
                    tempHumidityPageChan1unitPanel.Visible = chan1PTSHidden;
                }

                // Channel 2 here is humidity and has only a tag, an enable box and a label.
                if ((device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER))
                {
                    SetText(tempHumidityDisplayChan2pagetagbox, tempStr2);
                    tempHumidityDisplayChan2pageEnablebox.Checked = chan2PTSEnable;
                    tempHumidityDisplayChan2Humiditylabel.Visible = chan2PTSHidden;
                }

                // The variants without a display have no unit buttons, so only tag, enable state
                // and label visibility are set.
                if ((device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER))
                {
                    SetText(tempHumidityBlindChan1tagbox, tempStr1);
                    tempHumidityBlindChan1Enablebox.Checked = chan1PTSEnable;
                    tempHumidityBlindChan1Temperaturelabel.Visible = chan1PTSHidden;
                }

                if ((device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER))
                {
                    SetText(tempHumidityBlindChan2tagbox, tempStr2);
                    tempHumidityBlindChan2enablebox.Checked = chan2PTSEnable;
                    tempHumidityBlindChan2Humiditylabel.Visible = chan2PTSHidden;
                }

                // Uses the same bit 0 rule for °C and °F as the temperature and humidity page.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYLOGGER)
                {
                    SetText(temponlyDisplaypageChan1tagtextBox, tempStr1);
                    temponlyDisplaypageChan1EnableBox.Checked = chan1PTSEnable;
                    if (chan1PTSHidden)
                    {
                        if (((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct) & 1) != 0)
                            temponlyDisplaypageChan1DegCbtn.Checked = true;
                        else
                            temponlyDisplaypageChan1DegFbtn.Checked = true;
                    }
                    temponlyDisplaypagechan1Temperaturelabel.Visible = chan1PTSHidden;
                    temponlyDisplaypageChan1TemperatureUnitpanel.Visible = chan1PTSHidden;
                }

                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY)
                {
                    SetText(temponlyblindpagechan1tagbox, tempStr1);
                    temponlyblindpagechan1enablebox.Checked = chan1PTSEnable;
                    temponlyblindpagechan1temperaturelabel.Visible = chan1PTSHidden;

                }

                // This page has only a tag and an enable box for channel 1.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER)
                {
                    SetText(ruggedloggerpageChan1tagtextBox, tempStr1);
                    ruggedloggerpageChan1enablecheckBox.Checked = chan1PTSEnable;

                }

                // The one-channel and two-channel models share the channel 1 controls; only the
                // two-channel model fills channel 2 below.
                if ((device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER)
                    || (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                     )
                {
                    SetText(xtloggerchan1tagtextBox, tempStr1);
                    xtloggerchan1enablecheckBox.Checked = chan1PTSEnable;

                }

                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER)
                {
                    SetText(xtloggerChan2pagetagbox, tempStr2);
                    xtloggerChan2pageenablebox.Checked = chan2PTSEnable;

                }

                // With the unit controls shown, icon_sel of input 0 picks the unit button: 4096
                // psi, 49152 or 32768 kPa, 1 bar, 3 mbar, 24 atm, 128 inHg, 2048 mmHg. Any other
                // value checks nothing.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                {
                    SetText(barometricChan1pagetagbox, tempStr1);
                    barometricChan1pageenablebox.Checked = chan1PTSEnable;
                    if (chan1PTSHidden)
                    {
                        if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 4096)
                        {
                            barometricChan1pagepsibtn.Checked = true;
                            unitStr = barometricChan1pagepsibtn.Text;
                        }
                        else if ((device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 49152)
                            || (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 32768)
                            )
                        {
                            // Two icon_sel values select the same kPa button.
                            barometricChan1pagekpabtn.Checked = true;
                            unitStr = barometricChan1pagekpabtn.Text;
                        }
                        else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 1)
                        {
                            barometricChan1pagebarbtn.Checked = true;
                            unitStr = barometricChan1pagebarbtn.Text;
                        }
                        else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 3)
                        {
                            barometricChan1pagembarbtn.Checked = true;
                            unitStr = barometricChan1pagembarbtn.Text;
                        }
                        else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 24)
                        {
                            barometricChan1pageatmbtn.Checked = true;
                            unitStr = barometricChan1pageatmbtn.Text;
                        }
                        else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 128)
                        {
                            barometricChan1pageinhgbtn.Checked = true;
                            unitStr = barometricChan1pageinhgbtn.Text;
                        }
                        else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 2048)
                        {
                            barometricChan1pagemmhgbtn.Checked = true;
                            unitStr = barometricChan1pagemmhgbtn.Text;
                        }
                    }

                    barometricChan1pageunitlabel.Visible = chan1PTSHidden;
                    barometricChan1pageunitpanel.Visible = chan1PTSHidden;
                    // For a barometer logger unitStr is still empty unless a branch above matched,
                    // since the pressure display block that also sets it does not run for this
                    // type, so an unmatched or hidden unit blanks the label.
                    barometricChan1pagechoosenunitlabel.Text = unitStr;
                    ChangePanelSize(barometricChan1pagedisplayunitpanel, barometricChan1pageunitlabel, barometricChan1pagechoosenunitlabel, 40);

                }

                // Channel 2 uses the same bit 1 and bit 3 tests of w_LCDfunct as the pressure
                // display page.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER)
                {
                    SetText(barometricChan2pagetagbox, tempStr2);
                    barometricChan2pageenablebox.Checked = chan2PTSEnable;
                    if (chan2PTSHidden)
                    {
                        if (((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1) & 1) != 0)
                            barometricChan2pagedegcbtn.Checked = true;
                        if (((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3) & 1) != 0)
                            barometricChan2pagedegfbtn.Checked = true;
                    }

                    barometricChan2pagetemperaturelabel.Visible = chan2PTSHidden;
                    barometricChan2pagedegpanel.Visible = chan2PTSHidden;
                }

                #region Event Logger
                // The event logger's channel 1 page shows engineering units and high and low state
                // tags only when chan1PTSHidden is false, the opposite sense to the other pages.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER)
                {
                    SetText(eventchan1PageTagtextBox, tempStr1);
                    eventchan1PageEnablecheckBox.Checked = chan1PTSEnable;
                    
                    if (!chan1PTSHidden)
                    {
                        // Each byte is widened straight to a char with no encoding, then the
                        // string is cut at the first NUL; a zero-length buffer leaves the text box
                        // unchanged.
                        char[] tempArray1 = new char[device.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units.Length];
                        for (int i = 0; i < tempArray1.Length; i++)
                        {
                            tempArray1[i] = (char)device.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units[i];
                        }
                        string tempStr3 = new string(tempArray1);
                        if (tempStr3.Length > 0)
                        {
                            nullIndex = tempStr3.IndexOf('\0');
                            if (nullIndex != -1)
                            {
                                tempStr3 = tempStr3.Substring(0, nullIndex);
                            }
                            SetText(eventchan1PageengunittextBox, tempStr3);
                        }

                        string hi, lo;
                        hi = "";
                        lo = "";
                        // Each pass reads entry 0's low and high tags and clears and refills both
                        // combo boxes, so they end up showing entry 0's tags whatever the entry
                        // count; with no entries both boxes are left untouched.
                        for (int i = 0; i < device.CDLAppConfig.m_Appl_Cfg_B.st_tgs.Length; i++)
                        {
                            // The buffer takes its length from st_tg_lo and is reused for st_tg_hi
                            // at 645.
                            char[] tempArray2 = new char[device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo.Length];
                            for (int j2 = 0; j2 < tempArray2.Length; j2++)
                            {
                                tempArray2[j2] = (char)device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo[j2];
                            }
                            tempStr3 = new string(tempArray2);
                            if (tempStr3.Length > 0)
                            {
                                nullIndex = tempStr3.IndexOf('\0');
                                if (nullIndex != -1)
                                {
                                    tempStr3 = tempStr3.Substring(0, nullIndex);
                                }                                
                            }
                            // A zero-length buffer gives an empty low tag.
                            lo = tempStr3;

                            for (int j2 = 0; j2 < tempArray2.Length; j2++)
                            {
                                tempArray2[j2] = (char)device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi[j2];
                            }
                            tempStr3 = new string(tempArray2);
                            if (tempStr3.Length > 0)
                            {
                                nullIndex = tempStr3.IndexOf('\0');
                                if (nullIndex != -1)
                                {
                                    tempStr3 = tempStr3.Substring(0, nullIndex);
                                }
                            }

                            hi = tempStr3;
                            // Both combo boxes are cleared before refilling, so repeated loads do
                            // not pile up items.
                            eventchan1PagedigitalhitagcomboBox.Items.Clear();
                            eventchan1PagedigitallotagcomboBox.Items.Clear();
                            for (int j2 = 0; j2 < m_StateTagList.ch1HiList.Count; j2++)
                            {
                                eventchan1PagedigitalhitagcomboBox.Items.Add((string)m_StateTagList.ch1HiList[j2]);
                            }

                            // A device tag missing from the stored list is appended; for example
                            // the list OPEN, CLOSED and a device tag ON give three items with ON
                            // selected at index 2.
                            if (!m_StateTagList.ch1HiList.Contains(hi))
                            {
                                eventchan1PagedigitalhitagcomboBox.Items.Add(hi);
                            }
                            
                            // Selects the first item exactly equal to the device's tag, matching
                            // case.
                            if (eventchan1PagedigitalhitagcomboBox.Items.Count > 0)
                            {
                                for (int j2 = 0; j2 < eventchan1PagedigitalhitagcomboBox.Items.Count; j2++)
                                {
                                    if (hi == (string)eventchan1PagedigitalhitagcomboBox.Items[j2])
                                    {
                                        eventchan1PagedigitalhitagcomboBox.SelectedIndex = j2;
                                        break;
                                    }
                                }
                            }

                            // The low tag box is filled and selected by the same steps as the high
                            // tag box.
                            for (int j2 = 0; j2 < m_StateTagList.ch1LoList.Count; j2++)
                            {
                                eventchan1PagedigitallotagcomboBox.Items.Add((string)m_StateTagList.ch1LoList[j2]);
                            }

                            if (!m_StateTagList.ch1LoList.Contains(lo))
                            {
                                eventchan1PagedigitallotagcomboBox.Items.Add(lo);
                            }

                            if (eventchan1PagedigitallotagcomboBox.Items.Count > 0)
                            {
                                for (int j2 = 0; j2 < eventchan1PagedigitallotagcomboBox.Items.Count; j2++)
                                {
                                    if (lo == (string)eventchan1PagedigitallotagcomboBox.Items[j2])
                                    {
                                        eventchan1PagedigitallotagcomboBox.SelectedIndex = j2;
                                        break;
                                    }
                                }
                            }                            
                        }
                    }
                    // Set whether or not the state tags were loaded, so the panel hides when
                    // chan1PTSHidden is true.
                    eventchan1Pagestatetagpanel.Visible = !chan1PTSHidden;
                }
                #endregion

                //start logging time settings
                if (device.m_UUT_Info.m_DUT_SetTo_Future)
                {
                    // A device set to start later shows its stored start time; otherwise the
                    // picker shows the current time. A value outside the picker's allowed range
                    // throws and is reported by the catch below.
                    recordlaterpagestartrecordtimedateTimePicker.Value = device.m_UUT_Info.m_SampleTime;
                }
                else
                {
                    recordlaterpagestartrecordtimedateTimePicker.Value = DateTime.Now;
                }

                // Reached only when no step above threw.
                recordlaterTimePickertimer.Enabled = true;
            }
            catch (Exception err)
            {
                // Shows only the message text; the method returns normally and the form stays up.
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Restores the transmitter's default full and zero scale. The unit comes from the
        /// full-scale unit label and the serial from the plugged-in device's dynamic info, cut at
        /// the first NUL and trimmed; both go to GetDefaultFullAndZeroScale. The unit label and
        /// m_OutputScaleUnitBeforeChange are left as they are, so the unit handler treats the new
        /// numbers as in that unit. Any exception is swallowed with no message, and steps already
        /// done stay done.
        /// </summary>
        private void xmitterDisplayoutputscalepagedefaultbtn_Click(object sender, EventArgs e)
        {
            try
            {
                string unitStr = this.xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Text.Trim();
                // Looked up from the label's trimmed text; the unit-change handler instead passes
                // the button's Name.
                int pressureType = GetPressureType(unitStr);
                float outputFullScaleInDefaultValue = 0;
                float outputLoScaleInDefaultValue = 0;

                string serialStr = enc.GetString(m_PluggedInDevice.CDLDynamicInfo.b_serial);
                int nullIndex = serialStr.IndexOf('\0');
                if (nullIndex != -1)
                {
                    serialStr = serialStr.Substring(0, nullIndex);
                }
                serialStr = serialStr.Trim();
                GetDefaultFullAndZeroScale(serialStr, pressureType, out outputFullScaleInDefaultValue, out outputLoScaleInDefaultValue);
                
                SetText(xmitterDisplayoutputscalepageoutputfullscaletextBox, outputFullScaleInDefaultValue.ToString("F" + m_Decimals));
                // The real-value fields keep the unrounded floats, while the boxes show them
                // rounded to m_Decimals digits.
                m_OutputFullScaleRealValue = outputFullScaleInDefaultValue;
                SetText(xmitterDisplayoutputscalepageoutputloscaletextBox, outputLoScaleInDefaultValue.ToString("F" + m_Decimals));
                m_OutputLoScaleRealValue = outputLoScaleInDefaultValue;
            }
            catch { }
        }

        /// <summary>
        /// Handles a change of the chosen pressure unit. For the transmitter it converts both scale
        /// boxes from the unit in m_OutputScaleUnitBeforeChange to the new one through MPa; for
        /// example 100 in index 4 becomes OtherScaleToMPA(100, 4) and then MPAToOtherScale of that
        /// result into the new index. For the pressure display logger only the chosen-unit label
        /// changes.
        /// </summary>
        private void xmitterStandardPageChan1PSIbtn_CheckedChanged(object sender, EventArgs e)
        {
            int type = 0;
            float originalValue = 0;
            float convertedValue = 0;
            
            try
            {
                // Throws for a sender that is not a RadioButton, which the catch below reports.
                RadioButton rb = (RadioButton)sender;
                if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
                {
                    // The button being unchecked raises the same event with Checked false and is
                    // ignored, so each switch converts once.
                    if (rb.Checked)
                    {
                        // Choosing the unit already shown beside the scale does no conversion, so
                        // repeated clicks do not alter the values.
                        if (rb.Text.Trim() != this.xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Text.Trim())
                        {
                            // Takes the index from the button's Name, not its Text.
                            type = GetPressureType(rb.Name);
                            // An empty box is skipped and keeps its old unit label, yet
                            // m_OutputScaleUnitBeforeChange still moves to the new unit below.
                            if (xmitterDisplayoutputscalepageoutputfullscaletextBox.Text != "")
                            {
                                // Text that is not a number for the current culture throws, and
                                // the catch returns before m_OutputScaleUnitBeforeChange changes,
                                // so the old unit stays recorded.
                                originalValue = float.Parse(xmitterDisplayoutputscalepageoutputfullscaletextBox.Text.Trim());
                                // Converts from the displayed rounded text, not from
                                // m_OutputFullScaleRealValue, so each switch starts from the value
                                // rounded to m_Decimals digits.
                                convertedValue = OtherScaleToMPA(originalValue, m_OutputScaleUnitBeforeChange);
                                convertedValue = MPAToOtherScale(convertedValue, type);
                                SetText(xmitterDisplayoutputscalepageoutputfullscaletextBox, convertedValue.ToString("F" + m_Decimals));
                                SetText(xmitterDisplayoutputscalepageoutputfullscaleunitlabel, rb.Text.Trim());
                                m_OutputFullScaleRealValue = convertedValue;
                            }

                            if (xmitterDisplayoutputscalepageoutputloscaletextBox.Text != "")
                            {
                                originalValue = float.Parse(xmitterDisplayoutputscalepageoutputloscaletextBox.Text.Trim());
                                convertedValue = OtherScaleToMPA(originalValue, m_OutputScaleUnitBeforeChange);
                                convertedValue = MPAToOtherScale(convertedValue, type);
                                SetText(xmitterDisplayoutputscalepageoutputloscaletextBox, convertedValue.ToString("F" + m_Decimals));
                                SetText(xmitterDisplayoutputscalepageoutputloscaleunitlabel, rb.Text.Trim());
                                m_OutputLoScaleRealValue = convertedValue;
                            }
                            
                            // Must follow both conversions so that each converts from the old
                            // unit.
                            m_OutputScaleUnitBeforeChange = type;
                        }

                        // Set even when no conversion was needed, so the label always shows the
                        // checked button's text.
                        xmitterStandardPageChan1choosenUnitlabel.Text = rb.Text;
                    }
                }
                else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER)
                {
                    // The pressure display logger has no output scale, so only the label changes.
                    xmitterStandardPageChan1choosenUnitlabel.Text = rb.Text;
                }
                // Runs for every logger type, including types for which neither branch above
                // changed the label.
                ChangePanelSize(xmitterStandardPageChan1choosenUnitpanel, xmitterStandardPageChan1Unitlabel, xmitterStandardPageChan1choosenUnitlabel, 15);


            }
            catch (Exception err)
            {
                // Reports the parse or cast error without undoing a box already updated above.
                MessageBox.Show(err.Message);
            }        
        }


        /// <summary>
        /// Filters keys typed into a scale box: a decimal point only when the text has none, a
        /// minus sign only into an empty box, and otherwise only numeric characters and backspace
        /// (char 8). Checks look at the whole text, not the caret position.
        /// </summary>
        private void xmitterDisplayoutputscalepageoutputfullscaletextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Splitting on '.' gives two or more parts once a point is present; for example
                // "12.5" gives two parts, so a second point is rejected.
                if (e.KeyChar == '.')
                {
                    string pressure= ((TextBox)sender).Text.Trim();
                    string[] temp = pressure.Split('.');
                    if (temp.Length >=2)
                    e.Handled = true;
                    // Returns whether or not the point was blocked, so the numeric check below
                    // never sees '.'.
                    return;

                }
                if (e.KeyChar == '-')
                {
                    string str = ((TextBox)sender).Text.Trim();
                    // Any existing text blocks the minus sign, so it can only be the first
                    // character typed.
                    if (str.Length >= 1) e.Handled = true;
                        return;
                }

                // Char.IsNumber accepts any Unicode numeric character, not only 0 to 9; everything
                // else except backspace is blocked, including other control keys.
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
                {
                    e.Handled = true;
                    return;
                }
            }
            catch { }
        }
    }
}
