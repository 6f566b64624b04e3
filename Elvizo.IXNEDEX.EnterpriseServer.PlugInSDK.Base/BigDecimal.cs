using System;
using System.Globalization;
using System.Numerics;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
#pragma warning disable 660,661
	/// <summary>
	/// The value is unscaledValue × 10^scale. A negative scale gives fractional digits: (12345, -2)
	/// is 123.45. A positive scale appends zeros: (12, 3) is 12000.
	/// </summary>
	public struct BigDecimal : IConvertible
	{
		private readonly BigInteger unscaledValue;
		private readonly int scale;

		public BigDecimal(int unscaledValue, int scale)
			: this(new BigInteger(unscaledValue), scale)
		{
		}

		public BigDecimal(BigInteger unscaledValue, int scale)
		{
			this.unscaledValue = unscaledValue;
			this.scale = scale;
		}

		public int Scale
		{
			get { return scale; }
		}

		public BigInteger UnscaledValue
		{
			get { return unscaledValue; }
		}

		/// <summary>
		/// This compares the representation, not the numeric value. 1.0 (10, -1) and 1.00 (100, -2)
		/// are not equal.
		/// </summary>
		public bool Equals(BigDecimal value)
		{
			return UnscaledValue == value.UnscaledValue && Scale == value.scale;
		}

		public static BigDecimal Parse(string s)
		{
			// This uses the current culture, so the same text can parse differently on different
			// machines.
			return Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture ); 		
		}

		/// <summary>
		/// Converts the string representation of a number in a specified style and culture-specific format to its BigDecimal number equivalent.
		/// </summary>
		/// <param name="s">A string that represents a number to convert.</param>
		/// <param name="provider">An object that supplies culture-specific parsing information about value.</param>
		/// <returns>A BigDecimal number equivalent to the number contained in value as specified by style and provider.</returns>
		public static BigDecimal Parse(string s, IFormatProvider provider)
		{
			return Parse(s, NumberStyles.Any, provider);
		}

		/// <summary>
		/// Converts the string representation of a number in a specified style and culture-specific format to its BigDecimal number equivalent.
		/// </summary>
		/// <param name="s">A string that represents a number to convert.</param>
		/// <param name="style">A bitwise combination of enumeration values that indicates the style elements that can be present in s for the parse operation to succeed and that defines how to interpret the parsed number.</param>
		/// <param name="provider">An object that supplies culture-specific parsing information about value.</param>
		/// <returns>A BigDecimal number equivalent to the number contained in s as specified by style and provider.</returns>
		/// <exception cref="ArgumentNullException">s is null.</exception>
		public static BigDecimal Parse(string s, NumberStyles style, IFormatProvider provider)
		{
			if (s == null)
			{
				throw new ArgumentNullException("s");
			}

			// The provider must supply a NumberFormatInfo. A null provider throws here.
			var format = (NumberFormatInfo) provider.GetFormat(typeof (NumberFormatInfo));

			var decimalSeparator = format.NumberDecimalSeparator;
			var digitGroupingSeparator = format.NumberGroupSeparator;
			// Group separators are removed first, so under en-US "1,234.5" becomes "1234.5".
			s = s.Replace(digitGroupingSeparator, "");

			string value = s.ToUpper();

			// Exponent forms are expanded to plain digits before the string is split at the
			// decimal separator.
			if (value.Contains("E"))
				s = ToStandardString(value, decimalSeparator);

			var decimalIndex = s.IndexOf(decimalSeparator, StringComparison.Ordinal);

			if (decimalIndex == -1)
			{
				return new BigDecimal(BigInteger.Parse(s), 0);
			}
			// With a leading separator, ".25" gives unscaled 25 and scale -2.
			if (decimalIndex == 0)
			{
				var subStr = s.Substring(1);
				return new BigDecimal(BigInteger.Parse(subStr), subStr.Length*-1);
			}

			var left = s.Substring(0, decimalIndex);
			// With a trailing separator, "12." parses as 12 with scale 0.
			if (decimalIndex + 1 == s.Length)
			{
				return new BigDecimal(BigInteger.Parse(left), 0);
			}
			var right = s.Substring(decimalIndex + decimalSeparator.Length);

			// The digits on both sides are joined: "12.345" gives unscaled 12345 and scale -3. The
			// sign stays with the left part, so "-0.5" becomes "-05", which is -5 with scale -1.
			return new BigDecimal(BigInteger.Parse(left + right), right.Length*-1);
		}

		/// <summary>
		/// Turns an upper-case exponent string into plain notation. Example: "1.5E3" gives "15"
		/// plus two zeros, which is "1500". The decimal separator is the one of the provider given
		/// to Parse.
		/// </summary>
		private static string ToStandardString(string str, string decimalSeparator)
		{
			bool negfirst = false;

			// The sign is removed so the digit counts used in the exponent arithmetic are not
			// thrown off, and it is restored at the end.
			if (str[0] == '-')
			{
				str = str.Remove(0, 1);
				negfirst = true;
			}

			var decimalseporator = decimalSeparator.ToCharArray()[0];

			// splitting based on 'E'
			var splittedStr = str.Split('E');
			var splittedNumbers = splittedStr[0].Split(decimalseporator);

			// checking if there is no decimal digit
			if (splittedNumbers.Length == 1)
			{
				// for numbers without decimal points
				splittedNumbers = new string[2] { splittedStr[0], "0" };
			}

			// The text after 'E' has to parse as an int. A leading '+' or '-' is accepted.
			var exponentVal = int.Parse(splittedStr[1]);

			var numberString = splittedNumbers[0] + splittedNumbers[1];
			string formattedString;

			if (exponentVal >= splittedNumbers[1].Length)
			{
				formattedString = numberString + GetZeros(exponentVal - splittedNumbers[1].Length);
			}
			else if (exponentVal + splittedNumbers[0].Length > 0)
			{
				// The separator moves within the digits: "1.25E1" gives "12.5", "15E-1" gives "1.50".
				formattedString = numberString.Insert(splittedNumbers[0].Length + exponentVal, decimalseporator.ToString());
			}
			else
			{
				formattedString = "0" + decimalseporator + GetZeros(exponentVal + splittedNumbers[0].Length) + numberString;
				// Trailing zeros are trimmed. For "15E-2" the padded "150" gives "0.150", which
				// becomes "0.15".
				formattedString = formattedString.TrimEnd('0');
			}

			if (negfirst)
			{
				formattedString = "-" + formattedString;
			}

			return formattedString;
		}

		/// <summary>
		/// A negative count is treated by its magnitude, so both -2 and 2 give "00".
		/// </summary>
		static string GetZeros(int zeroCount)
		{
			if (zeroCount < 0)
			{
				zeroCount = Math.Abs(zeroCount);
			}

			var zeros = new System.Text.StringBuilder();
			for (int i = 0; i < zeroCount; i++)
				zeros.Append("0");
			return zeros.ToString();
		}

		/// <summary>
		/// Any exception from Parse produces false, with result set to the default value (unscaled
		/// 0, scale 0).
		/// </summary>
		public static bool TryParse(string s, out BigDecimal result)
		{
			try
			{
				result = Parse(s);
				return true;
			}
			catch (Exception)
			{
				result = new BigDecimal();
				return false;
			}
		}

		public static bool TryParse(string s, NumberStyles style, IFormatProvider provider, out BigDecimal result)
		{
			try
			{
				result = Parse(s, style, provider);
				return true;
			}
			catch (Exception)
			{
				result = new BigDecimal();
				return false;
			}
		}

		public override bool Equals(object value)
		{
			return value is BigDecimal && Equals((BigDecimal)value);
		}

		public override int GetHashCode()
		{
			// The hash is taken from the invariant text, which depends only on the unscaled value
			// and scale, so values that are equal under Equals hash alike.
			return ToString(CultureInfo.InvariantCulture).GetHashCode();
		}

		public override string ToString()
		{
			return ToString(CultureInfo.InvariantCulture);
		}

		public static explicit operator decimal(BigDecimal value)
		{
			// The conversion goes through invariant text. A value outside decimal's range makes
			// decimal.Parse throw OverflowException.
			return decimal.Parse(value.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
		}

		public static bool operator ==(BigDecimal d1, BigDecimal d2)
		{
			return d1.Equals(d2);
		}

		public static bool operator !=(BigDecimal d1, BigDecimal d2)
		{
			return !d1.Equals(d2);
		}

		#region IConvertible interface

		/// <summary>
		/// Of the IConvertible members, only ToDecimal and the string forms convert. Every other
		/// target throws InvalidCastException.
		/// </summary>
		public TypeCode GetTypeCode()
		{
			return TypeCode.Object;
		}

		public bool ToBoolean(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public byte ToByte(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public char ToChar(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public DateTime ToDateTime(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public decimal ToDecimal(IFormatProvider provider)
		{
			return (decimal)this;
		}

		public double ToDouble(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public short ToInt16(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public int ToInt32(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public long ToInt64(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public sbyte ToSByte(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public float ToSingle(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public string ToString(string format)
		{
			return ToString(format, CultureInfo.InvariantCulture);
		}

		public string ToString(IFormatProvider provider)
		{
			return ToString(null, provider);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return new BigDecimalBaseFormatter(format, provider).Format(this);
		}

		public string ToString(IFormatter formatter)
		{
			return formatter.Format(this);
		}

		public object ToType(Type conversionType, IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public ushort ToUInt16(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public uint ToUInt32(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		public ulong ToUInt64(IFormatProvider provider)
		{
			throw new InvalidCastException();
		}

		#endregion
	}
#pragma warning restore 660,661
}
