/*
 * Shows one Bluetooth beacon as a list row and turns its advertised frames into temperature and
 * pressure samples that can be plotted. The constructor subscribes to the Beacon's PropertyChanged
 * event. Each notification either updates the address, signal, name or time labels through the
 * static setters that move the call onto the UI thread, or, for "FrameChanged", runs
 * ParseBeaconFrame. ParseBeaconFrame joins the frame texts into FramePayLoad, logs a grid row
 * stamped with UpdatedTime, and appends a timestamped value to BeaconPlot[0] (temperature) or
 * BeaconPlot[1] (pressure). Because samples take the current UpdatedTime, "Timestamp" must be
 * raised before "FrameChanged" for a sample to carry its new time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UniversalBeacon.Library.Core.Entities;

namespace SynoNex
{
    public partial class BeaconListItem : UserControl
    {

        #region Private Delegate
        /// <summary>
        /// Delegate shapes that let SetText, SetVisible and SetHeight hand themselves to
        /// Control.Invoke.
        /// </summary>
        delegate void SetTextDelegate(Control target , string txt);
        delegate void SetVisibleDelegate(Control target, bool visible);
        delegate void SetHeightDelegate(Control target, int height);
        #endregion
        #region Private Variable

        /// <summary>
        /// Backing fields for the properties below; each setter also pushes its value to the
        /// matching label.
        /// </summary>
        private string _address;
        private double _signalStrength;
        private DateTime _updatedTime;
        private string _framePayLoad;
        private string _bleName;
        private bool _plotBeacon;
        #endregion



        /// <summary>
        /// Raised with this control as sender when the Connect button is clicked; the subscriber
        /// decides what connecting does.
        /// </summary>
        public event EventHandler ConnectButtonClicked;

        #region Public Static Method

        //Used to GUI multithreading
        public static void SetText(Control target , string txt) 
        {
            // Invoke runs the delegate on the thread that created target and blocks until it
            // returns; the re-entered SetText then sees InvokeRequired as false and assigns Text
            // directly, so callers on any thread can use it.
            if (target.InvokeRequired) 
            {
                target.Invoke(new SetTextDelegate(SetText), new object[] { target, txt });
            }
            else 
            {
                target.Text = txt;            
            }
        }
        //Used to GUI multithreading
        public static void SetVisible(Control target, bool visible)
        {
            // Same marshal-then-assign pattern as SetText, applied to Visible.
            if (target.InvokeRequired) 
            {
                target.Invoke(new SetVisibleDelegate(SetVisible), new object[] { target, visible });
            }
            else 
            {
                target.Visible = visible;            
            }
        
        }
        //Used to GUI multithreading
        public static void SetHeight(Control target, int height)
        {
            // Same pattern for Height; used to collapse and expand the whole row.
            if (target.InvokeRequired)
            {
                target.Invoke(new SetHeightDelegate(SetHeight), new object[] { target, height });
            }
            else 
            {
                target.Height = height;
            }
        
        }


        #endregion

        //* For BeaconList show 
        #region BeaconList GUI
        int NowShowBeacondataHeight = 120;
        /// <summary>
        /// Row height while the data grid panel is shown; the field above is the collapsed height
        /// used at load.
        /// </summary>
        int ShowBeacondataHeight = 463;


        /// <summary>
        /// Keeps a reference to aBeacon and subscribes to its PropertyChanged, so from here on the
        /// row updates itself whenever the beacon reports a change.
        /// </summary>
        public BeaconListItem(Beacon aBeacon)
        {
            InitializeComponent();

            // The plot checkbox stays disabled until both channel names are known, which happens
            // either below or later in ParseBeaconFrame.
            plotBeaconcheckBox.Enabled = false;

            BeaconItem = aBeacon;
            BeaconItem.PropertyChanged += BeaconItem_PropertyChanged;

            // Two columns, the sample time and the joined payload text; binding the table to the
            // grid makes each added row appear in the expanded panel.
            beaconDataTable = new DataTable("Beacon");
 
            //init beacondataTable
            beaconDataTable.Columns.Add("Time", System.Type.GetType("System.DateTime"));
            beaconDataTable.Columns.Add("Data", System.Type.GetType("System.String"));
            beacondataGridView.DataSource = beaconDataTable;
            // Column 0 is the Time column just added; its format appends hours, minutes, seconds
            // and milliseconds to the application's date format.
            beacondataGridView.Columns[0].DefaultCellStyle.Format = MainForm.m_DateFormat + " HH:mm:ss.fff";

            #region beacon item plot data structure
            // Index 0 holds temperature samples and index 1 pressure samples; ParseBeaconFrame and
            // the names set below rely on that order.
            BeaconPlot = new BeaconItemPlot_S[2];

            for (int i = 0; i < BeaconPlot.Length; i++) 
            { 
            
                BeaconPlot[i] = new BeaconItemPlot_S();
                BeaconPlot[i].isValid = false;
                BeaconPlot[i].plotDT = new List<DateTime>();
                BeaconPlot[i].plotValue = new List<double>();
                BeaconPlot[i].channelName = "";
                BeaconPlot[i].channelType = BeaconChannelType_E.None;

            }
            
            // If the name is unknown at construction, both names stay empty and ParseBeaconFrame
            // fills them once DeviceName is available.
            if (aBeacon.DeviceName != null)
            {
                BeaconPlot[1].channelName = "Pressure " + aBeacon.DeviceName;
                BeaconPlot[0].channelName = "Temperature " + aBeacon.DeviceName;
            }

            if (BeaconPlot[0].channelName != "" && BeaconPlot[1].channelName != "")
            {
                plotBeaconcheckBox.Enabled = true;
            }         
            #endregion

        }


        //Used to parse beaconPayLoad
        /// <summary>
        /// Parse Beacon Payload    
        /// </summary>
        private void ParseBeaconFrame()
        {
            // Runs on each "FrameChanged" notification. It reads every frame, builds one display
            // string, then parses a number. A pressure frame anywhere in the list sends the whole
            // call down the pressure branch; otherwise the joined text is read as a temperature.
            // So at most one channel gains a sample per call.
            int i, j;
            string _res;
            bool _DataValid = true;
            bool _pressurevalid = false;
            string _numberonly = "";
            string _pressuretext = "";

            #region Payload复合的Beacon会有2个Frame，第1个Frame是Tempreture,第2个Frame是Pressure

            _res = "";
            //解析每个Frame
            foreach (var frameItem in BeaconItem.BeaconFrames.ToList())
            {
                // Empty payloads are skipped; a non-empty one is decoded as UTF-8 from its third
                // byte on, leaving out the first two bytes.
                if (frameItem.Payload.Length > 0)
                {
                    //Frame Pressure Example , [52 , 00 ,31 , 30 ,32 , 34 , 39 ....... 20]
                    //Frame Tempreture None Pressure Example , [54 , 00 ,32 , 32 , 2e , 35 , 35]
                    if (frameItem.Payload[0] == 0x34)   //* 34 = '4'
                    {
                        // The pressure text is kept apart from the joined string so the pressure
                        // branch parses only this frame; if several frames start with that byte,
                        // the last one wins.
                        _pressurevalid = true;
                        _pressuretext = System.Text.Encoding.UTF8.GetString(frameItem.Payload, 2, (frameItem.Payload.Length - 2));
                    }

                    //Get Data from Pressure and Tempreture Frame, skipping the first 2 bytes
                    if (_res != "")
                    {
                        // Four spaces separate successive frame texts; the Trim after each append
                        // only strips the ends, so the separator survives between non-blank parts.
                        _res += "    ";
                    }
                    _res += System.Text.Encoding.UTF8.GetString(frameItem.Payload, 2, (frameItem.Payload.Length - 2));
                    _res = _res.Trim();
                }
            }

            // No text in any frame: nothing is logged, FramePayLoad keeps its previous value and
            // no sample is added.
            if (_res == "") return;

            // Assigning through the property also updates the payload label; the grid row below is
            // stamped with whatever UpdatedTime currently holds.
            FramePayLoad = _res;

            //display beacon data to dataGrid
            beaconDataTable.Rows.Add(new object[] {UpdatedTime , FramePayLoad});
            #endregion

            #region Parse Beacon Data
            try
            {
                #region Parse Beacon Tempreture Data

                if (!_pressurevalid)
                {
                    // Worked example: in "34.97C" the letter is found at index 5, j steps back to
                    // 4, indexes 0 to 3 are checked and Substring(0, 5) gives "34.97". With no
                    // letter, as in "34.97", the loop ends at j = 5, which is clamped to 4 and
                    // gives the same cut. A letter at index 0 leaves j = -1, producing an empty
                    // string that fails the pattern.
                    _numberonly = FramePayLoad.Trim();
                    //Find First Letter
                    for (j = 0; j < _numberonly.Length; j++)
                    {
                        if (System.Char.IsLetter(_numberonly[j]))
                        {
                            j--;
                            break;
                        }
                    }

                    if (j >= _numberonly.Length) 
                    { 
                        j = _numberonly.Length-1;                    
                    }

                    //Check Number only 
                    for (i = 0; i < j; i++)
                    {
                        // Only digits, '.' and '-' may come before the cut point; the character at
                        // j is not checked here, but it must still pass the pattern below.
                        if (!System.Char.IsDigit(_numberonly[i]) && _numberonly[i] != '.' && _numberonly[i] != '-')
                        {
                            _DataValid = false;
                            break;
                        }
                    }

                    // Set before either early return, so a rejected payload leaves the temperature
                    // channel flagged as having no current sample while its older samples stay in
                    // the lists.
                    BeaconPlot[0].isValid = false;
                    //no temp data found will return
                    if (!_DataValid) return;

                    //ex: "34.97"
                    _numberonly = _numberonly.Substring(0, j + 1);


                    //Check Data foramt   Valid format is "**.**"
                    if (System.Text.RegularExpressions.Regex.IsMatch(_numberonly, @"^\d+?\.\d+?$"))
                    {
                        _DataValid = true;
                    }
                    else 
                    {
                        _DataValid = false;
                    }

                    if (!_DataValid) return;

                    // The pattern requires digits, one '.', then digits, so text like "35" or
                    // "-3.5" is rejected here. Accepted text is parsed with the invariant culture
                    // so '.' is always the decimal point.
                    BeaconPlot[0].isValid = true;
                    BeaconPlot[0].plotDT.Add(UpdatedTime);
                    BeaconPlot[0].plotValue.Add(double.Parse(_numberonly, System.Globalization.CultureInfo.InvariantCulture)); //temp data
                    BeaconPlot[0].channelType = BeaconChannelType_E.Temperature;

                    // Fills the name late when DeviceName was null at construction; here the name
                    // is trimmed, unlike in the constructor.
                    if(BeaconPlot[0].channelName == "" && BeaconItem.DeviceName != null)
                    {
                        BeaconPlot[0].channelName = "Temperature " + BeaconItem.DeviceName.Trim();                    
                    }

                    if (BeaconPlot[0].channelType == BeaconChannelType_E.None)
                    {
                        BeaconPlot[0].channelType = BeaconChannelType_E.Temperature;
                    }
                }
                #endregion

                #region Parse Beacon Pressure Data
                else
                {
                    //pressure format is "34.97 psi"; the pressure frame's own text, without its unit

                    //check data
                    _numberonly = _pressuretext.Replace("psi", "").Trim();
                    // Example: "34.97 psi" becomes "34.97" after the unit is removed and the text
                    // trimmed; any letter or control character that remains rejects the sample.
                    for (j = 0; j < _numberonly.Length; j++)
                    {
                        if (System.Char.IsLetter(_numberonly[j]) || char.IsControl(_numberonly[j]))
                        {
                            _DataValid = false;
                            break;
                        }
                    }

                    // Flagged invalid before the check result is acted on, as in the temperature
                    // branch.
                    BeaconPlot[1].isValid = false;

                    //no pressure data found will return
                    if (!_DataValid) return;

                    BeaconPlot[1].isValid = true;
                    BeaconPlot[1].plotDT.Add(UpdatedTime);
                    // Text that passes the letter check but is not a number, such as an empty
                    // string, makes double.Parse throw, and the catch below reports it.
                    BeaconPlot[1].plotValue.Add(double.Parse(_numberonly, System.Globalization.CultureInfo.InvariantCulture)); //pressure data

                    if (BeaconPlot[1].channelName == "" && BeaconItem.DeviceName != null)
                    {
                        BeaconPlot[1].channelName = "Pressure " + BeaconItem.DeviceName.Trim();
                    }

                    if (BeaconPlot[1].channelType == BeaconChannelType_E.None)
                    {
                        BeaconPlot[1].channelType = BeaconChannelType_E.Pressure;
                    }
                }
                #endregion


                //Can check Pressure or Tempretrue item  Enabled
                if (BeaconPlot[0].channelName != "" && BeaconPlot[1].channelName != "" && !plotBeaconcheckBox.Enabled)
                {
                    // Enables plotting once both names exist; nothing here disables the checkbox
                    // again.
                    plotBeaconcheckBox.Enabled = true;
                }
            }
            catch (Exception _peEx)
            {
                // Any exception from the parsing block is shown in a message box and the call
                // ends; the grid row added earlier is kept.
                MessageBox.Show("ParseBeaconFrame: " + _peEx.Message);
            }

            #endregion

        }

        #endregion

        //Store Beacon data to pltot variable
        #region Beacon Item Plot Data
        public BeaconItemPlot_S[] BeaconPlot;
        #endregion



        #region Public Varible

        /// <summary>
        /// The beacon this row displays; set once by the constructor.
        /// </summary>
        public Beacon BeaconItem;   //Beacon Item class
        private DataTable beaconDataTable;  //Store Beacon data 

        #endregion

        #region Private Event Handle

        private void BeaconItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are compared as exact strings; any name not listed here is ignored.
            if (e.PropertyName == "DeviceName")
            {
               BLEName = BeaconItem.DeviceName;
            }
            else if (e.PropertyName == "BluetoothAddressAsString")
            {
                // Address changes get no action here; the address label is refreshed on each
                // "Rssi" notification instead.
                ;
            }
            else if(e.PropertyName == "Rssi")
            {
                // An Rssi update also refreshes the address and name, so those labels are filled
                // on the first signal report.
                SignalStrength = Convert.ToDouble(BeaconItem.Rssi);
                Address = BeaconItem.BluetoothAddressAsString;
                BLEName = BeaconItem.DeviceName;
                

            }
            else if (e.PropertyName == "Timestamp")
            {
                // The timestamp is converted to local time, which is the value the label, grid
                // rows and plot samples use.
                UpdatedTime = (BeaconItem.Timestamp.LocalDateTime);
            }
            else if (e.PropertyName == "FrameChanged")
            {
                ParseBeaconFrame();
            }
        }

        #endregion 

        private void BeaconListItem_Load(object sender, EventArgs e)
        {
            BeaconListItemResetLanguage();
            #region Beacon Data Panel
            // Starts collapsed, with the panel hidden, the height at the collapsed value and the
            // down-arrow image that expandbtn_Click swaps.
            beacondatapanel.Visible = false;
            SetHeight(this, NowShowBeacondataHeight);
            Image expandImage = (Bitmap)SynoNex.NavigatorCDL.Properties.Resources.ResourceManager.GetObject("expand_down");
            expandbtn.Image = expandImage;
     

            #endregion
        }

        /// <summary>
        /// Replaces the designer's label texts with strings from the current language table; any
        /// exception is swallowed, leaving the default English texts.
        /// </summary>
        private void BeaconListItemResetLanguage()
        {
            try
            {
                addresslabel.Text = MainForm.LangCVT[(int)MainForm.LangItem.E_Address] + ":";
                signalstrengthlabel.Text = MainForm.LangCVT[(int)MainForm.LangItem.E_SignalStrength] + ":";
                updatedlabel.Text = MainForm.LangCVT[(int)MainForm.LangItem.E_Updated] + ":";
                ConnectBtn.Text = MainForm.LangCVT[(int)MainForm.LangItem.E_Connect];
                plotBeaconcheckBox.Text = MainForm.LangCVT[(int)MainForm.LangItem.E_DisplayBeaconOnGraph];
            }
            catch
            { }
        }

        #region Property

        public string Address
        {
            get { return _address; }
            set
            {
                _address = value;
                SetText(addressvaluelabel, value);                
            }
        }

        public double SignalStrength
        {
            get { return _signalStrength; }
            set 
            {
                _signalStrength = (double)value;
                if (signalstrengthvaluelabel != null)
                {
                    // "F0" rounds to a whole number, so -67.6 is shown as "-68".
                    SetText(signalstrengthvaluelabel, value.ToString("F0"));
                }
            }
        }

        public DateTime UpdatedTime
        {
            get { return _updatedTime; }
            set 
            {
                _updatedTime = (DateTime)value;
                if (updatedvaluelabel != null)
                {
                    // Uses a 12-hour clock with an AM/PM marker, so a time of 15:05:09.250 appears
                    // as "03:05:09.250 PM" after the date.
                    SetText(updatedvaluelabel, value.ToString("MM/dd/yyyy hh:mm:ss.fff tt"));
                }
            }
        }

        public string FramePayLoad
        {
            get { return _framePayLoad; }
            set
            {
                _framePayLoad = (string)value;

                SetText(payloadvaluelabel, value);

                //Hide Payload form if Invalid data
                if (payloadlabel != null && payloadvaluelabel != null)
                {
                    // Only hides the payload labels; nothing in this control makes them visible
                    // again.
                    if (value == null || value == "")
                    {
                        SetVisible(payloadlabel, false);
                        SetVisible(payloadvaluelabel, false);
                    }
                }
            }
        }

        public string BLEName
        {
            get { return _bleName; }
            set
            {
                _bleName = value;
                if (bledeviceNamelabel != null)
                {
                    SetText(bledeviceNamelabel, value);
                }
            }
        }

        /// <summary>
        /// Read-only copy of the checkbox state, kept in step by plotBeaconcheckBox_CheckedChanged
        /// so other code can read it without touching the control.
        /// </summary>
        public bool PlotBeacon
        {
            get { return _plotBeacon; }
        }

        #endregion

        protected virtual void OnConnectButtonClicked(EventArgs e)
        {
            // Raises the event with this control as sender.
            ConnectButtonClicked(this, e);
        }

        private void ConnectBtn_Click(object sender, EventArgs e)
        {
            OnConnectButtonClicked(e);
        }

        private void expandbtn_Click(object sender, EventArgs e)
        {
            // Switches between the two heights; resizing the whole row lets the anchored panel and
            // grid grow or shrink with it.
            if (beacondatapanel.Visible)
            {
                beacondatapanel.Visible = false;
                SetHeight(this, NowShowBeacondataHeight);

                Image expandImage = (Bitmap)SynoNex.NavigatorCDL.Properties.Resources.ResourceManager.GetObject("expand_down");
                expandbtn.Image = expandImage;
            }
            else
            {
                beacondatapanel.Visible = true;
                SetHeight(this, ShowBeacondataHeight);

                Image expandImage = (Bitmap)SynoNex.NavigatorCDL.Properties.Resources.ResourceManager.GetObject("expand_up");
                expandbtn.Image = expandImage;

            }

            // Moves focus off the expand button after each toggle.
            plotBeaconcheckBox.Focus();
        }

        private void plotBeaconcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _plotBeacon = plotBeaconcheckBox.Checked;
        }

        #region Public Method
        /// <summary>
        /// Clear all Beacon Channel Plot Data 
        /// </summary>
        public void ClearBeaconPlotData()
        {

            // Trims each channel to its newest sample once it holds more than two, so 10 points
            // become 1; channels with one or two points are left untouched.
            foreach (var BeaconPlotItem in BeaconPlot)
            {
                //if plot data count <= 2 ,don't clear
                if (BeaconPlotItem.plotDT.Count > 2)
                {
                    // Each list is trimmed by its own count, keeping only its last element.
                    BeaconPlotItem.plotDT.RemoveRange(0, BeaconPlotItem.plotDT.Count - 1);
                    BeaconPlotItem.plotValue.RemoveRange(0, BeaconPlotItem.plotValue.Count - 1);
                }

            }
        }
        #endregion
    }
}
