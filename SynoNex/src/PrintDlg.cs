/*
 * A Windows Forms dialog that lets the user choose a printer, four margins, a print range and a
 * page count, then either previews a plot with them or hands them back to its caller. On load it
 * lists the installed printers and seeds the selection and margin boxes from
 * MainForm.m_PrinterSettings. Preview writes the margins and printer into the print adapter of the
 * main or overlapped plot, chosen by m_IsOverlappedGraph, and into MainForm's saved settings, then
 * runs that plot's print preview. Properties opens the printer driver's document-properties dialog
 * through winspool and saves the orientation it returns. m_MainFormPlot is not assigned in this
 * class, so the caller sets it before Print, Preview or Properties run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace SynoNex
{
	/// <summary>
	/// The caller reads the public m_ fields after the dialog closes. Only printbtn_Click sets
	/// DialogResult to OK.
	/// </summary>
	public class PrintDlg : System.Windows.Forms.Form
	{
		#region members and inits

		/// <summary>
		/// Chooses which plot Preview drives: false uses MainForm.s_CdlPlot and true uses
		/// MainForm.s_OverlappedPlot. The constructor resets it to false, so the caller sets it
		/// after construction.
		/// </summary>
		public bool m_IsOverlappedGraph;

		/// <summary>
		/// Taken from the combo's SelectedItem on Print or Preview. The cast of a null selection
		/// gives null rather than throwing.
		/// </summary>
		public string m_PrinterName;
		/// <summary>
		/// The constructor sets 1, while the boxes show 0.5 or the saved values, so these fields
		/// match the boxes only after a successful Print.
		/// </summary>
		public double m_MarginTop;
		public double m_MarginLeft;
		public double m_MarginRight;
		public double m_MarginBottom;

		/// <summary>
		/// A byte is wide enough because the largest page count offered in totalPagescomboBox is
		/// 50.
		/// </summary>
		public byte   m_totalPages;
		/// <summary>
		/// Print, Preview and Properties write the chosen orientation to this plot's print adapter.
		/// </summary>
		public Iocomp.Instrumentation.Plotting.Plot m_MainFormPlot;

		/// <summary>
		/// This is the working settings object passed to the driver dialog. Its
		/// DefaultPageSettings.Landscape is kept in step with MainForm's saved orientation.
		/// </summary>
		public System.Drawing.Printing.PrinterSettings m_PrinterSettings;

		public System.Windows.Forms.Label priterlabel;
		public System.Windows.Forms.ComboBox printercomboBox;
		public System.Windows.Forms.Button printbtn;
		public System.Windows.Forms.Button cancelbtn;
		public System.Windows.Forms.GroupBox rangegroupBox;
		public System.Windows.Forms.RadioButton currentpageradioButton;
		public System.Windows.Forms.RadioButton allpageradioButton;
		public System.Windows.Forms.GroupBox MargingroupBox;
		public System.Windows.Forms.TextBox margintoptextbox;
		public System.Windows.Forms.TextBox marginrighttextBox;
		public System.Windows.Forms.TextBox marginbottomtextBox;
		public System.Windows.Forms.TextBox marginletftextBox;
		public System.Windows.Forms.Label totalpagelabel;
		/// <summary>
		/// DropDownList limits the value to the listed strings, so the Byte.Parse calls on its
		/// SelectedItem only see those numbers.
		/// </summary>
		private System.Windows.Forms.ComboBox totalPagescomboBox;
		public System.Windows.Forms.Button previewBtn;
		public System.Windows.Forms.Button propertybtn;

		private System.ComponentModel.Container components;

		#region Dll Import
		#region Printer Configration...
		/// <summary>
		/// ExactSpelling binds the wide-character export, which matches the LPWStr device name.
		/// With fMode 0 the call returns the size in bytes the DEVMODE output buffer needs.
		/// </summary>
		[DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW",
				SetLastError = true,
				ExactSpelling = true,
				CallingConvention = CallingConvention.StdCall)]
		private static extern int DocumentProperties(IntPtr hwnd,
						IntPtr hPrinter,
						[MarshalAs(UnmanagedType.LPWStr)]
						string pDeviceName,
						IntPtr pDevModeOutput,
						IntPtr pDevModeInput,
						int fMode);

		/// <summary>
		/// These three kernel32 calls manage the HGLOBAL that PrinterSettings.GetHdevmode returns:
		/// lock to get a DEVMODE pointer, unlock, then free.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalLock")]
		private static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("kernel32.dll", EntryPoint = "GlobalUnlock")]
		private static extern bool GlobalUnlock(IntPtr hMem);

		[DllImport("kernel32.dll", EntryPoint = "GlobalFree")]
		private static extern bool GlobalFree(IntPtr hMem);

		#endregion
		#endregion
		#endregion

		#region Construct
		public PrintDlg()
		{
			// Required for Windows Form Designer support

			InitializeComponent();

			// These values remain in the fields if the dialog closes without a successful Print.
			this.m_IsOverlappedGraph = false;
			this.m_PrinterName = "";
			this.m_MarginTop = 1;
			this.m_MarginLeft = 1;
			this.m_MarginRight = 1;
			this.m_MarginBottom = 1;
			this.m_totalPages = 1;
			// A new PrinterSettings targets the system default printer until Properties assigns
			// PrinterName.
			this.m_PrinterSettings = new PrinterSettings();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// InitializeComponent never assigns components, so the null check keeps disposal from
		/// throwing.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// All four margin boxes share one KeyPress filter. Only the Current Page radio has a
		/// CheckedChanged handler. The page-count combo and its label start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDlg));
            this.priterlabel = new System.Windows.Forms.Label();
            this.printercomboBox = new System.Windows.Forms.ComboBox();
            this.printbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.rangegroupBox = new System.Windows.Forms.GroupBox();
            this.totalPagescomboBox = new System.Windows.Forms.ComboBox();
            this.totalpagelabel = new System.Windows.Forms.Label();
            this.allpageradioButton = new System.Windows.Forms.RadioButton();
            this.currentpageradioButton = new System.Windows.Forms.RadioButton();
            this.MargingroupBox = new System.Windows.Forms.GroupBox();
            this.marginbottomtextBox = new System.Windows.Forms.TextBox();
            this.marginrighttextBox = new System.Windows.Forms.TextBox();
            this.marginletftextBox = new System.Windows.Forms.TextBox();
            this.margintoptextbox = new System.Windows.Forms.TextBox();
            this.previewBtn = new System.Windows.Forms.Button();
            this.propertybtn = new System.Windows.Forms.Button();
            this.rangegroupBox.SuspendLayout();
            this.MargingroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // priterlabel
            // 
            this.priterlabel.Location = new System.Drawing.Point(8, 10);
            this.priterlabel.Name = "priterlabel";
            this.priterlabel.Size = new System.Drawing.Size(64, 23);
            this.priterlabel.TabIndex = 0;
            this.priterlabel.Text = "Printer:";
            // 
            // printercomboBox
            // 
            this.printercomboBox.Location = new System.Drawing.Point(72, 10);
            this.printercomboBox.Name = "printercomboBox";
            this.printercomboBox.Size = new System.Drawing.Size(256, 21);
            this.printercomboBox.TabIndex = 1;
            // 
            // printbtn
            // 
            this.printbtn.Location = new System.Drawing.Point(148, 192);
            this.printbtn.Name = "printbtn";
            this.printbtn.Size = new System.Drawing.Size(75, 23);
            this.printbtn.TabIndex = 2;
            this.printbtn.Text = "Print";
            this.printbtn.Click += new System.EventHandler(this.printbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(251, 192);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 3;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // rangegroupBox
            // 
            this.rangegroupBox.Controls.Add(this.totalPagescomboBox);
            this.rangegroupBox.Controls.Add(this.totalpagelabel);
            this.rangegroupBox.Controls.Add(this.allpageradioButton);
            this.rangegroupBox.Controls.Add(this.currentpageradioButton);
            this.rangegroupBox.Location = new System.Drawing.Point(8, 69);
            this.rangegroupBox.Name = "rangegroupBox";
            this.rangegroupBox.Size = new System.Drawing.Size(152, 100);
            this.rangegroupBox.TabIndex = 4;
            this.rangegroupBox.TabStop = false;
            this.rangegroupBox.Text = "Print Range";
            // 
            // totalPagescomboBox
            // 
            this.totalPagescomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.totalPagescomboBox.Enabled = false;
            this.totalPagescomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "30",
            "40",
            "50"});
            this.totalPagescomboBox.Location = new System.Drawing.Point(92, 72);
            this.totalPagescomboBox.Name = "totalPagescomboBox";
            this.totalPagescomboBox.Size = new System.Drawing.Size(56, 21);
            this.totalPagescomboBox.TabIndex = 3;
            // 
            // totalpagelabel
            // 
            this.totalpagelabel.Enabled = false;
            this.totalpagelabel.Location = new System.Drawing.Point(8, 72);
            this.totalpagelabel.Name = "totalpagelabel";
            this.totalpagelabel.Size = new System.Drawing.Size(80, 16);
            this.totalpagelabel.TabIndex = 2;
            this.totalpagelabel.Text = "Total Pages:";
            // 
            // allpageradioButton
            // 
            this.allpageradioButton.Location = new System.Drawing.Point(8, 48);
            this.allpageradioButton.Name = "allpageradioButton";
            this.allpageradioButton.Size = new System.Drawing.Size(56, 24);
            this.allpageradioButton.TabIndex = 1;
            this.allpageradioButton.Text = "All";
            // 
            // currentpageradioButton
            // 
            this.currentpageradioButton.Checked = true;
            this.currentpageradioButton.Location = new System.Drawing.Point(8, 24);
            this.currentpageradioButton.Name = "currentpageradioButton";
            this.currentpageradioButton.Size = new System.Drawing.Size(104, 24);
            this.currentpageradioButton.TabIndex = 0;
            this.currentpageradioButton.TabStop = true;
            this.currentpageradioButton.Text = "Current Page";
            this.currentpageradioButton.CheckedChanged += new System.EventHandler(this.currentpageradioButton_CheckedChanged);
            // 
            // MargingroupBox
            // 
            this.MargingroupBox.Controls.Add(this.marginbottomtextBox);
            this.MargingroupBox.Controls.Add(this.marginrighttextBox);
            this.MargingroupBox.Controls.Add(this.marginletftextBox);
            this.MargingroupBox.Controls.Add(this.margintoptextbox);
            this.MargingroupBox.Location = new System.Drawing.Point(176, 69);
            this.MargingroupBox.Name = "MargingroupBox";
            this.MargingroupBox.Size = new System.Drawing.Size(152, 100);
            this.MargingroupBox.TabIndex = 6;
            this.MargingroupBox.TabStop = false;
            this.MargingroupBox.Text = "Margin";
            // 
            // marginbottomtextBox
            // 
            this.marginbottomtextBox.Location = new System.Drawing.Point(56, 64);
            this.marginbottomtextBox.Name = "marginbottomtextBox";
            this.marginbottomtextBox.Size = new System.Drawing.Size(48, 20);
            this.marginbottomtextBox.TabIndex = 3;
            this.marginbottomtextBox.Text = "0.5";
            this.marginbottomtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marginbottomtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // marginrighttextBox
            // 
            this.marginrighttextBox.Location = new System.Drawing.Point(96, 40);
            this.marginrighttextBox.Name = "marginrighttextBox";
            this.marginrighttextBox.Size = new System.Drawing.Size(48, 20);
            this.marginrighttextBox.TabIndex = 2;
            this.marginrighttextBox.Text = "0.5";
            this.marginrighttextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marginrighttextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // marginletftextBox
            // 
            this.marginletftextBox.Location = new System.Drawing.Point(16, 40);
            this.marginletftextBox.Name = "marginletftextBox";
            this.marginletftextBox.Size = new System.Drawing.Size(48, 20);
            this.marginletftextBox.TabIndex = 1;
            this.marginletftextBox.Text = "0.5";
            this.marginletftextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marginletftextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // margintoptextbox
            // 
            this.margintoptextbox.Location = new System.Drawing.Point(56, 16);
            this.margintoptextbox.Name = "margintoptextbox";
            this.margintoptextbox.Size = new System.Drawing.Size(48, 20);
            this.margintoptextbox.TabIndex = 0;
            this.margintoptextbox.Text = "0.5";
            this.margintoptextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.margintoptextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // previewBtn
            // 
            this.previewBtn.Location = new System.Drawing.Point(45, 192);
            this.previewBtn.Name = "previewBtn";
            this.previewBtn.Size = new System.Drawing.Size(75, 23);
            this.previewBtn.TabIndex = 7;
            this.previewBtn.Text = "Preview";
            this.previewBtn.Click += new System.EventHandler(this.previewBtn_Click);
            // 
            // propertybtn
            // 
            this.propertybtn.Location = new System.Drawing.Point(253, 40);
            this.propertybtn.Name = "propertybtn";
            this.propertybtn.Size = new System.Drawing.Size(75, 23);
            this.propertybtn.TabIndex = 8;
            this.propertybtn.Text = "Properties";
            this.propertybtn.Click += new System.EventHandler(this.propertybtn_Click);
            // 
            // PrintDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 229);
            this.Controls.Add(this.propertybtn);
            this.Controls.Add(this.previewBtn);
            this.Controls.Add(this.MargingroupBox);
            this.Controls.Add(this.rangegroupBox);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.printbtn);
            this.Controls.Add(this.printercomboBox);
            this.Controls.Add(this.priterlabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new System.EventHandler(this.PrintDlg_Load);
            this.rangegroupBox.ResumeLayout(false);
            this.MargingroupBox.ResumeLayout(false);
            this.MargingroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

		#region Localize Language
		/// <summary>
		/// The title and the Print button both use entry 9.
		/// </summary>
		private void PrintDlgResetText()
		{
			// This runs from Load after InitializeComponent, so these localized strings replace
			// the designer's English captions.
			this.Text = MainForm.LangCVT[9];

			printbtn.Text   = MainForm.LangCVT[9];
			cancelbtn.Text  = MainForm.LangCVT[107];

			priterlabel.Text     = MainForm.LangCVT[111];
			propertybtn.Text     = MainForm.LangCVT[112];

			rangegroupBox.Text                  = MainForm.LangCVT[113];
			currentpageradioButton.Text         = MainForm.LangCVT[114];
			allpageradioButton.Text             = MainForm.LangCVT[115];
			totalpagelabel.Text                 = MainForm.LangCVT[116];

			MargingroupBox.Text = MainForm.LangCVT[117];
			previewBtn.Text     = MainForm.LangCVT[118];
		}
		#endregion

		/// <summary>
		/// Everything runs inside one try. An exception shows its message and skips the remaining
		/// steps. For example, a failure while listing printers leaves the margin boxes at their
		/// 0.5 defaults.
		/// </summary>
		private void PrintDlg_Load(object sender, System.EventArgs e)
		{
			try
			{
				PrintDlgResetText();

				// Items keep InstalledPrinters order, so the index found below addresses the same
				// name.
				foreach(String pname in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
				{
					printercomboBox.Items.Add(pname);
				}

				if (printercomboBox.Items.Count > 0)
				{
					// A saved printer name wins. Otherwise the plot's current printer is selected.
					// If neither name is installed, nothing is selected and SelectedItem stays
					// null.
					if (MainForm.m_PrinterSettings.printer != "")
					{
						for(int i = 0; i < printercomboBox.Items.Count; i ++)
						{
							// The match is an exact, case-sensitive string comparison.
							if ((string) printercomboBox.Items[i] == MainForm.m_PrinterSettings.printer)
							{
								printercomboBox.SelectedIndex = i;
								break;
							}
						}
					}
					else
					{
						for(int i = 0; i < printercomboBox.Items.Count; i ++)
						{
							// With no saved name, this falls back to the printer last set on the
							// main plot's own print dialog.
							if ((string) printercomboBox.Items[i] == MainForm.s_CdlPlot.PrintAdapter.PrintDialog.PrinterSettings.PrinterName)
							{
								printercomboBox.SelectedIndex = i;
								break;
							}
						}
					}
				}

				// Index 0 is the "1" item.
				totalPagescomboBox.SelectedIndex = 0;

				
				// Saved margins replace the 0.5 defaults set in the designer.
				marginbottomtextBox.Text   = MainForm.m_PrinterSettings.marginBotton.ToString(System.Globalization.CultureInfo.InvariantCulture);
				// InvariantCulture makes the text round-trip with the invariant parses in Print
				// and Preview. On a comma-decimal locale, 0.5 still shows as "0.5", which the key
				// filter would otherwise block from editing.
				margintoptextbox.Text      = MainForm.m_PrinterSettings.marginTop.ToString(System.Globalization.CultureInfo.InvariantCulture);
				marginrighttextBox.Text    = MainForm.m_PrinterSettings.marginRight.ToString(System.Globalization.CultureInfo.InvariantCulture);
				marginletftextBox.Text     = MainForm.m_PrinterSettings.marginLeft.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception xe)
			{
				MessageBox.Show(xe.Message);
			}
		}

        
		/// <summary>
		/// Print writes only this form's fields and the plot orientation. Unlike Preview, it leaves
		/// MainForm's saved margins and printer untouched.
		/// </summary>
		private void printbtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_PrinterName = (string) printercomboBox.SelectedItem;
				
				// InvariantCulture makes '.' the decimal separator, the only separator the key
				// filter lets through. If any parse throws, the empty catch skips the OK result
				// and the dialog still closes. Fields assigned before the failure keep their new
				// values.
				m_MarginTop = Double.Parse(margintoptextbox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				m_MarginBottom = Double.Parse(marginbottomtextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				m_MarginLeft = Double.Parse(marginletftextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				m_MarginRight = Double.Parse(marginrighttextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				
				// If Load threw before selecting index 0, SelectedItem is null, and Byte.Parse
				// throws into the empty catch.
				m_totalPages = Byte.Parse((string) totalPagescomboBox.SelectedItem);

				// An empty orientation means none has been saved yet. In that case the plot prints
				// landscape.
				if (MainForm.m_PrinterSettings.orientation == "")
				{
					this.m_PrinterSettings.DefaultPageSettings.Landscape = false;
					this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Landscape;
				}
				else
				{
					if (MainForm.m_PrinterSettings.orientation == MainForm.LANDSCAPE)
					{
						this.m_PrinterSettings.DefaultPageSettings.Landscape = true;
						this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Landscape;
					}
					else
					{
						this.m_PrinterSettings.DefaultPageSettings.Landscape = false;
						this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Portrait;    
					}
				}

				// Reaching this line means every parse above succeeded, so OK always comes with
				// fully updated fields.
				this.DialogResult = DialogResult.OK;
			}
			catch
			{
			}

			// Runs on both success and failure.
			this.Close();
		}

		/// <summary>
		/// This handler is shared by all four margin boxes. Only digits, backspace (8) and a single
		/// '.' get through.
		/// </summary>
		private void margintoptextbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == '.')
				{
					// The whole text is tested, not the caret position. "25" splits into 1 part,
					// so '.' is accepted. "2.5" splits into 2 parts, so a second '.' is rejected.
					if (((System.Windows.Forms.TextBox)sender).Text.Trim().Split('.').Length >= 2)
						e.Handled = true;
					// Returning here keeps '.' away from the digit check below, which would reject
					// it.
					return;
				}

				// Every other key, including '-' and ',', is swallowed, so typed margins cannot be
				// negative or use a comma decimal.
				if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8)
				{
					e.Handled = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// This is wired to only one radio button. Checking either button raises CheckedChanged
		/// here, so the page-count controls follow the state of "All".
		/// </summary>
		private void currentpageradioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Current Page starts checked, so both controls start disabled, as in the designer.
			this.totalpagelabel.Enabled = this.allpageradioButton.Checked;
			this.totalPagescomboBox.Enabled = this.allpageradioButton.Checked;
		}

		private void cancelbtn_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form already ends ShowDialog. Close adds nothing
			// beyond that.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Returns true only if all four boxes parse, stopping at the first failure. Float |
		/// AllowThousands is the style Double.Parse(string, provider) uses, so a true result means
		/// Preview's later parses cannot fail. A text such as "1,000" passes under both.
		/// </summary>
		private bool MarginTextsParse()
		{
			System.Globalization.NumberStyles ns = System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands;
			System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
			double d;
			return Double.TryParse(this.marginbottomtextBox.Text.Trim(), ns, ci, out d)
				&& Double.TryParse(this.margintoptextbox.Text.Trim(), ns, ci, out d)
				&& Double.TryParse(this.marginletftextBox.Text.Trim(), ns, ci, out d)
				&& Double.TryParse(this.marginrighttextBox.Text.Trim(), ns, ci, out d);
		}

		/// <summary>
		/// Preview pushes the margins and printer into the chosen plot's print adapter and into
		/// MainForm's saved settings, so they also persist when the preview is cancelled.
		/// </summary>
		private void previewBtn_Click(object sender, System.EventArgs e)
		{
			// Bad margin text ends Preview silently, with no message and no setting changed.
			if (!MarginTextsParse())
				return;

			if (this.m_IsOverlappedGraph == false)
			{
				MainForm.s_CdlPlot.PrintAdapter.SizingStyle = Iocomp.Types.PlotPrintSizingStyle.Standard;
				MainForm.s_CdlPlot.PrintAdapter.MarginBottom = Double.Parse(this.marginbottomtextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				MainForm.s_CdlPlot.PrintAdapter.MarginTop = Double.Parse(this.margintoptextbox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				MainForm.s_CdlPlot.PrintAdapter.MarginLeft = Double.Parse(this.marginletftextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				MainForm.s_CdlPlot.PrintAdapter.MarginRight = Double.Parse(this.marginrighttextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				
				// The saved values are read back from the adapter, so MainForm stores exactly what
				// the plot will use.
				MainForm.m_PrinterSettings.marginBotton = MainForm.s_CdlPlot.PrintAdapter.MarginBottom;
				MainForm.m_PrinterSettings.marginTop = MainForm.s_CdlPlot.PrintAdapter.MarginTop;
				MainForm.m_PrinterSettings.marginRight = MainForm.s_CdlPlot.PrintAdapter.MarginRight;
				MainForm.m_PrinterSettings.marginLeft = MainForm.s_CdlPlot.PrintAdapter.MarginLeft;


				this.m_PrinterName = (string) this.printercomboBox.SelectedItem;
				MainForm.s_CdlPlot.PrintAdapter.PrintDialog.PrinterSettings.PrinterName = this.m_PrinterName;
				MainForm.m_PrinterSettings.printer = this.m_PrinterName;
				// Stops the plot from showing its own print dialog, because this dialog has
				// already chosen the printer.
				MainForm.s_CdlPlot.PrintAdapter.ShowPrintDialog = false;

				// The range choice reaches MainForm through these structs, not through this form's
				// fields.
				MainForm.m_PlotPrintStuct.currentPage = this.currentpageradioButton.Checked;
				// The page count is stored even when Current Page is checked, where it stays at
				// the selected value, "1" after load.
				MainForm.m_PlotPrintStuct.totalPages = Byte.Parse((string) this.totalPagescomboBox.SelectedItem);


				// The header label is visible only while the preview runs. It is hidden again
				// right after.
				MainForm.s_CdlPlot.Labels[0].Visible = true;

				// The axis minimum is an OLE Automation date. It is formatted as MM/DD/YYYY
				// HH:MM:SS on a 24-hour clock.
				DateTime dt = DateTime.FromOADate(MainForm.s_CdlPlot.XAxes[0].Min);

				// Each part except the year is zero-padded to two digits, so a time of 9:05:07
				// becomes "09:05:07".
				string datetimestring = dt.Month.ToString("D2") + "/" + dt.Day.ToString("D2") + "/" + dt.Year.ToString() + " "
										+ dt.Hour.ToString("D2") + ":" + dt.Minute.ToString("D2") + ":" + dt.Second.ToString("D2");

				// The padding spaces line the label's values up in a column, and each entry is
				// followed by a blank line.
				string lables = "Data Date:          " + datetimestring + "                       \r\n\r\n";
				MainForm.s_CdlPlot.Labels[0].Text = lables;

				// The unit tag is copied from the text of a MainForm label, not from file data.
				MainForm.s_CdlPlot.Labels[0].Text += "Unit Tag:             " + MainForm.s_UnitTagValInFileLabel.Text + "\r\n\r\n";
				MainForm.s_CdlPlot.Labels[0].Text += "File:                     " + MainForm.s_OpenedFileName + "\r\n\r\n";
				// The serial is stored as raw bytes and decoded with MainForm.enc.
				MainForm.s_CdlPlot.Labels[0].Text += "Serial Number:            " + MainForm.enc.GetString(MainForm.CDLDynamicInfo.b_serial);

				MainForm.s_CdlPlot.ToolBarAdapter.DoButtonClickPrintPreview();
				MainForm.s_CdlPlot.Labels[0].Visible = false;
			}
			else
			{
				MainForm.s_OverlappedPlot.PrintAdapter.SizingStyle = Iocomp.Types.PlotPrintSizingStyle.Standard;
				MainForm.s_OverlappedPlot.PrintAdapter.MarginBottom = Double.Parse(this.marginbottomtextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				MainForm.s_OverlappedPlot.PrintAdapter.MarginTop = Double.Parse(this.margintoptextbox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				MainForm.s_OverlappedPlot.PrintAdapter.MarginLeft = Double.Parse(this.marginletftextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				MainForm.s_OverlappedPlot.PrintAdapter.MarginRight = Double.Parse(this.marginrighttextBox.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				
				MainForm.m_PrinterSettings.marginBotton = MainForm.s_OverlappedPlot.PrintAdapter.MarginBottom;
				MainForm.m_PrinterSettings.marginTop = MainForm.s_OverlappedPlot.PrintAdapter.MarginTop;
				MainForm.m_PrinterSettings.marginRight = MainForm.s_OverlappedPlot.PrintAdapter.MarginRight;
				MainForm.m_PrinterSettings.marginLeft = MainForm.s_OverlappedPlot.PrintAdapter.MarginLeft;


				this.m_PrinterName = (string) this.printercomboBox.SelectedItem;
				MainForm.s_OverlappedPlot.PrintAdapter.PrintDialog.PrinterSettings.PrinterName = this.m_PrinterName;
				MainForm.m_PrinterSettings.printer = this.m_PrinterName;
				MainForm.s_OverlappedPlot.PrintAdapter.ShowPrintDialog = false;

				MainForm.m_OverlappedPlotPrintStuct.currentPage = this.currentpageradioButton.Checked;
				MainForm.m_OverlappedPlotPrintStuct.totalPages = Byte.Parse((string) this.totalPagescomboBox.SelectedItem);


				MainForm.s_OverlappedPlot.Labels[0].Visible = true;

				// The overlapped header starts with "File: ". Each file then appends one formatted
				// row.
				MainForm.s_OverlappedPlot.Labels[0].Text = "File: ";
				string blankspace = "";
				string FileName = "";
				string SN = "";
				string theContents = "";
				string serial = "";
				// One line per overlapped file. Only the first line carries the "File: " and
				// "Serial Number: " captions. Later lines use wider blank columns in their place.
				// Negative widths left-align.
				for(int i = 0; i < MainForm.m_OpendOverlappedFiles.Length; i ++)
				{
					if (i == 0)
					{
						FileName = MainForm.m_OpendOverlappedFiles[i].m_FileNames;
						SN = "Serial Number: ";
						serial = MainForm.enc.GetString(MainForm.m_OpendOverlappedFiles[i].m_FileDynamicInfo.b_serial);
						// The first row pads an empty string to 10 spaces, then the name to 40,
						// "Serial Number: " to 22 and the serial to 17 characters.
						theContents = String.Format("{0, 10} {1, -40} {2, -22} {3, -17}", blankspace, FileName, SN, serial);
						MainForm.s_OverlappedPlot.Labels[0].Text += theContents;
					}
					else
					{
						FileName = MainForm.m_OpendOverlappedFiles[i].m_FileNames;
						SN = "";
						serial = MainForm.enc.GetString(MainForm.m_OpendOverlappedFiles[i].m_FileDynamicInfo.b_serial);
						// Later rows use widths 18, 48, 30 and 25. Their empty caption column is
						// padded wider than the first row's.
						theContents = String.Format("{0, 18} {1, -48} {2, -30} {3, -25}", blankspace, FileName, SN, serial);
						MainForm.s_OverlappedPlot.Labels[0].Text += theContents;
					}

					// Every row, the last included, ends with CRLF.
					MainForm.s_OverlappedPlot.Labels[0].Text += "\r\n";
				}


				MainForm.s_OverlappedPlot.ToolBarAdapter.DoButtonClickPrintPreview();
				MainForm.s_OverlappedPlot.Labels[0].Visible = false;
			}

			// Reapplies the same orientation mapping as printbtn_Click to m_MainFormPlot after the
			// preview closes.
			if (MainForm.m_PrinterSettings.orientation == "")
			{
				this.m_PrinterSettings.DefaultPageSettings.Landscape = false;
				this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Landscape;
			}
			else
			{
				if (MainForm.m_PrinterSettings.orientation == MainForm.LANDSCAPE)
				{
					this.m_PrinterSettings.DefaultPageSettings.Landscape = true;
					this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Landscape;
				}
				else
				{
					this.m_PrinterSettings.DefaultPageSettings.Landscape = false;
					this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Portrait;    
				}
			}
		}


		/// <summary>
		/// The saved orientation seeds the driver dialog. Whatever orientation the dialog leaves is
		/// then pushed to the plot and saved in MainForm.
		/// </summary>
		private void propertybtn_Click(object sender, System.EventArgs e)
		{
			// Any exception, including one from the driver call, is swallowed, and the saved
			// orientation is then left as it was.
			try
			{
				// The driver dialog opens for whichever printer is selected in the combo at this
				// moment.
				this.m_PrinterSettings.PrinterName = (string) this.printercomboBox.SelectedItem;

				if (MainForm.m_PrinterSettings.orientation == "")
				{
					this.m_PrinterSettings.DefaultPageSettings.Landscape = false;
				}
				else
				{
					if (MainForm.m_PrinterSettings.orientation == MainForm.LANDSCAPE)
					{
						this.m_PrinterSettings.DefaultPageSettings.Landscape = true;
					}
					else
					{
						this.m_PrinterSettings.DefaultPageSettings.Landscape = false;
					}
				}

				OpenPrinterPropertiesDialog(this.m_PrinterSettings,this.Handle); 

				if (this.m_PrinterSettings.DefaultPageSettings.Landscape == true)
				{
					this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Landscape;
					// After this the saved orientation is non-empty, so later Print and Preview
					// calls take the explicit LANDSCAPE or PORTRAIT branch.
					MainForm.m_PrinterSettings.orientation = MainForm.LANDSCAPE;
				}
				else
				{
					this.m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.Portrait;
					MainForm.m_PrinterSettings.orientation = MainForm.PORTRAIT;
				}
			}    
			catch
			{
			}
		}


		/// <summary>
		/// This is the standard two-call DocumentProperties sequence. The first call gets the
		/// buffer size. The second call shows the driver dialog, seeded from the current DEVMODE,
		/// and writes the result into devModeData.
		/// </summary>
		private void OpenPrinterPropertiesDialog(PrinterSettings printerSettings, IntPtr pHandle)
		{
			try
			{
				// The combined mode, 2 | 4 | 8 = 14, tells the driver to read the input DEVMODE,
				// show its dialog and write the result to the output buffer.
				const int DM_PROMPT=4;
				const int DM_OUT_BUFFER=2;
				const int DM_IN_BUFFER=8;

				// GetHdevmode returns a global handle the caller must release, which is why
				// GlobalFree is called below. The handle is locked only for as long as
				// DocumentProperties reads it.
				IntPtr hDevMode=printerSettings.GetHdevmode(printerSettings.DefaultPageSettings);
				IntPtr pDevMode= GlobalLock(hDevMode);
				int sizeNeeded=DocumentProperties(this.Handle,(IntPtr)0,printerSettings.PrinterName,(IntPtr)0,pDevMode,0);
				IntPtr devModeData=Marshal.AllocHGlobal(sizeNeeded);
				// The dialog is modal, so this call returns only after the user closes it. Its
				// return value is not checked.
				DocumentProperties(this.Handle,(IntPtr)0,printerSettings.PrinterName,devModeData,pDevMode,DM_IN_BUFFER|DM_PROMPT|DM_OUT_BUFFER);
				GlobalUnlock(hDevMode);
				// SetHdevmode copies the DEVMODE, so devModeData can be freed afterwards. Both the
				// printer settings and the default page settings take the new mode.
				printerSettings.SetHdevmode(devModeData);
				// Setting the page settings too lets the Landscape test in propertybtn_Click see
				// the orientation the driver returned.
				printerSettings.DefaultPageSettings.SetHdevmode(devModeData);  
				GlobalFree(hDevMode);
				Marshal.FreeHGlobal(devModeData);
			}
			catch
			{
			}
		}
	} // End PrintDlg
}
