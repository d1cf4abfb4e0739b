/*
 * Shows one channel's numeric value in a digital-style font, with a checkbox named after the
 * channel. When the control loads, it reads a TrueType font embedded in the assembly into a
 * private font collection and applies it to the value display at m_DigitalFont points. Each time
 * the value changes, it formats the value with the application-wide decimal count and steps the
 * font size in 0.5 pt increments so that long text fits the display's width. Checkbox changes are
 * re-raised as this control's own ChannelBoxCheckedChanged event.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;


namespace SynoNex
{
    public partial class BeaconDigitalDisplay : UserControl
    {
        /// <summary>
        /// Point size used when the embedded font is applied, and also the smallest size that is
        /// restored once the value text drops back to seven characters or fewer.
        /// </summary>
        public float m_DigitalFont;
        /// <summary>
        /// Holds the font loaded from the assembly resource; the channel-name constructor creates
        /// it and BeaconDigitalDisplay_Load fills it.
        /// </summary>
        public PrivateFontCollection m_pfc;
        public string ChannelName;

        /// <summary>
        /// Raised with this control as the sender rather than the checkbox, so a subscriber
        /// watching several displays can tell which channel was toggled.
        /// </summary>
        public event EventHandler ChannelBoxCheckedChanged;
        public BeaconDigitalDisplay()
        {
            InitializeComponent();
            m_DigitalFont = 17f;
        }
        public BeaconDigitalDisplay(string chanName)
        {
            InitializeComponent();

            ChannelName = chanName;
            // The channel name is also used as the checkbox caption.
            channelcheckBox.Text = ChannelName;
            m_pfc = new System.Drawing.Text.PrivateFontCollection();
            m_DigitalFont = 17f;
        }

        private void channelcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ChannelBoxCheckedChanged != null)
            {
                ChannelBoxCheckedChanged(this, (EventArgs)e);
            }
            
        }
        /// <summary>
        /// Uses the first family that offers regular style, otherwise bold, otherwise italic, and
        /// applies it at m_DigitalFont; if no family qualifies, the designer font stays.
        /// </summary>
        void SetCustomFont()
        {
             foreach (FontFamily fm in m_pfc.Families)
            {
                if (fm.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                {
                    System.Drawing.Font myFont = new System.Drawing.Font(fm, m_DigitalFont, System.Drawing.FontStyle.Regular);
                    channeldisplayDouble.Font = myFont;
                    break;
                }
                else if (fm.IsStyleAvailable(System.Drawing.FontStyle.Bold))
                {
                    System.Drawing.Font myFont = new System.Drawing.Font(fm, m_DigitalFont, System.Drawing.FontStyle.Bold);
                    channeldisplayDouble.Font = myFont;
                    break;
                }
                else if (fm.IsStyleAvailable(System.Drawing.FontStyle.Italic))
                {
                    System.Drawing.Font myFont = new System.Drawing.Font(fm, m_DigitalFont, System.Drawing.FontStyle.Italic);
                    channeldisplayDouble.Font = myFont;
                    break;
                }
            }
        }



        private void BeaconDigitalDisplay_Load(object sender, EventArgs e)
        {
            try
            {

                // A missing resource gives a null stream, and then the designer font is kept.
                Stream fontStream = typeof(BeaconDigitalDisplay).Assembly.GetManifestResourceStream("NavigatorCDL.LCDM2B__.TTF");
                if (fontStream != null)
                {
                    int fontLength = (int)fontStream.Length;
                    // AddMemoryFont takes a pointer to unmanaged memory, so the bytes are read
                    // into a managed array first and then copied into a CoTaskMem block.
                    IntPtr fontMemPointer = Marshal.AllocCoTaskMem(fontLength);
                    byte[] fontdata = new byte[fontLength];
                    fontStream.Read(fontdata, 0, (int)fontLength);
                    Marshal.Copy(fontdata, 0, fontMemPointer, fontLength);
                    m_pfc.AddMemoryFont(fontMemPointer, (int)fontLength);
                    // The block stays allocated while the collection uses it and is freed with the control.
                    this.Disposed += delegate { Marshal.FreeCoTaskMem(fontMemPointer); };

                    SetCustomFont();
                }
            }
            catch { };



        }

        /// <summary>
        /// Works on the formatted text of the new value; any exception is swallowed, so a failed
        /// measurement leaves the current font as it is.
        /// </summary>
        private void channeldisplayDouble_ValueChanged(object sender, Iocomp.Classes.ValueDoubleEventArgs e)
        {
            try
            {
                // For example, with m_Decimals at 3 the value 12345.6789 becomes "12345.679",
                // which is nine characters and so takes the fitting branch.
                string s = channeldisplayDouble.Value.ToString("F" + MainForm.m_Decimals.ToString());

                if (s.Length > 7)
                {
                    // Text that is already wider than the control shrinks by one 0.5 pt step here;
                    // otherwise the font grows while more than 10 px of width is spare.
                    if (channeldisplayDouble.Width - TextRenderer.MeasureText(s, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width < 0)
                    {
                        channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size - 0.5f, channeldisplayDouble.Font.Style);
                    }
                    else
                    {
                        while (channeldisplayDouble.Width - TextRenderer.MeasureText(s, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width > 10)
                        {
                            channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size + 0.5f, channeldisplayDouble.Font.Style);
                        }
                    }

                    int textWidth = TextRenderer.MeasureText(s, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width;

                    // This loop makes sure the text ends no wider than the control, measuring
                    // again after each 0.5 pt reduction.
                    while (channeldisplayDouble.Width - textWidth < 0)
                    {
                        channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size - 0.5f, channeldisplayDouble.Font.Style);
                        textWidth = TextRenderer.MeasureText(s, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width;
                    }
                }
                else
                {
                    // Short text only brings the size back up to m_DigitalFont; a larger size that
                    // was reached earlier is kept.
                    if (channeldisplayDouble.Font.Size < m_DigitalFont)
                    {
                        channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, m_DigitalFont, channeldisplayDouble.Font.Style);
                    }
           
                }
            }
            catch { }

        }
    }
}
