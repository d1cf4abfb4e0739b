// Stand-in for the outside library AdvancedWizardControl: AdvancedWizardPage, one page of the
// wizard, a panel with an optional header strip (title, subtitle, image) at its top.
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedWizardControl.WizardPages
{
    public class AdvancedWizardPage : Panel
    {
        private bool header = true;
        private Color headerBackgroundColor = Color.White;
        private Font headerFont = new Font("Tahoma", 10F, FontStyle.Bold);
        private Image headerImage;
        private bool headerImageVisible = true;
        private string headerTitle = "";
        private string subTitle = "";
        private Font subTitleFont = new Font("Tahoma", 8F);

        public AdvancedWizardPage()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool Header { get { return header; } set { header = value; Invalidate(); } }
        public Color HeaderBackgroundColor { get { return headerBackgroundColor; } set { headerBackgroundColor = value; Invalidate(); } }
        public Font HeaderFont { get { return headerFont; } set { headerFont = value; Invalidate(); } }
        public Image HeaderImage { get { return headerImage; } set { headerImage = value; Invalidate(); } }
        public bool HeaderImageVisible { get { return headerImageVisible; } set { headerImageVisible = value; Invalidate(); } }
        public string HeaderTitle { get { return headerTitle; } set { headerTitle = value ?? ""; Invalidate(); } }
        public string SubTitle { get { return subTitle; } set { subTitle = value ?? ""; Invalidate(); } }
        public Font SubTitleFont { get { return subTitleFont; } set { subTitleFont = value; Invalidate(); } }

        /// <summary>Index of the page the designer placed before this one (kept for the caller).</summary>
        public int PreviousPage { get; set; }

        /// <summary>Height of the header strip when it is shown.</summary>
        public const int HeaderHeight = 64;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!header)
                return;

            Rectangle strip = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
            using (Brush b = new SolidBrush(headerBackgroundColor))
                e.Graphics.FillRectangle(b, strip);

            int textRight = strip.Width - 8;
            if (headerImageVisible && headerImage != null)
            {
                int side = HeaderHeight - 8;
                e.Graphics.DrawImage(headerImage, new Rectangle(strip.Width - side - 4, 4, side, side));
                textRight -= side + 4;
            }

            TextRenderer.DrawText(e.Graphics, headerTitle, headerFont, new Rectangle(12, 8, textRight - 12, 22), ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, subTitle, subTitleFont, new Rectangle(24, 32, textRight - 24, HeaderHeight - 34), ForeColor, TextFormatFlags.Left | TextFormatFlags.WordBreak);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, strip.Width, HeaderHeight - 1);
        }
    }
}
