/*
 * Renders a BigDecimal as fixed-point text in a chosen culture, with the fraction zero-padded to
 * at least six digits. Format produces the culture's "F" string. FormatBigDecimalsPrecision then
 * adds a separator if none is present and appends zeros while GetNumDecimalDigits counts fewer
 * than six. Longer fractions are left unchanged.
 */
using System;
using System.Globalization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes.Formatters
{
    public class BigDecimalDisplayFormatter : IFormatter
    {
        private readonly CultureInfo culture;
        /// <summary>
        /// Taken from the same culture as the "F" output, so padding and digit counting look for
        /// the separator that was actually emitted.
        /// </summary>
        private readonly string decimalSeparator;

        public BigDecimalDisplayFormatter()
            : this(CultureInfo.CurrentCulture)
        {
        }

        public BigDecimalDisplayFormatter(CultureInfo culture)
        {
            this.culture = culture;
            decimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
        }

        public string Format(object o)
        {
            var bigDecimal = (BigDecimal)o;
            return FormatBigDecimalsPrecision(bigDecimal.ToString("F", culture));
        }

        private string FormatBigDecimalsPrecision(string bigDecimal)
        {
            if (bigDecimal == null)
                return "0" + decimalSeparator + "000000";

            if (!bigDecimal.Contains(decimalSeparator))
                bigDecimal += decimalSeparator;

            // For example, "7" becomes "7." then "7.000000", and "12.5" becomes "12.500000".
            while (GetNumDecimalDigits(bigDecimal) < 6)
                bigDecimal += "0";

            return bigDecimal;
        }

        private int GetNumDecimalDigits(string st)
        {
            int index = st.IndexOf(decimalSeparator, StringComparison.Ordinal);
            if (index == -1)
                return 0;

            if (index == st.Length - decimalSeparator.Length)
                return 0;

            return st.Substring(index + decimalSeparator.Length).Length;
        }
    }
}
