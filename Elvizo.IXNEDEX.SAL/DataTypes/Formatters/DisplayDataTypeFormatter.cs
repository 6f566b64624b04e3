/*
 * Formats values for display using the date and time patterns of the culture that is current when
 * the formatter is built. Numbers use the current culture on each call. Dates, times and
 * date-times are converted to DateTime and formatted with the stored patterns.
 */
using System.Globalization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes.Formatters
{
    /// <summary>
    /// Formats values for display in the current culture's patterns.
    /// </summary>
    public class DisplayDataTypeFormatter : DataTypeFormatter, IDisplayDataTypeFormatter
    {
        /// <summary>
        /// Captured once, at construction; a culture change made afterwards does not alter the
        /// patterns this formatter uses.
        /// </summary>
        private readonly DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;

        public string DateFormatString { get { return info.ShortDatePattern; } }

        public string TimeFormatString { get { return info.LongTimePattern; } }

        /// <summary>
        /// Joins the short date and long time patterns with a space; for en-US this gives "M/d/yyyy
        /// h:mm:ss tt".
        /// </summary>
        public string DateTimeFormatString { get { return info.ShortDatePattern + " " + info.LongTimePattern; } }

        protected override string Format(BigDecimal bigDecimal) { return bigDecimal.ToString("F", CultureInfo.CurrentCulture); }

        /// <summary>
        /// ToString(format) uses the culture current at call time for separators and names, while
        /// the pattern itself is the captured one.
        /// </summary>
        protected override string Format(Date date) { return date.ToDateTime().ToString(DateFormatString); }

        protected override string Format(Time time) { return time.ToDateTime().ToString(TimeFormatString); }

        protected override string Format(System.DateTime dateTime) { return dateTime.ToString(DateTimeFormatString); }

        protected override string Format(float f) { return f.ToString(CultureInfo.CurrentCulture); }

        protected override string Format(double d) { return d.ToString(CultureInfo.CurrentCulture); }

        protected override string Format(int i) { return i.ToString(CultureInfo.CurrentCulture); }

        protected override string Format(long l) { return l.ToString(CultureInfo.CurrentCulture); }
    }
}
