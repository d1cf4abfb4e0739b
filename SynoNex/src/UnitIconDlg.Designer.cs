using System;
using System.Windows.Forms;

namespace SynoNex
{
	/// <summary>
	/// Summary description for UnitIconDlg.
	/// </summary>
	public class UnitIconDlg : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;
		public Button okbtn;
		public Button cancelbtn;
		public RadioButton nonebtn;
		public RadioButton rpmbtn;
		public RadioButton mVbtn;
		public RadioButton vbtn;
		public RadioButton degFbtn;
		public RadioButton degCbtn;
		public RadioButton Abtn;
		public RadioButton mAbtn;
		public RadioButton HZbtn;
		public RadioButton percentbtn;
		public RadioButton percentRHbtn;
		public RadioButton RHbtn;
		public CheckBox x10checkBox;
		public RadioButton totbtn;
		public Panel nonBarometerpanel;
		public Panel barometerpanel;
		public RadioButton baroNonebtn;
		public RadioButton baroPAbtn;
		public RadioButton baromVbtn;
		public RadioButton baroBarbtn;
		public RadioButton baroVbtn;
		public RadioButton baromBarbtn;
		public RadioButton baromAbtn;
		public RadioButton baroAbtn;
		public RadioButton barodegCbtn;
		public RadioButton baroDegFbtn;
		public RadioButton barommmHGbtn;
		public RadioButton barominHGbtn;
		public RadioButton baromATMbtn;
		public RadioButton baroATMbtn;
		public RadioButton barometerbtn;
		public RadioButton barofeetbtn;

		public int m_ChanNum;
		public ushort m_UnitIcon;
		public bool m_ConfiguredType;
		public Byte m_InputType;

		public UnitIconDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ChanNum = 0;
			m_UnitIcon = 0;
			m_ConfiguredType = false;
			m_InputType = 0;
		}

		private void UnitIconDlgResetLanguage()
		{
			this.Text = MainForm.LangCVT[155] + " " + MainForm.LangCVT[188];

			nonebtn.Text = MainForm.LangCVT[133].ToUpper();
			baroNonebtn.Text = MainForm.LangCVT[133].ToUpper();

			okbtn.Text = MainForm.LangCVT[106];
			cancelbtn.Text = MainForm.LangCVT[107];
		}

		private void UnitIconDlg_Load(object sender, EventArgs e)
		{
			try
			{
				UnitIconDlgResetLanguage();

				this.Text += " " + (m_ChanNum + 1).ToString();

				if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
				{
					nonBarometerpanel.Visible = false;
					barometerpanel.Visible = true;

					if (m_UnitIcon == 0)
						baroNonebtn.Checked = true;
					else if (m_UnitIcon == 272)
						baromVbtn.Checked = true;
					else if (m_UnitIcon == 256)
						baroVbtn.Checked = true;
					else if (m_UnitIcon == 12)
						baromAbtn.Checked = true;
					else if (m_UnitIcon == 8)
						baroAbtn.Checked = true;
					else if (m_UnitIcon == 8192)
						barodegCbtn.Checked = true;
					else if (m_UnitIcon == 544)
						baroDegFbtn.Checked = true;
					else if (m_UnitIcon == 16384)
						baroPAbtn.Checked = true;
					else if (m_UnitIcon == 128)
						barominHGbtn.Checked = true;
					else if (m_UnitIcon == 2048)
						barommmHGbtn.Checked = true;
					else if (m_UnitIcon == 3)
						baromBarbtn.Checked = true;
					else if (m_UnitIcon == 1)
						baroBarbtn.Checked = true;
					else if (m_UnitIcon == 24)
						baroATMbtn.Checked = true;
					else if (m_UnitIcon == 28)
						baromATMbtn.Checked = true;
					else if (m_UnitIcon == 512)
						barofeetbtn.Checked = true;
					else if (m_UnitIcon == 16)
						barometerbtn.Checked = true;
				}
				else
				{
					nonBarometerpanel.Visible = true;
					barometerpanel.Visible = false;

					if (m_ConfiguredType == true)
					{
						if (m_UnitIcon == 0)
							nonebtn.Checked = true;
						else if ((m_UnitIcon & 0x02) != 0) // RPM
						{
							if ((m_UnitIcon & 0x04) != 0)
								rpmbtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x10) != 0) // VOLTS
						{
							if ((m_UnitIcon & 0x20) != 0)
								mVbtn.Checked = true;
							else
								vbtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x80) != 0) // AMPS
						{
							if ((m_UnitIcon & 0x08) != 0)
								mAbtn.Checked = true;
							else
								Abtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x8000) != 0)	// Degrees Celsius
						{
							degCbtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x0800) != 0)	// Degrees Fahrenheit
						{
							degFbtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x4000) != 0)	// Percent
						{
							if ((m_UnitIcon & 0x0400) != 0)
								percentRHbtn.Checked = true;
							else
								percentbtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x0400) != 0)	// RH Percent
						{
							RHbtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x0100) != 0)	// HZ
						{
							HZbtn.Checked = true;
						}
						else if ((m_UnitIcon & 0x0001) != 0)	// Count
						{
							totbtn.Checked = true;
						}

						if ((m_UnitIcon & 0x1000) != 0)			// x10
						{
							x10checkBox.Checked = true;
						}
					}
					else
					{
						if (MainForm.m_LoggerName == "DIGITAL LOGGER")
						{
							if (m_InputType == 255)
								nonebtn.Checked = true;
							else
								totbtn.Checked = true;
						}
						else
						{
							if (m_InputType == 0)
								mVbtn.Checked = true;

							if ((m_InputType == 1) ||
								(m_InputType == 2) ||
								(m_InputType == 3))
								vbtn.Checked = true;

							if ((m_InputType == 17) ||
								(m_InputType == 16) ||
								(m_InputType == 18))
								mAbtn.Checked = true;

							if (m_InputType == 144)
								totbtn.Checked = true;
						}
					}
				}
			}
			catch
			{
				// do nothing
			}
		}

		private void cancelbtn_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
			Dispose();
		}

		private void okbtn_Click(object sender, EventArgs e)
		{
			try
			{
				ushort unitIcon = 0;

				if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
				{
					if (baroNonebtn.Checked == true)
						unitIcon = 0;
					else if (baromVbtn.Checked == true)
						unitIcon |= 0x0110;		// mV
					else if (baroVbtn.Checked == true)
						unitIcon |= 0x0100;		// V
					else if (baromAbtn.Checked == true)
						unitIcon |= 0x000C;		// mA
					else if (baroAbtn.Checked == true)
						unitIcon |= 0x0008;		// A
					else if (barodegCbtn.Checked == true)
						unitIcon |= 0x2000;		// degrees C
					else if (baroDegFbtn.Checked == true)
						unitIcon |= 0x0220;		// degrees F
					else if (baroPAbtn.Checked == true)
						unitIcon |= 0x4000;		// PA
					else if (barominHGbtn.Checked == true)
						unitIcon |= 0x0080;		// inHG
					else if (barommmHGbtn.Checked == true)
						unitIcon |= 0x0800;		// mmHG
					else if (baromBarbtn.Checked == true)
						unitIcon |= 0x0003;		// mBar
					else if (baroBarbtn.Checked == true)
						unitIcon |= 0x0001;		// Bar
					else if (baromATMbtn.Checked == true)
						unitIcon |= 0x001C;		// mATM
					else if (baroATMbtn.Checked == true)
						unitIcon |= 0x0018;		// ATM
					else if (barofeetbtn.Checked == true)
						unitIcon |= 0x0200;		// feet
					else if (barometerbtn.Checked == true)
						unitIcon |= 0x0010;		// meters
				}
				else
				{
					// clear all bits
					if (nonebtn.Checked == true)
						unitIcon = 0;
					else if (rpmbtn.Checked == true)
					{
						unitIcon |= 0x0002 | 0x0004;
					}
					else if (mVbtn.Checked == true)
					{
						unitIcon |= 0x0020 | 0x0010;
					}
					else if (vbtn.Checked == true)
					{
						unitIcon |= 0x0010;
					}
					else if (mAbtn.Checked == true)
					{
						unitIcon |= 0x0008 | 0x0080;
					}
					else if (Abtn.Checked == true)
					{
						unitIcon |= 0x0080;
					}
					else if (degCbtn.Checked == true)
					{
						unitIcon |= 0x8000;
					}
					else if (degFbtn.Checked == true)
					{
						unitIcon |= 0x0800;
					}
					else if (RHbtn.Checked == true)
					{
						unitIcon |= 0x0400;
					}
					else if (percentRHbtn.Checked == true)
					{
						unitIcon |= 0x0400 | 0x4000;
					}
					else if (percentbtn.Checked == true)
					{
						unitIcon |= 0x4000;
					}
					else if (HZbtn.Checked == true)
					{
						unitIcon |= 0x0100;
					}
					else if (totbtn.Checked == true)
					{
						unitIcon |= 0x0001;
					}

					if (x10checkBox.Checked == true)
					{
						unitIcon |= 0x1000;
					}
				}

				m_UnitIcon = unitIcon;
			}
			catch
			{
				// do nothing
			}

			this.DialogResult = DialogResult.OK;
			Close();
			Dispose();
		}

		private void nonebtn_CheckedChanged(object sender, EventArgs e)
		{
			if (true == nonebtn.Checked)
			{
				x10checkBox.Checked = false;
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitIconDlg));
			this.okbtn = new System.Windows.Forms.Button();
			this.cancelbtn = new System.Windows.Forms.Button();
			this.nonebtn = new System.Windows.Forms.RadioButton();
			this.rpmbtn = new System.Windows.Forms.RadioButton();
			this.mVbtn = new System.Windows.Forms.RadioButton();
			this.vbtn = new System.Windows.Forms.RadioButton();
			this.degFbtn = new System.Windows.Forms.RadioButton();
			this.degCbtn = new System.Windows.Forms.RadioButton();
			this.Abtn = new System.Windows.Forms.RadioButton();
			this.mAbtn = new System.Windows.Forms.RadioButton();
			this.HZbtn = new System.Windows.Forms.RadioButton();
			this.percentbtn = new System.Windows.Forms.RadioButton();
			this.percentRHbtn = new System.Windows.Forms.RadioButton();
			this.RHbtn = new System.Windows.Forms.RadioButton();
			this.x10checkBox = new System.Windows.Forms.CheckBox();
			this.totbtn = new System.Windows.Forms.RadioButton();
			this.nonBarometerpanel = new System.Windows.Forms.Panel();
			this.barometerpanel = new System.Windows.Forms.Panel();
			this.baroNonebtn = new System.Windows.Forms.RadioButton();
			this.baroPAbtn = new System.Windows.Forms.RadioButton();
			this.baromVbtn = new System.Windows.Forms.RadioButton();
			this.baroBarbtn = new System.Windows.Forms.RadioButton();
			this.baroVbtn = new System.Windows.Forms.RadioButton();
			this.baromBarbtn = new System.Windows.Forms.RadioButton();
			this.baromAbtn = new System.Windows.Forms.RadioButton();
			this.baroAbtn = new System.Windows.Forms.RadioButton();
			this.barodegCbtn = new System.Windows.Forms.RadioButton();
			this.baroDegFbtn = new System.Windows.Forms.RadioButton();
			this.baroATMbtn = new System.Windows.Forms.RadioButton();
			this.baromATMbtn = new System.Windows.Forms.RadioButton();
			this.barominHGbtn = new System.Windows.Forms.RadioButton();
			this.barommmHGbtn = new System.Windows.Forms.RadioButton();
			this.barofeetbtn = new System.Windows.Forms.RadioButton();
			this.barometerbtn = new System.Windows.Forms.RadioButton();
			this.nonBarometerpanel.SuspendLayout();
			this.barometerpanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// okbtn
			// 
			this.okbtn.Location = new System.Drawing.Point(56, 155);
			this.okbtn.Name = "okbtn";
			this.okbtn.Size = new System.Drawing.Size(75, 23);
			this.okbtn.TabIndex = 2;
			this.okbtn.Text = "OK";
			this.okbtn.UseVisualStyleBackColor = true;
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
			// 
			// cancelbtn
			// 
			this.cancelbtn.Location = new System.Drawing.Point(163, 155);
			this.cancelbtn.Name = "cancelbtn";
			this.cancelbtn.Size = new System.Drawing.Size(75, 23);
			this.cancelbtn.TabIndex = 3;
			this.cancelbtn.Text = "Cancel";
			this.cancelbtn.UseVisualStyleBackColor = true;
			this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
			// 
			// nonebtn
			// 
			this.nonebtn.AutoSize = true;
			this.nonebtn.Checked = true;
			this.nonebtn.Location = new System.Drawing.Point(3, 3);
			this.nonebtn.Name = "nonebtn";
			this.nonebtn.Size = new System.Drawing.Size(56, 17);
			this.nonebtn.TabIndex = 5;
			this.nonebtn.TabStop = true;
			this.nonebtn.Text = "NONE";
			this.nonebtn.UseVisualStyleBackColor = true;
			this.nonebtn.CheckedChanged += new System.EventHandler(this.nonebtn_CheckedChanged);
			// 
			// rpmbtn
			// 
			this.rpmbtn.AutoSize = true;
			this.rpmbtn.Location = new System.Drawing.Point(87, 3);
			this.rpmbtn.Name = "rpmbtn";
			this.rpmbtn.Size = new System.Drawing.Size(49, 17);
			this.rpmbtn.TabIndex = 6;
			this.rpmbtn.Text = "RPM";
			this.rpmbtn.UseVisualStyleBackColor = true;
			// 
			// mVbtn
			// 
			this.mVbtn.AutoSize = true;
			this.mVbtn.Location = new System.Drawing.Point(164, 3);
			this.mVbtn.Name = "mVbtn";
			this.mVbtn.Size = new System.Drawing.Size(40, 17);
			this.mVbtn.TabIndex = 7;
			this.mVbtn.Text = "mV";
			this.mVbtn.UseVisualStyleBackColor = true;
			// 
			// vbtn
			// 
			this.vbtn.AutoSize = true;
			this.vbtn.Location = new System.Drawing.Point(232, 3);
			this.vbtn.Name = "vbtn";
			this.vbtn.Size = new System.Drawing.Size(32, 17);
			this.vbtn.TabIndex = 8;
			this.vbtn.Text = "V";
			this.vbtn.UseVisualStyleBackColor = true;
			// 
			// degFbtn
			// 
			this.degFbtn.AutoSize = true;
			this.degFbtn.Location = new System.Drawing.Point(232, 35);
			this.degFbtn.Name = "degFbtn";
			this.degFbtn.Size = new System.Drawing.Size(35, 17);
			this.degFbtn.TabIndex = 12;
			this.degFbtn.Text = "°F";
			this.degFbtn.UseVisualStyleBackColor = true;
			// 
			// degCbtn
			// 
			this.degCbtn.AutoSize = true;
			this.degCbtn.Location = new System.Drawing.Point(164, 35);
			this.degCbtn.Name = "degCbtn";
			this.degCbtn.Size = new System.Drawing.Size(36, 17);
			this.degCbtn.TabIndex = 11;
			this.degCbtn.Text = "°C";
			this.degCbtn.UseVisualStyleBackColor = true;
			// 
			// Abtn
			// 
			this.Abtn.AutoSize = true;
			this.Abtn.Location = new System.Drawing.Point(87, 35);
			this.Abtn.Name = "Abtn";
			this.Abtn.Size = new System.Drawing.Size(32, 17);
			this.Abtn.TabIndex = 10;
			this.Abtn.Text = "A";
			this.Abtn.UseVisualStyleBackColor = true;
			// 
			// mAbtn
			// 
			this.mAbtn.AutoSize = true;
			this.mAbtn.Location = new System.Drawing.Point(3, 35);
			this.mAbtn.Name = "mAbtn";
			this.mAbtn.Size = new System.Drawing.Size(40, 17);
			this.mAbtn.TabIndex = 9;
			this.mAbtn.Text = "mA";
			this.mAbtn.UseVisualStyleBackColor = true;
			// 
			// HZbtn
			// 
			this.HZbtn.AutoSize = true;
			this.HZbtn.Location = new System.Drawing.Point(232, 69);
			this.HZbtn.Name = "HZbtn";
			this.HZbtn.Size = new System.Drawing.Size(40, 17);
			this.HZbtn.TabIndex = 16;
			this.HZbtn.Text = "HZ";
			this.HZbtn.UseVisualStyleBackColor = true;
			// 
			// percentbtn
			// 
			this.percentbtn.AutoSize = true;
			this.percentbtn.Location = new System.Drawing.Point(164, 69);
			this.percentbtn.Name = "percentbtn";
			this.percentbtn.Size = new System.Drawing.Size(33, 17);
			this.percentbtn.TabIndex = 15;
			this.percentbtn.Text = "%";
			this.percentbtn.UseVisualStyleBackColor = true;
			// 
			// percentRHbtn
			// 
			this.percentRHbtn.AutoSize = true;
			this.percentRHbtn.Location = new System.Drawing.Point(87, 69);
			this.percentRHbtn.Name = "percentRHbtn";
			this.percentRHbtn.Size = new System.Drawing.Size(49, 17);
			this.percentRHbtn.TabIndex = 14;
			this.percentRHbtn.Text = "%RH";
			this.percentRHbtn.UseVisualStyleBackColor = true;
			// 
			// RHbtn
			// 
			this.RHbtn.AutoSize = true;
			this.RHbtn.Location = new System.Drawing.Point(3, 69);
			this.RHbtn.Name = "RHbtn";
			this.RHbtn.Size = new System.Drawing.Size(41, 17);
			this.RHbtn.TabIndex = 13;
			this.RHbtn.Text = "RH";
			this.RHbtn.UseVisualStyleBackColor = true;
			// 
			// x10checkBox
			// 
			this.x10checkBox.AutoSize = true;
			this.x10checkBox.Location = new System.Drawing.Point(87, 102);
			this.x10checkBox.Name = "x10checkBox";
			this.x10checkBox.Size = new System.Drawing.Size(43, 17);
			this.x10checkBox.TabIndex = 17;
			this.x10checkBox.Text = "x10";
			this.x10checkBox.UseVisualStyleBackColor = true;
			// 
			// totbtn
			// 
			this.totbtn.AutoSize = true;
			this.totbtn.Location = new System.Drawing.Point(3, 101);
			this.totbtn.Name = "totbtn";
			this.totbtn.Size = new System.Drawing.Size(47, 17);
			this.totbtn.TabIndex = 18;
			this.totbtn.Text = "TOT";
			this.totbtn.UseVisualStyleBackColor = true;
			// 
			// nonBarometerpanel
			// 
			this.nonBarometerpanel.Controls.Add(this.nonebtn);
			this.nonBarometerpanel.Controls.Add(this.totbtn);
			this.nonBarometerpanel.Controls.Add(this.rpmbtn);
			this.nonBarometerpanel.Controls.Add(this.x10checkBox);
			this.nonBarometerpanel.Controls.Add(this.mVbtn);
			this.nonBarometerpanel.Controls.Add(this.HZbtn);
			this.nonBarometerpanel.Controls.Add(this.vbtn);
			this.nonBarometerpanel.Controls.Add(this.percentbtn);
			this.nonBarometerpanel.Controls.Add(this.mAbtn);
			this.nonBarometerpanel.Controls.Add(this.percentRHbtn);
			this.nonBarometerpanel.Controls.Add(this.Abtn);
			this.nonBarometerpanel.Controls.Add(this.RHbtn);
			this.nonBarometerpanel.Controls.Add(this.degCbtn);
			this.nonBarometerpanel.Controls.Add(this.degFbtn);
			this.nonBarometerpanel.Location = new System.Drawing.Point(12, 12);
			this.nonBarometerpanel.Name = "nonBarometerpanel";
			this.nonBarometerpanel.Size = new System.Drawing.Size(287, 127);
			this.nonBarometerpanel.TabIndex = 19;
			// 
			// barometerpanel
			// 
			this.barometerpanel.Controls.Add(this.barometerbtn);
			this.barometerpanel.Controls.Add(this.barofeetbtn);
			this.barometerpanel.Controls.Add(this.barommmHGbtn);
			this.barometerpanel.Controls.Add(this.barominHGbtn);
			this.barometerpanel.Controls.Add(this.baromATMbtn);
			this.barometerpanel.Controls.Add(this.baroATMbtn);
			this.barometerpanel.Controls.Add(this.baroNonebtn);
			this.barometerpanel.Controls.Add(this.baroPAbtn);
			this.barometerpanel.Controls.Add(this.baromVbtn);
			this.barometerpanel.Controls.Add(this.baroBarbtn);
			this.barometerpanel.Controls.Add(this.baroVbtn);
			this.barometerpanel.Controls.Add(this.baromBarbtn);
			this.barometerpanel.Controls.Add(this.baromAbtn);
			this.barometerpanel.Controls.Add(this.baroAbtn);
			this.barometerpanel.Controls.Add(this.barodegCbtn);
			this.barometerpanel.Controls.Add(this.baroDegFbtn);
			this.barometerpanel.Location = new System.Drawing.Point(12, 12);
			this.barometerpanel.Name = "barometerpanel";
			this.barometerpanel.Size = new System.Drawing.Size(287, 127);
			this.barometerpanel.TabIndex = 20;
			// 
			// baroNonebtn
			// 
			this.baroNonebtn.AutoSize = true;
			this.baroNonebtn.Checked = true;
			this.baroNonebtn.Location = new System.Drawing.Point(3, 3);
			this.baroNonebtn.Name = "baroNonebtn";
			this.baroNonebtn.Size = new System.Drawing.Size(56, 17);
			this.baroNonebtn.TabIndex = 5;
			this.baroNonebtn.TabStop = true;
			this.baroNonebtn.Text = "NONE";
			this.baroNonebtn.UseVisualStyleBackColor = true;
			// 
			// baroPAbtn
			// 
			this.baroPAbtn.AutoSize = true;
			this.baroPAbtn.Location = new System.Drawing.Point(232, 35);
			this.baroPAbtn.Name = "baroPAbtn";
			this.baroPAbtn.Size = new System.Drawing.Size(39, 17);
			this.baroPAbtn.TabIndex = 18;
			this.baroPAbtn.Text = "PA";
			this.baroPAbtn.UseVisualStyleBackColor = true;
			// 
			// baromVbtn
			// 
			this.baromVbtn.AutoSize = true;
			this.baromVbtn.Location = new System.Drawing.Point(87, 3);
			this.baromVbtn.Name = "baromVbtn";
			this.baromVbtn.Size = new System.Drawing.Size(40, 17);
			this.baromVbtn.TabIndex = 7;
			this.baromVbtn.Text = "mV";
			this.baromVbtn.UseVisualStyleBackColor = true;
			// 
			// baroBarbtn
			// 
			this.baroBarbtn.AutoSize = true;
			this.baroBarbtn.Location = new System.Drawing.Point(232, 69);
			this.baroBarbtn.Name = "baroBarbtn";
			this.baroBarbtn.Size = new System.Drawing.Size(41, 17);
			this.baroBarbtn.TabIndex = 16;
			this.baroBarbtn.Text = "Bar";
			this.baroBarbtn.UseVisualStyleBackColor = true;
			// 
			// baroVbtn
			// 
			this.baroVbtn.AutoSize = true;
			this.baroVbtn.Location = new System.Drawing.Point(164, 3);
			this.baroVbtn.Name = "baroVbtn";
			this.baroVbtn.Size = new System.Drawing.Size(32, 17);
			this.baroVbtn.TabIndex = 8;
			this.baroVbtn.Text = "V";
			this.baroVbtn.UseVisualStyleBackColor = true;
			// 
			// baromBarbtn
			// 
			this.baromBarbtn.AutoSize = true;
			this.baromBarbtn.Location = new System.Drawing.Point(164, 69);
			this.baromBarbtn.Name = "baromBarbtn";
			this.baromBarbtn.Size = new System.Drawing.Size(49, 17);
			this.baromBarbtn.TabIndex = 15;
			this.baromBarbtn.Text = "mBar";
			this.baromBarbtn.UseVisualStyleBackColor = true;
			// 
			// baromAbtn
			// 
			this.baromAbtn.AutoSize = true;
			this.baromAbtn.Location = new System.Drawing.Point(3, 35);
			this.baromAbtn.Name = "baromAbtn";
			this.baromAbtn.Size = new System.Drawing.Size(40, 17);
			this.baromAbtn.TabIndex = 9;
			this.baromAbtn.Text = "mA";
			this.baromAbtn.UseVisualStyleBackColor = true;
			// 
			// baroAbtn
			// 
			this.baroAbtn.AutoSize = true;
			this.baroAbtn.Location = new System.Drawing.Point(232, 3);
			this.baroAbtn.Name = "baroAbtn";
			this.baroAbtn.Size = new System.Drawing.Size(32, 17);
			this.baroAbtn.TabIndex = 10;
			this.baroAbtn.Text = "A";
			this.baroAbtn.UseVisualStyleBackColor = true;
			// 
			// barodegCbtn
			// 
			this.barodegCbtn.AutoSize = true;
			this.barodegCbtn.Location = new System.Drawing.Point(87, 35);
			this.barodegCbtn.Name = "barodegCbtn";
			this.barodegCbtn.Size = new System.Drawing.Size(36, 17);
			this.barodegCbtn.TabIndex = 11;
			this.barodegCbtn.Text = "°C";
			this.barodegCbtn.UseVisualStyleBackColor = true;
			// 
			// baroDegFbtn
			// 
			this.baroDegFbtn.AutoSize = true;
			this.baroDegFbtn.Location = new System.Drawing.Point(164, 35);
			this.baroDegFbtn.Name = "baroDegFbtn";
			this.baroDegFbtn.Size = new System.Drawing.Size(35, 17);
			this.baroDegFbtn.TabIndex = 12;
			this.baroDegFbtn.Text = "°F";
			this.baroDegFbtn.UseVisualStyleBackColor = true;
			// 
			// baroATMbtn
			// 
			this.baroATMbtn.AutoSize = true;
			this.baroATMbtn.Location = new System.Drawing.Point(3, 101);
			this.baroATMbtn.Name = "baroATMbtn";
			this.baroATMbtn.Size = new System.Drawing.Size(43, 17);
			this.baroATMbtn.TabIndex = 21;
			this.baroATMbtn.Text = "Atm";
			this.baroATMbtn.UseVisualStyleBackColor = true;
			// 
			// baromATMbtn
			// 
			this.baromATMbtn.AutoSize = true;
			this.baromATMbtn.Location = new System.Drawing.Point(87, 101);
			this.baromATMbtn.Name = "baromATMbtn";
			this.baromATMbtn.Size = new System.Drawing.Size(51, 17);
			this.baromATMbtn.TabIndex = 22;
			this.baromATMbtn.Text = "mAtm";
			this.baromATMbtn.UseVisualStyleBackColor = true;
			// 
			// barominHGbtn
			// 
			this.barominHGbtn.AutoSize = true;
			this.barominHGbtn.Location = new System.Drawing.Point(3, 69);
			this.barominHGbtn.Name = "barominHGbtn";
			this.barominHGbtn.Size = new System.Drawing.Size(47, 17);
			this.barominHGbtn.TabIndex = 23;
			this.barominHGbtn.Text = "inHg";
			this.barominHGbtn.UseVisualStyleBackColor = true;
			// 
			// barommmHGbtn
			// 
			this.barommmHGbtn.AutoSize = true;
			this.barommmHGbtn.Location = new System.Drawing.Point(87, 69);
			this.barommmHGbtn.Name = "barommmHGbtn";
			this.barommmHGbtn.Size = new System.Drawing.Size(55, 17);
			this.barommmHGbtn.TabIndex = 24;
			this.barommmHGbtn.Text = "mmHg";
			this.barommmHGbtn.UseVisualStyleBackColor = true;
			// 
			// barofeetbtn
			// 
			this.barofeetbtn.AutoSize = true;
			this.barofeetbtn.Location = new System.Drawing.Point(164, 101);
			this.barofeetbtn.Name = "barofeetbtn";
			this.barofeetbtn.Size = new System.Drawing.Size(46, 17);
			this.barofeetbtn.TabIndex = 25;
			this.barofeetbtn.Text = "Feet";
			this.barofeetbtn.UseVisualStyleBackColor = true;
			// 
			// barometerbtn
			// 
			this.barometerbtn.AutoSize = true;
			this.barometerbtn.Location = new System.Drawing.Point(232, 101);
			this.barometerbtn.Name = "barometerbtn";
			this.barometerbtn.Size = new System.Drawing.Size(52, 17);
			this.barometerbtn.TabIndex = 26;
			this.barometerbtn.Text = "Meter";
			this.barometerbtn.UseVisualStyleBackColor = true;
			// 
			// UnitIconDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(311, 190);
			this.Controls.Add(this.cancelbtn);
			this.Controls.Add(this.okbtn);
			this.Controls.Add(this.barometerpanel);
			this.Controls.Add(this.nonBarometerpanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UnitIconDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unit Icons - CHAN";
			this.Load += new System.EventHandler(this.UnitIconDlg_Load);
			this.nonBarometerpanel.ResumeLayout(false);
			this.nonBarometerpanel.PerformLayout();
			this.barometerpanel.ResumeLayout(false);
			this.barometerpanel.PerformLayout();
			this.ResumeLayout(false);

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
