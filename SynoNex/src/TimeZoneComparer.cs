using System;
using System.Collections;
using System.ComponentModel;
using System.Management;
using Microsoft.Win32;



namespace SynoNex
{
	// ---------------------------------------------------
	// TimeZoneComparer
	// Used to do custom sorting of the time zone object
	// ---------------------------------------------------
	public class TimeZoneComparer : IComparer
		{
			public int Compare(Object x, Object y)
			{
				TimeZoneInformation a = x as TimeZoneInformation;
				TimeZoneInformation b = y as TimeZoneInformation;
				if ((a == null) || (b == null)) 
				{
					throw new ArgumentException("Parameter null or wrong type");
				}
				// Sorts by Bias ascending, so a zone with Bias -60 comes before one with Bias 0.
				// Equal biases fall back to DisplayName order.
				int comparison = a.Bias - b.Bias;  // We want to sort by bias
				if (comparison == 0)        // We then want to sort by display name
				{
					return a.DisplayName.CompareTo(b.DisplayName);
				}
				else
				{
					return comparison;
				}
			}
		}
}
