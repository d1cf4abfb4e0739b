// Tests of the configuration jobs of SynoNex (MainForm.ConfigButtonCallBack and the
// configuration area's buttons), with the simulated logger (stubs/SerialLogger) plugged in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AldeNex;
using Xunit;
using MainForm = SynoNex.MainForm;
using ConfigControl = SynoNex.ConfigControl;

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs a job opens: each tick, the newest modal form is offered to the
    /// answer, which returns true once it has dealt with it.
    /// </summary>
    sealed class DialogAnswers : IDisposable
    {
        readonly Timer m_timer = new Timer();
        readonly Queue<Func<Form, bool>> m_answers;
        public int Answered;
        Form m_answered;
        Func<Form, bool> m_current;

        public DialogAnswers(params Func<Form, bool>[] answers)
        {
            m_answers = new Queue<Func<Form, bool>>(answers);
            m_timer.Interval = 50;
            m_timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null)
                    return;
                // A dialog still open after its answer is answered again.
                if (top == m_answered)
                    m_current(top);
                else if (m_answers.Count > 0 && m_answers.Peek()(top))
                {
                    m_answered = top;
                    m_current = m_answers.Dequeue();
                    Answered++;
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child))
                    yield return d;
            }
        }

        /// <summary>Clicks the form's button with this text (a message box's Yes, OK, ...).</summary>
        public static Func<Form, bool> Click(string text)
        {
            return f =>
            {
                Button b = All(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == text);
                if (b == null)
                    return false;
                b.PerformClick();
                return true;
            };
        }

        /// <summary>Types a file name (in the folder the dialog opens in) into a file dialog and accepts it.</summary>
        public static Func<Form, bool> File(string path)
        {
            return f =>
            {
                ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(x => x.DropDownStyle == ComboBoxStyle.DropDown);
                Button ok = All(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Save" || x.Text.Replace("&", "") == "Open");
                if (name == null || ok == null)
                    return false;
                name.Text = path;
                // Clicked after this tick, so a message the dialog shows can be answered too.
                f.BeginInvoke((MethodInvoker)ok.PerformClick);
                return true;
            };
        }
    }

    public class SynoNexConfigTests : IDisposable
    {
        readonly SimulatedLogger m_before = SimulatedLogger.Attached;
        readonly string m_loggerName = MainForm.m_LoggerName;
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "SynoNexConfigTests" + Guid.NewGuid().ToString("N"));
        MainForm m_form;
        SimulatedLogger m_logger;

        readonly bool m_remember = MainForm.m_RememberDirectory;
        readonly string m_previous = MainForm.m_PreviousDirectory;

        public SynoNexConfigTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        void CloseForm()
        {
            if (m_form != null)
            {
                m_form.Close();
                m_form.Dispose();
                m_form = null;
            }
        }

        public void Dispose()
        {
            CloseForm();
            MainForm.s_PortName = "";
            MainForm.m_LoggerName = m_loggerName;
            MainForm.m_DeviceHasBLE = false;
            MainForm.m_RememberDirectory = m_remember;
            MainForm.m_PreviousDirectory = m_previous;
            SimulatedLogger.Attached = m_before;
            try { Directory.Delete(m_dir, true); } catch { }
        }

        /// <summary>Plugs in a logger from the default settings with some keys changed and opens the main window.</summary>
        ConfigControl Start(params string[] keyValues)
        {
            Dictionary<string, string> s = SimulatedLogger.ReadSettings(File.ReadAllLines(SimulatedLogger.SettingsFile));
            for (int i = 0; i < keyValues.Length; i += 2)
                s[keyValues[i]] = keyValues[i + 1];
            m_logger = new SimulatedLogger(s);
            SimulatedLogger.Attached = m_logger;
            CloseForm();
            m_form = new MainForm();
            // The file dialogs open in the folder last used.
            MainForm.m_RememberDirectory = true;
            MainForm.m_PreviousDirectory = m_dir;
            m_form.Show();
            Application.DoEvents();
            return m_form.m_ConfigControl;
        }

        /// <summary>Starts and reads the logger on its port (what Connect ends in).</summary>
        ConfigControl StartAndRead(params string[] keyValues)
        {
            Start(keyValues);
            MainForm.s_PortName = m_logger.PortName;
            m_form.m_ConfigControl.readbtn.PerformClick();
            Application.DoEvents();
            return m_form.m_ConfigControl;
        }

        T Held<T>(byte obj)
        {
            byte[] b = m_logger.Block(obj);
            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(T)); }
            finally { h.Free(); }
        }

        static string Text(byte[] field)
        {
            string s = MainForm.enc.GetString(field);
            int nul = s.IndexOf('\0');
            return (nul < 0 ? s : s.Substring(0, nul)).Trim();
        }

        string HeldUnitTag { get { return Text(Held<DCConfig.AppConfig.APPL_CFG>(SimulatedLogger.OBJ_APPL_CFG).b_unittag); } }

        [Fact]
        public void ConnectListsThePluggedInLoggerAndReadsTheOneChosen()
        {
            ConfigControl cc = Start("unittag", "Cold Room 4", "serial", "4711");
            string listed = null;
            using (DialogAnswers answers = new DialogAnswers(f =>
            {
                SynoNex.DeviceListDlg dlg = f as SynoNex.DeviceListDlg;
                if (dlg == null || dlg.devicecheckedListBox.Items.Count == 0)
                    return false;
                listed = dlg.devicecheckedListBox.Items[0].ToString();
                dlg.devicecheckedListBox.SetItemChecked(0, true);
                dlg.connectbtn.PerformClick();
                return true;
            }))
            {
                cc.connectbtn.PerformClick();
                Assert.Equal(1, answers.Answered);
            }
            Assert.Equal(MainForm.TEMPHUMIDITYLOGGER + " 4711", listed);
            Assert.Equal(m_logger.PortName, MainForm.s_PortName);
            Assert.Contains("4711", MainForm.s_USBConnectionTextBox.Text);
            Assert.Equal("Cold Room 4", m_form.m_ConfigControl.unittagtextBox.Text);
            Assert.Equal("4711", m_form.m_ConfigControl.serNolabel.Text);
        }

        [Fact]
        public void ReadShowsTheModelsTabsWithTheLoggersValues()
        {
            ConfigControl cc = StartAndRead("model", AppDataStructureClass.PressureDisplayTransmitterModel, "unittag", "Line 3");
            Assert.Equal(MainForm.PRESSUREDISPLAYTRANSMITTERLOGGER, MainForm.m_LoggerName);
            Assert.Contains(cc.outputtabPage, cc.configtabControl.TabPages.Cast<TabPage>());
            Assert.Equal("Line 3", cc.unittagtextBox.Text);

            cc = StartAndRead("unittag", "Freezer");
            Assert.Equal(MainForm.TEMPHUMIDITYLOGGER, MainForm.m_LoggerName);
            Assert.DoesNotContain(cc.outputtabPage, cc.configtabControl.TabPages.Cast<TabPage>());
            Assert.Equal("Freezer", cc.unittagtextBox.Text);
        }

        /// <summary>Tag, sample rate and alarm 1 as the screen sets them.</summary>
        static void Edit(ConfigControl cc, string tag, int sampleSeconds, decimal setpoint)
        {
            cc.unittagtextBox.Text = tag;
            cc.sampleratepicker.Value = cc.DTTime.AddSeconds(sampleSeconds);
            SynoNex.AlarmConfig alarm = ConfigControl.almCfg[0];
            alarm.enablecheckBox.Checked = true;
            alarm.setptnumericUpDown.Value = setpoint;
            Application.DoEvents();
        }

        [Fact]
        public void SendLeavesTheEditedTagSampleRateAndAlarmInTheLogger()
        {
            ConfigControl cc = StartAndRead();
            ushort before = Held<DCConfig.AppConfig.APPL_CFG>(SimulatedLogger.OBJ_APPL_CFG).alm[0].w_setpoint;
            Edit(cc, "Dock 7", 60, 25);
            cc.sendbtn.PerformClick();

            DCConfig.AppConfig.APPL_CFG held = Held<DCConfig.AppConfig.APPL_CFG>(SimulatedLogger.OBJ_APPL_CFG);
            Assert.Equal("Dock 7", Text(held.b_unittag));
            Assert.Equal(60, held.w_sampleper * MainForm.CDLAppConfig.MaxLimit.BASEPERIOD);
            // The set point in the logger's counts, as the screen converted it.
            Assert.Equal(MainForm.CDLAppConfig.m_Appl_Cfg.alm[0].w_setpoint, held.alm[0].w_setpoint);
            Assert.NotEqual(before, held.alm[0].w_setpoint);
            // Recording is enabled with the new setup.
            Assert.NotEqual(0, Held<DCConfig.CData.REC_STATUS>(SimulatedLogger.OBJ_REC_STATUS).rec_fl & SimulatedLogger.REC_ENB);

            cc.readbtn.PerformClick();
            cc = m_form.m_ConfigControl;
            Assert.Equal("Dock 7", cc.unittagtextBox.Text);
            Assert.Equal(60f, cc.GetSampleRate());
            Assert.True(ConfigControl.almCfg[0].enablecheckBox.Checked);

            // A low alarm on the first channel of a digital logger goes out as a low alarm.
            cc = StartAndRead("model", AppDataStructureClass.DigitalModel);
            Assert.Equal("DIGITAL LOGGER", MainForm.m_LoggerName);
            ConfigControl.almCfg[0].almlowbtn.Checked = true;
            Edit(cc, "Dock 8", 60, 5);
            cc.sendbtn.PerformClick();
            Assert.Equal(0x80, Held<DCConfig.AppConfig.APPL_CFG>(SimulatedLogger.OBJ_APPL_CFG).alm[0].b_ctl_ch & 0x80);
        }

        /// <summary>Channel 1 in °F with alarm 1 at 25 °F and a deadband of 23 °F.</summary>
        static void EditFahrenheitAlarm()
        {
            ConfigControl.chanCfg[0].tempunitdegFbtn.Checked = true;
            SynoNex.AlarmConfig alarm = ConfigControl.almCfg[0];
            alarm.enablecheckBox.Checked = true;
            alarm.setptnumericUpDown.Value = 25;
            alarm.deadbandnumericUpDown.Value = 23;
            Application.DoEvents();
        }

        [Fact]
        public void AFahrenheitAlarmIsSentInCelsiusAndReadBackInFahrenheit()
        {
            ConfigControl cc = StartAndRead();
            EditFahrenheitAlarm();
            cc.sendbtn.PerformClick();

            DCConfig.CData.ALM held = Held<DCConfig.AppConfig.APPL_CFG>(SimulatedLogger.OBJ_APPL_CFG).alm[0];
            byte sensor = MainForm.CDLStaticCfg.b_senstyp[0];
            // 25 °F and 23 °F in °C (hundredths, truncated as the send path converts them).
            Assert.Equal(-3.89, MainForm.Sens_to_Temp(held.w_setpoint, sensor) / 100.0, 0.02);
            Assert.Equal(-5.00, MainForm.Sens_to_Temp(held.w_deadband, sensor) / 100.0, 0.02);

            cc.readbtn.PerformClick();
            Assert.Equal(25.0, (double)ConfigControl.almCfg[0].setptnumericUpDown.Value, 1);
            Assert.Equal(23.0, (double)ConfigControl.almCfg[0].deadbandnumericUpDown.Value, 1);

            // Under a culture with a decimal comma the boxes show "25,0" and the same alarm goes out.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                cc = StartAndRead();
                EditFahrenheitAlarm();
                cc.sendbtn.PerformClick();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            DCConfig.CData.ALM sent = Held<DCConfig.AppConfig.APPL_CFG>(SimulatedLogger.OBJ_APPL_CFG).alm[0];
            Assert.Equal(held.w_setpoint, sent.w_setpoint);
            Assert.Equal(held.w_deadband, sent.w_deadband);
        }

        [Fact]
        public void AFahrenheitAlarmKeepsItsValueThroughSaveAndLoad()
        {
            ConfigControl cc = StartAndRead();
            EditFahrenheitAlarm();
            string file = Path.Combine(m_dir, "fahrenheit.xml");
            using (new DialogAnswers(DialogAnswers.File(Path.GetFileName(file))))
                cc.savebtn.PerformClick();
            ConfigControl.almCfg[0].setptnumericUpDown.Value = 40;
            using (new DialogAnswers(DialogAnswers.File(Path.GetFileName(file))))
                cc.loadFromPCBtn.PerformClick();
            Assert.Equal(25.0, (double)ConfigControl.almCfg[0].setptnumericUpDown.Value, 1);
        }

        [Fact]
        public void ReadShowsTheBatteryBandFromTheModelsThresholds()
        {
            // T/H, firmware 7.20: 120 is 3.09 V, below good 3.3 V and at or above low 3.0 V.
            ConfigControl cc = StartAndRead("battery", "120");
            Assert.Equal(MainForm.LangCVT[(int)SynoNex.LanguageTags.LTAG_BATTERYLOW], cc.batterystatuslabel.Text);
            Assert.True(cc.batterystatuslabel.Visible);
        }

        [Fact]
        public void SaveToPcThenLoadFromPcRestoresTheSetup()
        {
            ConfigControl cc = StartAndRead();
            Edit(cc, "Saved Tag", 120, 25);
            string file = Path.Combine(m_dir, "setup.xml");
            using (new DialogAnswers(DialogAnswers.File(Path.GetFileName(file))))
                cc.savebtn.PerformClick();
            Assert.True(File.Exists(file));
            ushort saved = MainForm.CDLAppConfig.m_Appl_Cfg.alm[0].w_setpoint;

            Edit(cc, "Other", 10, 40);
            using (new DialogAnswers(DialogAnswers.File(Path.GetFileName(file))))
                cc.loadFromPCBtn.PerformClick();
            cc = m_form.m_ConfigControl;
            Assert.Equal("Saved Tag", cc.unittagtextBox.Text);
            Assert.Equal(120f, cc.GetSampleRate());
            Assert.Equal(saved, MainForm.CDLAppConfig.m_Appl_Cfg.alm[0].w_setpoint);
            Assert.True(ConfigControl.almCfg[0].enablecheckBox.Checked);
            // Loading touches the PC only.
            Assert.Equal("Unit Tag", HeldUnitTag);
        }

        [Fact]
        public void StopAndResumeChangeTheLoggersRecordStatus()
        {
            ConfigControl cc = StartAndRead("recording", "yes");
            cc.stoprecordbtn.PerformClick();
            Assert.Equal(0, Held<DCConfig.CData.REC_STATUS>(SimulatedLogger.OBJ_REC_STATUS).rec_fl & SimulatedLogger.REC_ENB);
            cc.resumerecordbtn.PerformClick();
            Assert.NotEqual(0, Held<DCConfig.CData.REC_STATUS>(SimulatedLogger.OBJ_REC_STATUS).rec_fl & SimulatedLogger.REC_ENB);
        }

        [Fact]
        public void ViewSetupShowsTheScreensSetupWithoutSendingIt()
        {
            ConfigControl cc = StartAndRead();
            cc.unittagtextBox.Text = "Preview";
            int frames = m_logger.FramesReceived;
            cc.viewcfgBtn.PerformClick();
            Form view = Application.OpenForms.Cast<Form>().Single(f => f.Name == "viewSetupForm");
            try
            {
                Assert.Contains("Preview", view.Controls["setupTextBox"].Text);
            }
            finally
            {
                view.Close();
            }
            Assert.Equal(frames, m_logger.FramesReceived);
        }

        [Fact]
        public void FactoryDefaultReplacesTheLoggersSetup()
        {
            ConfigControl cc = StartAndRead("unittag", "Custom");
            cc.defaultCfgBtn.PerformClick();
            MainForm.CDLAppConfigSp.SetupAppConfig(MainForm.s_Device);
            Assert.Equal(Text(MainForm.CDLAppConfig.m_Appl_Cfg.b_unittag), HeldUnitTag);
            Assert.NotEqual("Custom", HeldUnitTag);
        }

        [Fact]
        public void BleIsTurnedOffAfterTheConfirmation()
        {
            ConfigControl cc = StartAndRead("model", AppDataStructureClass.PressureDisplayModel, "fwrev", "7.30", "ble", "yes");
            Assert.Equal(MainForm.TURNOFFBLEACCESSIBLENAME, cc.turnOnBLEBtn.AccessibleName);
            using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Click("Yes")))
            {
                cc.turnOnBLEBtn.PerformClick();
                Assert.Equal(1, answers.Answered);
            }
            Assert.Equal(0, Held<DCConfig.CData.BLE_Timing>(SimulatedLogger.OBJ_BLE_TIMING).BLE_Ad_Time);
            Assert.False(MainForm.m_DeviceHasBLE);
            Assert.Equal(MainForm.TURNONBLEACCESSIBLENAME, cc.turnOnBLEBtn.AccessibleName);
        }

        /// <summary>
        /// A logger without the BLE block refuses (NAKs) the BLE write: after the retries UUTDevice
        /// gives its "command no response" message, and the logger still counts as without BLE.
        /// </summary>
        [Fact]
        public void ALoggerThatNaksTheBleWriteStaysWithoutBle()
        {
            ConfigControl cc = StartAndRead("model", AppDataStructureClass.PressureDisplayModel, "fwrev", "7.30", "ble", "no");
            Assert.Equal(MainForm.TURNONBLEACCESSIBLENAME, cc.turnOnBLEBtn.AccessibleName);
            using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Click("OK")))
            {
                cc.turnOnBLEBtn.PerformClick();
                Assert.Equal(1, answers.Answered);
            }
            Assert.False(MainForm.m_DeviceHasBLE);
            Assert.Null(m_logger.Block(SimulatedLogger.OBJ_BLE_TIMING));
            Assert.Equal(MainForm.TURNONBLEACCESSIBLENAME, cc.turnOnBLEBtn.AccessibleName);
        }

        [Fact]
        public void OutputScaleIsReadFromTheTransmitter()
        {
            ConfigControl cc = StartAndRead("model", AppDataStructureClass.PressureDisplayTransmitterModel);
            DCConfig.CData.OUTPUT_SCALE scale = new DCConfig.CData.OUTPUT_SCALE();
            scale.full_scale = BitConverter.ToInt32(BitConverter.GetBytes(206.8427f), 0);    // 30 psi in kPa
            scale.zero_scale = 0;
            m_logger.HandleFrame(SimulatedLogger.Frame(SimulatedLogger.SET, SimulatedLogger.OBJ_SCALE_P, AldeNex.MainForm.StructureToByteArray(scale)));
            cc.configtabControl.SelectedTab = cc.outputtabPage;
            cc.outputrereadbtn.PerformClick();
            Assert.Equal(scale.full_scale, MainForm.CDLOutputScale.full_scale);
        }

        /// <summary>Leaving an output scale box that is empty or outside the serial's range puts the range's default in it.</summary>
        [Fact]
        public void AnOutputScaleOutsideTheTransmittersRangeTakesItsDefault()
        {
            // "A0" is the 0..35 psi range.
            ConfigControl cc = StartAndRead("model", AppDataStructureClass.PressureDisplayTransmitterModel, "serial", "1234A0");
            cc.configtabControl.SelectedTab = cc.outputtabPage;
            cc.outputfullscaletextBox.Focus();
            Application.DoEvents();
            cc.outputfullscaletextBox.Text = "40";
            cc.outputloscaletextBox.Focus();
            Application.DoEvents();
            Assert.Equal(35.0, double.Parse(cc.outputfullscaletextBox.Text), 2);
            cc.outputloscaletextBox.Text = "";
            cc.outputfullscaletextBox.Focus();
            Application.DoEvents();
            Assert.Equal(0.0, double.Parse(cc.outputloscaletextBox.Text), 2);
            cc.outputfullscaletextBox.Text = "20";
            cc.outputloscaletextBox.Focus();
            Application.DoEvents();
            Assert.Equal("20", cc.outputfullscaletextBox.Text);
        }

        [Fact]
        public void AModelTheProgramDoesNotSupportIsNotRead()
        {
            ConfigControl cc = Start("model", "XYZ 1", "unittag", "Unknown");
            MainForm.s_PortName = m_logger.PortName;
            using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Click("OK")))
            {
                cc.readbtn.PerformClick();
                Assert.Equal(1, answers.Answered);
            }
            Assert.Same(cc, m_form.m_ConfigControl);
            Assert.Equal(MainForm.LangCVT[1], MainForm.s_USBConnectionTextBox.Text);
            Assert.NotEqual("Unknown", cc.unittagtextBox.Text);
        }

        /// <summary>Send shows one message and no frame reaches the logger.</summary>
        void AssertSendIsRefused(ConfigControl cc)
        {
            int frames = m_logger.FramesReceived;
            using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Click("OK")))
            {
                cc.sendbtn.PerformClick();
                Assert.Equal(1, answers.Answered);
            }
            Assert.Equal(frames, m_logger.FramesReceived);
        }

        [Fact]
        public void SendIsRefusedWhileNoLoggerIsConnected()
        {
            ConfigControl cc = Start();
            AssertSendIsRefused(cc);
        }

        /// <summary>A digital logger's totalising channel needs a scale: without one nothing is sent.</summary>
        [Fact]
        public void SendIsRefusedForATotalisingChannelWithoutScale()
        {
            ConfigControl cc = StartAndRead("model", AppDataStructureClass.DigitalModel);
            Assert.Equal(MainForm.DIGITALLOGGER, MainForm.m_LoggerName);
            SynoNex.ChanConfig ch = ConfigControl.chanCfg[0];
            ch.totalbtn.Checked = true;
            ch.digitalScaletextBox.Text = "";
            AssertSendIsRefused(cc);
        }

        [Fact]
        public void PressureUnitsRoundTripThroughMegapascal()
        {
            for (int scale = 0; scale < 14; scale++)
            {
                float v = MainForm.MPAToOtherScale(0.25f, scale);
                Assert.Equal(0.25f, MainForm.OtherScaleToMPA(v, scale), 4);
            }
        }
    }
}
