/*
 * Fills the configuration form from a connected logger's stored settings and keeps the transmitter
 * output-scale fields consistent when the pressure unit changes. Load_Configuration reads a
 * UUTDevice in one pass. It decodes the tag strings, picks the record rate and wrap mode, then
 * fills only the channel widgets whose logger-name check matches, keeping m_LoadingConfiguration
 * raised the whole time. The values it leaves in m_OutputFullScaleRealValue,
 * m_OutputLoScaleRealValue and m_OutputScaleUnitBeforeChange are the state the two handlers below
 * read and update. The default-scale button recomputes both scale boxes from the plugged-in
 * device's serial, and the unit radio handler re-expresses both boxes in the newly checked unit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Xml.Serialization;

namespace AldeNex {
    public partial class MainForm : Form {
        /// <summary>
        /// Copies the settings held in device into the form's controls. The steps run in a fixed
        /// order because later blocks reuse values set by earlier ones: ch0 and ch1 hold the
        /// decoded channel tags, the extInp flags decide visibility, and pressureTypeIndex and
        /// currentPressureUnit from the display-unit block feed the transmitter output-scale block.
        /// </summary>
        private void Load_Configuration(UUTDevice device) {
            string s;
            string ch0, ch1;
            // Unit text for the chosen-unit labels. It stays empty when no unit branch below
            // matches.
            string unit = "";
            int i = 0;
            int slowper = 0;
            int j;
            bool deviceHadChannel0, deviceHadChannel1;
            bool extInp0Enablebox, extInp1Enablebox;
            // Stays 0 when defaultUnit is outside 0 to 10 or the display-unit block is skipped. 0
            // is also the index the MPa button maps to below.
            int pressureTypeIndex = 0;
            string currentPressureUnit = "";

            try {
                // Raised for the whole fill and cleared after the catch, so it is cleared even
                // when a step below throws.
                m_LoadingConfiguration = true;
                SetColor(loggernametextBox, DARKBLUE_COLOR);
                SetText(loggernametextBox,device.m_UUT_Info.m_LoggerName_Displaying);

                SetText(serialnumbervaluelabel,device.m_UUT_Info.m_SerialNumber);

                // The tag bytes are decoded with enc, cut at the first NUL terminator and trimmed.
                // A buffer with no NUL is used whole.
                s = enc.GetString(device.CDLAppConfig.m_Appl_Cfg.b_unittag);
                i = s.IndexOf('\0');
                if (i != -1) {
                    s = s.Substring(0, i);
                }
                s = s.Trim();
                SetText(unittagvaluetextBox, s);

                recordratepageratebox.Items.Clear();
                // The rate list is rebuilt on every load. Entries with negative keys are offered
                // only when the device's base period differs from m_Number_For_NormalNonFastSpeed.
                // With that value, only keys of zero or more are listed.
                if (device.CDLStaticInfo.w_base_per != m_Number_For_NormalNonFastSpeed) {
                    foreach (int item in m_RecordRateCollection.Keys) {
                        recordratepageratebox.Items.Add(m_RecordRateCollection[item]);
                    }
                } else {
                    foreach (int item in m_RecordRateCollection.Keys) {
                        if (item >= 0)
                            recordratepageratebox.Items.Add(m_RecordRateCollection[item]);
                    }
                }

                #region Transmitter and Display RecordRate
                // The stored sample period is read as a signed 16-bit value. A raw 0xFFFE becomes
                // -2 and is used directly as a record-rate key. A non-negative value is scaled by
                // BASEPERIOD, so w_sampleper 3 with a BASEPERIOD of 10 looks up key 30.
                Int16 tempb_base_per = (Int16)device.CDLAppConfig.m_Appl_Cfg.w_sampleper;
                if (tempb_base_per < 0) {
                    slowper = tempb_base_per;
                } else {
                    slowper = device.CDLAppConfig.m_Appl_Cfg.w_sampleper * device.CDLAppConfig.MaxLimit.BASEPERIOD;
                }
                // The matching rate text is selected only when its key exists and the filtered
                // list still contains it. A negative key hidden by the filter falls back to the
                // first entry, and so does an unknown key. An empty list leaves the selection
                // untouched.
                if (m_RecordRateCollection.ContainsKey(slowper)) {
                    s = m_RecordRateCollection[slowper];
                    if (recordratepageratebox.Items.Count > 0) {
                        if (recordratepageratebox.Items.Contains(s)) {
                            recordratepageratebox.SelectedIndex = recordratepageratebox.FindStringExact(s);
                        } else {
                            recordratepageratebox.SelectedIndex = 0;
                        }
                    }
                } else if (recordratepageratebox.Items.Count > 0) {
                    recordratepageratebox.SelectedIndex = 0;
                }
                #endregion Transmitter and Display RecordRate

                // Bit 0x8000 of the record-mode word chooses overwrite. With it clear, the
                // stop-immediately option is checked instead.
                if ((device.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig & 0x8000) == 0x8000) {
                    recordratepageoverwritebtn.Checked = true;
                } else {
                    recordratepagestopimmediatebtn.Checked = true;
                }

                // Both channel tags are decoded the same way as the unit tag: cut at the first
                // NUL, then trimmed.
                s = enc.GetString(device.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag);
                i = s.IndexOf('\0');
                if (i != -1) {
                    s = s.Substring(0, i);
                }
                s = s.Trim();
                ch0 = s;

                s = enc.GetString(device.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag);
                i = s.IndexOf('\0');
                if (i != -1) {
                    s = s.Substring(0, i);
                }
                s = s.Trim();
                ch1 = s;

                // A channel counts as enabled when bit 0x80 of its process type is clear. These
                // flags drive the per-logger enable check boxes below.
                if ((device.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp & 0x80) == 0) deviceHadChannel0 = true; else deviceHadChannel0 = false;

                if ((device.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp & 0x80) == 0) deviceHadChannel1 = true; else deviceHadChannel1 = false;

                // An external input counts as present when its input type is 254 or 255. These two
                // flags decide which unit and temperature widgets are shown or applied.
                if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 255 || device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].inputtyp == 254) extInp0Enablebox = true; else extInp0Enablebox = false;

                if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 255 || device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[1].inputtyp == 254) extInp1Enablebox = true; else extInp1Enablebox = false;

                #region Display Unit
                // Runs for both the pressure display logger and the pressure display transmitter
                // logger. It must stay ahead of the transmitter output-scale block, which reads
                // pressureTypeIndex and currentPressureUnit set here.
                if ((device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) || (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)) {
                    SetText(xmitterStandardPageChan1TagtextBox, ch0);
                    // Sized from the first unit set's name array, and Array.Copy below copies that
                    // many names from the matching set. If no set matches availableUnits, the
                    // array stays all null and every unit radio button ends up disabled.
                    string[] pressureDisplayAvailableUnits = new string[m_PressureDisplay_Unit_Set[0].m_AvailabelUnits_S.Length];

                    string modelCode = device.m_UUT_Info.m_Code;
                    UInt16 currentModelUnits = 0;
                    // With a model code, the available-unit mask is derived from it and written
                    // back into the device's CDLAppCfgC. With an empty code, the mask already
                    // stored there is used.
                    if (modelCode != "") {
                        currentModelUnits = GetAvailableUnits(modelCode);
                        device.CDLAppCfgC.availableUnits = currentModelUnits;
                    }
                    // Takes the first set whose mask equals the device's mask exactly.
                    for (i = 0; i < m_PressureDisplay_Unit_Set.Length; i++) {
                        if (device.CDLAppCfgC.availableUnits == m_PressureDisplay_Unit_Set[i].availabeUnits) {
                            Array.Copy(m_PressureDisplay_Unit_Set[i].m_AvailabelUnits_S, pressureDisplayAvailableUnits, pressureDisplayAvailableUnits.Length);
                            break;
                        }
                    }


                    // Each radio button in the unit panel is first disabled. It is re-enabled only
                    // if its text matches an available unit name, compared through ToUpper on both
                    // sides, and null names are skipped.
                    for (i = 0; i < xmitterStandardPageChan1Unitpanel1.Controls.Count; i++) {
                        Object for_Itera = xmitterStandardPageChan1Unitpanel1.Controls[i];
                        // The comparison is on the exact runtime type name, so controls of any
                        // other type, including subclasses of RadioButton, are left untouched.
                        if (for_Itera.GetType().ToString() == "System.Windows.Forms.RadioButton") {
                            ((RadioButton)for_Itera).Enabled = false;
                            for (j = 0; j < pressureDisplayAvailableUnits.Length; j++) {
                                if ((pressureDisplayAvailableUnits[j] != null) && (((RadioButton)for_Itera).Text.ToUpper() == pressureDisplayAvailableUnits[j].ToUpper())) {
                                    ((RadioButton)for_Itera).Enabled = true;
                                    break;
                                }
                            }
                        }
                    }
                    // defaultUnit picks the checked unit button and the pressureTypeIndex used for
                    // scale conversion. For example, 0 gives PSI with index 4, 1 gives kPa with
                    // index 1, and 3 gives bar with index 2. A value outside 0 to 10 checks no
                    // button, leaves the index at 0 and leaves both unit strings empty.
                    if (device.CDLAppCfgC.defaultUnit == 0) {
                        xmitterStandardPageChan1PSIbtn.Checked = true;
                        pressureTypeIndex = 4;
                        currentPressureUnit = xmitterStandardPageChan1PSIbtn.Text.Trim();
                        unit = xmitterStandardPageChan1PSIbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 1) {
                        xmitterStandardPageChan1kpabtn.Checked = true;
                        pressureTypeIndex = 1;
                        currentPressureUnit = xmitterStandardPageChan1kpabtn.Text.Trim();
                        unit = xmitterStandardPageChan1kpabtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 2) {
                        xmitterStandardPageChan1mpabtn.Checked = true;
                        pressureTypeIndex = 0;
                        currentPressureUnit = xmitterStandardPageChan1mpabtn.Text.Trim();
                        unit = xmitterStandardPageChan1mpabtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 3) {
                        xmitterStandardPageChan1barbtn.Checked = true;
                        pressureTypeIndex = 2;
                        currentPressureUnit = xmitterStandardPageChan1barbtn.Text.Trim();
                        unit = xmitterStandardPageChan1barbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 4) {
                        xmitterStandardPageChan1atmbtn.Checked = true;
                        pressureTypeIndex = 3;
                        currentPressureUnit = xmitterStandardPageChan1atmbtn.Text.Trim();
                        unit = xmitterStandardPageChan1atmbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 5) {
                        xmitterStandardPageChan1torrbtn.Checked = true;
                        pressureTypeIndex = 9;
                        currentPressureUnit = xmitterStandardPageChan1torrbtn.Text.Trim();
                        unit = xmitterStandardPageChan1torrbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 6) {
                        xmitterStandardPageChan1mmhgbtn.Checked = true;
                        pressureTypeIndex = 8;
                        currentPressureUnit = xmitterStandardPageChan1mmhgbtn.Text.Trim();
                        unit = xmitterStandardPageChan1mmhgbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 7) {
                        xmitterStandardPageChan1cmhgbtn.Checked = true;
                        pressureTypeIndex = 13;
                        currentPressureUnit = xmitterStandardPageChan1cmhgbtn.Text.Trim();
                        unit = xmitterStandardPageChan1cmhgbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 8) {
                        xmitterStandardPageChan1inhgbtn.Checked = true;
                        pressureTypeIndex = 10;
                        currentPressureUnit = xmitterStandardPageChan1inhgbtn.Text.Trim();
                        unit = xmitterStandardPageChan1inhgbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 9) {
                        xmitterStandardPageChan1millibarbtn.Checked = true;
                        pressureTypeIndex = 6;
                        currentPressureUnit = xmitterStandardPageChan1millibarbtn.Text.Trim();
                        unit = xmitterStandardPageChan1millibarbtn.Text;
                    } else if (device.CDLAppCfgC.defaultUnit == 10) {
                        xmitterStandardPageChan1h2obtn.Checked = true;
                        pressureTypeIndex = 7;
                        currentPressureUnit = xmitterStandardPageChan1h2obtn.Text.Trim();
                        unit = xmitterStandardPageChan1h2obtn.Text;
                    }
                    // currentPressureUnit holds the trimmed button text for the scale unit labels,
                    // while unit keeps the untrimmed text for this label.
                    xmitterStandardPageChan1choosenUnitlabel.Text = unit;
                    // ch0 held the channel 1 tag, which was already written to the text box above.
                    // From here on it carries the range text built from the model code:
                    // LangCVT[31] prefixes the PSI ranges and LangCVT[32] the Torr ranges. An
                    // unrecognised code gives an empty range label.
                    if (device.m_UUT_Info.m_Code == "A0") {
                        ch0 = LangCVT[31] + " 35 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "B0") {
                        ch0 = LangCVT[31] + " 150 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "C0") {
                        ch0 = LangCVT[31] + " 350 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "D0") {
                        ch0 = LangCVT[31] + " 550 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "E0") {
                        ch0 = LangCVT[31] + " 2000 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "F0") {
                        ch0 = LangCVT[31] + " 5800 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "G0") {
                        ch0 = LangCVT[31] + " 30000 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "H0") {
                        ch0 = LangCVT[31] + " 35 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "I0") {
                        ch0 = LangCVT[31] + " 150 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "J0") {
                        ch0 = LangCVT[31] + " 350 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "K0") {
                        ch0 = LangCVT[31] + " 550 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "L0") {
                        ch0 = LangCVT[31] + " 2000 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "M0") {
                        ch0 = LangCVT[31] + " 5800 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "N0") {
                        ch0 = LangCVT[31] + " 30000 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "O0") {
                        ch0 = LangCVT[32] + " 380 Torr";
                    } else if (device.m_UUT_Info.m_Code == "P0") {
                        ch0 = LangCVT[32] + " 760 Torr";
                    } else if (device.m_UUT_Info.m_Code == "Q0") {
                        ch0 = LangCVT[32] + " 760 TorrA";
                    } else if (device.m_UUT_Info.m_Code == "R0") {
                        ch0 = LangCVT[32] + " 760 TorrC";
                    } else {
                        ch0 = "";
                    }
                    SetText(xmitterStandardPageChan1Rangelabel,ch0);
                    // Places the chosen-unit label 8 pixels right of the unit label's right edge,
                    // keeping its own vertical position, before the panel is resized around both
                    // labels.
                    Point choosenUnitLocation = new Point(xmitterStandardPageChan1Unitlabel.Location.X + xmitterStandardPageChan1Unitlabel.Width + 8, xmitterStandardPageChan1choosenUnitlabel.Location.Y);
                    SetLocation(xmitterStandardPageChan1choosenUnitlabel,choosenUnitLocation);
                    ChangePanelSize(xmitterStandardPageChan1choosenUnitpanel, xmitterStandardPageChan1Unitlabel, xmitterStandardPageChan1choosenUnitlabel, 15);
                }
                // Writes the tag before ch0 is overwritten by the range lookup below.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) {
                    SetText(doorknobchan1tagtextBox, ch0);
                    doorknobchan1enablecheckBox.Checked = deviceHadChannel0;
                    #region Set PressureType
                    // Uses the same model-code table as the display block, except that an
                    // unrecognised code shows LangCVT[31] alone instead of an empty string.
                    if (device.m_UUT_Info.m_Code == "A0") {
                        ch0 = LangCVT[31] + " 35 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "B0") {
                        ch0 = LangCVT[31] + " 150 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "C0") {
                        ch0 = LangCVT[31] + " 350 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "D0") {
                        ch0 = LangCVT[31] + " 550 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "E0") {
                        ch0 = LangCVT[31] + " 2000 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "F0") {
                        ch0 = LangCVT[31] + " 5800 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "G0") {
                        ch0 = LangCVT[31] + " 30000 PSIA";
                    } else if (device.m_UUT_Info.m_Code == "H0") {
                        ch0 = LangCVT[31] + " 35 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "I0") {
                        ch0 = LangCVT[31] + " 150 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "J0") {
                        ch0 = LangCVT[31] + " 350 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "K0") {
                        ch0 = LangCVT[31] + " 550 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "L0") {
                        ch0 = LangCVT[31] + " 2000 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "M0") {
                        ch0 = LangCVT[31] + " 5800 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "N0") {
                        ch0 = LangCVT[31] + " 30000 PSIG";
                    } else if (device.m_UUT_Info.m_Code == "O0") {
                        ch0 = LangCVT[32] + " 380 Torr";
                    } else if (device.m_UUT_Info.m_Code == "P0") {
                        ch0 = LangCVT[32] + " 760 Torr";
                    } else if (device.m_UUT_Info.m_Code == "Q0") {
                        ch0 = LangCVT[32] + " 760 TorrA";
                    } else if (device.m_UUT_Info.m_Code == "R0") {
                        ch0 = LangCVT[32] + " 760 TorrC";
                    } else {
                        ch0 = LangCVT[31];
                    }
                    #endregion
                    SetText(doorknobchan1typelabel,ch0);
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSURELOGGER) {
                    SetText(doorknobpressurechan2pagetagbox,ch1);
                    doorknobpressurechan2pageenablebox.Checked = deviceHadChannel1;
                }

                // Channel 2 of the pressure display logger takes ch1, which no block above
                // overwrites.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) {
                    SetText(standardPressureDisplaypagechan2Tagbix,ch1);
                    standardPressureDisplaypagechan2Enablebox.Checked = deviceHadChannel1;
                    // w_LCDfunct bits are tested one at a time: bit 1 checks the °C button and bit
                    // 3 checks the °F button. Each button is only ever set to checked here, so
                    // with neither bit set both buttons keep their previous state.
                    if ((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1 & 0x1) != 0) {
                        standardPressureDisplaypagechan2DegCBtn.Checked = true;
                    }
                    if ((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3 & 0x1) != 0) {
                        standardPressureDisplaypagechan2DegFbtn.Checked = true;
                    }
                }

                // Relies on pressureTypeIndex and currentPressureUnit from the display-unit block,
                // which also runs for this logger name.
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) {

                    // The stored full scale's bytes are reinterpreted as a float through GetBytes
                    // and ToSingle, not converted numerically. The value is then taken to MPa as
                    // unit index 1, the index defaultUnit 1 (kPa) maps to, and converted into the
                    // display unit's index. For example, with defaultUnit 0 it ends in index 4,
                    // the PSI index.
                    float outputScaleFullScaleValue = BitConverter.ToSingle(BitConverter.GetBytes(device.CDLOutputScale.full_scale), 0);
                    outputScaleFullScaleValue = OtherScaleToMPA(outputScaleFullScaleValue, 1);
                    outputScaleFullScaleValue = MPAToOtherScale(outputScaleFullScaleValue, pressureTypeIndex);
                    // m_Decimals sets the digits after the point. For example, 2 gives the format
                    // F2, so 12.5 shows as 12.50.
                    SetText(xmitterDisplayoutputscalepageoutputfullscaletextBox,outputScaleFullScaleValue.ToString("F" + m_Decimals.ToString()));
                    SetText(xmitterDisplayoutputscalepageoutputfullscaleunitlabel,currentPressureUnit);
                    // The unrounded float is kept alongside the rounded text shown in the box.
                    m_OutputFullScaleRealValue = outputScaleFullScaleValue;


                    // The zero scale goes through the same byte reinterpretation and the same
                    // two-step unit conversion as the full scale.
                    float outputScaleLoScaleValue = BitConverter.ToSingle(BitConverter.GetBytes(device.CDLOutputScale.zero_scale), 0);
                    outputScaleLoScaleValue = OtherScaleToMPA(outputScaleLoScaleValue, 1);
                    outputScaleLoScaleValue = MPAToOtherScale(outputScaleLoScaleValue, pressureTypeIndex);
                    SetText(xmitterDisplayoutputscalepageoutputloscaletextBox,outputScaleLoScaleValue.ToString("F" + m_Decimals.ToString()));
                    SetText(xmitterDisplayoutputscalepageoutputloscaleunitlabel,currentPressureUnit);
                    m_OutputLoScaleRealValue = outputScaleLoScaleValue;
                    // Records which unit index the two scale boxes are expressed in. The unit
                    // radio handler converts from this index and then updates it.
                    m_OutputScaleUnitBeforeChange = pressureTypeIndex;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER) {
                    SetText(tempHumidityPageChan1TagBox,ch0);
                    tempHumidityPageChan1EnableCheckbox.Checked = deviceHadChannel0;
                    // The °C/°F choice is applied only when the external input is present. Bit 0
                    // of w_LCDfunct set means °C, and clear means °F.
                    if (extInp0Enablebox) {
                        if ((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x1) != 0) {
                            tempHumidityPageChan1degCbtn.Checked = true;
                        } else {
                            tempHumidityPageChan1degFbtn.Checked = true;
                        }
                    }

                    // The temperature label and unit panel are shown only when the external input
                    // is present. Otherwise they are hidden, whatever the channel flag says.
                    tempHumidityPageChan1Temperaturelabel.Visible = extInp0Enablebox;
                    tempHumidityPageChan1unitPanel.Visible = extInp0Enablebox;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYLOGGER) {
                    SetText(tempHumidityDisplayChan2pagetagbox,ch1);
                    tempHumidityDisplayChan2pageEnablebox.Checked = deviceHadChannel1;
                    // The humidity label follows the second external input's flag, not the channel
                    // enable flag.
                    tempHumidityDisplayChan2Humiditylabel.Visible = extInp1Enablebox;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER) {
                    SetText(tempHumidityBlindChan1tagbox,ch0);
                    tempHumidityBlindChan1Enablebox.Checked = deviceHadChannel0;
                    // Loggers without a display get no unit buttons, only the label visibility
                    // driven by the input flag.
                    tempHumidityBlindChan1Temperaturelabel.Visible = extInp0Enablebox;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPHUMIDITYNODISPLAYLOGGER) {
                    SetText(tempHumidityBlindChan2tagbox,ch1);
                    tempHumidityBlindChan2enablebox.Checked = deviceHadChannel1;
                    tempHumidityBlindChan2Humiditylabel.Visible = extInp1Enablebox;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYLOGGER) {
                    SetText(temponlyDisplaypageChan1tagtextBox,ch0);
                    // Temperature-only loggers always show channel 1 as enabled, whatever the
                    // process-type bit says. AutoCheck false stops the user from clicking it off.
                    temponlyDisplaypageChan1EnableBox.Checked = true;
                    temponlyDisplaypageChan1EnableBox.AutoCheck = false;
                    if (extInp0Enablebox) {
                        if ((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct & 0x1) != 0) {
                            temponlyDisplaypageChan1DegCbtn.Checked = true;
                        } else {
                            temponlyDisplaypageChan1DegFbtn.Checked = true;
                        }
                    }

                    temponlyDisplaypagechan1Temperaturelabel.Visible = extInp0Enablebox;
                    temponlyDisplaypageChan1TemperatureUnitpanel.Visible = extInp0Enablebox;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.TEMPONLYNODISPLAY) {
                    SetText(temponlyblindpagechan1tagbox,ch0);
                    temponlyblindpagechan1enablebox.Checked = true;
                    temponlyblindpagechan1enablebox.AutoCheck = false;
                    temponlyblindpagechan1temperaturelabel.Visible = extInp0Enablebox;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.HIGHTEMPONLYLOGGER) {
                    SetText(ruggedloggerpageChan1tagtextBox,ch0);
                    ruggedloggerpageChan1enablecheckBox.Checked = deviceHadChannel0;
                    // Here the box reflects the device's channel flag but cannot be toggled by
                    // clicking.
                    ruggedloggerpageChan1enablecheckBox.AutoCheck = false;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER || device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER) {
                    SetText(xtloggerchan1tagtextBox,ch0);
                    xtloggerchan1enablecheckBox.Checked = deviceHadChannel0;
                    // Only the single-channel model locks the box. The two-channel model lets the
                    // user toggle channel 1.
                    if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPLOGGER) {
                        xtloggerchan1enablecheckBox.AutoCheck = false;
                    } else {
                        xtloggerchan1enablecheckBox.AutoCheck = true;
                    }
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPTWOCHANNELLOGGER) {
                    SetText(xtloggerChan2pagetagbox,ch1);
                    xtloggerChan2pageenablebox.Checked = deviceHadChannel1;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER) {
                    SetText(barometricChan1pagetagbox,ch0);
                    barometricChan1pageenablebox.Checked = deviceHadChannel0;
                    // icon_sel is matched against fixed values, and 49152 and 32768 both select
                    // kPa. A value that matches none of them checks no button and leaves unit
                    // empty, because the display-unit block does not run for this logger name.
                    if (extInp0Enablebox) {
                        if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 4096) {
                            barometricChan1pagepsibtn.Checked = true;
                            unit = barometricChan1pagepsibtn.Text;
                        } else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 49152 || device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 32768) {
                            barometricChan1pagekpabtn.Checked = true;
                            unit = barometricChan1pagekpabtn.Text;
                        } else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 1) {
                            barometricChan1pagebarbtn.Checked = true;
                            unit = barometricChan1pagebarbtn.Text;
                        } else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 3) {
                            barometricChan1pagembarbtn.Checked = true;
                            unit = barometricChan1pagembarbtn.Text;
                        } else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 24) {
                            barometricChan1pageatmbtn.Checked = true;
                            unit = barometricChan1pageatmbtn.Text;
                        } else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 128) {
                            barometricChan1pageinhgbtn.Checked = true;
                            unit = barometricChan1pageinhgbtn.Text;
                        } else if (device.CDLAppConfig.m_Appl_Cfg_B.ext_inp[0].icon_sel == 2048) {
                            barometricChan1pagemmhgbtn.Checked = true;
                            unit = barometricChan1pagemmhgbtn.Text;
                        }
                    }

                    barometricChan1pageunitlabel.Visible = extInp0Enablebox;
                    barometricChan1pageunitpanel.Visible = extInp0Enablebox;
                    // Set even when the external input is absent; unit is then still empty.
                    barometricChan1pagechoosenunitlabel.Text = unit;
                    ChangePanelSize(barometricChan1pagedisplayunitpanel, barometricChan1pageunitlabel, barometricChan1pagechoosenunitlabel, 40);
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.BAROMETERLOGGER) {
                    SetText(barometricChan2pagetagbox,ch1);
                    barometricChan2pageenablebox.Checked = deviceHadChannel1;
                    if (extInp1Enablebox) {
                        // Applied only when the second external input is present. It uses bits 1
                        // and 3 of w_LCDfunct, the same bits as the pressure display page, and
                        // again only sets buttons to checked.
                        if ((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 1 & 0x1) != 0) {
                            barometricChan2pagedegcbtn.Checked = true;
                        }
                        if ((device.CDLAppConfig.m_Appl_Cfg.w_LCDfunct >> 3 & 0x1) != 0) {
                            barometricChan2pagedegfbtn.Checked = true;
                        }
                    }

                    barometricChan2pagetemperaturelabel.Visible = extInp1Enablebox;
                    barometricChan2pagedegpanel.Visible = extInp1Enablebox;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EVENTLOGGER)
                {
                    SetText(eventchan1PageTagtextBox,ch0);
                    // The event logger's channel 1 is always shown as enabled and locked.
                    eventchan1PageEnablecheckBox.Checked = true;
                    eventchan1PageEnablecheckBox.AutoCheck = false;


                    // The engineering unit and state tags are loaded only when the external input
                    // is absent. The state-tag panel at the end of this block is shown under the
                    // same condition.
                    if (!extInp0Enablebox)
                    {
                        // Each byte is cast straight to a char rather than decoded with enc. The
                        // result is cut at the first NUL but not trimmed. An empty unit array
                        // leaves the text box as it was.
                        char[] tchar = new char[device.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units.Length];
                        for (i = 0; i < tchar.Length; i++)
                        {
                            tchar[i] = (char)device.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units[i];
                        }
                        string tempstr = new string(tchar);
                        if (tempstr.Length > 0)
                        {
                            i = tempstr.IndexOf('\0');
                            if (i != -1)
                            {
                                tempstr = tempstr.Substring(0, i);
                            }
                            SetText(eventchan1PageengunittextBox,tempstr);
                        }

                        string eventStateTagLow2 = "";
                        string eventStateTagHigh2 = "";
                        // Each pass reads the low and high tags of st_tgs[0], decodes them like
                        // the unit bytes, and clears and refills both combo boxes. An empty st_tgs
                        // leaves the boxes and their selection as they were.
                        for (i = 0; i < device.CDLAppConfig.m_Appl_Cfg_B.st_tgs.Length; i++)
                        {


                            tchar = new char[device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo.Length];
                            for (j = 0; j < tchar.Length; j++)
                            {
                                tchar[j] = (char)device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo[j];
                            }
                            s = new string(tchar);
                            if (s.Length > 0)
                            {
                                j = s.IndexOf('\0');
                                if (j != -1)
                                {
                                    s = s.Substring(0, j);
                                }
                            }
                            eventStateTagLow2 = s;

                            tchar = new char[device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi.Length];
                            for (j = 0; j < tchar.Length; j++)
                            {
                                tchar[j] = (char)device.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi[j];
                            }
                            s = new string(tchar);
                            if (s.Length > 0)
                            {
                                j = s.IndexOf('\0');
                                if (j != -1)
                                {
                                    s = s.Substring(0, j);
                                }
                            }
                            eventStateTagHigh2 = s;

                            // Clearing first stops repeated loads from piling up duplicate
                            // entries.
                            eventchan1PagedigitalhitagcomboBox.Items.Clear();
                            eventchan1PagedigitallotagcomboBox.Items.Clear();

                            for (j = 0; j < m_StateTagList.ch1HiList.Count; j++)
                            {
                                eventchan1PagedigitalhitagcomboBox.Items.Add((string)m_StateTagList.ch1HiList[j]);
                            }
                            // A device tag that is not in the stored list is appended, so the
                            // selection loop below always finds a match and selects the device's
                            // own tag. An empty tag is appended too when the list lacks it.
                            if (!m_StateTagList.ch1HiList.Contains(eventStateTagHigh2))
                            {
                                eventchan1PagedigitalhitagcomboBox.Items.Add(eventStateTagHigh2);
                            }
                            if (eventchan1PagedigitalhitagcomboBox.Items.Count > 0)
                            {
                                for (j = 0; j < eventchan1PagedigitalhitagcomboBox.Items.Count; j++)
                                {
                                    if (eventStateTagHigh2 == (string)eventchan1PagedigitalhitagcomboBox.Items[j])
                                    {
                                        eventchan1PagedigitalhitagcomboBox.SelectedIndex = j;
                                        break;
                                    }
                                }
                            }

                            for (j = 0; j < m_StateTagList.ch1LoList.Count; j++)
                            {
                                eventchan1PagedigitallotagcomboBox.Items.Add((string)m_StateTagList.ch1LoList[j]);
                            }
                            // The low-state list follows the same append-then-select rule as the
                            // high-state list.
                            if (!m_StateTagList.ch1LoList.Contains(eventStateTagLow2))
                            {
                                eventchan1PagedigitallotagcomboBox.Items.Add(eventStateTagLow2);
                            }
                            if (eventchan1PagedigitallotagcomboBox.Items.Count > 0)
                            {
                                for (j = 0; j < eventchan1PagedigitallotagcomboBox.Items.Count; j++)
                                {
                                    if (eventStateTagLow2 == (string)eventchan1PagedigitallotagcomboBox.Items[j])
                                    {
                                        eventchan1PagedigitallotagcomboBox.SelectedIndex = j;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    eventchan1Pagestatetagpanel.Visible = !extInp0Enablebox;
                }
                
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER) {
                    SetText(xtTempPressurLoggerChan1TagtextBox,ch0);
                    // Both channels of this logger show their tag and the device's enable flag,
                    // and AutoCheck keeps its current setting.
                    xtTempPressurLoggerEnableChan1checkBox.Checked = deviceHadChannel0;
                }
                if (device.m_UUT_Info.m_LoggerName == AppDataStructureClass.EXTREMETEMPPRESSURELOGGER) {
                    SetText(xtTempPressureTagChan2textBox,ch1);
                    xtTempPressureEnableChan2checkBox.Checked = deviceHadChannel1;
                }
                #endregion
                // A device armed for a future start shows its stored sample time. Otherwise the
                // picker starts at the current time.
                if (device.m_UUT_Info.m_DUT_SetTo_Future) {
                    recordlaterpagestartrecordtimedateTimePicker.Value = device.m_UUT_Info.m_SampleTime;
                } else {
                    recordlaterpagestartrecordtimedateTimePicker.Value = System.DateTime.Now;
                }
                recordlaterTimePickertimer.Enabled = true;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            m_LoadingConfiguration = false;
        }
        /// <summary>
        /// Restores the default output scales for the plugged-in device, in the unit currently
        /// shown on the full-scale label. The serial comes from CDLDynamicInfo and is decoded like
        /// the tags: cut at the first NUL and trimmed. GetDefaultFullAndZeroScale then returns both
        /// limits for that unit index. Any exception is discarded without a message, so steps after
        /// the failing one are skipped silently.
        /// </summary>
        private void xmitterDisplayoutputscalepagedefaultbtn_Click(object sender, EventArgs e) {
            try {
                string currentUnit = xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Text.Trim();
                int currentUnit_Index = GetPressureType(currentUnit);

                float defaultHiScale = 0;
                float defaultLoScale = 0;
                string sn = enc.GetString(m_PluggedInDevice.CDLDynamicInfo.b_serial);
                int i = sn.IndexOf('\0');
                if (i != -1) {
                    sn = sn.Substring(0, i);
                }
                sn = sn.Trim();
                GetDefaultFullAndZeroScale(sn, currentUnit_Index, out defaultHiScale, out defaultLoScale);
                // The text is rounded to m_Decimals places, while the real-value fields keep the
                // unrounded defaults.
                SetText(xmitterDisplayoutputscalepageoutputfullscaletextBox,defaultHiScale.ToString("F" + m_Decimals.ToString()));
                m_OutputFullScaleRealValue = defaultHiScale;
                SetText(xmitterDisplayoutputscalepageoutputloscaletextBox,defaultLoScale.ToString("F" + m_Decimals.ToString()));
                m_OutputLoScaleRealValue = defaultLoScale;
            } catch { 
            }
        }
        /// <summary>
        /// Acts on whichever radio button raised the event, through sender. For the transmitter
        /// logger it converts both scale boxes from the unit recorded in
        /// m_OutputScaleUnitBeforeChange to the new unit, going through MPa. For the plain display
        /// logger it only updates the chosen-unit label. The panel resize runs for every logger,
        /// and parse or conversion errors are shown in a message box.
        /// </summary>
        private void xmitterStandardPageChan1PSIbtn_CheckedChanged(object sender, EventArgs e) {

            int pressureunitIndex = 0;
            float tempValue = 0;
            try {
                RadioButton radiobtn = (RadioButton)sender;
               if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER) {
                    // CheckedChanged also fires for the button being unchecked; only the newly
                    // checked button does anything.
                    if (radiobtn.Checked) {
                        // When the button text already matches the full-scale unit label, as it
                        // does right after Load_Configuration fills it, no conversion is done, so
                        // the values are never converted twice into the same unit.
                        if (radiobtn.Text.Trim() != xmitterDisplayoutputscalepageoutputfullscaleunitlabel.Text.Trim()) {
                            pressureunitIndex = GetPressureType(radiobtn.Name);
                            if (xmitterDisplayoutputscalepageoutputfullscaletextBox.Text != "") {
                                // The box text is parsed, taken to MPa from the previous unit
                                // index and then into the new one, then written back rounded to
                                // m_Decimals places. Text that float.Parse rejects throws and
                                // lands in the catch below. An empty box is skipped and stays
                                // empty, and its unit label is not updated.
                                tempValue = OtherScaleToMPA(float.Parse(xmitterDisplayoutputscalepageoutputfullscaletextBox.Text.Trim()), m_OutputScaleUnitBeforeChange);
                                tempValue = MPAToOtherScale(tempValue, pressureunitIndex);
                                SetText(xmitterDisplayoutputscalepageoutputfullscaletextBox,tempValue.ToString("F" + m_Decimals.ToString()));
                                SetText(xmitterDisplayoutputscalepageoutputfullscaleunitlabel,radiobtn.Text.Trim());
                                m_OutputFullScaleRealValue = tempValue;
                            }
                            if (xmitterDisplayoutputscalepageoutputloscaletextBox.Text != "") {
                                // The zero-scale box is converted from the same previous index as
                                // the full-scale box.
                                tempValue = OtherScaleToMPA(float.Parse(xmitterDisplayoutputscalepageoutputloscaletextBox.Text.Trim()), m_OutputScaleUnitBeforeChange);
                                tempValue = MPAToOtherScale(tempValue, pressureunitIndex);
                                SetText(xmitterDisplayoutputscalepageoutputloscaletextBox,tempValue.ToString("F" + m_Decimals.ToString()));
                                SetText(xmitterDisplayoutputscalepageoutputloscaleunitlabel,radiobtn.Text.Trim());
                                m_OutputLoScaleRealValue = tempValue;
                            }
                            // Updated only after both boxes are converted, because both
                            // conversions read the old index.
                            m_OutputScaleUnitBeforeChange = pressureunitIndex;
                        }
                        // Set whenever the checked button changes on this logger, even when no
                        // conversion was needed.
                        xmitterStandardPageChan1choosenUnitlabel.Text = radiobtn.Text;
                    }
                } else if (m_PluggedInDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER) {
                   xmitterStandardPageChan1choosenUnitlabel.Text = radiobtn.Text;
                }
                // Resizes the chosen-unit panel around the unit label and the chosen-unit label
                // after any change to its text.
                ChangePanelSize(xmitterStandardPageChan1choosenUnitpanel, xmitterStandardPageChan1Unitlabel, xmitterStandardPageChan1choosenUnitlabel, 15);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
