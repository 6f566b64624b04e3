/*
 * Exposes read-only conversion settings: date, time, date-time, whole-number and decimal patterns,
 * and a Locale. It also holds four null action strings, one each for strings, booleans, numerics
 * and dates.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface ITypeConversionOptions
	{
		string DatePattern {
			get;
		}
		string TimePattern {
			get;
		}
		string DateTimePattern {
			get;
		}
		string WholesPattern {
			get;
		}
		string DecimalsPattern {
			get;
		}
		Locale Locale {
			get;
		}
		string NullActionString {
			get;
		}
		string NullActionBoolean {
			get;
		}
		string NullActionNumeric {
			get;
		}
		string NullActionDates {
			get;
		}
	}
}
