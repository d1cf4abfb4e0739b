using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SynoNex
{
    /// <summary>
    /// The setup wizard (AldeNex.exe), started from the main window. It is built beside this
    /// program; where it is missing it is fetched first, with EndlessProgressBarDlg as the wait box.
    /// </summary>
    public partial class MainForm
    {
        public const string SETUPWIZARDFILE = "AldeNex.exe";

        /// <summary>
        /// Where a missing wizard is downloaded from: the environment variable
        /// SETUP_WIZARD_ADDRESS (e.g. the stand-in server of stubs/WizardServer, or a file: URL).
        /// Empty when it is not set, and then nothing is downloaded.
        /// </summary>
        public static string m_SetupWizardAddress = Environment.GetEnvironmentVariable("SETUP_WIZARD_ADDRESS") ?? "";

        private ToolStripMenuItem setupWizardToolStripMenuItem;

        /// <summary>The main window's places for the screens of this file.</summary>
        private void InitializeRestPlaces()
        {
            setupWizardToolStripMenuItem = new ToolStripMenuItem();
            setupWizardToolStripMenuItem.Name = "setupWizardToolStripMenuItem";
            setupWizardToolStripMenuItem.Text = "Setup Wizard";
            setupWizardToolStripMenuItem.Click += new EventHandler(setupWizardToolStripMenuItem_Click);
            mainmenuStrip.Items.Add(setupWizardToolStripMenuItem);
        }

        private void setupWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSetupWizard();
        }

        /// <summary>
        /// Starts the setup wizard from this program's folder. When it is not there, it is
        /// downloaded there from m_SetupWizardAddress while the wait box shows. Null when it
        /// could not be fetched or started (the reason is shown).
        /// </summary>
        public static Process StartSetupWizard()
        {
            string wizardPath = Path.Combine(AppPath, SETUPWIZARDFILE);
            try
            {
                if (!File.Exists(wizardPath))
                {
                    // The wait box has no control box: it is closed here when the download ends.
                    EndlessProgressBarDlg waitDlg = new EndlessProgressBarDlg();
                    waitDlg.Show();
                    waitDlg.timer1.Enabled = true;
                    try
                    {
                        WebClient webClient = new WebClient();
                        webClient.DownloadFile(new Uri(m_SetupWizardAddress), wizardPath);
                    }
                    finally
                    {
                        waitDlg.Close();
                    }
                }
                return Process.Start(wizardPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Can not start the setup wizard.\r\n" + ex.Message);
                return null;
            }
        }
    }
}
