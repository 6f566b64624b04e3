using System;
using System.Globalization;
using System.Numerics;
using System.Text;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	internal class BigDecimalBaseFormatter : IFormatter
	{
	    private readonly string format;
	    private readonly IFormatProvider provider;
        private readonly string decimalSeparator;

        internal BigDecimalBaseFormatter(string format, IFormatProvider provider)
		{
			this.format = format;
			this.provider = provider;
			// The provider must supply a NumberFormatInfo. The separator read here is used both to
			// join the parts and to cut fractions from integer output.
			var numberFormat = (NumberFormatInfo)provider.GetFormat(typeof(NumberFormatInfo));
            decimalSeparator = numberFormat.NumberDecimalSeparator;
		}

		public string Format(object o)
		{
			var value = (BigDecimal)o;
			// The whole and fractional parts are formatted separately. With unscaled 12345 and
			// scale -2 they are "123" and "45", giving "123.45" under the invariant culture.
			var strBuilder = new StringBuilder(FormatWholePart(value.UnscaledValue, value.Scale));
			var decimalPart = FormatDecimalPart(value.UnscaledValue, value.Scale);

			if (!string.IsNullOrEmpty(decimalPart))
			{
				strBuilder.Append(decimalSeparator).Append(decimalPart);
			}

			return strBuilder.ToString();
		}

		private string FormatWholePart(BigInteger unscaledValue, int scale)
		{
			if (scale == 0) // no significant after the 'dot'
			{
				return FormatBigInteger(unscaledValue);
			}
			if (scale > 0) // positive scale, is a whole number
			{
				// A positive scale always gives a whole number: 12 with scale 3 becomes 12000.
				var integerWithScale = BigInteger.Multiply(unscaledValue, BigInteger.Pow(new BigInteger(10), scale));
				return FormatBigInteger(integerWithScale);
			}
			// negative scale, is floating-point
			string whole = unscaledValue.ToString("F0", provider); // F means it won't use exponential format 

			// a Math.Abs for scale is used to avoid a '-' in formatting
			if (whole == null || whole.Length + (unscaledValue.Sign < 0 ? -1 : 0) <= Math.Abs(scale))
			{
				// When the digit count, not counting a '-', is no more than the number of
				// fractional places, the whole part is zero. The sign is kept, so -5 with scale -1
				// prints "-0".
				return unscaledValue.Sign >= 0 ? "0" : "-0";
			}

			// this is for a case like:
			// Custom format: "#.#": 
			// Value: 1122334455661677000000000000
			// Scale (scientific notation): -27
			// - the scale cuts off only 6 "wholeness" digits.
			// - the space we have left is 27.

			int wholenessCount = whole.Length + scale;
			// With "12345" and scale -2, the first 3 characters "123" form the whole part. A '-'
			// is kept, because it is counted in whole.Length.
			string wholeNumberStr = whole.Substring(0, wholenessCount);
			BigInteger wholeNumber = BigInteger.Parse(wholeNumberStr, provider);

			return FormatBigInteger(wholeNumber);
		}
		private string FormatDecimalPart(BigInteger unscaledValue, int scale)
		{
			// if scale >= 0, there is no decimal value
			if (scale >= 0)
			{
				return string.Empty;
			}

			// The absolute value is used so a sign never appears in the fraction.
			StringBuilder decimalPart = new StringBuilder(BigInteger.Abs(unscaledValue).ToString("F0", provider));
			//add zeros if needed
			while (decimalPart.ToString().Length + scale <= 0)
			{
				// Zeros are padded on the left until there is one whole digit. For 5 with scale -3
				// this gives "0005", and removing one digit leaves "005", which is .005.
				decimalPart.Insert(0, 0);
			}
			//get decimal part	
			var wholeness = decimalPart.ToString().Length + scale;
            //remove wholeness
            decimalPart.Remove(0, wholeness);
			//can be formatted as decimal in two ways
			//1. total number of decimal digits: D1..D31
			//2. a float using the longest possible decimal part: F1..F16
			//http://msdn.microsoft.com/en-us/library/0c899ak8.aspx
			//format will also add zeros to format the number to the specified decimal lenght
			int decimalPlaces = 0;
			// All digits after the format letter are read as the place count, so "F12" gives 12.
			// Extra digits are cut, not rounded: .456 with "F2" gives "45". Shorter fractions
			// are padded with zeros.
			if (format != null && format.Length > 1 && int.TryParse(format.Substring(1), out decimalPlaces))
			{
				//remove decimal digits
				if (decimalPart.ToString().Length > decimalPlaces)
				{
					decimalPart.Remove(decimalPlaces, decimalPart.ToString().Length - decimalPlaces);
				}
				else
				{
					while (decimalPart.ToString().Length < decimalPlaces)
					{
						decimalPart.Append("0");
					}
				}
			}
			
			return decimalPart.ToString();
        }
        /// <summary>
        /// Due to the way we are using integers for whole numbers we might bring a decimal part into the formatted result. This method removes the decimal part from the common integers.
        /// </summary>
        private string FormatBigInteger(BigInteger i)
        {
            // BigInteger formats "F2" as "123.00", so everything from the decimal separator onward
            // is cut, leaving "123".
            string result = i.ToString(format, provider);
            //remove decimal for integers with exponential notation: 1.00E+029
            if (result != null && result.Contains(decimalSeparator))
            {
                result = result.Substring(0, result.IndexOf(decimalSeparator, StringComparison.Ordinal));
            }
            return result;
        }
	}
}
