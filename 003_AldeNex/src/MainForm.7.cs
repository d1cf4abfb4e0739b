using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;    // For marshalling functions
using System.Media;
using FTD2XX_NET;

namespace AldeNex
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// ASCII text turns any non-ASCII character into '?' when encoded.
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
        /// Units default to Celsius; this holds one of the two tag strings above, so compare
        /// against DegreeF or DegreeC rather than literal text.
        /// </summary>
        public static string m_Degree = DegreeC;
        /// <summary>
        /// Resolved once when the class is first used, so this always points at the current user's
        /// roaming application data folder for the whole run.
        /// </summary>
        public static string APPLICATIONDATAFOLDER = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SYMERIX\\BrariVan Wizard";

        // For Thread Invoking to make thread safe calls to the 
        // Form's main UI thread
        private delegate void VisibleDelegate(Control target, bool visible);
        /// <summary>
        /// Worker threads must pass these through Invoke rather than touching controls directly.
        /// </summary>
        private delegate void SetEnableDelegate(Control target, bool enable);
        private delegate void SizeDelegate(Control target, Size aSize);
        private delegate void SetBackGroundImageDelegate(Control target, Image anImage);
        private delegate void SetForeColorDelegate(Control target, Color aColor);
        private delegate void SetColorDelegate(Control target, Color aColor);
        private delegate void StringDelegate(Control target, string parm);
        private delegate void LocationDelegate(Control target, Point aPoint);
        
	}
}
