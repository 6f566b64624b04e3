using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;


namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
    /// <summary>
    /// A value type that represents a date.
    /// </summary>
    public struct Date
    {
        /// <summary>
        /// Any time of day passed in is kept here, but Equals, GetHashCode and ToDateTime ignore
        /// it. default(Date) is 1 January of year 1.
        /// </summary>
        private readonly DateTime date;

        /// <summary>
        /// Represents the year specified in the Date
        /// </summary>
        public int Year { get { return date.Year; } }

        /// <summary>
        /// Represents the month specified in the Date
        /// </summary>
        public int Month { get { return date.Month; } }

        /// <summary>
        /// Represents the day specified in the Date
        /// </summary>
        public int Day { get { return date.Day; } }

        /// <summary>
        /// Represents the Year, Month and Day specified in the Date
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        public Date(int year, int month, int day)
        {
            // An impossible date, such as 30 February, throws ArgumentOutOfRangeException.
            date = new DateTime(year, month, day);
        }

        public Date(DateTime date)
        {
            this.date = date;
        }

        public static Date Now
        {
            // The field keeps the current time of day, but comparisons use only the year, month
            // and day.
            get { return new Date(DateTime.Now); }
        }

        public static Date Parse(string s)
        {
            return new Date(DateTime.Parse(s));
        }

        public static Date Parse(string s, IFormatProvider provider)
        {
            return new Date(DateTime.Parse(s, provider));
        }

        public static Date ParseExact(string s, string format, Locale locale)
        {
            return new Date(DateTime.ParseExact(s, format, locale.ToCultureInfo()));
        }

        public bool Equals(Date value)
        {
            // Only the calendar parts are compared. Time of day and DateTimeKind are ignored.
            return ((date.Year == value.Year) && (date.Month == value.Month) && (date.Day == value.Day));
        }

        public static bool operator ==(Date d1, Date d2)
        {
            return d1.Equals(d2);
        }

        public static bool operator !=(Date d1, Date d2)
        {
            return !d1.Equals(d2);
        }

        public DateTime ToDateTime()
        {
            // The result is rebuilt from its parts, so it is always midnight with
            // DateTimeKind.Unspecified.
            return new DateTime(date.Year, date.Month, date.Day);
        }
        public string ToString(IFormatter formatter)
        {
            return formatter.Format(this);
        }

        #region General overrides
        public override bool Equals(object value)
        {
            return value is Date && Equals((Date)value);
        }

        public override int GetHashCode()
        {
            // Hashing the midnight value keeps the hash consistent with Equals, which ignores
            // time.
            return new DateTime(date.Year, date.Month, date.Day).GetHashCode();
        }
        #endregion 
    }
}
