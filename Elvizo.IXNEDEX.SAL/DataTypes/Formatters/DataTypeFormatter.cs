/*
 * Sends an untyped value to the typed Format overload that matches its runtime type, with
 * subclasses supplying one overload per supported type. Null gives null, and any other type falls
 * back to its own ToString.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes.Formatters
{
    public abstract class DataTypeFormatter : IFormatter
    {
        protected abstract string Format(BigDecimal bigDecimal);

        protected abstract string Format(Date date);

        protected abstract string Format(Time time);

        protected abstract string Format(System.DateTime dateTime);

        protected abstract string Format(float f);

        protected abstract string Format(double d);

        protected abstract string Format(int i);

        protected abstract string Format(long l);

        /// <summary>
        /// The checks run in order and the first match wins. A boxed value only matches its exact
        /// type, so a boxed int reaches Format(int), never Format(long), and a float never reaches
        /// Format(double).
        /// </summary>
        public string Format(object o)
        {
            if (o == null)
                return null;
            if (o is BigDecimal)
                return Format((BigDecimal) o);
            if (o is Date)
                return Format((Date) o);
            if (o is Time)
                return Format((Time) o);
            if (o is System.DateTime)
                return Format((System.DateTime) o);
            if (o is float)
                return Format((float) o);
            if (o is double)
                return Format((double) o);
            if (o is int)
                return Format((int) o);
            if (o is long)
                return Format((long) o);

            // Unlisted types such as decimal or string use their own ToString, not any rule from
            // the subclass.
            return o.ToString();
        }
    }
}
