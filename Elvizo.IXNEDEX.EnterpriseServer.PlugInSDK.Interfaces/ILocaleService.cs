/*
 * Declares the available locale descriptors and five formatting methods, one each for date, time,
 * date-time, long and double. Each method takes a Locale and a pattern string and returns a
 * string.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface ILocaleService
	{
		LocaleDescriptor[] LocaleDescriptors {
			get;
		}
		string FormatDate(Locale locale, string pattern);
		string FormatTime(Locale locale, string pattern);
		string FormatDateTime(Locale locale, string pattern);
		string FormatLong(Locale locale, string pattern);
		string FormatDouble(Locale locale, string pattern);
	}
}
