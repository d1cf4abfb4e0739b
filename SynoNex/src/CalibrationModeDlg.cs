/*
 * Asks whether to turn on calibration mode and returns the answer in m_CalibrateEnabled, which
 * starts false. Its texts are set from LangCVT in the constructor. OK always sets DialogResult to
 * OK; when the box is checked, a Yes/No warning follows and only Yes sets the flag.
 */
using System;
using System.Windows.Forms;

namespace SynoNex
{
    public partial class CalibrationModeDlg : Form
    {
        public CalibrationModeDlg()
        {
            InitializeComponent();
    
            CalibrationModeDlgResetLanguage();

            m_CalibrateEnabled = false;
        }

        private void CalibrationModeDlgResetLanguage()
        {         
            this.Text = MainForm.LangCVT[258];                   // Calibration
            checklabel.Text = MainForm.LangCVT[259] + ".";       // Check the box to enable
            unchecklabel.Text = MainForm.LangCVT[260] + ", " + MainForm.LangCVT[261] + "."; // Otherwise, leave it unchecked
            calibratecheckBox.Text = MainForm.LangCVT[258] + " " + MainForm.LangCVT[190] + " " + MainForm.LangCVT[161]; // Calibration mode enable
            okbtn.Text = MainForm.LangCVT[106];          // OK
        }

        /// <summary>
        /// The flag is set inside this handler, so the caller has to read m_CalibrateEnabled rather
        /// than DialogResult to learn the answer.
        /// </summary>
        private void okbtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();

            if (calibratecheckBox.Checked)
            {
                string lpText = "";
                MessageBoxButtons uType = MessageBoxButtons.YesNo;

                // Button2 makes No the default, so pressing Enter declines calibration.
                if (MessageBox.Show(MainForm.LangCVT[333] + "!!\r\n                 " + MainForm.LangCVT[284] + "?",
                    lpText, uType, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    m_CalibrateEnabled = true;
                }
                else
                {
                    m_CalibrateEnabled = false;
                }
            }
            else
            {
                m_CalibrateEnabled = false;
            }
        }
    }
}
