using System;
using System.Collections;

namespace SynoNex
{
    /// <summary>
    /// One time zone of the system, as TimeSetupDlg lists it. StandardBias is the zone's
    /// standard-time offset from UTC in minutes, the value the logger keeps in
    /// APPL_CFG.sw_timzone (UTC-05:00 gives -300); Bias is the same offset, the key the list is
    /// sorted by.
    /// </summary>
    public class TimeZoneInformation
    {
        private readonly string m_DisplayName;
        private readonly int m_Bias;

        public TimeZoneInformation(TimeZoneInfo zone)
        {
            m_Bias = (int)zone.BaseUtcOffset.TotalMinutes;
            string offset = "(UTC" + (m_Bias < 0 ? "-" : "+") + zone.BaseUtcOffset.ToString(@"hh\:mm") + ")";
            // Where the system's own name carries no offset (e.g. "EST"), the zone's id is shown
            // after the offset instead.
            m_DisplayName = zone.DisplayName.StartsWith("(UTC") ? zone.DisplayName : offset + " " + zone.Id;
        }

        public string DisplayName
        {
            get { return m_DisplayName; }
        }

        public int Bias
        {
            get { return m_Bias; }
        }

        public int StandardBias
        {
            get { return m_Bias; }
        }

        public override string ToString()
        {
            return m_DisplayName;
        }

        /// <summary>
        /// The system's time zones, sorted by TimeZoneComparer.
        /// </summary>
        public static TimeZoneInformation[] TimeZonesList()
        {
            ArrayList list = new ArrayList();
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
            {
                list.Add(new TimeZoneInformation(zone));
            }
            list.Sort(new TimeZoneComparer());
            return (TimeZoneInformation[])list.ToArray(typeof(TimeZoneInformation));
        }
    }
}
