/*
 * Shows a modal dialog where the user picks a date on a calendar, a time of day on an up-down
 * picker and a time zone from a list, and returns them through public fields. The caller sets
 * m_InitialTime before showing the dialog. Load then seeds the calendar, the picker and
 * m_FinalTime from it, and preselects the zone whose StandardBias equals the configured
 * sw_timzone. Calendar changes overwrite m_FinalTime. OK merges that date with the picker's time
 * of day and stores the chosen zone's StandardBias in m_TimeZone, and the caller reads both after
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SynoNex
{
	public class TimeSetupDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caller must set this before the form loads; otherwise the calendar and picker show
		/// the constructor's 1970-01-01 value.
		/// </summary>
		public DateTime m_InitialTime;
		public DateTime m_FinalTime;
		/// <summary>
		/// Holds a StandardBias cast to Int16, and stays 0 unless a zone is selected when OK is
		/// pressed.
		/// </summary>
		public Int16 m_TimeZone;

		//Initialize the components
		private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;

        public Panel btnpanel;
		public Button cancelbtn;
		public Button okbtn;
		
		public ComboBox timeZoneBox;
		public GroupBox dateGroup;
		public MonthCalendar timemonthCalendar;
		public GroupBox timeGroup;
		public DateTimePicker dateTimePicker;


		public TimeSetupDlg()
		{
			InitializeComponent();
			m_InitialTime = new DateTime(1970,1,1,0,0,0,0);
			m_FinalTime   = new DateTime(1970,1,1,0,0,0,0);
			m_TimeZone    = 0;
		}	

		//this will reset the final time as the order (Day/month/year/hour/minute/second/millisecond) and reset the final time zone
		private void okbtn_Click(object sender, System.EventArgs e)
		{
			try
			{
                DateTime datetime = dateTimePicker.Value;
                int hour = datetime.Hour;
                int minute = datetime.Minute;
                int second = datetime.Second;
                int millsecond = datetime.Millisecond;

                //Get the date time
				int fyear = m_FinalTime.Year;
				int fmonth = m_FinalTime.Month;
				int fday = m_FinalTime.Day;
				// The date comes from m_FinalTime, which Load seeds from m_InitialTime and the calendar's
				// DateChanged handler updates, and the time of day comes from the picker; the picker's own date part
				// is dropped.
				m_FinalTime = new DateTime(fyear, fmonth, fday, hour, minute, second, millsecond);

				//Timezone reset
				if (timeZoneBox.SelectedItem != null) 
				{
					TimeZoneInformation tzi = (TimeZoneInformation) timeZoneBox.SelectedItem;
					// Only the zone's StandardBias is kept, not the zone object itself.
					m_TimeZone = (Int16)tzi.StandardBias;
				}

				//This will set the return value
				this.DialogResult = DialogResult.OK;

			}
			catch 
			{
				// If building the DateTime throws, the dialog reports Cancel and m_FinalTime keeps
				// its earlier value.
				this.DialogResult = DialogResult.Cancel;
			}

			this.Close();
		}

		// this will set the return value as cancel and close the dialog
		private void cancelbtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		// this will populate the TimezoneList and setup the format of the DateTimePicker
		private void TimeSetupDlg_Load(object sender, System.EventArgs e)
		{
			// Any failure while loading is swallowed, and the dialog still opens with whatever was
			// filled in before the error.
			try
			{
				TimeSetupDlgResetLanguage();
				// Get a copy of the time zone list
				timeZoneBox.Items.Clear();
				timeZoneBox.Items.AddRange(TimeZoneInformation.TimeZonesList());

                // Try to get user time zone first 
                for (int i = 0; i < timeZoneBox.Items.Count; i++)
                {
                    // Matching is on StandardBias alone, so when several zones share a bias the
                    // first in list order is selected; if none matches, nothing is selected.
                    if (((TimeZoneInformation)timeZoneBox.Items[i]).StandardBias == MainForm.CDLAppConfig.m_Appl_Cfg.sw_timzone)
                    {
                        timeZoneBox.SelectedIndex = i;
                        break;
                    }
                }
				
				// Seeding here means that if the calendar is never touched, OK still uses
				// m_InitialTime's date.
				m_FinalTime = m_InitialTime;
				timemonthCalendar.SelectionStart = m_InitialTime;
				timemonthCalendar.SelectionEnd = m_InitialTime;
				dateTimePicker.Value = m_InitialTime;

				//Initialize the size
				if (System.Environment.OSVersion.Version.Major >= 6)
				{
					dateGroup.Width = 238;
				}
			}
			catch 
			{}
		}
		// this will set the final time to the selected start in the monthCalender
		private void timemonthCalendar_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			// Only the date part of e.Start matters, because OK replaces the time of day with the
			// picker's.
			m_FinalTime = e.Start;
		}
		
		//the language resetting
		private void TimeSetupDlgResetLanguage()
		{
			// Each LangCVT index picks a translated string; the title joins two of them with a
			// space.
			this.Text = MainForm.LangCVT[120] + " "+ MainForm.LangCVT[46];   // set time

			dateGroup.Text = MainForm.LangCVT[42];//"Date";
			timeGroup.Text = MainForm.LangCVT[46];//"Time";

			okbtn.Text     = MainForm.LangCVT[106];//"OK";
			cancelbtn.Text = MainForm.LangCVT[107];//"Cancel";
		}

		protected override void Dispose(bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnpanel = new System.Windows.Forms.Panel();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.okbtn = new System.Windows.Forms.Button();
            this.timeZoneBox = new System.Windows.Forms.ComboBox();
            this.dateGroup = new System.Windows.Forms.GroupBox();
            this.timemonthCalendar = new System.Windows.Forms.MonthCalendar();
            this.timeGroup = new System.Windows.Forms.GroupBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.btnpanel.SuspendLayout();
            this.dateGroup.SuspendLayout();
            this.timeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnpanel);
            this.groupBox1.Controls.Add(this.timeZoneBox);
            this.groupBox1.Controls.Add(this.dateGroup);
            this.groupBox1.Controls.Add(this.timeGroup);
            this.groupBox1.Location = new System.Drawing.Point(7, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 232);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // btnpanel
            // 
            this.btnpanel.BackColor = System.Drawing.Color.Thistle;
            this.btnpanel.Controls.Add(this.cancelbtn);
            this.btnpanel.Controls.Add(this.okbtn);
            this.btnpanel.Location = new System.Drawing.Point(280, 124);
            this.btnpanel.Name = "btnpanel";
            this.btnpanel.Size = new System.Drawing.Size(114, 100);
            this.btnpanel.TabIndex = 5;
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(19, 64);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 1;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(19, 20);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 0;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // timeZoneBox
            // 
            this.timeZoneBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeZoneBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeZoneBox.Location = new System.Drawing.Point(8, 13);
            this.timeZoneBox.Name = "timeZoneBox";
            this.timeZoneBox.Size = new System.Drawing.Size(410, 21);
            this.timeZoneBox.TabIndex = 4;
            // 
            // dateGroup
            // 
            this.dateGroup.Controls.Add(this.timemonthCalendar);
            this.dateGroup.Location = new System.Drawing.Point(8, 40);
            this.dateGroup.Name = "dateGroup";
            this.dateGroup.Size = new System.Drawing.Size(185, 184);
            this.dateGroup.TabIndex = 3;
            this.dateGroup.TabStop = false;
            this.dateGroup.Text = "Date";
            // 
            // timemonthCalendar
            // 
            this.timemonthCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timemonthCalendar.Location = new System.Drawing.Point(2, 16);
            this.timemonthCalendar.Name = "timemonthCalendar";
            this.timemonthCalendar.TabIndex = 0;
            this.timemonthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.timemonthCalendar_DateChanged);
            // 
            // timeGroup
            // 
            this.timeGroup.Controls.Add(this.dateTimePicker);
            this.timeGroup.Location = new System.Drawing.Point(251, 40);
            this.timeGroup.Name = "timeGroup";
            this.timeGroup.Size = new System.Drawing.Size(163, 65);
            this.timeGroup.TabIndex = 4;
            this.timeGroup.TabStop = false;
            this.timeGroup.Text = "Time";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "HH:mm:ss";
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(28, 28);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.ShowUpDown = true;
            this.dateTimePicker.Size = new System.Drawing.Size(96, 20);
            this.dateTimePicker.TabIndex = 1;
            // 
            // TimeSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 266);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeSetupDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup Time";
            this.Load += new System.EventHandler(this.TimeSetupDlg_Load);
            this.groupBox1.ResumeLayout(false);
            this.btnpanel.ResumeLayout(false);
            this.dateGroup.ResumeLayout(false);
            this.timeGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
