using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SynoNex;
using Xunit;

namespace Tests
{
    public class SynoNexRestTests
    {
        [Fact]
        public void MainWindowConfigsGetTheLoggerDefaultsFromTheWizardsConfigSpace()
        {
            DCConfig.AppConfig[] configs = { MainForm.CDLAppConfig, MainForm.TempCDLAppConfig, MainForm.ViewCDLAppConfig };
            foreach (DCConfig.AppConfig cfg in configs)
            {
                Assert.Equal(cfg.MaxLimit.NTIMRS, cfg.m_Appl_Cfg.timr.Length);
                Assert.Equal(cfg.MaxLimit.NCHANS, cfg.m_Appl_Cfg.ch.Length);
                Assert.Equal(cfg.MaxLimit.NALMS, cfg.m_Appl_Cfg.alm.Length);
                Assert.Equal(cfg.MaxLimit.NEXTINPS, cfg.m_Appl_Cfg_B.ext_inp.Length);
                Assert.Equal(cfg.MaxLimit.NCHANS, cfg.m_Appl_Cfg_B.st_tgs.Length);
            }
            Assert.NotSame(MainForm.TempCDLAppConfig.m_Appl_Cfg.timr, MainForm.CDLAppConfig.m_Appl_Cfg.timr);
            // The device converts and sends the main copy, not the last one given the defaults.
            Assert.Same(MainForm.CDLAppConfig, MainForm.s_Device.CDLAppConfig);
        }

        [Fact]
        public void MissingSetupWizardIsDownloadedFromTheSetAddressAndStarted()
        {
            string builtWizard = Path.Combine(MainForm.AppPath, MainForm.SETUPWIZARDFILE);
            string folder = Path.Combine(Path.GetTempPath(), "SynoNexRestTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The wizard's library, as a program folder holds it beside the programs.
            File.Copy(Path.Combine(MainForm.AppPath, "AdvancedWizardControl.dll"), Path.Combine(folder, "AdvancedWizardControl.dll"));
            string savedAppPath = MainForm.AppPath, savedAddress = MainForm.m_SetupWizardAddress;
            Process wizard = null;
            try
            {
                MainForm.AppPath = folder;
                // A file: URL reaches the same download as the stand-in server's http: address.
                MainForm.m_SetupWizardAddress = new Uri(builtWizard).AbsoluteUri;
                int boxes;
                wizard = StartClosingMessageBoxes(out boxes);

                Assert.Equal(0, boxes);
                Assert.NotNull(wizard);
                Assert.False(wizard.WaitForExit(2000));
                Assert.Equal(File.ReadAllBytes(builtWizard), File.ReadAllBytes(Path.Combine(folder, MainForm.SETUPWIZARDFILE)));
                foreach (Form f in Application.OpenForms)
                    Assert.IsNotType<EndlessProgressBarDlg>(f);
            }
            finally
            {
                if (wizard != null && !wizard.HasExited)
                {
                    // Its window must be gone before the next test opens one: Mono's pointer query
                    // loops on a window that another program is still tearing down.
                    wizard.Kill();
                    wizard.WaitForExit();
                    System.Threading.Thread.Sleep(1000);
                }
                MainForm.AppPath = savedAppPath;
                MainForm.m_SetupWizardAddress = savedAddress;
                try { Directory.Delete(folder, true); } catch { }
            }
        }

        [Fact]
        public void MissingSetupWizardWithNoAddressSetIsNotStarted()
        {
            string folder = Path.Combine(Path.GetTempPath(), "SynoNexRestTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string savedAppPath = MainForm.AppPath, savedAddress = MainForm.m_SetupWizardAddress;
            try
            {
                MainForm.AppPath = folder;
                MainForm.m_SetupWizardAddress = "";
                int boxes;
                Assert.Null(StartClosingMessageBoxes(out boxes));
                Assert.Equal(1, boxes);
                Assert.False(File.Exists(Path.Combine(folder, MainForm.SETUPWIZARDFILE)));
                foreach (Form f in Application.OpenForms)
                    Assert.IsNotType<EndlessProgressBarDlg>(f);
            }
            finally
            {
                MainForm.AppPath = savedAppPath;
                MainForm.m_SetupWizardAddress = savedAddress;
                try { Directory.Delete(folder, true); } catch { }
            }
        }

        /// <summary>StartSetupWizard, with every message box it shows closed and counted.</summary>
        static Process StartClosingMessageBoxes(out int boxes)
        {
            int shown = 0;
            using (Timer closer = new Timer())
            {
                closer.Interval = 100;
                closer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Modal)
                        {
                            shown++;
                            f.Close();
                            break;
                        }
                    }
                };
                closer.Start();
                Process p = MainForm.StartSetupWizard();
                boxes = shown;
                return p;
            }
        }
    }
}
