using System;
using System.Xml.Serialization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// 
	/// </summary>
    public struct Time 
    {
		/// <summary></summary>
		private readonly DateTime date;

		/// <summary></summary>
		/// <param name="hour"></param>
		/// <param name="minute"></param>
		/// <param name="second"></param>
		public Time(int hour, int minute, int second) : this(hour, minute, second, 0)
		{ }

		/// <summary></summary>
		/// <param name="hour"></param>
		/// <param name="minute"></param>
		/// <param name="second"></param>
		/// <param name="millisecond"></param>
		public Time(int hour, int minute, int second, int millisecond)
		{
			// The time sits on the earliest date DateTime allows. Hour must be 0-23, minute and
			// second 0-59, and millisecond 0-999, or DateTime throws ArgumentOutOfRangeException.
			date = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, hour, minute, second, millisecond);
		}

		/// <summary></summary>
		/// <param name="date"></param>
		public Time(DateTime date)
		{
			// The whole DateTime is kept, date included, but equality and hashing look only at the
			// time of day.
			this.date = date;
		}

		/// <summary></summary>
		[XmlIgnore()]
		public int Hour
		{
			get { return date.Hour; }
		}

		/// <summary></summary>
		[XmlIgnore()]
		public int Minute
		{
			get { return date.Minute; }
		}

		/// <summary></summary>
		[XmlIgnore()]
		public int Second
		{
			get { return date.Second; }
		}

		/// <summary></summary>
		[XmlIgnore()]
		public int Millisecond
		{
			get { return date.Millisecond; }
		}

		/// <summary></summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Equals(Time value)
		{
			// Milliseconds are ignored, so 10:00:00.100 equals 10:00:00.900.
			return date.Hour == value.Hour && date.Minute == value.Minute && date.Second == value.Second;
		}

		/// <summary></summary>
		/// <param name="d1"></param>
		/// <param name="d2"></param>
		/// <returns></returns>
		public static bool operator ==(Time d1, Time d2)
		{
			return d1.Equals(d2);
		}

		/// <summary></summary>
		/// <param name="d1"></param>
		/// <param name="d2"></param>
		/// <returns></returns>
		public static bool operator !=(Time d1, Time d2)
		{
			return !d1.Equals(d2);
		}

		/// <summary></summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static Time Parse(string s)
		{
			// Anything DateTime.Parse accepts is allowed, and a date in the text is carried but
			// ignored by comparisons.
			return new Time(DateTime.Parse(s));
		}

		/// <summary></summary>
		/// <param name="s"></param>
		/// <param name="provider"></param>
		/// <returns></returns>
		public static Time Parse(string s, IFormatProvider provider)
		{
			return new Time(DateTime.Parse(s, provider));
		}

		/// <summary></summary>
		/// <param name="s"></param>
		/// <param name="format"></param>
		/// <param name="locale"></param>
		/// <returns></returns>
		public static Time ParseExact(string s, string format, Locale locale)
		{
			return new Time(DateTime.ParseExact(s, format, locale.ToCultureInfo()));
		}

		/// <summary></summary>
		/// <returns></returns>
		public DateTime ToDateTime()
		{
			// The time is placed on today's local date, read on each call. Calls made either side
			// of midnight give different dates.
			DateTime now = DateTime.Now;
			return new DateTime(now.Year, now.Month, now.Day, Hour, Minute, Second, Millisecond);
		}

		/// <summary></summary>
		/// <param name="formatter"></param>
		/// <returns></returns>
		public string ToString(IFormatter formatter)
		{
			return formatter.Format(this);
		}

		/// <summary></summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public override bool Equals(object value)
		{
			return (value is Time) && Equals((Time)value);
		}

		/// <summary></summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Hashing rebuilds the value on a fixed date, so equal times on different dates hash
			// alike.
			return new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, date.Hour, date.Minute, date.Second).GetHashCode();
		}
	}

}
