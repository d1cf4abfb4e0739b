/*
 * Lists attached devices in a checked list box and keeps the list current by polling once a
 * second. The mode is chosen by MainForm.m_Is64Process. In that mode each serial port in
 * MainForm.s_SerialPortList is probed by connecting and asking for a serial number and name, and
 * the items are PluggedInDevice_S values. Otherwise the items are serial number strings taken from
 * MainForm.s_USBPortList. The list behaves as single-choice. When Connect is pressed or the form
 * closes, the port name of the checked item is left in m_SelectedDevice for the caller.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace SynoNex
{
    /// <summary>
    /// Summary description for DeviceListDlg.
    /// </summary>
    public class DeviceListDlg : Form
    {
        /// <summary>
        /// One probed device. CheckedListBox displays items through ToString, so a device with
        /// loggerName "A" and serialNum "7" shows as "A 7". portName is what the caller finally
        /// receives.
        /// </summary>
        public struct PluggedInDevice_S
        {
            public string loggerName;
            public string serialNum;
            public string portName;

            public override string ToString()
            {
                return loggerName + " " + serialNum;
            }
        }
        /// <summary>
        /// Port name of the checked device after Connect or closing. It is null when nothing
        /// checked was read, and it is "" only before either runs.
        /// </summary>
        public string m_SelectedDevice;
        /// <summary>
        /// MainForm.s_PortName as it was before the first probing pass. It is written back
        /// afterwards, because probing connects to other ports.
        /// </summary>
        public string m_OriginalDevice;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label devicelabel;
        public System.Windows.Forms.Button connectbtn;
        public System.Windows.Forms.CheckedListBox devicecheckedListBox;
        public System.Windows.Forms.Timer checkdevicetimer;
        /// <summary>
        /// Snapshot of the list items taken each tick and diffed against the current port list. It
        /// holds PluggedInDevice_S values in the probing mode and strings in the other mode.
        /// </summary>
        private ArrayList m_deviceInList = new ArrayList();

        public DeviceListDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.m_SelectedDevice = "";
            this.m_OriginalDevice = "";
            m_deviceInList.Clear();
        }
        private void DeviceListDlgResetLanguage()
        {
            this.Text = MainForm.LangCVT[140] + " " + MainForm.LangCVT[147];
            devicelabel.Text = MainForm.LangCVT[140] + " " + MainForm.LangCVT[147]+":";
            connectbtn.Text = MainForm.LangCVT[148] ;
        }
        /// <summary>
        /// In the probing mode the list is left empty and the first timer tick fills it. Otherwise
        /// items are added in s_USBPortList order, so index i in the list matches index i in the
        /// port list when setting the check.
        /// </summary>
        private void DeviceListDlg_Load(object sender, System.EventArgs e)
        {
            this.DeviceListDlgResetLanguage();
            this.devicecheckedListBox.Items.Clear();
            if (MainForm.m_Is64Process)
            {
                this.checkdevicetimer.Enabled = true;
                return;
            }
            for (int i = 0; i < MainForm.s_USBPortList.Count; i++ )
            {
                CDLDataStructure.S_Device usbport = (CDLDataStructure.S_Device)MainForm.s_USBPortList[i];
                this.devicecheckedListBox.Items.Add(usbport.serialNum);
                // A handle of 0 means no current device, so nothing is checked.
                if (MainForm.m_USBHandle == 0)
                    continue;
                if (usbport.handle == MainForm.m_USBHandle)
                {
                    this.devicecheckedListBox.SetItemChecked(i, true);
                }
            }
            this.checkdevicetimer.Enabled = true;
        }
        /// <summary>
        /// Enforces a single choice by unchecking every item except the selected one. With
        /// CheckOnClick set, a click both selects and toggles the item. If SelectedIndex is -1, all
        /// items end up unchecked.
        /// </summary>
        private void devicecheckedListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int i;
                int count;
                int sel;
                count = this.devicecheckedListBox.Items.Count;
                sel = this.devicecheckedListBox.SelectedIndex;
                for(i = 0; i < count; i++)
                {
                    if(i == sel)
                        continue;
                    this.devicecheckedListBox.SetItemChecked(i, false);
                }
            }
            catch{}
        }

        private void connectbtn_Click(object sender, System.EventArgs e)
        {
            // The timer is stopped first so a tick cannot change the items while the checked one
            // is read. If several are checked, the last one wins.
            this.checkdevicetimer.Enabled = false;
            this.m_deviceInList.Clear();
            this.m_SelectedDevice = null;
            // Any exception in the loop, such as a cast of an item that is not a
            // PluggedInDevice_S, is swallowed. m_SelectedDevice then keeps whatever it held at
            // that point.
            try
            {
                for (int i = 0; i < this.devicecheckedListBox.Items.Count; i++)
                {
                    if (this.devicecheckedListBox.GetItemChecked(i))
                    {
                        PluggedInDevice_S plug = (PluggedInDevice_S)this.devicecheckedListBox.Items[i];
                        this.m_SelectedDevice = plug.portName;
                    }
                }
            }
            catch{}
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void checkdevicetimer_Tick(object sender, System.EventArgs e)
        {
            int i;
            int j;
            bool bfind = true;
            bool bfind2 = true;
            bool isEnsureDevice = true;
            string sn = "";
            string loggername = "";
            bool isUSBConnect = false;
            CDLDataStructure.S_Device usbDev;
            // The timer is off for the whole pass and turned back on at the end, so the next tick
            // comes at least one 1000 ms interval after probing finishes.
            this.checkdevicetimer.Enabled = false;
            if (MainForm.m_Is64Process)//Firmware Mode
            {
                this.m_deviceInList.Clear();
                // An empty list is treated as the first pass. If no device answered, the list
                // stays empty and the next tick repeats this full probe.
                if (this.devicecheckedListBox.Items.Count == 0)//first time come to this timer
                {
                    this.Cursor = Cursors.AppStarting;
                    this.m_OriginalDevice = MainForm.s_PortName;
                    for (i = 0; i < MainForm.s_SerialPortList.Count; i++)
                    {
                        // Each port is opened with ConnectVCPort and then queried. A port that
                        // fails to open, or returns an empty serial number or name, is not listed.
                        if (!MainForm.ConnectVCPort(((SerialPort_S)MainForm.s_SerialPortList[i]).portName, out isUSBConnect))
                            continue;
                        MainForm.GetDeviceSerialNumAndName(out sn, out loggername);
                        if ((sn == "") || (loggername == ""))
                            continue;
                        MainForm.CloseComPort();
                        PluggedInDevice_S pluggeddevice = new PluggedInDevice_S();
                        pluggeddevice.loggerName = loggername;
                        pluggeddevice.serialNum = sn;
                        pluggeddevice.portName = ((SerialPort_S)MainForm.s_SerialPortList[i]).portName;
                        this.m_deviceInList.Add(pluggeddevice);
                        this.devicecheckedListBox.Items.Add(pluggeddevice);
                        // If no port was recorded before probing, the value of s_PortName at this
                        // point is used.
                        if (this.m_OriginalDevice == "")
                        {
                            this.m_OriginalDevice = MainForm.s_PortName;
                        }
                    }
                    // Restores the port that was current before probing, then checks the listed
                    // device on that port, if any. When s_PortName is "" nothing is checked.
                    MainForm.s_PortName = this.m_OriginalDevice;
                    for (i = 0; i < this.devicecheckedListBox.Items.Count; i++)
                    {
                        PluggedInDevice_S pld = (PluggedInDevice_S)this.devicecheckedListBox.Items[i];
                        if ((MainForm.s_PortName != "") &&
                            (pld.portName == MainForm.s_PortName))
                        {
                            this.devicecheckedListBox.SetItemChecked(i, true);
                            break;
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On later passes the snapshot is rebuilt from the list, so the diff below
                    // compares against what is shown now.
                    for (i = 0; i < this.devicecheckedListBox.Items.Count; i++)
                    {
                        this.m_deviceInList.Add((PluggedInDevice_S)this.devicecheckedListBox.Items[i]);
                    }
                }
                try
                {
                    // Refreshes s_SerialPortList. Each port not already in the snapshot is then
                    // probed, and it is added only if it returns both a serial number and a name.
                    MainForm.GetVirtualSerialPorts();
                    for (i = 0; i < MainForm.s_SerialPortList.Count; i++)
                    {
                        bfind = true;
                        string strport = ((SerialPort_S)MainForm.s_SerialPortList[i]).portName;//"COM3";
                        for (j = 0; j < this.m_deviceInList.Count; j++)
                        {
                            PluggedInDevice_S plug = (PluggedInDevice_S)this.m_deviceInList[j];
                            if (plug.portName == strport)
                            {
                                bfind = false;//find in listview
                                break;
                            }
                        }
                        if (!bfind)//find in listview
                            continue;
                        this.Cursor = Cursors.AppStarting;
                        // Any open port is closed before connecting to the new one.
                        MainForm.CloseComPort();
                        if (MainForm.ConnectVCPort(strport, out isUSBConnect))
                        {
                            MainForm.GetDeviceSerialNumAndName(out sn, out loggername);
                            if ((sn == "") || (loggername == ""))
                                continue;
                            PluggedInDevice_S pld = new PluggedInDevice_S();
                            pld.loggerName = loggername;
                            pld.serialNum = sn;
                            pld.portName = strport;
                            this.m_deviceInList.Add(pld);
                            this.devicecheckedListBox.Items.Add(pld);
                            MainForm.CloseComPort();
                        }
                        //auto select last device
                        isEnsureDevice = true;
                        // If no item is checked after a new port is handled, the item whose port
                        // equals s_PortName is checked.
                        for (j = 0; j < this.devicecheckedListBox.Items.Count; j++)
                        {
                            if (this.devicecheckedListBox.GetItemChecked(j))
                            {
                                isEnsureDevice = false;
                                break;
                            }
                        }
                        if (isEnsureDevice)
                        {
                            for (j = 0; j < this.devicecheckedListBox.Items.Count; j++)
                            {
                                PluggedInDevice_S pld = (PluggedInDevice_S)this.devicecheckedListBox.Items[j];
                                if ((MainForm.s_PortName != "") &&
                                    (pld.portName == MainForm.s_PortName))
                                {
                                    this.devicecheckedListBox.SetItemChecked(j, true);
                                    break;
                                }
                            }
                        }						
                        this.Cursor = Cursors.Default;
                    }
                    //remove port
                    for (i = 0; i < this.m_deviceInList.Count; i++)
                    {
                        // bfind2 stays true when this listed device's port is gone from the
                        // refreshed s_SerialPortList. The item is then removed, and if it was
                        // checked, the first remaining item gets the check.
                        bfind2 = true;
                        PluggedInDevice_S plug = (PluggedInDevice_S)this.m_deviceInList[i];
                        string strport = plug.portName;//"COM3";
                        for (j = 0; j < MainForm.s_SerialPortList.Count; j++)
                        {
                            if (((SerialPort_S)MainForm.s_SerialPortList[j]).portName == strport)
                            {
                                bfind2 = false;
                                break;
                            }
                        }
                        if (bfind2)
                        {
                            isEnsureDevice = this.devicecheckedListBox.GetItemChecked(i);
                            this.devicecheckedListBox.Items.Remove(
                                ((PluggedInDevice_S)this.m_deviceInList[i]));
                            if (isEnsureDevice && (this.devicecheckedListBox.Items.Count > 0))
                            {
                                this.devicecheckedListBox.SetItemChecked(0, true);
                            }
                        }
                    }
                }
                catch{}
            }
            else//kernel driver mode
            {
                // In the other mode items are serial number strings. Serial numbers newly present
                // in s_USBPortList are appended and ones no longer present are removed. No item is
                // checked automatically on this path.
                try
                {
                    this.m_deviceInList.Clear();
                    for (i = 0; i < this.devicecheckedListBox.Items.Count; i++)
                    {
                        this.m_deviceInList.Add((string)this.devicecheckedListBox.Items[i]);
                    }
                    for (i = 0; i < MainForm.s_USBPortList.Count; i++)
                    {
                        bfind = true;
                        usbDev = (CDLDataStructure.S_Device)MainForm.s_USBPortList[i];
                        for (j = 0; j < this.m_deviceInList.Count; j++)
                        {
                            if ((string)this.m_deviceInList[j] == usbDev.serialNum)
                            {
                                bfind = false;
                                break;
                            }
                        }
                        if (bfind)
                        {
                            this.devicecheckedListBox.Items.Add(usbDev.serialNum);
                        }
                    }
                    for (i = 0; i < this.m_deviceInList.Count; i++)
                    {
                        bfind2 = true;
                        string strport = (string)this.m_deviceInList[i];
                        for (j = 0; j < MainForm.s_USBPortList.Count; j++)
                        {
                            if (((CDLDataStructure.S_Device)MainForm.s_USBPortList[j]).serialNum == strport)
                            {
                                bfind2 = false;
                                break;
                            }
                        }
                        if (bfind2)
                        {
                            this.devicecheckedListBox.Items.Remove((string)this.m_deviceInList[i]);
                        }
                    }
                }
                catch{}
            }
            // Re-enabled even when a pass threw, since every catch is empty and control always
            // reaches here.
            this.checkdevicetimer.Enabled = true;
        }

        /// <summary>
        /// Repeats the Connect logic so that closing by any means stops polling and records the
        /// checked port. A close started from connectbtn_Click runs this again and reads the same
        /// checked item.
        /// </summary>
        private void DeviceListDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.checkdevicetimer.Enabled = false;
            this.m_deviceInList.Clear();
            this.m_SelectedDevice = null;
            try
            {
                for (int i = 0; i < this.devicecheckedListBox.Items.Count; i++)
                {
                    if (this.devicecheckedListBox.GetItemChecked(i))
                    {
                        PluggedInDevice_S plug = (PluggedInDevice_S)this.devicecheckedListBox.Items[i];
                        this.m_SelectedDevice = plug.portName;
                    }
                }
            }
            catch { }
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns checkdevicetimer, which InitializeComponent creates with this
            // container, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceListDlg));
            this.devicelabel = new System.Windows.Forms.Label();
            this.connectbtn = new System.Windows.Forms.Button();
            this.devicecheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.checkdevicetimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // devicelabel
            // 
            this.devicelabel.AutoSize = true;
            this.devicelabel.Location = new System.Drawing.Point(30, 27);
            this.devicelabel.Name = "devicelabel";
            this.devicelabel.Size = new System.Drawing.Size(63, 13);
            this.devicelabel.TabIndex = 0;
            this.devicelabel.Text = "Device List:";
            // 
            // connectbtn
            // 
            this.connectbtn.Location = new System.Drawing.Point(102, 224);
            this.connectbtn.Name = "connectbtn";
            this.connectbtn.Size = new System.Drawing.Size(75, 23);
            this.connectbtn.TabIndex = 2;
            this.connectbtn.Text = "Connect";
            this.connectbtn.UseVisualStyleBackColor = true;
            this.connectbtn.Click += new System.EventHandler(this.connectbtn_Click);
            // 
            // devicecheckedListBox
            // 
            this.devicecheckedListBox.CheckOnClick = true;
            this.devicecheckedListBox.FormattingEnabled = true;
            this.devicecheckedListBox.HorizontalScrollbar = true;
            this.devicecheckedListBox.Location = new System.Drawing.Point(6, 53);
            this.devicecheckedListBox.Name = "devicecheckedListBox";
            this.devicecheckedListBox.Size = new System.Drawing.Size(286, 154);
            this.devicecheckedListBox.TabIndex = 3;
            this.devicecheckedListBox.SelectedIndexChanged += new System.EventHandler(this.devicecheckedListBox_SelectedIndexChanged);
            // 
            // checkdevicetimer
            // 
            this.checkdevicetimer.Interval = 1000;
            this.checkdevicetimer.Tick += new System.EventHandler(this.checkdevicetimer_Tick);
            // 
            // DeviceListDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 259);
            this.Controls.Add(this.devicecheckedListBox);
            this.Controls.Add(this.connectbtn);
            this.Controls.Add(this.devicelabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceListDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device List";
            this.Load += new System.EventHandler(this.DeviceListDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceListDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
