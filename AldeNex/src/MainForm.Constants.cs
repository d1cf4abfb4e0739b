/*
 * Static settings shared by the main form: text encoding, a language limit, wizard page keys, a
 * revision threshold, the temperature unit and the data folder path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;    // For marshalling functions
using System.Media;

namespace AldeNex
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// ASCII encoding turns any character above 127 into '?'.
        /// </summary>
        public static System.Text.Encoding enc = System.Text.Encoding.ASCII;

        public static readonly int MAX_LANGS = 33;

        public static string STARTWIZARDPAGE = "choiceswizardPage";
        public static string LOGGERSETUPGENERALWIZARDPAGE = "loggersetupGeneralWizardPage";
        public static string LOGGERSETUPCHANNELWIZARDPAGE = "loggersetupchannelWizardPage";

        public static byte m_NeedMultiCalPoints_Revision = 4;

        public static string DegreeF = "DegreeF";
        public static string DegreeC = "DegreeC";
        /// <summary>
        /// Starts as Celsius and is static, so a change applies to every form instance.
        /// </summary>
        public static string m_Degree = DegreeC;
        /// <summary>
        /// Set once, when the class is first used, by appending a fixed subfolder to the user's
        /// roaming application data folder; nothing here creates the folder.
        /// </summary>
        public static string APPLICATIONDATAFOLDER = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SYMERIX\\BrariVan Wizard";

        
	}
}
