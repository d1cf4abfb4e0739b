using System;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SynoNex
{
    /// <summary>
    /// GUI-thread helpers (AldeNex's where it has them), date formats, the activity log and the
    /// settings file.
    /// </summary>
    public partial class MainForm
    {
        #region GUI thread helpers
        public delegate void AccessibleNameDelegate(Control target, string name);
        public delegate void ListItemDelegate(ListBox target, string item);
        public delegate int ListCountDelegate(ListBox target);
        public delegate string ListItemAtDelegate(ListBox target, int index);
        public delegate void TimeDelegate(DateTimePicker picker, DateTime value);

        public static void SetText(Control target, string text) { AldeNex.MainForm.SetText(target, text); }
        public static void SetVisible(Control target, bool visible) { AldeNex.MainForm.SetVisible(target, visible); }
        public static void SetEnable(Control target, bool enable) { AldeNex.MainForm.SetEnable(target, enable); }
        public static void SetSize(Control target, Size aSize) { AldeNex.MainForm.SetSize(target, aSize); }
        public static void SetLocation(Control target, Point aPoint) { AldeNex.MainForm.SetLocation(target, aPoint); }

        public static void SetAccessibleName(Control target, string name)
        {
            if (target.InvokeRequired)
                target.Invoke(new AccessibleNameDelegate(SetAccessibleName), new object[] { target, name });
            else
                target.AccessibleName = name;
        }

        public static void AddListItem(ListBox target, string item)
        {
            if (target.InvokeRequired)
                target.Invoke(new ListItemDelegate(AddListItem), new object[] { target, item });
            else
                target.Items.Add(item);
        }

        public static void DeleteListItem(ListBox target, string item)
        {
            if (target.InvokeRequired)
                target.Invoke(new ListItemDelegate(DeleteListItem), new object[] { target, item });
            else
                target.Items.Remove(item);
        }

        public static int GetListItemCount(ListBox target)
        {
            if (target.InvokeRequired)
                return (int)target.Invoke(new ListCountDelegate(GetListItemCount), new object[] { target });
            return target.Items.Count;
        }

        public static string GetListItemAt(ListBox target, int index)
        {
            if (target.InvokeRequired)
                return (string)target.Invoke(new ListItemAtDelegate(GetListItemAt), new object[] { target, index });
            return (string)target.Items[index];
        }

        public static void ChangeTime(DateTimePicker picker, DateTime value)
        {
            if (picker.InvokeRequired)
                picker.Invoke(new TimeDelegate(ChangeTime), new object[] { picker, value });
            else
                picker.Value = value;
        }

        /// <summary>
        /// Enables or disables the main window's controls while a configuration is sent, so no
        /// other command starts meanwhile. The configuration area keeps its own state: the send
        /// reads it.
        /// </summary>
        public static void EnableDisableControls(bool enable)
        {
            if (s_MainForm == null)
                return;
            foreach (Control c in s_MainForm.Controls)
                SetEnable(c == s_MainForm.mainsplitContainer ? s_MainForm.mainsplitContainer.Panel1 : c, enable);
        }

        /// <summary>Disposes every child of parent; each one leaves parent's controls as it goes.</summary>
        static void DisposeChildren(Control parent)
        {
            while (parent.Controls.Count > 0)
                parent.Controls[0].Dispose();
        }
        #endregion

        #region Dates and times
        /// <summary>Date part of a date-time text written in m_DateFormat, as month, day and year.</summary>
        public static void GetCorrectDateFormat(string date, out int month, out int day, out int year)
        {
            string datePart = date.Trim();
            int space = datePart.IndexOf(' ');
            if (space != -1)
                datePart = datePart.Substring(0, space);
            DateTime dt = DateTime.ParseExact(datePart, m_DateFormat, CultureInfo.InvariantCulture);
            month = dt.Month;
            day = dt.Day;
            year = dt.Year;
        }

        /// <summary>Date part of dt in m_DateFormat.</summary>
        public static string ReturnCorrectDateFormat(DateTime dt)
        {
            return dt.ToString(m_DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>Splits a time in milliseconds into hours, minutes, seconds and milliseconds.</summary>
        public static void ConvertSecToHourMinSec(long milliseconds, out int hour, out int min, out int sec, out int milliSec)
        {
            hour = (int)(milliseconds / 3600000);
            min = (int)(milliseconds % 3600000 / 60000);
            sec = (int)(milliseconds % 60000 / 1000);
            milliSec = (int)(milliseconds % 1000);
        }
        #endregion

        #region Activity log and settings
        /// <summary>Appends a time-stamped line to the activity log.</summary>
        public static void WriteToLogFile(string entry)
        {
            try
            {
                Directory.CreateDirectory(s_LogFilePath);
                using (StreamWriter sw = File.AppendText(Path.Combine(s_LogFilePath, "Log.dat")))
                {
                    sw.WriteLine(ReturnCorrectDateFormat(DateTime.Now) + " " + DateTime.Now.ToString("HH:mm:ss") + " " + entry);
                }
            }
            catch { }
        }

        public static string SetupsFileName { get { return Path.Combine(APPLICATIONDATAFOLDER, "Setups.ini"); } }

        /// <summary>Saves the user's settings (formats, units, chart colours) as name=value lines.</summary>
        public static void WriteSetups()
        {
            try
            {
                Directory.CreateDirectory(APPLICATIONDATAFOLDER);
                using (StreamWriter sw = new StreamWriter(SetupsFileName))
                {
                    sw.WriteLine("DateFormat=" + m_DateFormat);
                    sw.WriteLine("Degree=" + m_Degree);
                    sw.WriteLine("PressureScale=" + m_PressureScale);
                    sw.WriteLine("Decimals=" + m_Decimals);
                    sw.WriteLine("RememberDirectory=" + m_RememberDirectory);
                    sw.WriteLine("PreviousDirectory=" + m_PreviousDirectory);
                    sw.WriteLine("UsePCTime=" + m_UsePCTime);
                    if (m_ChannelsStruct != null)
                    {
                        for (int i = 0; i < m_ChannelsStruct.Length; i++)
                        {
                            sw.WriteLine("DigitalBackColor" + i + "=" + m_ChannelsStruct[i].digitalbackcolor.ToArgb());
                            sw.WriteLine("DigitalForeColor" + i + "=" + m_ChannelsStruct[i].digitalforecolor.ToArgb());
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>Reads what WriteSetups saved; a missing file keeps the defaults.</summary>
        public static void ReadSetups()
        {
            if (!File.Exists(SetupsFileName))
                return;
            try
            {
                foreach (string line in File.ReadAllLines(SetupsFileName))
                {
                    int eq = line.IndexOf('=');
                    if (eq <= 0)
                        continue;
                    string key = line.Substring(0, eq), val = line.Substring(eq + 1);
                    switch (key)
                    {
                        case "DateFormat": m_DateFormat = val; break;
                        case "Degree": m_Degree = val; break;
                        case "PressureScale": m_PressureScale = int.Parse(val); break;
                        case "Decimals": m_Decimals = int.Parse(val); break;
                        case "RememberDirectory": m_RememberDirectory = bool.Parse(val); break;
                        case "PreviousDirectory": m_PreviousDirectory = val; break;
                        case "UsePCTime": m_UsePCTime = bool.Parse(val); break;
                        default:
                            int i;
                            if (m_ChannelsStruct != null && key.StartsWith("DigitalBackColor") && int.TryParse(key.Substring(16), out i) && i < m_ChannelsStruct.Length)
                                m_ChannelsStruct[i].digitalbackcolor = Color.FromArgb(int.Parse(val));
                            else if (m_ChannelsStruct != null && key.StartsWith("DigitalForeColor") && int.TryParse(key.Substring(16), out i) && i < m_ChannelsStruct.Length)
                                m_ChannelsStruct[i].digitalforecolor = Color.FromArgb(int.Parse(val));
                            break;
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
