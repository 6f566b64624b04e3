using System;
using System.Globalization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes.Formatters
{
    //Note to maintainers: The behaviour of this class must stay unchanged because 
    //it is used to serialize data in the stage plugin.
    public class InternalDataTypeFormatter : DataTypeFormatter, IInternalDataTypeFormatter
    {
        protected override string Format(BigDecimal bigDecimal)
        {
            // Invariant culture keeps '.' as the decimal separator whatever the machine culture.
            return bigDecimal.ToString("F", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A Date becomes a four-digit year, a two-digit month and a two-digit day joined by
        /// dashes; a Time becomes 24-hour hours, minutes and seconds.
        /// </summary>
        protected override string Format(Date date)
        {
            //Do not modify this unless you want to change the style of data that is
            //serialized in Stages and break all of our Stage plugins.
            return date.ToDateTime().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        protected override string Format(Time time)
        {
            //Do not modify this unless you want to change the style of data that is
            //serialized in Stages and break all of our Stage plugins.
            return time.ToDateTime().ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A literal T separates date and time; no fraction of a second or offset is written, so
        /// sub-second precision and Kind are lost.
        /// </summary>
        protected override string Format(System.DateTime dateTime)
        {
            //Do not modify this unless you want to change the style of data that is
            //serialized in Stages and break all of our Stage plugins.
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        protected override string Format(float f)
        {
            //Do not modify this unless you want to change the style of data that is
            //serialized in Stages and break all of our Stage plugins.
            return f.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Default invariant form, e.g. 0.5 gives "0.5" and 1e20 gives "1E+20".
        /// </summary>
        protected override string Format(double d)
        {
            //Do not modify this unless you want to change the style of data that is
            //serialized in Stages and break all of our Stage plugins.
            return d.ToString(CultureInfo.InvariantCulture);
        }

        protected override string Format(int i)
        {
            //Do not modify this unless you want to change the style of data that is
            //serialized in Stages and break all of our Stage plugins.
            return i.ToString(CultureInfo.InvariantCulture);
        }

        protected override string Format(long l)
        {
            //Do not modify this unless you want to change the style of data that is
            //serialized in Stages and break all of our Stage plugins.
            return l.ToString(CultureInfo.InvariantCulture);
        }
    }
}
