using DCConfig;
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Drawing;

namespace NavigatorCDL
{
    public partial class BeaconCursorDigitalDisplay : UserControl
    {
        public PrivateFontCollection m_pfc;
        /// <summary>
        /// Read only when SetCustomFont runs during Load; a later change takes effect only if the
        /// font is applied again.
        /// </summary>
        public float m_DigitalFont = 17.0f;
        private IntPtr m_pFontBuff = IntPtr.Zero;

        public BeaconCursorDigitalDisplay()
        {
            InitializeComponent();
            m_pfc = new PrivateFontCollection();
            this.Disposed += (s, e) =>
            {
                if (m_pFontBuff != IntPtr.Zero)
                {
                    m_pfc.Dispose();
                    Marshal.FreeCoTaskMem(m_pFontBuff);
                    m_pFontBuff = IntPtr.Zero;
                }
            };
        }

        /// <summary>
        /// Takes the first family offering Regular, else Bold, else Italic. If none matches, the
        /// designer font (Microsoft Sans Serif 18) stays.
        /// </summary>
        private void SetCustomFont()
        {
            foreach (FontFamily family in m_pfc.Families)
            {
                if (family.IsStyleAvailable(FontStyle.Regular))
                {
                    Font myFont = new Font(family, m_DigitalFont, FontStyle.Regular);
                    cursordisplayDouble.Font = myFont;
                    return;
                }
                else if (family.IsStyleAvailable(FontStyle.Bold))
                {
                    Font myFont = new Font(family, m_DigitalFont, FontStyle.Bold);
                    cursordisplayDouble.Font = myFont;
                    return;
                }
                else if (family.IsStyleAvailable(FontStyle.Italic))
                {
                    Font myFont = new Font(family, m_DigitalFont, FontStyle.Italic);
                    cursordisplayDouble.Font = myFont;
                    return;
                }
            }
        }

        private void BeaconCursorDigitalDisplay_Load(object sender, EventArgs e)
        {
			// load the font from the embedded resource
			// file has LCDM2B__.TTF as a resource to files
			try
			{
				// The manifest name is the default namespace plus the file name. If the file is
				// renamed or moved, the stream is null and the designer font is kept.
				Stream stream = this.GetType().Assembly.GetManifestResourceStream("NavigatorCDL.LCDM2B__.TTF");
				if (stream != null)
				{
					int fontLength = (int)stream.Length;
					// AddMemoryFont takes an unmanaged pointer, so the managed bytes are copied
					// into CoTaskMem first.
					IntPtr pFontBuff = Marshal.AllocCoTaskMem(fontLength);

					Byte[] fontData = new Byte[fontLength];
					stream.Read(fontData, 0, fontLength);

					Marshal.Copy(fontData, 0, pFontBuff, fontLength);
					m_pfc.AddMemoryFont(pFontBuff, fontLength);
					m_pFontBuff = pFontBuff;

					SetCustomFont();
				}
			}
			catch
			{

			}

        }
    }
}
