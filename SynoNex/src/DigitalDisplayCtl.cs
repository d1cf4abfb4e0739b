/*
 * Shows one channel's value in a DisplayDouble, with an engineering-unit label beneath it and a
 * context menu for changing its colors. On Load it registers an embedded TrueType font in a
 * private font collection and applies it at the base size. Each value change reformats the value
 * with MainForm.m_Decimals decimals and resizes the font so long text fits the display width.
 * Color choices are written into MainForm.m_ChannelsStruct at index m_ChanNum, so that field must
 * be set before the menu is used.
 */
using Iocomp.Instrumentation.Standard;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SynoNex
{
	public class DigitalDisplayCtl : UserControl
	{
		public PrivateFontCollection m_pfc = null;

		/// <summary>
		/// Base point size. It is applied when the embedded font loads and restored whenever the
		/// formatted text is seven characters or fewer.
		/// </summary>
		public float m_DigitalFont = 17f;

		public int m_ChanNum;

		/// <summary>
		/// Copied into engunitlabel only on Load, so it must be assigned before the control is
		/// first shown.
		/// </summary>
		public string m_EngUnit = "";

		private IContainer components;

		public DisplayDouble channeldisplayDouble;

		public Label engunitlabel;

		public ContextMenuStrip bkcolorcontextMenuStrip;

		private ToolStripMenuItem backgroundColorToolStripMenuItem;

		public ToolStripMenuItem foreColorToolStripMenuItem;

		public ToolStripMenuItem digitalsetAsDefaultToolStripMenuItem;

		public Label timelabel;

		public DigitalDisplayCtl()
		{
			InitializeComponent();
			Control.CheckForIllegalCrossThreadCalls = false;
			m_pfc = new PrivateFontCollection();
			m_ChanNum = 0;
			m_EngUnit = "";
		}

		private void DigitalDisplayCtl_Load(object sender, EventArgs e)
		{
			try
			{
				engunitlabel.Text = m_EngUnit;
				Stream manifestResourceStream = base.GetType().Assembly.GetManifestResourceStream("NavigatorCDL.LCDM2B__.TTF");
				if (manifestResourceStream != null)
				{
					// AddMemoryFont takes a pointer, so the resource bytes are read into an array
					// and copied into a CoTaskMem block of the same length.
					int num = (int)manifestResourceStream.Length;
					IntPtr copyptr = Marshal.AllocCoTaskMem(num);
					byte[] array = new byte[num];
					manifestResourceStream.Read(array, 0, num);
					Marshal.Copy(array, 0, copyptr, num);
					m_pfc.AddMemoryFont(copyptr, num);
					// The block stays allocated while the collection uses it and is freed with the control.
					base.Disposed += delegate { Marshal.FreeCoTaskMem(copyptr); };
					SetCustomFont();
				}
			}
			catch
			{
			}
		}

		private void SetCustomFont()
		{
			// Takes the first family that offers Regular, else Bold, else Italic. A family with
			// none of these is skipped, and if no family matches, the designer font stays.
			foreach (FontFamily family in m_pfc.Families)
			{
				if (family.IsStyleAvailable(FontStyle.Regular))
				{
					Font font = new Font(family, m_DigitalFont, FontStyle.Regular);
					channeldisplayDouble.Font = font;
					break;
				}
				if (family.IsStyleAvailable(FontStyle.Bold))
				{
					Font font2 = new Font(family, m_DigitalFont, FontStyle.Bold);
					channeldisplayDouble.Font = font2;
					break;
				}
				if (family.IsStyleAvailable(FontStyle.Italic))
				{
					Font font3 = new Font(family, m_DigitalFont, FontStyle.Italic);
					channeldisplayDouble.Font = font3;
					break;
				}
			}
		}

		private void backgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ColorDialog val = new ColorDialog();
			val.AllowFullOpen = true;
			val.ShowHelp = true;
			if (val.ShowDialog() == DialogResult.OK)
			{
				channeldisplayDouble.BackColor = val.Color;
				MainForm.m_ChannelsStruct[m_ChanNum].digitalbackcolor = channeldisplayDouble.BackColor;
			}
			channeldisplayDouble.Invalidate();
			val.Dispose();
			val = null;
		}

		private void foreColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ColorDialog val = new ColorDialog();
			val.AllowFullOpen = true;
			val.ShowHelp = true;
			if (val.ShowDialog() == DialogResult.OK)
			{
				channeldisplayDouble.ForeColor = val.Color;
				MainForm.m_ChannelsStruct[m_ChanNum].digitalforecolor = channeldisplayDouble.ForeColor;
			}
			channeldisplayDouble.Invalidate();
			val.Dispose();
			val = null;
		}

		private void digitalsetAsDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Any exception from MainForm.WriteSetups is reported in a message box instead of
				// propagating.
				MainForm.WriteSetups();
			}
			catch
			{
				MessageBox.Show("Can not set to default.");
			}
		}

		private void channeldisplayDouble_ValueChanged(object sender, Iocomp.Classes.ValueDoubleEventArgs e)
		{
			try
			{
				string text = channeldisplayDouble.Value.ToString("F" + MainForm.m_Decimals);
				// Only text longer than seven characters is fitted to the width. Shorter text just
				// returns to m_DigitalFont if an earlier fit shrank it.
				if (text.Length > 7)
				{
					int num = channeldisplayDouble.Width - TextRenderer.MeasureText(text, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width;
					// Negative slack means the text overflows, so the font shrinks one half point
					// here and the final loop finishes the job. Example: a display 120 px wide
					// with text measuring 130 px gives a slack of -10.
					if (num < 0)
					{
						channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size - 0.5f, channeldisplayDouble.Font.Style);
					}
					else
					{
						// With more than 10 px to spare, the font grows by half points until 10 px
						// or less remains. This can overshoot into overflow, which the next loop
						// corrects.
						while (num > 10)
						{
							channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size + 0.5f, channeldisplayDouble.Font.Style);
							num = channeldisplayDouble.Width - TextRenderer.MeasureText(text, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width;
						}
					}
					int width = TextRenderer.MeasureText(text, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width;
					// Final pass that shrinks the font by half points until the measured width no
					// longer exceeds the display width; the loop exits only once the text fits.
					while (channeldisplayDouble.Width < width)
					{
						channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size - 0.5f, channeldisplayDouble.Font.Style);
						width = TextRenderer.MeasureText(text, new Font(channeldisplayDouble.Font.FontFamily, channeldisplayDouble.Font.Size, channeldisplayDouble.Font.Style)).Width;
					}
				}
				else if (channeldisplayDouble.Font.Size < m_DigitalFont)
				{
					channeldisplayDouble.Font = new Font(channeldisplayDouble.Font.FontFamily, m_DigitalFont, channeldisplayDouble.Font.Style);
				}
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.channeldisplayDouble = new Iocomp.Instrumentation.Standard.DisplayDouble();
			this.bkcolorcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.foreColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.digitalsetAsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.engunitlabel = new System.Windows.Forms.Label();
			this.timelabel = new System.Windows.Forms.Label();
			this.bkcolorcontextMenuStrip.SuspendLayout();
			base.SuspendLayout();
			((Iocomp.Classes.ControlBase)this.channeldisplayDouble).LoadingBegin();
			((System.Windows.Forms.Control)this.channeldisplayDouble).ContextMenuStrip = this.bkcolorcontextMenuStrip;
			((Iocomp.Classes.ControlBase)this.channeldisplayDouble).Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((Iocomp.Classes.ControlBase)this.channeldisplayDouble).ForeColor = System.Drawing.Color.Yellow;
			((System.Windows.Forms.Control)this.channeldisplayDouble).Location = new System.Drawing.Point(4, 1);
			((System.Windows.Forms.Control)this.channeldisplayDouble).Margin = new System.Windows.Forms.Padding(4);
			((System.Windows.Forms.Control)this.channeldisplayDouble).Name = "channeldisplayDouble";
			((Iocomp.Classes.ControlBase)this.channeldisplayDouble).Size = new System.Drawing.Size(120, 37);
			((Iocomp.Classes.TextLayoutBase)this.channeldisplayDouble.TextLayout).AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
			((Iocomp.Classes.ControlBase)this.channeldisplayDouble).UpdateFrameRate = 50.0;
			this.channeldisplayDouble.ValueChanged += new Iocomp.Delegates.ValueDoubleEventHandler(this.channeldisplayDouble_ValueChanged);
			((Iocomp.Classes.ControlBase)this.channeldisplayDouble).LoadingEnd();
			this.bkcolorcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backgroundColorToolStripMenuItem,
            this.foreColorToolStripMenuItem,
            this.digitalsetAsDefaultToolStripMenuItem});
			this.bkcolorcontextMenuStrip.Name = "bkcolorcontextMenuStrip";
			this.bkcolorcontextMenuStrip.Size = new System.Drawing.Size(171, 70);
			this.bkcolorcontextMenuStrip.Text = "Background Color";
			this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
			this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.backgroundColorToolStripMenuItem.Text = "Background Color";
			this.backgroundColorToolStripMenuItem.Click += new System.EventHandler(this.backgroundColorToolStripMenuItem_Click);
			this.foreColorToolStripMenuItem.Name = "foreColorToolStripMenuItem";
			this.foreColorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.foreColorToolStripMenuItem.Text = "Digit Color";
			this.foreColorToolStripMenuItem.Click += new System.EventHandler(this.foreColorToolStripMenuItem_Click);
			this.digitalsetAsDefaultToolStripMenuItem.Name = "digitalsetAsDefaultToolStripMenuItem";
			this.digitalsetAsDefaultToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.digitalsetAsDefaultToolStripMenuItem.Text = "Set As Default";
			this.digitalsetAsDefaultToolStripMenuItem.Click += new System.EventHandler(this.digitalsetAsDefaultToolStripMenuItem_Click);
			this.engunitlabel.AutoSize = true;
			this.engunitlabel.Location = new System.Drawing.Point(10, 34);
			this.engunitlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.engunitlabel.Name = "engunitlabel";
			this.engunitlabel.Size = new System.Drawing.Size(51, 13);
			this.engunitlabel.TabIndex = 1;
			this.engunitlabel.Text = "Eng. Unit";
			this.timelabel.AutoSize = true;
			this.timelabel.Location = new System.Drawing.Point(10, 48);
			this.timelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.timelabel.Name = "timelabel";
			this.timelabel.Size = new System.Drawing.Size(30, 13);
			this.timelabel.TabIndex = 3;
			this.timelabel.Text = "Time";
			this.timelabel.Visible = false;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.BackColor = System.Drawing.SystemColors.ButtonFace;
			base.Controls.Add(this.timelabel);
			base.Controls.Add(this.engunitlabel);
			base.Controls.Add(this.channeldisplayDouble);
			base.Margin = new System.Windows.Forms.Padding(4);
			base.Name = "DigitalDisplayCtl";
			base.Size = new System.Drawing.Size(126, 61);
			base.Load += new System.EventHandler(DigitalDisplayCtl_Load);
			this.bkcolorcontextMenuStrip.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
