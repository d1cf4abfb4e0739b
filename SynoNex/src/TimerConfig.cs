/*
 * Edits one timer-trigger schedule for a logger configuration: start time, sample count or stop
 * time, weekdays, cyclic and fill-memory modes, and the record trigger sources (two triggers, two
 * alarms, a button press). Each instance sits in a TabPage of a TabControl, and the sixth ancestor
 * is expected to be ConfigControl. The number after the tab's space, or its last character, gives
 * the trigger number 1 or 2. Most handlers copy a change to the TimerConfig on every other tab and
 * to ConfigControl's labels, lists and mode buttons. CheckBox raises CheckedChanged only on a real
 * change, which ends that copying. The stop time comes from start time, sample count and
 * m_SampleRate, and a one-second timer keeps the start ahead of the unit time once
 * UpdateTriggerInfor starts it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
namespace SynoNex
{
    /// <summary>
    /// The controls are public fields so that ConfigControl and the TimerConfig on the other tab
    /// page can read and set them directly.
    /// </summary>
    public class TimerConfig : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raises Tick on the UI thread every 1000 ms once enabled. Each tick switches it off while
        /// working and back on at the end, so once UpdateTriggerInfor first enables it, it keeps
        /// ticking every second.
        /// </summary>
        public System.Windows.Forms.Timer m_SecTimer;
        /// <summary>
        /// Used as milliseconds per sample: CalculateStopTime multiplies it by (samples - 1) and
        /// setstopbtn_Click divides elapsed milliseconds by it. It starts at 0, and with 0 every
        /// computed stop time equals the start time.
        /// </summary>
        public long m_SampleRate;
        public int m_ChanCount;
        /// <summary>
        /// Follows fillmemorycheckBox and is written only by that box's CheckedChanged handler.
        /// </summary>
        public bool m_FillMemoryChecked;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel numsamplepanel;
        public System.Windows.Forms.NumericUpDown numsamplesnumericUpDown;
        public System.Windows.Forms.Label numsampleslabel;
        public System.Windows.Forms.DateTimePicker startdateTimePicker;
        public System.Windows.Forms.Label startlabel;
        public System.Windows.Forms.Panel trigdaypanel;
        public System.Windows.Forms.CheckBox trigsatcheckBox;
        public System.Windows.Forms.CheckBox trigfricheckBox;
        public System.Windows.Forms.CheckBox trigThucheckBox;
        public System.Windows.Forms.CheckBox trigWedcheckBox;
        public System.Windows.Forms.CheckBox trigtuecheckBox;
        public System.Windows.Forms.CheckBox trigmoncheckBox;
        public System.Windows.Forms.CheckBox trigsuncheckBox;
        public System.Windows.Forms.Label trigdaylabel;
        public System.Windows.Forms.Panel stoptimepanel;
        public System.Windows.Forms.DateTimePicker stopdateTimePicker;
        public System.Windows.Forms.Label resetstoptimelabel;
        public System.Windows.Forms.Button clearallbtn;
        public System.Windows.Forms.Button setallbtn;
        public System.Windows.Forms.Panel triggersourcepanel;
        public System.Windows.Forms.Label triggersourcelabel;
        public System.Windows.Forms.CheckBox alarm2checkBox;
        public System.Windows.Forms.CheckBox alarm1checkBox;
        public System.Windows.Forms.CheckBox trigger2checkBox;
        public System.Windows.Forms.CheckBox trigger1checkBox;
        public System.Windows.Forms.Label stoplabel;
        public System.Windows.Forms.Button setstopbtn;
        public System.Windows.Forms.TextBox stoptimetextBox;
        public System.Windows.Forms.CheckBox stopenablecheckBox;
        public System.Windows.Forms.Button timeSetupBtn;
        public System.Windows.Forms.Button alm2setupbtn;
        public System.Windows.Forms.Button alm1setupbtn;
        public System.Windows.Forms.CheckBox cyclicbtn;
        public System.Windows.Forms.CheckBox fillmemorycheckBox;
        public System.Windows.Forms.Panel timerctlpanel;
        public System.Windows.Forms.CheckBox triggerEnablecheckBox;
        public System.Windows.Forms.Label triggerdayslabel;
        public System.Windows.Forms.CheckBox btnpresscheckBox;
        public TimerConfig()
        {
            this.InitializeComponent();
            // This is a static switch, so it turns off cross-thread call checks for every control
            // in the process, not only for this one.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            this.m_SecTimer = new System.Windows.Forms.Timer();
            this.m_SecTimer.Interval = 1000;
            // Starts disabled. UpdateTriggerInfor enables it when it has to pull the start time
            // forward to the unit time.
            this.m_SecTimer.Enabled = false;
            this.m_SecTimer.Tick += this.m_SecTimer_Tick;
            this.m_SampleRate = (long)0;
            this.m_ChanCount = 0;
        }
        /// <summary>
        /// Every second, a start time that is not after ConfigControl's unit time moves to unit
        /// time + 1 s, and the stop text is rebuilt. Both pickers also switch to
        /// MainForm.m_DateFormat once their format no longer contains it. Failures such as an
        /// unparsable unit time or a missing parent chain are swallowed.
        /// </summary>
        private void m_SecTimer_Tick(object sender, System.EventArgs e)
        {
            // Disabling first means no further tick fires while this one runs. The last statement
            // restarts the timer whether or not the body threw.
            this.m_SecTimer.Enabled = false;
            try
            {
                int num;
                int tplMonth;
                int tplDay;
                string timeString;
                // Parent is the TabPage and Parent.Parent its TabControl. The sixth ancestor is
                // checked against ConfigControl's full type name before any cast.
                object parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    System.DateTime startTime = this.startdateTimePicker.Value;
                    string text = ((ConfigControl)parent).unittimetextBox.Text.Trim();
                    MainForm.GetCorrectDateFormat(text, out num, out tplMonth, out tplDay);
                    // Rebuilds the unit time from the three numbers GetCorrectDateFormat returns:
                    // they are joined by slashes with the first two zero-padded, then a space and
                    // the text after the last space. The result is parsed with
                    // MainForm.DefaultCulture.
                    timeString = num.ToString("D2") + "/" + tplMonth.ToString("D2") + "/" + tplDay.ToString() + " " + text.Substring(text.LastIndexOf(' ') + 1);
                    System.DateTime unitTime = System.DateTime.Parse(timeString,MainForm.DefaultCulture);
                    // Equal times count as late. With unit time 10:00:00 and start 10:00:00 the
                    // compare gives 0, so the start becomes 10:00:01 and the stop moves with it.
                    if(System.DateTime.Compare(startTime, unitTime) <= 0)
                    {
                        this.startdateTimePicker.Value = unitTime.AddSeconds(1.0);
                        // Setting the picker already raised startdateTimePicker_ValueChanged,
                        // which built the same stop text and updated ConfigControl's start labels.
                        // The value is sure to change here, because the new start is after the old
                        // one.
                        System.DateTime stopTime = this.CalculateStopTime(this.numsamplesnumericUpDown.Value, this.m_SampleRate, this.startdateTimePicker.Value);
                        timeString = MainForm.ReturnCorrectDateFormat(stopTime);
                        // The stop text is the date from ReturnCorrectDateFormat, a space, then
                        // HH:mm:ss. stopenablecheckBox_CheckedChanged parses it back by taking
                        // everything after the last space as the time of day.
                        this.stoptimetextBox.Text = timeString + " " + stopTime.Hour.ToString("D2") + ":" + stopTime.Minute.ToString("D2") + ":" + stopTime.Second.ToString("D2");
                    }
                    // Load sets a fixed MM/dd/yyyy format. This test lets the first successful
                    // tick replace it with the application format, and afterwards the Contains
                    // check stops the format being reassigned every second.
                    if(!this.startdateTimePicker.CustomFormat.Contains(MainForm.m_DateFormat))
                    {
                        this.startdateTimePicker.CustomFormat = MainForm.m_DateFormat + "HH:mm:ss";
                        this.stopdateTimePicker.CustomFormat = MainForm.m_DateFormat + "HH:mm:ss";
                    }
                }
            }
            catch
            {
                
            }
            this.m_SecTimer.Enabled = true;
        }
        /// <summary>
        /// Recomputes the stop text from the new count and pushes a too-early start forward. It
        /// then copies the count into ConfigControl's summary label for this page's trigger.
        /// </summary>
        private void numsamplesnumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            string month;
            int sampleCount = (int)this.numsamplesnumericUpDown.Value;
            try
            {
                // A count of 0 shows the start itself as the stop, and this branch also skips
                // UpdateTriggerInfor.
                if(sampleCount == 0) 
                {
                    month = MainForm.ReturnCorrectDateFormat(this.startdateTimePicker.Value);
                    this.stoptimetextBox.Text = month + " " + this.startdateTimePicker.Value.Hour.ToString( "D2") + ":" + this.startdateTimePicker.Value.Minute.ToString( "D2" ) + ":" + this.startdateTimePicker.Value.Second.ToString( "D2" );
                }
                else
                {
                    // Example: 20 samples at m_SampleRate 1000 give (20 - 1) * 1000 = 19000 ms, so
                    // a 10:00:00 start yields a 10:00:19 stop.
                    System.DateTime stopTime = this.CalculateStopTime(this.numsamplesnumericUpDown.Value, this.m_SampleRate, this.startdateTimePicker.Value);
                    month = MainForm.ReturnCorrectDateFormat(stopTime);
                    this.stoptimetextBox.Text = month + " " + stopTime.Hour.ToString( "D2") + ":" + stopTime.Minute.ToString( "D2" ) + ":" + stopTime.Second.ToString( "D2" );
                    // Only a non-zero count checks the start against the unit time here.
                    this.UpdateTriggerInfor();
                }
            }
            catch
            {
                
            }
            try
            {
                // num stays 0 when the parent is not a TabPage. Any value other than 1, including
                // that 0, writes to the second trigger's sample label.
                int num = 0;
                if(this.Parent.GetType().ToString() == "System.Windows.Forms.TabPage")
                {
                    string text = ((System.Windows.Forms.TabPage)this.Parent).Name;
                    // The trigger number is the text after the first space in the tab page's Name.
                    num = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1));
                }
                object parent2 = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent2 != null && parent2.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    if(num == 1)
                    {
                        ((ConfigControl)parent2).trigger1sampleslabel.Text = sampleCount.ToString();
                    }
                    else
                    {
                        ((ConfigControl)parent2).trigger2samplelabel.Text = sampleCount.ToString();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets every caption from MainForm.LangCVT by index. Longer labels join several entries
        /// with spaces, and trigger and alarm captions get " 1" or " 2" added. TriggerSourceChange
        /// copies these checkbox captions into ConfigControl's lists, so list items added before
        /// this runs keep the earlier captions.
        /// </summary>
        private void TimerConfigResetLanguage()
        {
            this.triggerEnablecheckBox.Text = MainForm.LangCVT[ 176 ];
            this.startlabel.Text = MainForm.LangCVT[ 63 ] + ":";
            this.stoplabel.Text = MainForm.LangCVT[ 64 ] + ":";
            this.cyclicbtn.Text = MainForm.LangCVT[ 160 ] + " " + MainForm.LangCVT[ 161 ];
            this.resetstoptimelabel.Text = MainForm.LangCVT[ 158 ] + " " + MainForm.LangCVT[ 64 ] + ":";
            this.timeSetupBtn.Text = MainForm.LangCVT[ 158 ] + " " + MainForm.LangCVT[ 46 ];
            this.setstopbtn.Text = MainForm.LangCVT[ 132 ];
            this.stopenablecheckBox.Text = MainForm.LangCVT[ 161 ];
            this.numsampleslabel.Text = MainForm.LangCVT[ 146 ] + " " + MainForm.LangCVT[ 179 ] + " " + MainForm.LangCVT[ 180 ] + ":";
            this.fillmemorycheckBox.Text = MainForm.LangCVT[ 223 ] + " " + MainForm.LangCVT[ 142 ];
            this.triggersourcelabel.Text = MainForm.LangCVT[ 224 ] + " " + MainForm.LangCVT[ 152 ] + " " + MainForm.LangCVT[ 177 ];
            this.trigger1checkBox.Text = MainForm.LangCVT[ 152 ] + " 1";
            this.trigger2checkBox.Text = MainForm.LangCVT[ 152 ] + " 2";
            this.alarm1checkBox.Text = MainForm.LangCVT[ 128 ] + " 1";
            this.alarm2checkBox.Text = MainForm.LangCVT[ 128 ] + " 2";
            this.btnpresscheckBox.Text = MainForm.LangCVT[ 162 ] + " " + MainForm.LangCVT[ 168 ];
            this.alm2setupbtn.Text = MainForm.LangCVT[ 120 ];
            this.alm1setupbtn.Text = MainForm.LangCVT[ 120 ];
            this.trigdaylabel.Text = MainForm.LangCVT[ 152 ] + " " + MainForm.LangCVT[ 190 ];
            this.triggerdayslabel.Text = MainForm.LangCVT[ 17 ] + " " + MainForm.LangCVT[ 226 ];
            this.trigsuncheckBox.Text = MainForm.LangCVT[ 227 ];
            this.trigmoncheckBox.Text = MainForm.LangCVT[ 228 ];
            this.trigtuecheckBox.Text = MainForm.LangCVT[ 229 ];
            this.trigWedcheckBox.Text = MainForm.LangCVT[ 230 ];
            this.trigThucheckBox.Text = MainForm.LangCVT[ 231 ];
            this.trigfricheckBox.Text = MainForm.LangCVT[ 232 ];
            this.trigsatcheckBox.Text = MainForm.LangCVT[ 233 ];
            this.setallbtn.Text = MainForm.LangCVT[ 158 ] + " " + MainForm.LangCVT[ 115 ];
            this.clearallbtn.Text = MainForm.LangCVT[ 37 ] + " " + MainForm.LangCVT[ 115 ];
        }
        /// <summary>
        /// Applies the language and resets both pickers to MM/dd/yyyy HH:mm:ss, which the seconds
        /// timer may later replace. It gives the stop-related controls the same enabled state
        /// stopenablecheckBox_CheckedChanged sets, but skips that handler's sample-count logic.
        /// </summary>
        private void TimerConfig_Load(object sender, System.EventArgs e)
        {
            this.TimerConfigResetLanguage();
            this.startdateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.stopdateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.trigdaypanel.Enabled = this.stopenablecheckBox.Checked;
            this.resetstoptimelabel.Enabled = this.stopenablecheckBox.Checked;
            this.stopdateTimePicker.Enabled = this.stopenablecheckBox.Checked;
            this.setstopbtn.Enabled = this.stopenablecheckBox.Checked;
            this.timeSetupBtn.Enabled = this.stopenablecheckBox.Checked;
            this.numsamplepanel.Enabled = this.stopenablecheckBox.Checked;
        }
        /// <summary>
        /// Each weekday box that changes runs trigsuncheckBox_CheckedChanged, which turns on this
        /// page's trigger and selects advancedbtn on ConfigControl.
        /// </summary>
        private void setallbtn_Click(object sender, System.EventArgs e)
        {
            this.trigsuncheckBox.Checked = true;
            this.trigmoncheckBox.Checked = true;
            this.trigtuecheckBox.Checked = true;
            this.trigWedcheckBox.Checked = true;
            this.trigThucheckBox.Checked = true;
            this.trigfricheckBox.Checked = true;
            this.trigsatcheckBox.Checked = true;
        }
        /// <summary>
        /// Also called by the trigger checkbox handlers when a trigger is turned off. Unchecking
        /// days raises the day handler, which does nothing on uncheck.
        /// </summary>
        public void clearallbtn_Click(object sender, System.EventArgs e)
        {
            this.trigsuncheckBox.Checked = false;
            this.trigmoncheckBox.Checked = false;
            this.trigtuecheckBox.Checked = false;
            this.trigWedcheckBox.Checked = false;
            this.trigThucheckBox.Checked = false;
            this.trigfricheckBox.Checked = false;
            this.trigsatcheckBox.Checked = false;
        }
        /// <summary>
        /// Enables or disables the weekday panel, stop-time editing and sample count together, and
        /// on enabling derives a count from the stored stop text. Fill memory is always set to the
        /// opposite of this box. Its handler then sets this box to the value it already has, so no
        /// further event follows. Last, the trigger mode is re-evaluated; tab 2 does this only
        /// outside a configuration load.
        /// </summary>
        private void stopenablecheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.trigdaypanel.Enabled = this.stopenablecheckBox.Checked;
            this.resetstoptimelabel.Enabled = this.stopenablecheckBox.Checked;
            this.stopdateTimePicker.Enabled = this.stopenablecheckBox.Checked;
            this.setstopbtn.Enabled = this.stopenablecheckBox.Checked;
            this.timeSetupBtn.Enabled = this.stopenablecheckBox.Checked;
            this.numsamplepanel.Enabled = this.stopenablecheckBox.Checked;
            int num;
            int num2;
            int tplMonth;
            if(this.stopenablecheckBox.Checked)
            {
                // Clearing fill memory runs its handler, which unlocks the count panel.
                this.fillmemorycheckBox.Checked = false;
                MainForm.GetCorrectDateFormat(this.stoptimetextBox.Text.Trim(), out num, out tplMonth, out num2);
                // Parses the hidden stop text the same way the unit time is parsed: the three
                // numbers from GetCorrectDateFormat joined by slashes, plus the time after the
                // last space.
                System.DateTime stopTime = System.DateTime.Parse(num.ToString("D2") + "/" + tplMonth.ToString("D2") + "/" + num2.ToString() + " " + this.stoptimetextBox.Text.Trim().Substring(this.stoptimetextBox.Text.Trim().LastIndexOf(' ') + 1),MainForm.DefaultCulture);
                // A stop at or before the start gives no samples. Setting 0 makes the count box's
                // handler show the start time as the stop.
                if(System.DateTime.Compare(stopTime, this.startdateTimePicker.Value) <= 0)
                {
                    this.numsamplesnumericUpDown.Value = decimal.Zero;
                }
                else
                {
                    System.TimeSpan timeDif = stopTime.Subtract(this.startdateTimePicker.Value);
                    double Time = timeDif.TotalMilliseconds;
                    int sampleRate = (int)this.m_SampleRate;
                    // Both ends are counted, and a partial interval is dropped by the int cast.
                    // For example, 60000 ms at rate 1000 gives 60000 / 1000 + 1 = 61 samples.
                    int SampleNumber = (int)(Time / (double)sampleRate) + 1;
                    // Counts above the box's Maximum (300000, set in InitializeComponent) are
                    // clamped, because NumericUpDown rejects a Value above Maximum.
                    if((decimal)SampleNumber > this.numsamplesnumericUpDown.Maximum)
                    {
                        this.numsamplesnumericUpDown.Value = this.numsamplesnumericUpDown.Maximum;
                    }
                    else
                    {
                        this.numsamplesnumericUpDown.Value = (decimal)SampleNumber;
                    }
                }
            }
            else
            {
                // Turning stop time off switches to fill memory, whose handler sets the count to
                // its maximum and locks it.
                this.fillmemorycheckBox.Checked = true;
            }
            // Only an instance hosted in a TabPage goes on to re-evaluate the trigger mode.
            object parent = this.Parent;
            if(parent == null)
            {
                return;
            }
            if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
            {
                return;
            }
            string text = ((System.Windows.Forms.TabPage)parent).Name;
            // Tab 2 calls TriggerSourceClicked only while MainForm.m_ConfigLoad is false; every
            // other tab number always calls it. trigger1checkBox_Click repeats this branching.
            if((short)int.Parse(text.Substring(text.IndexOf(' ') + 1)) == 2)
            {
                if(!MainForm.m_ConfigLoad)
                {
                    this.TriggerSourceClicked();
                    return;
                }
            }
            else
            {
                this.TriggerSourceClicked();
            }
        }
        /// <summary>
        /// Keeps the hidden stop text in step with the start time and reports the start to
        /// ConfigControl. Tab 1 also pushes the start into ConfigControl.startTimepicker; tab 2
        /// only updates its label. The tab number comes from the page's Text here, not its Name.
        /// </summary>
        private void startdateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            string month;
            System.DateTime stopTime = this.CalculateStopTime(this.numsamplesnumericUpDown.Value, this.m_SampleRate, this.startdateTimePicker.Value);
            month = MainForm.ReturnCorrectDateFormat(stopTime);
            this.stoptimetextBox.Text = month + " " + stopTime.Hour.ToString( "D2") + ":" + stopTime.Minute.ToString( "D2" ) + ":" + stopTime.Second.ToString( "D2" );
            string text = ((System.Windows.Forms.TabPage)this.Parent).Text;
            int num = (int)short.Parse(text.Substring(text.IndexOf(" ") + 1));
            object parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
            if(num == 1 && parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
            {
                // ConfigControl's picker is assigned only when its value differs from this one.
                if( System.DateTime.Compare( this.startdateTimePicker.Value, ((ConfigControl)parent).startTimepicker.Value) != 0)
                {
                    ((ConfigControl)parent).startTimepicker.Value = this.startdateTimePicker.Value;
                }
                ((ConfigControl)parent).trigger1starttimelabel.Text = this.startdateTimePicker.Value.Month.ToString("D2")+"/"+ this.startdateTimePicker.Value.Day.ToString("D2") + "/"+ this.startdateTimePicker.Value.Year.ToString()+" "+ this.startdateTimePicker.Value.Hour.ToString("D2") + ":" + this.startdateTimePicker.Value.Minute.ToString("D2") + ":" + this.startdateTimePicker.Value.Second.ToString("D2");
            }
            if(num == 2 && parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
            {
                ((ConfigControl)parent).trigger2starttimelabel.Text = this.startdateTimePicker.Value.Month.ToString("D2")+"/"+ this.startdateTimePicker.Value.Day.ToString("D2") + "/"+ this.startdateTimePicker.Value.Year.ToString()+" "+ this.startdateTimePicker.Value.Hour.ToString("D2") + ":" + this.startdateTimePicker.Value.Minute.ToString("D2") + ":" + this.startdateTimePicker.Value.Second.ToString("D2");
                ((ConfigControl)parent).trigger2starttimelabel.Text = this.startdateTimePicker.Value.Month.ToString("D2")+"/"+ this.startdateTimePicker.Value.Day.ToString("D2") + "/"+ this.startdateTimePicker.Value.Year.ToString()+" "+ this.startdateTimePicker.Value.Hour.ToString("D2") + ":" + this.startdateTimePicker.Value.Minute.ToString("D2") + ":" + this.startdateTimePicker.Value.Second.ToString("D2");
            }
        }
        /// <summary>
        /// Copies each new stop text to ConfigControl's end-time label for trigger 1 or 2, chosen
        /// by the number after the first space in the tab page's Text. Unlike most handlers here,
        /// it shows a failure in a message box.
        /// </summary>
        private void stoptimetextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string text = ((System.Windows.Forms.TabPage)this.Parent).Text;
                short maxChannel = short.Parse(text.Substring(text.IndexOf(" ") + 1));
                object parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(maxChannel == 1 && parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    ((ConfigControl)parent).trigger1endtimelabel.Text = this.stoptimetextBox.Text;
                }
                if(maxChannel == 2 && parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    ((ConfigControl)parent).trigger2endtimelabel.Text = this.stoptimetextBox.Text;
                }
            }
            catch(System.Exception exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.Message);
            }
        }
        /// <summary>
        /// Returns startTime plus (sampleNum - 1) * sampleRate milliseconds, so the first sample
        /// falls on the start itself. A negative product, as for sampleNum 0, returns startTime. An
        /// exception, such as a result beyond DateTime's range, returns the 1970-01-01 value set
        /// first.
        /// </summary>
        private System.DateTime CalculateStopTime(decimal sampleNum, long sampleRate, System.DateTime startTime)
        {
            System.DateTime stopTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            try
            {
                long totalTime = (long)sampleRate;
                totalTime = (long)((sampleNum - decimal.One) * (decimal)totalTime);
                if(totalTime >= 0L)
                {
                    stopTime = startTime.AddMilliseconds((double)totalTime);
                }
                else
                {
                    stopTime = startTime;
                }
            }
            catch
            {
                
            }
            return stopTime;
        }
        /// <summary>
        /// Empty, so changing the stop picker alone leaves the count as it is; within this control
        /// only setstopbtn_Click turns its value into a count.
        /// </summary>
        private void stopdateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            
        }
        /// <summary>
        /// Turns the stop picker's value into a count with the same inclusive formula as
        /// stopenablecheckBox_CheckedChanged, clamped the same way. Setting the count makes the
        /// count box's handler rebuild the stop text, so the stop snaps to whole intervals.
        /// Example: 5700 ms at rate 500 gives 11 + 1 = 12 samples and a stop 5500 ms after the
        /// start.
        /// </summary>
        public void setstopbtn_Click(object sender, System.EventArgs e)
        {
            if(System.DateTime.Compare(this.stopdateTimePicker.Value, this.startdateTimePicker.Value) <= 0)
            {
                // Returns before UpdateTriggerInfor; the count box's handler then shows the start
                // as the stop.
                this.numsamplesnumericUpDown.Value = decimal.Zero;
                return;
            }
            System.TimeSpan timeDif = this.stopdateTimePicker.Value.Subtract(this.startdateTimePicker.Value);
            double Time = timeDif.TotalMilliseconds;
            int sampleRate = (int)this.m_SampleRate;
            int SampleNumber = (int)(Time / (double)sampleRate) + 1;
            if((decimal)SampleNumber > this.numsamplesnumericUpDown.Maximum)
            {
                this.numsamplesnumericUpDown.Value = this.numsamplesnumericUpDown.Maximum;
            }
            else
            {
                this.numsamplesnumericUpDown.Value = (decimal)SampleNumber;
            }
            // Runs even when the count was unchanged and the count box therefore raised no event.
            this.UpdateTriggerInfor();
        }
        /// <summary>
        /// Trigger 1 is one shared setting across all timer pages. Unchecking clears this page's
        /// weekdays, and ConfigControl's yes/no label takes LangCVT entry 93 or 92. Every page's
        /// trigger1checkBox is then set to match. On page index 0 the Enabled box follows as well,
        /// and turning it off there also disables stop time. Setting a sibling's box runs this
        /// handler on that sibling, and it stops once every box already holds the value.
        /// </summary>
        private void trigger1checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            int triggerNum;
            object parent = this.Parent;
            if(parent == null)
            {
                return;
            }
            if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
            {
                return;
            }
            string text = ((System.Windows.Forms.TabPage)parent).Name;
            int num = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1));
            if(!this.trigger1checkBox.Checked)
            {
                this.clearallbtn_Click(this.clearallbtn, e);
            }
            // Reuses the variable for the ConfigControl ancestor, six levels up.
            parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
            bool value = this.trigger1checkBox.Checked;
            if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
            {
                if(!this.trigger1checkBox.Checked)
                {
                    ((ConfigControl)parent).trigger1yesnolabel.Text = MainForm.LangCVT[93];
                }
                else
                {
                    ((ConfigControl)parent).trigger1yesnolabel.Text = MainForm.LangCVT[92];
                }
                object parent2 = this.Parent.Parent;
                for(triggerNum = 0; triggerNum < ((System.Windows.Forms.TabControl)parent2).TabPages.Count; triggerNum++)
                {
                    TimerConfig I_tc = (TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[triggerNum].Controls[0];
                    I_tc.trigger1checkBox.Checked = value;
                    if(triggerNum == 0)
                    {
                        I_tc.triggerEnablecheckBox.Checked = value;
                        if(!value)
                        {
                            I_tc.stopenablecheckBox.Checked = value;
                        }
                    }
                }
                // Rebuilds the source list for this page's trigger number. Outside a configuration
                // load, page 0's UpdateTriggerInfor then pulls its start time up to the unit time
                // if needed.
                this.TriggerSourceChange(num);
                if(!MainForm.m_ConfigLoad)
                {
                    ((TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[0].Controls[0]).UpdateTriggerInfor();
                }
            }
        }
        /// <summary>
        /// Works like the trigger 1 handler, but with trigger 2's label, list and checkbox, and
        /// with page index 1 as the page whose Enabled box follows.
        /// </summary>
        private void trigger2checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            int triggerNum;
            object parent = this.Parent;
            if(parent == null)
            {
                return;
            }
            if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
            {
                return;
            }
            string text = ((System.Windows.Forms.TabPage)parent).Name;
            int num = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1));
            if(!this.trigger2checkBox.Checked)
            {
                this.clearallbtn_Click(this.clearallbtn, e);
            }
            parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
            bool value = this.trigger2checkBox.Checked;
            if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
            {
                if(!this.trigger2checkBox.Checked)
                {
                    ((ConfigControl)parent).trigger2yesnolabel.Text = MainForm.LangCVT[93];
                }
                else
                {
                    ((ConfigControl)parent).trigger2yesnolabel.Text = MainForm.LangCVT[92];
                }
                object parent2 = this.Parent.Parent;
                for(triggerNum = 0; triggerNum < ((System.Windows.Forms.TabControl)parent2).TabPages.Count; triggerNum++)
                {
                    TimerConfig I_tc = (TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[triggerNum].Controls[0];
                    I_tc.trigger2checkBox.Checked = value;
                    if(triggerNum == 1)
                    {
                        I_tc.triggerEnablecheckBox.Checked = value;
                        if(!value)
                        {
                            I_tc.stopenablecheckBox.Checked = value;
                        }
                    }
                }
                this.TriggerSourceChange(num);
                if(!MainForm.m_ConfigLoad)
                {
                    ((TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[1].Controls[0]).UpdateTriggerInfor();
                }
            }
        }
        /// <summary>
        /// Maps a page's Enabled box onto a trigger checkbox: the last character of the tab page's
        /// Name, minus 1, is a page index. Index 0 sets trigger1checkBox and any other index sets
        /// trigger2checkBox on the TimerConfig of that page. Turning it off also clears stop
        /// enable. Failed parses or casts are swallowed.
        /// </summary>
        private void triggerEnablecheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                int i;
                object parent = this.Parent;
                // Example: a Name ending in '2' gives index 1, so trigger2checkBox on the second
                // page is set.
                int triggerNum = (int)short.Parse(((System.Windows.Forms.TabPage)parent).Name.Substring(((System.Windows.Forms.TabPage)parent).Name.Length - 1, 1));
                --triggerNum;
                object parent2 = this.Parent.Parent;
                for(i = 0; i < ((System.Windows.Forms.TabControl)parent2).TabPages.Count; i++)
                {
                    TimerConfig I_tc = (TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[i].Controls[0];
                    if(i == triggerNum)
                    {
                        if(triggerNum == 0)
                        {
                            I_tc.trigger1checkBox.Checked = this.triggerEnablecheckBox.Checked;
                        }
                        else
                        {
                            I_tc.trigger2checkBox.Checked = this.triggerEnablecheckBox.Checked;
                        }
                    }
                }
                if(!this.triggerEnablecheckBox.Checked)
                {
                    this.stopenablecheckBox.Checked = false;
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Shared Click handler for the trigger, alarm, button-press and Enabled checkboxes.
        /// Setting Checked from code does not raise Click, so boxes changed by mirroring from
        /// another page do not come here.
        /// </summary>
        public void trigger1checkBox_Click(object sender, System.EventArgs e)
        {
            object parent = this.Parent;
            if(parent == null)
            {
                return;
            }
            if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
            {
                return;
            }
            string text = ((System.Windows.Forms.TabPage)parent).Name;
            if((short)int.Parse(text.Substring(text.IndexOf(' ') + 1)) == 2)
            {
                if(!MainForm.m_ConfigLoad)
                {
                    this.TriggerSourceClicked();
                    return;
                }
            }
            else
            {
                this.TriggerSourceClicked();
            }
        }
        /// <summary>
        /// Opens TimeSetupDlg with the stop picker's value and its time-zone box hidden. On OK the
        /// chosen time goes into the stop picker, and the dialog is then disposed.
        /// </summary>
        private void timeSetupBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                TimeSetupDlg timeSetup = new TimeSetupDlg();
                timeSetup.timeZoneBox.Visible=false;
                timeSetup.m_InitialTime = this.stopdateTimePicker.Value;
                if(timeSetup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.DateTime unitTime = timeSetup.m_FinalTime;
                    this.stopdateTimePicker.Value = unitTime;
                }
                timeSetup.Dispose();
                timeSetup = null;
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Alarm 1 is one shared setting: the first alarm page's record-enable box and every timer
        /// page's alarm1checkBox are set to this box's state. This page's source list is then
        /// rebuilt.
        /// </summary>
        private void alarm1checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                int num;
                object parent = this.Parent;
                if(parent == null)
                {
                    return;
                }
                if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }
                string text = ((System.Windows.Forms.TabPage)parent).Name;
                int num2 = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1));
                parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    // The loop exits at index 0, so only the first alarm page is touched.
                    for(num = 0; num < ((ConfigControl)parent).alarmtabControl.TabPages.Count; num++)
                    {
                        AlarmConfig alarmConfig = (AlarmConfig)((ConfigControl)parent).alarmtabControl.TabPages[num].Controls[0];
                        if(num == 0)
                        {
                            alarmConfig.recordenablecheckBox.Checked = this.alarm1checkBox.Checked;
                            break;
                        }
                    }
                    object parent2 = this.Parent.Parent;
                    for(num = 0; num < ((System.Windows.Forms.TabControl)parent2).TabPages.Count; num++)
                    {
                        ((TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[num].Controls[0]).alarm1checkBox.Checked = this.alarm1checkBox.Checked;
                    }
                    this.TriggerSourceChange(num2);
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Works like the alarm 1 handler, for the second alarm page (index 1) and alarm2checkBox.
        /// </summary>
        private void alarm2checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                int num;
                object parent = this.Parent;
                if(parent == null)
                {
                    return;
                }
                if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }
                string text = ((System.Windows.Forms.TabPage)parent).Name;
                int num2 = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1));
                parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    for(num = 0; num < ((ConfigControl)parent).alarmtabControl.TabPages.Count; num++)
                    {
                        AlarmConfig alarmConfig = (AlarmConfig)((ConfigControl)parent).alarmtabControl.TabPages[num].Controls[0];
                        if(num == 1)
                        {
                            alarmConfig.recordenablecheckBox.Checked = this.alarm2checkBox.Checked;
                            break;
                        }
                    }
                    object parent2 = this.Parent.Parent;
                    for(num = 0; num < ((System.Windows.Forms.TabControl)parent2).TabPages.Count; num++)
                    {
                        ((TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[num].Controls[0]).alarm2checkBox.Checked = this.alarm2checkBox.Checked;
                    }
                    this.TriggerSourceChange(num2);
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Copies the button-press source to every timer page and rebuilds this page's source list;
        /// no alarm page is touched.
        /// </summary>
        private void btnpresscheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                int num;
                object parent = this.Parent;
                if(parent == null)
                {
                    return;
                }
                if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }
                string text = ((System.Windows.Forms.TabPage)parent).Name;
                int num2 = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1));
                parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    object parent2 = this.Parent.Parent;
                    for(num = 0; num < ((System.Windows.Forms.TabControl)parent2).TabPages.Count; num++)
                    {
                        ((TimerConfig)((System.Windows.Forms.TabControl)parent2).TabPages[num].Controls[0]).btnpresscheckBox.Checked = this.btnpresscheckBox.Checked;
                    }
                    this.TriggerSourceChange(num2);
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Shared by both alarm SetUp buttons: the character at index 3 of the sender's Name picks
        /// the alarm. That is '1' in alm1setupbtn and '2' in alm2setupbtn. ConfigControl then
        /// switches to its alarm tab and selects page (alarm - 1).
        /// </summary>
        private void alm1setupbtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                int alarmIndex = (int)short.Parse(((System.Windows.Forms.Button)sender).Name.Substring(3, 1));
                object parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    ((ConfigControl)parent).configtabControl.SelectedTab = ((ConfigControl)parent).alarmtabPage;
                    ((ConfigControl)parent).alarmtabControl.SelectedIndex = alarmIndex - 1;
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Cyclic mode is one shared setting: ConfigControl's cyclicbtn and every other timer page
        /// follow this box. Each page that ends up checked has fill memory cleared, and fill memory
        /// in turn clears cyclic. The page index is the number after the first space in the tab
        /// page's Text, minus 1.
        /// </summary>
        private void cyclicbtn_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                int num;
                object parent = this.Parent;
                if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
                {
                    return;
                }
                string text = ((System.Windows.Forms.TabPage)parent).Text;
                int num2 = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1)) - 1;
                parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    ((ConfigControl)parent).cyclicbtn.Checked = this.cyclicbtn.Checked;
                    for(num = 0; num < ((ConfigControl)parent).timertabControl.TabPages.Count; num++)
                    {
                        if(num == num2)
                        {
                            if(this.cyclicbtn.Checked)
                            {
                                this.fillmemorycheckBox.Checked = false;
                            }
                        }
                        else
                        {
                            ((TimerConfig)((ConfigControl)parent).timertabControl.TabPages[num].Controls[0]).cyclicbtn.Checked = this.cyclicbtn.Checked;
                            if(((TimerConfig)((ConfigControl)parent).timertabControl.TabPages[num].Controls[0]).cyclicbtn.Checked)
                            {
                                ((TimerConfig)((ConfigControl)parent).timertabControl.TabPages[num].Controls[0]).fillmemorycheckBox.Checked = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Checking locks the count at its maximum and clears stop enable and cyclic mode;
        /// unchecking unlocks the count and turns stop enable on. Setting the count rebuilds the
        /// stop text, so 300000 samples at rate 1000 end 299999 s after the start.
        /// </summary>
        private void fillmemorycheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.fillmemorycheckBox.Checked)
            {
                this.m_FillMemoryChecked = true;
                this.numsamplesnumericUpDown.Value = this.numsamplesnumericUpDown.Maximum;
                this.numsamplepanel.Enabled = false;
                this.stopenablecheckBox.Checked = false;
                this.cyclicbtn.Checked = false;
                return;
            }
            this.numsamplepanel.Enabled = true;
            this.m_FillMemoryChecked = false;
            this.stopenablecheckBox.Checked = true;
        }
        /// <summary>
        /// Picks which mode button on ConfigControl to check from this page's sources, coded as
        /// bits: trigger 1 = 1, trigger 2 = 2, alarm 1 = 4, alarm 2 = 8, button press = 16. An
        /// exception applies during a configuration load when no alarm or button source is set,
        /// timr[0]'s start time is 0 and its hold period is non-zero. In that case onsendbtn is
        /// checked instead and the bits are not used.
        /// </summary>
        public void TriggerSourceClicked()
        {
            try
            {
                byte triggerMode = 0;
                object parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    if(!this.alarm1checkBox.Checked && !this.alarm2checkBox.Checked && !this.btnpresscheckBox.Checked && MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime == (long)((ulong)0) && (int)MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper != 0 && MainForm.m_ConfigLoad)
                    {
                        ((ConfigControl)parent).onsendbtn.Checked = true;
                    }
                    else
                    {
                        if(this.trigger1checkBox.Checked)
                        {
                            triggerMode |= 1;
                        }
                        if(this.trigger2checkBox.Checked)
                        {
                            triggerMode |= 2;
                        }
                        if(this.alarm1checkBox.Checked)
                        {
                            triggerMode |= 4;
                        }
                        if(this.alarm2checkBox.Checked)
                        {
                            triggerMode |= 8;
                        }
                        if(this.btnpresscheckBox.Checked)
                        {
                            triggerMode |= 16;
                        }
                        ((ConfigControl)parent).btnpressbtn.Checked = false;
                        // btnpressbtn has just been cleared, so only the last branch can set it
                        // again. A mask of 0 (no source) selects advancedbtn.
                        if((int)(triggerMode & 255) == 0)
                        {
                            ((ConfigControl)parent).advancedbtn.Checked = true;
                        }
                        else
                        {
                            // Reached only when the mask is 1, trigger 1 alone. It selects
                            // advancedbtn when a stop time is enabled and starttimebtn otherwise.
                            if((byte)(triggerMode >> 1) == 0)
                            {
                                if((int)(triggerMode & 1) == 1)
                                {
                                    if(this.stopenablecheckBox.Checked)
                                    {
                                        ((ConfigControl)parent).advancedbtn.Checked = true;
                                    }
                                    else
                                    {
                                        ((ConfigControl)parent).starttimebtn.Checked = true;
                                    }
                                }
                            }
                            else
                            {
                                // The button bit without trigger 1 selects btnpressbtn: 16 alone,
                                // or 16 + 4 = 20, since 20 & 17 = 16. Any other mix, such as 1 + 4
                                // = 5 (5 & 17 = 1) or 2 + 4 = 6 (6 & 17 = 0), selects advancedbtn.
                                if((int)(triggerMode & 17) == 16)
                                {
                                    ((ConfigControl)parent).btnpressbtn.Checked = true;
                                }
                                else
                                {
                                    ((ConfigControl)parent).advancedbtn.Checked = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Rebuilds ConfigControl's source list for trigger 1 or 2 from this page's five source
        /// checkboxes, in a fixed order. triggerNum chooses the trig1 or trig2 list and panel. The
        /// panel is shown only when at least one source is set, and every list access goes through
        /// MainForm helpers.
        /// </summary>
        public void TriggerSourceChange(int triggerNum)
        {
            try
            {
                int i;
                System.Windows.Forms.ListBox triggerListBox = null;
                System.Windows.Forms.Panel triggersourcepanel = null;
                byte triggerMode = 0;
                object parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    if(triggerNum == 1)
                    {
                        triggerListBox = ((ConfigControl)parent).trig1sourcelistBox;
                        triggersourcepanel = ((ConfigControl)parent).trig1sourcepanel;
                    }
                    if(triggerNum == 2)
                    {
                        triggerListBox = ((ConfigControl)parent).trig2sourcelistBox;
                        triggersourcepanel = ((ConfigControl)parent).trig2sourcepanel;
                    }
                    if(this.trigger1checkBox.Checked)
                    {
                        triggerMode |= 1;
                    }
                    if(this.trigger2checkBox.Checked)
                    {
                        triggerMode |= 2;
                    }
                    if(this.alarm1checkBox.Checked)
                    {
                        triggerMode |= 4;
                    }
                    if(this.alarm2checkBox.Checked)
                    {
                        triggerMode |= 8;
                    }
                    if(this.btnpresscheckBox.Checked)
                    {
                        triggerMode |= 16;
                    }
                    i = 0;
                    // i never advances, so each pass deletes whichever item is first until the
                    // count reaches 0.
                    while(i < MainForm.GetListItemCount(triggerListBox))
                    {
                        string item = MainForm.GetListItemAt(triggerListBox, i);
                        MainForm.DeleteListItem(triggerListBox, item);
                    }
                    // The bit mask is used only for this visibility test.
                    if((int)(triggerMode & 255) == 0)
                    {
                        MainForm.SetVisible(triggersourcepanel, false);
                    }
                    else
                    {
                        MainForm.SetVisible(triggersourcepanel, true);
                    }
                    if(this.trigger1checkBox.Checked)
                    {
                        MainForm.AddListItem(triggerListBox, this.trigger1checkBox.Text);
                    }
                    if(this.trigger2checkBox.Checked)
                    {
                        MainForm.AddListItem(triggerListBox, this.trigger2checkBox.Text);
                    }
                    if(this.alarm1checkBox.Checked)
                    {
                        MainForm.AddListItem(triggerListBox, this.alarm1checkBox.Text);
                    }
                    if(this.alarm2checkBox.Checked)
                    {
                        MainForm.AddListItem(triggerListBox, this.alarm2checkBox.Text);
                    }
                    if(this.btnpresscheckBox.Checked)
                    {
                        MainForm.AddListItem(triggerListBox, this.btnpresscheckBox.Text);
                    }
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Pulls the start time up to ConfigControl's unit time when the start lies before it, and
        /// enables the seconds timer. From then on the timer keeps the start at least a second past
        /// the unit time. An equal start is left alone here, while the timer's &lt;= test moves it.
        /// </summary>
        private void UpdateTriggerInfor()
        {
            try
            {
                int num;
                int tplMonth;
                int tplDay;
                string timeString;
                object parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                {
                    timeString = ((ConfigControl)parent).unittimetextBox.Text.Trim();
                    MainForm.GetCorrectDateFormat(timeString, out num, out tplMonth, out tplDay);
                    // Same rebuild as in the timer tick: three date numbers joined by slashes,
                    // plus the time after the last space.
                    string timeString2= num.ToString("D2") + "/" + tplMonth.ToString("D2") + "/" + tplDay.ToString() + " " + timeString.Substring(timeString.LastIndexOf(' ') + 1);
                    System.DateTime unitTime = System.DateTime.Parse(timeString2,MainForm.DefaultCulture);
                    if(System.DateTime.Compare(this.startdateTimePicker.Value, unitTime) < 0)
                    {
                        // The assignment raises startdateTimePicker_ValueChanged, which rebuilds
                        // the stop text from the new start.
                        this.startdateTimePicker.Value = unitTime;
                        this.m_SecTimer.Enabled = true;
                    }
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Shared by all seven weekday boxes. Checking any day turns on this page's trigger and
        /// selects advancedbtn on ConfigControl. Trigger 1 is used on the first page and trigger 2
        /// on the second, by the number after the first space in the page's Text. Unchecking does
        /// nothing.
        /// </summary>
        private void trigsuncheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
            try
            {
                if(checkBox.Checked)
                {
                    object parent = this.Parent;
                    if(parent.GetType().ToString() != "System.Windows.Forms.TabPage")
                    {
                        return;
                    }
                    string text = ((System.Windows.Forms.TabPage)parent).Text;
                    int num = (int)short.Parse(text.Substring(text.IndexOf(' ') + 1)) - 1;
                    if(num == 0)
                    {
                        // Setting the trigger box runs its CheckedChanged handler, which copies
                        // the state to every timer page.
                        this.trigger1checkBox.Checked = true;
                    }
                    if(num == 1)
                    {
                        this.trigger2checkBox.Checked = true;
                    }
                    parent = this.Parent.Parent.Parent.Parent.Parent.Parent;
                    if(parent != null && parent.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        ((ConfigControl)parent).advancedbtn.Checked = true;
                    }
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Disposes the designer container when disposing, then lets the base control release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The count box allows 0 to 300000 and gets 20 before ValueChanged is
        /// attached, so that value runs no handler. The stop text box is hidden and read-only and
        /// stores the computed stop. All day boxes share trigsuncheckBox_CheckedChanged and both
        /// SetUp buttons share alm1setupbtn_Click. The source and Enabled boxes share
        /// trigger1checkBox_Click for Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.numsamplepanel = new System.Windows.Forms.Panel();
            this.numsamplesnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.numsampleslabel = new System.Windows.Forms.Label();
            this.startdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startlabel = new System.Windows.Forms.Label();
            this.trigdaypanel = new System.Windows.Forms.Panel();
            this.triggerdayslabel = new System.Windows.Forms.Label();
            this.clearallbtn = new System.Windows.Forms.Button();
            this.setallbtn = new System.Windows.Forms.Button();
            this.trigsatcheckBox = new System.Windows.Forms.CheckBox();
            this.trigfricheckBox = new System.Windows.Forms.CheckBox();
            this.trigThucheckBox = new System.Windows.Forms.CheckBox();
            this.trigWedcheckBox = new System.Windows.Forms.CheckBox();
            this.trigtuecheckBox = new System.Windows.Forms.CheckBox();
            this.trigmoncheckBox = new System.Windows.Forms.CheckBox();
            this.trigsuncheckBox = new System.Windows.Forms.CheckBox();
            this.trigdaylabel = new System.Windows.Forms.Label();
            this.stoptimepanel = new System.Windows.Forms.Panel();
            this.timeSetupBtn = new System.Windows.Forms.Button();
            this.setstopbtn = new System.Windows.Forms.Button();
            this.stopenablecheckBox = new System.Windows.Forms.CheckBox();
            this.stopdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.resetstoptimelabel = new System.Windows.Forms.Label();
            this.triggersourcepanel = new System.Windows.Forms.Panel();
            this.btnpresscheckBox = new System.Windows.Forms.CheckBox();
            this.alm1setupbtn = new System.Windows.Forms.Button();
            this.alm2setupbtn = new System.Windows.Forms.Button();
            this.alarm2checkBox = new System.Windows.Forms.CheckBox();
            this.alarm1checkBox = new System.Windows.Forms.CheckBox();
            this.trigger2checkBox = new System.Windows.Forms.CheckBox();
            this.trigger1checkBox = new System.Windows.Forms.CheckBox();
            this.triggersourcelabel = new System.Windows.Forms.Label();
            this.stoplabel = new System.Windows.Forms.Label();
            this.stoptimetextBox = new System.Windows.Forms.TextBox();
            this.triggerEnablecheckBox = new System.Windows.Forms.CheckBox();
            this.cyclicbtn = new System.Windows.Forms.CheckBox();
            this.fillmemorycheckBox = new System.Windows.Forms.CheckBox();
            this.timerctlpanel = new System.Windows.Forms.Panel();
            this.numsamplepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numsamplesnumericUpDown)).BeginInit();
            this.trigdaypanel.SuspendLayout();
            this.stoptimepanel.SuspendLayout();
            this.triggersourcepanel.SuspendLayout();
            this.timerctlpanel.SuspendLayout();
            this.SuspendLayout();
            this.numsamplepanel.BackColor = System.Drawing.Color.LemonChiffon;
            this.numsamplepanel.Controls.Add(this.numsamplesnumericUpDown);
            this.numsamplepanel.Controls.Add(this.numsampleslabel);
            this.numsamplepanel.Location = new System.Drawing.Point(4,113);
            this.numsamplepanel.Name = "numsamplepanel";
            this.numsamplepanel.Size = new System.Drawing.Size(275,36);
            this.numsamplepanel.TabIndex = 14;
            this.numsamplesnumericUpDown.Location = new System.Drawing.Point(132,8);
            this.numsamplesnumericUpDown.Maximum = new decimal(new int[] {300000,0,0,0});
            this.numsamplesnumericUpDown.Name = "numsamplesnumericUpDown";
            this.numsamplesnumericUpDown.Size = new System.Drawing.Size(86,20);
            this.numsamplesnumericUpDown.TabIndex = 6;
            this.numsamplesnumericUpDown.Value = new decimal(new int[] {20,0,0,0});
            this.numsamplesnumericUpDown.ValueChanged += new System.EventHandler(this.numsamplesnumericUpDown_ValueChanged);
            this.numsampleslabel.AutoSize = true;
            this.numsampleslabel.Location = new System.Drawing.Point(3,10);
            this.numsampleslabel.Name = "numsampleslabel";
            this.numsampleslabel.Size = new System.Drawing.Size(102,13);
            this.numsampleslabel.TabIndex = 5;
            this.numsampleslabel.Text = "Number of Samples:";
            this.startdateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.startdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startdateTimePicker.Location = new System.Drawing.Point(96,30);
            this.startdateTimePicker.Name = "startdateTimePicker";
            this.startdateTimePicker.ShowUpDown = true;
            this.startdateTimePicker.Size = new System.Drawing.Size(183,20);
            this.startdateTimePicker.TabIndex = 13;
            this.startdateTimePicker.ValueChanged += new System.EventHandler(this.startdateTimePicker_ValueChanged);
            this.startlabel.AutoSize = true;
            this.startlabel.Location = new System.Drawing.Point(4,33);
            this.startlabel.Name = "startlabel";
            this.startlabel.Size = new System.Drawing.Size(58,13);
            this.startlabel.TabIndex = 12;
            this.startlabel.Text = "Start Time:";
            this.trigdaypanel.BackColor = System.Drawing.Color.MintCream;
            this.trigdaypanel.Controls.Add(this.triggerdayslabel);
            this.trigdaypanel.Controls.Add(this.clearallbtn);
            this.trigdaypanel.Controls.Add(this.setallbtn);
            this.trigdaypanel.Controls.Add(this.trigsatcheckBox);
            this.trigdaypanel.Controls.Add(this.trigfricheckBox);
            this.trigdaypanel.Controls.Add(this.trigThucheckBox);
            this.trigdaypanel.Controls.Add(this.trigWedcheckBox);
            this.trigdaypanel.Controls.Add(this.trigtuecheckBox);
            this.trigdaypanel.Controls.Add(this.trigmoncheckBox);
            this.trigdaypanel.Controls.Add(this.trigsuncheckBox);
            this.trigdaypanel.Controls.Add(this.trigdaylabel);
            this.trigdaypanel.Location = new System.Drawing.Point(453,7);
            this.trigdaypanel.Name = "trigdaypanel";
            this.trigdaypanel.Size = new System.Drawing.Size(216,243);
            this.trigdaypanel.TabIndex = 17;
            this.triggerdayslabel.AutoSize = true;
            this.triggerdayslabel.Location = new System.Drawing.Point(3,52);
            this.triggerdayslabel.Name = "triggerdayslabel";
            this.triggerdayslabel.Size = new System.Drawing.Size(84,13);
            this.triggerdayslabel.TabIndex = 26;
            this.triggerdayslabel.Text = "On These Days:";
            this.clearallbtn.Location = new System.Drawing.Point(4,189);
            this.clearallbtn.Name = "clearallbtn";
            this.clearallbtn.Size = new System.Drawing.Size(75,23);
            this.clearallbtn.TabIndex = 12;
            this.clearallbtn.Text = "Clear All";
            this.clearallbtn.UseVisualStyleBackColor = true;
            this.clearallbtn.Click += new System.EventHandler(this.clearallbtn_Click);
            this.setallbtn.Location = new System.Drawing.Point(4,160);
            this.setallbtn.Name = "setallbtn";
            this.setallbtn.Size = new System.Drawing.Size(75,23);
            this.setallbtn.TabIndex = 11;
            this.setallbtn.Text = "Set All";
            this.setallbtn.UseVisualStyleBackColor = true;
            this.setallbtn.Click += new System.EventHandler(this.setallbtn_Click);
            this.trigsatcheckBox.AutoSize = true;
            this.trigsatcheckBox.Location = new System.Drawing.Point(114,189);
            this.trigsatcheckBox.Name = "trigsatcheckBox";
            this.trigsatcheckBox.Size = new System.Drawing.Size(68,17);
            this.trigsatcheckBox.TabIndex = 8;
            this.trigsatcheckBox.Text = "Saturday";
            this.trigsatcheckBox.UseVisualStyleBackColor = true;
            this.trigsatcheckBox.CheckedChanged += new System.EventHandler(this.trigsuncheckBox_CheckedChanged);
            this.trigfricheckBox.AutoSize = true;
            this.trigfricheckBox.Location = new System.Drawing.Point(114,166);
            this.trigfricheckBox.Name = "trigfricheckBox";
            this.trigfricheckBox.Size = new System.Drawing.Size(54,17);
            this.trigfricheckBox.TabIndex = 7;
            this.trigfricheckBox.Text = "Friday";
            this.trigfricheckBox.UseVisualStyleBackColor = true;
            this.trigfricheckBox.CheckedChanged += new System.EventHandler(this.trigsuncheckBox_CheckedChanged);
            this.trigThucheckBox.AutoSize = true;
            this.trigThucheckBox.Location = new System.Drawing.Point(114,143);
            this.trigThucheckBox.Name = "trigThucheckBox";
            this.trigThucheckBox.Size = new System.Drawing.Size(70,17);
            this.trigThucheckBox.TabIndex = 6;
            this.trigThucheckBox.Text = "Thursday";
            this.trigThucheckBox.UseVisualStyleBackColor = true;
            this.trigThucheckBox.CheckedChanged += new System.EventHandler(this.trigsuncheckBox_CheckedChanged);
            this.trigWedcheckBox.AutoSize = true;
            this.trigWedcheckBox.Location = new System.Drawing.Point(114,120);
            this.trigWedcheckBox.Name = "trigWedcheckBox";
            this.trigWedcheckBox.Size = new System.Drawing.Size(83,17);
            this.trigWedcheckBox.TabIndex = 5;
            this.trigWedcheckBox.Text = "Wednesday";
            this.trigWedcheckBox.UseVisualStyleBackColor = true;
            this.trigWedcheckBox.CheckedChanged += new System.EventHandler(this.trigsuncheckBox_CheckedChanged);
            this.trigtuecheckBox.AutoSize = true;
            this.trigtuecheckBox.Location = new System.Drawing.Point(114,97);
            this.trigtuecheckBox.Name = "trigtuecheckBox";
            this.trigtuecheckBox.Size = new System.Drawing.Size(67,17);
            this.trigtuecheckBox.TabIndex = 4;
            this.trigtuecheckBox.Text = "Tuesday";
            this.trigtuecheckBox.UseVisualStyleBackColor = true;
            this.trigtuecheckBox.CheckedChanged += new System.EventHandler(this.trigsuncheckBox_CheckedChanged);
            this.trigmoncheckBox.AutoSize = true;
            this.trigmoncheckBox.Location = new System.Drawing.Point(114,74);
            this.trigmoncheckBox.Name = "trigmoncheckBox";
            this.trigmoncheckBox.Size = new System.Drawing.Size(64,17);
            this.trigmoncheckBox.TabIndex = 3;
            this.trigmoncheckBox.Text = "Monday";
            this.trigmoncheckBox.UseVisualStyleBackColor = true;
            this.trigmoncheckBox.CheckedChanged += new System.EventHandler(this.trigsuncheckBox_CheckedChanged);
            this.trigsuncheckBox.AutoSize = true;
            this.trigsuncheckBox.Location = new System.Drawing.Point(114,51);
            this.trigsuncheckBox.Name = "trigsuncheckBox";
            this.trigsuncheckBox.Size = new System.Drawing.Size(62,17);
            this.trigsuncheckBox.TabIndex = 2;
            this.trigsuncheckBox.Text = "Sunday";
            this.trigsuncheckBox.UseVisualStyleBackColor = true;
            this.trigsuncheckBox.CheckedChanged += new System.EventHandler(this.trigsuncheckBox_CheckedChanged);
            this.trigdaylabel.AutoSize = true;
            this.trigdaylabel.Location = new System.Drawing.Point(50,8);
            this.trigdaylabel.Name = "trigdaylabel";
            this.trigdaylabel.Size = new System.Drawing.Size(70,13);
            this.trigdaylabel.TabIndex = 0;
            this.trigdaylabel.Text = "Trigger Mode";
            this.stoptimepanel.BackColor = System.Drawing.Color.MintCream;
            this.stoptimepanel.Controls.Add(this.timeSetupBtn);
            this.stoptimepanel.Controls.Add(this.setstopbtn);
            this.stoptimepanel.Controls.Add(this.stopenablecheckBox);
            this.stoptimepanel.Controls.Add(this.stopdateTimePicker);
            this.stoptimepanel.Controls.Add(this.resetstoptimelabel);
            this.stoptimepanel.Location = new System.Drawing.Point(4,77);
            this.stoptimepanel.Name = "stoptimepanel";
            this.stoptimepanel.Size = new System.Drawing.Size(449,34);
            this.stoptimepanel.TabIndex = 18;
            this.timeSetupBtn.Location = new System.Drawing.Point(255,5);
            this.timeSetupBtn.Name = "timeSetupBtn";
            this.timeSetupBtn.Size = new System.Drawing.Size(64,23);
            this.timeSetupBtn.TabIndex = 18;
            this.timeSetupBtn.Text = "Set Time";
            this.timeSetupBtn.UseVisualStyleBackColor = true;
            this.timeSetupBtn.Click += new System.EventHandler(this.timeSetupBtn_Click);
            this.setstopbtn.Location = new System.Drawing.Point(325,5);
            this.setstopbtn.Name = "setstopbtn";
            this.setstopbtn.Size = new System.Drawing.Size(54,23);
            this.setstopbtn.TabIndex = 17;
            this.setstopbtn.Text = "Apply";
            this.setstopbtn.UseVisualStyleBackColor = true;
            this.setstopbtn.Click += new System.EventHandler(this.setstopbtn_Click);
            this.stopenablecheckBox.AutoSize = true;
            this.stopenablecheckBox.Location = new System.Drawing.Point(384,9);
            this.stopenablecheckBox.Name = "stopenablecheckBox";
            this.stopenablecheckBox.Size = new System.Drawing.Size(59,17);
            this.stopenablecheckBox.TabIndex = 16;
            this.stopenablecheckBox.Text = "Enable";
            this.stopenablecheckBox.UseVisualStyleBackColor = true;
            this.stopenablecheckBox.CheckedChanged += new System.EventHandler(this.stopenablecheckBox_CheckedChanged);
            this.stopdateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.stopdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.stopdateTimePicker.Location = new System.Drawing.Point(113,5);
            this.stopdateTimePicker.Name = "stopdateTimePicker";
            this.stopdateTimePicker.ShowUpDown = true;
            this.stopdateTimePicker.Size = new System.Drawing.Size(136,20);
            this.stopdateTimePicker.TabIndex = 15;
            this.stopdateTimePicker.ValueChanged += new System.EventHandler(this.stopdateTimePicker_ValueChanged);
            this.resetstoptimelabel.AutoSize = true;
            this.resetstoptimelabel.Location = new System.Drawing.Point(3,10);
            this.resetstoptimelabel.Name = "resetstoptimelabel";
            this.resetstoptimelabel.Size = new System.Drawing.Size(77,13);
            this.resetstoptimelabel.TabIndex = 14;
            this.resetstoptimelabel.Text = "Set Stop Time:";
            this.triggersourcepanel.BackColor = System.Drawing.Color.PapayaWhip;
            this.triggersourcepanel.Controls.Add(this.btnpresscheckBox);
            this.triggersourcepanel.Controls.Add(this.alm1setupbtn);
            this.triggersourcepanel.Controls.Add(this.alm2setupbtn);
            this.triggersourcepanel.Controls.Add(this.alarm2checkBox);
            this.triggersourcepanel.Controls.Add(this.alarm1checkBox);
            this.triggersourcepanel.Controls.Add(this.trigger2checkBox);
            this.triggersourcepanel.Controls.Add(this.trigger1checkBox);
            this.triggersourcepanel.Controls.Add(this.triggersourcelabel);
            this.triggersourcepanel.Location = new System.Drawing.Point(4,157);
            this.triggersourcepanel.Name = "triggersourcepanel";
            this.triggersourcepanel.Size = new System.Drawing.Size(278,101);
            this.triggersourcepanel.TabIndex = 19;
            this.btnpresscheckBox.AutoSize = true;
            this.btnpresscheckBox.Location = new System.Drawing.Point(16,72);
            this.btnpresscheckBox.Name = "btnpresscheckBox";
            this.btnpresscheckBox.Size = new System.Drawing.Size(86,17);
            this.btnpresscheckBox.TabIndex = 24;
            this.btnpresscheckBox.Text = "Button Press";
            this.btnpresscheckBox.UseVisualStyleBackColor = true;
            this.btnpresscheckBox.CheckedChanged += new System.EventHandler(this.btnpresscheckBox_CheckedChanged);
            this.btnpresscheckBox.Click += new System.EventHandler(this.trigger1checkBox_Click);
            this.alm1setupbtn.Location = new System.Drawing.Point(190,24);
            this.alm1setupbtn.Name = "alm1setupbtn";
            this.alm1setupbtn.Size = new System.Drawing.Size(64,24);
            this.alm1setupbtn.TabIndex = 22;
            this.alm1setupbtn.Text = "SetUp";
            this.alm1setupbtn.UseVisualStyleBackColor = true;
            this.alm1setupbtn.Click += new System.EventHandler(this.alm1setupbtn_Click);
            this.alm2setupbtn.Location = new System.Drawing.Point(190,48);
            this.alm2setupbtn.Name = "alm2setupbtn";
            this.alm2setupbtn.Size = new System.Drawing.Size(64,24);
            this.alm2setupbtn.TabIndex = 23;
            this.alm2setupbtn.Text = "SetUp";
            this.alm2setupbtn.UseVisualStyleBackColor = true;
            this.alm2setupbtn.Click += new System.EventHandler(this.alm1setupbtn_Click);
            this.alarm2checkBox.AutoSize = true;
            this.alarm2checkBox.Location = new System.Drawing.Point(111,53);
            this.alarm2checkBox.Name = "alarm2checkBox";
            this.alarm2checkBox.Size = new System.Drawing.Size(61,17);
            this.alarm2checkBox.TabIndex = 21;
            this.alarm2checkBox.Text = "Alarm 2";
            this.alarm2checkBox.UseVisualStyleBackColor = true;
            this.alarm2checkBox.CheckedChanged += new System.EventHandler(this.alarm2checkBox_CheckedChanged);
            this.alarm2checkBox.Click += new System.EventHandler(this.trigger1checkBox_Click);
            this.alarm1checkBox.AutoSize = true;
            this.alarm1checkBox.Location = new System.Drawing.Point(111,30);
            this.alarm1checkBox.Name = "alarm1checkBox";
            this.alarm1checkBox.Size = new System.Drawing.Size(61,17);
            this.alarm1checkBox.TabIndex = 20;
            this.alarm1checkBox.Text = "Alarm 1";
            this.alarm1checkBox.UseVisualStyleBackColor = true;
            this.alarm1checkBox.CheckedChanged += new System.EventHandler(this.alarm1checkBox_CheckedChanged);
            this.alarm1checkBox.Click += new System.EventHandler(this.trigger1checkBox_Click);
            this.trigger2checkBox.AutoSize = true;
            this.trigger2checkBox.Location = new System.Drawing.Point(16,51);
            this.trigger2checkBox.Name = "trigger2checkBox";
            this.trigger2checkBox.Size = new System.Drawing.Size(68,17);
            this.trigger2checkBox.TabIndex = 18;
            this.trigger2checkBox.Text = "Trigger 2";
            this.trigger2checkBox.UseVisualStyleBackColor = true;
            this.trigger2checkBox.CheckedChanged += new System.EventHandler(this.trigger2checkBox_CheckedChanged);
            this.trigger2checkBox.Click += new System.EventHandler(this.trigger1checkBox_Click);
            this.trigger1checkBox.AutoSize = true;
            this.trigger1checkBox.Location = new System.Drawing.Point(16,30);
            this.trigger1checkBox.Name = "trigger1checkBox";
            this.trigger1checkBox.Size = new System.Drawing.Size(68,17);
            this.trigger1checkBox.TabIndex = 17;
            this.trigger1checkBox.Text = "Trigger 1";
            this.trigger1checkBox.UseVisualStyleBackColor = true;
            this.trigger1checkBox.CheckedChanged += new System.EventHandler(this.trigger1checkBox_CheckedChanged);
            this.trigger1checkBox.Click += new System.EventHandler(this.trigger1checkBox_Click);
            this.triggersourcelabel.AutoSize = true;
            this.triggersourcelabel.Location = new System.Drawing.Point(69,2);
            this.triggersourcelabel.Name = "triggersourcelabel";
            this.triggersourcelabel.Size = new System.Drawing.Size(115,13);
            this.triggersourcelabel.TabIndex = 1;
            this.triggersourcelabel.Text = "Record Trigger Source";
            this.stoplabel.AutoSize = true;
            this.stoplabel.Location = new System.Drawing.Point(4,53);
            this.stoplabel.Name = "stoplabel";
            this.stoplabel.Size = new System.Drawing.Size(58,13);
            this.stoplabel.TabIndex = 21;
            this.stoplabel.Text = "Stop Time:";
            this.stoplabel.Visible = false;
            this.stoptimetextBox.BackColor = System.Drawing.SystemColors.Control;
            this.stoptimetextBox.Location = new System.Drawing.Point(96,53);
            this.stoptimetextBox.Name = "stoptimetextBox";
            this.stoptimetextBox.ReadOnly = true;
            this.stoptimetextBox.Size = new System.Drawing.Size(186,20);
            this.stoptimetextBox.TabIndex = 22;
            this.stoptimetextBox.Visible = false;
            this.stoptimetextBox.TextChanged += new System.EventHandler(this.stoptimetextBox_TextChanged);
            this.triggerEnablecheckBox.AutoSize = true;
            this.triggerEnablecheckBox.Location = new System.Drawing.Point(7,7);
            this.triggerEnablecheckBox.Name = "triggerEnablecheckBox";
            this.triggerEnablecheckBox.Size = new System.Drawing.Size(65,17);
            this.triggerEnablecheckBox.TabIndex = 25;
            this.triggerEnablecheckBox.Text = "Enabled";
            this.triggerEnablecheckBox.UseVisualStyleBackColor = true;
            this.triggerEnablecheckBox.CheckedChanged += new System.EventHandler(this.triggerEnablecheckBox_CheckedChanged);
            this.triggerEnablecheckBox.Click += new System.EventHandler(this.trigger1checkBox_Click);
            this.cyclicbtn.AutoSize = true;
            this.cyclicbtn.Location = new System.Drawing.Point(308,30);
            this.cyclicbtn.Name = "cyclicbtn";
            this.cyclicbtn.Size = new System.Drawing.Size(120,17);
            this.cyclicbtn.TabIndex = 26;
            this.cyclicbtn.Text = "Cyclic Mode Enable";
            this.cyclicbtn.UseVisualStyleBackColor = true;
            this.cyclicbtn.CheckedChanged += new System.EventHandler(this.cyclicbtn_CheckedChanged);
            this.fillmemorycheckBox.AutoSize = true;
            this.fillmemorycheckBox.Location = new System.Drawing.Point(285,131);
            this.fillmemorycheckBox.Name = "fillmemorycheckBox";
            this.fillmemorycheckBox.Size = new System.Drawing.Size(78,17);
            this.fillmemorycheckBox.TabIndex = 27;
            this.fillmemorycheckBox.Text = "Fill Memory";
            this.fillmemorycheckBox.UseVisualStyleBackColor = true;
            this.fillmemorycheckBox.CheckedChanged += new System.EventHandler(this.fillmemorycheckBox_CheckedChanged);
            this.timerctlpanel.Controls.Add(this.startlabel);
            this.timerctlpanel.Controls.Add(this.triggerEnablecheckBox);
            this.timerctlpanel.Controls.Add(this.fillmemorycheckBox);
            this.timerctlpanel.Controls.Add(this.startdateTimePicker);
            this.timerctlpanel.Controls.Add(this.cyclicbtn);
            this.timerctlpanel.Controls.Add(this.numsamplepanel);
            this.timerctlpanel.Controls.Add(this.trigdaypanel);
            this.timerctlpanel.Controls.Add(this.stoptimetextBox);
            this.timerctlpanel.Controls.Add(this.stoptimepanel);
            this.timerctlpanel.Controls.Add(this.stoplabel);
            this.timerctlpanel.Controls.Add(this.triggersourcepanel);
            this.timerctlpanel.Location = new System.Drawing.Point(3,3);
            this.timerctlpanel.Name = "timerctlpanel";
            this.timerctlpanel.Size = new System.Drawing.Size(672,287);
            this.timerctlpanel.TabIndex = 28;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timerctlpanel);
            this.Name = "TimerConfig";
            this.Size = new System.Drawing.Size(678,316);
            this.Load += new System.EventHandler(this.TimerConfig_Load);
            this.numsamplepanel.ResumeLayout(false);
            this.numsamplepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numsamplesnumericUpDown)).EndInit();
            this.trigdaypanel.ResumeLayout(false);
            this.trigdaypanel.PerformLayout();
            this.stoptimepanel.ResumeLayout(false);
            this.stoptimepanel.PerformLayout();
            this.triggersourcepanel.ResumeLayout(false);
            this.triggersourcepanel.PerformLayout();
            this.timerctlpanel.ResumeLayout(false);
            this.timerctlpanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
