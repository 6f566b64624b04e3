/*
 * Exposes the server's conversion settings and its locale-aware parsing and formatting through one
 * ConversionManagerService proxy, held for the life of the instance. Default-value and null-action
 * properties query the service on every read. Pattern, locale-list, current-locale and formatting
 * lookups carry Spring cache keys, so repeated calls can be answered from the in-memory cache.
 * Parse and format calls first clone the caller's Locale and convert the clone, through
 * ServiceFacade, into the proxy's Locale type. Locale descriptors and the current locale travel
 * the other way, from proxy objects back to SAL data types.
 */
using System;

using log4net;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

using Elvizo.IXNEDEX.SAL.Services.Internal;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;

using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
	/// <summary>
	/// Summary description for ConversionManager.
	/// </summary>
	internal class ConversionManager : IConversionManager
	{
		#region Constants

		/// <summary>
		/// Assigned once in the constructor and shared by every member below. Because it is
		/// readonly, it cannot be replaced after construction.
		/// </summary>
		private readonly Elvizo.IXNEDEX.SAL.AuthorizedServices.ConversionManagerService service;

		#endregion

		#region Constructors

		public ConversionManager()
		{
			this.service = new Elvizo.IXNEDEX.SAL.AuthorizedServices.ConversionManagerService();
		}

		#endregion	

		#region IConversionManager Members

		/// <summary>
		/// These default-value getters have no cache attribute. Each read is a round trip to the
		/// service, so a value changed on the server shows up on the next read.
		/// </summary>
		public string DefaultAction
		{
			get { return service.getDefaultAction(); }
		}

		public string DefaultBigDecimalValue
		{
			get { return service.getDefaultBigDecimalValue(); }
		}

		public string DefaultBooleanValue
		{
			get { return service.getDefaultBooleanValue(); }
		}

		public string DefaultDoubleValue
		{
			get { return service.getDefaultDoubleValue(); }
		}

		public string DefaultFloatValue
		{
			get { return service.getDefaultFloatValue(); }
		}

		public string DefaultIntegerValue
		{
			get { return service.getDefaultIntegerValue(); }
		}

		public string DefaultLongValue
		{
			get { return service.getDefaultLongValue(); }
		}

		public string DefaultStringValue
		{
			get { return service.getDefaultStringValue(); }
		}

		public string DefaultDateValue
		{
			get { return service.getDefaultDateValue(); }
		}

		public string DefaultTimeValue
		{
			get { return service.getDefaultTimeValue(); }
		}

		public string DefaultDateTimeValue
		{
			get { return service.getDefaultDateTimeValue(); }
		}

		/// <summary>
		/// The null-action getters follow the same uncached pattern and return the service's
		/// strings unchanged.
		/// </summary>
		public string NullActionString
		{
			get { return service.getNullActionString(); }
		}

		public string NullActionBoolean
		{
			get { return service.getNullActionBoolean(); }
		}

		public string NullActionNumeric
		{
			get { return service.getNullActionNumeric(); }
		}

		public string NullActionDates
		{
			get { return service.getNullActionDates(); }
		}

		/// <summary>
		/// The pattern getters take no arguments, so each uses one constant key. The first result
		/// is reused for every later call for as long as the entry stays in the cache.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.DatePattern'")]
		public string GetDatePattern()
		{
			return service.getDatePattern();
		}

		[CacheResult("InMemoryCache", "'ConversionManager.DateTimePattern'")]
		public string GetDateTimePattern()
		{
			return service.getDateTimePattern();
		}

		[CacheResult("InMemoryCache", "'ConversionManager.TimePattern'")]
		public string GetTimePattern()
		{
			return service.getTimePattern();
		}

		[CacheResult("InMemoryCache", "'ConversionManager.WholesPattern'")]
		public string GetWholesPattern()
		{
			return service.getWholesPattern();
		}

		[CacheResult("InMemoryCache", "'ConversionManager.DecimalsPattern'")]
		public string GetDecimalsPattern()
		{
			return service.getDecimalsPattern();
		}

		/// <summary>
		/// The proxy's descriptor array is turned into SAL LocaleDescriptor objects by
		/// ServiceFacade. The as cast yields null instead of throwing if the conversion produces
		/// some other type.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.GetLocaleDescriptors'")]
		public LocaleDescriptor[] GetLocaleDescriptors()
		{
			return ServiceFacade.Instance.ConvertArrayToOM(service.listLocaleDescriptors(), typeof(Elvizo.IXNEDEX.SAL.DataTypes.LocaleDescriptor)) as Elvizo.IXNEDEX.SAL.DataTypes.LocaleDescriptor[];
		}

		/// <summary>
		/// Cached under a single constant key, so the locale is fetched once and reused while the
		/// entry lives.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.Locale'")]
		public Locale GetLocale()
		{
			return ServiceFacade.Instance.ConvertToOM(service.getLocale()) as Elvizo.IXNEDEX.SAL.DataTypes.Locale;
		}

		/// <summary>
		/// The service fills result through out parameters, and the DateTime is then wrapped in a
		/// PlugInSDK Date. A null locale fails at Clone with a NullReferenceException before the
		/// service is reached. valueWasNull stays local to this method.
		/// </summary>
		public Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Date ConvertToDate(string value, Locale locale, string pattern)
		{
			bool valueWasNull;
			DateTime result;

			service.convertToDate(value, ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern, out result, out valueWasNull);

			return new Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Date(result);
		}

		/// <summary>
		/// Same flow as ConvertToDate, except that the DateTime is wrapped in a PlugInSDK Time.
		/// </summary>
		public Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Time ConvertToTime(string value, Locale locale, string pattern)
		{
			bool valueWasNull;
			DateTime result;

			service.convertToTime(value, ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern, out result, out valueWasNull);

			return new Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Time(result);
		}

		/// <summary>
		/// Unlike the Date and Time variants, the DateTime from the service is returned as is,
		/// without wrapping.
		/// </summary>
		public DateTime ConvertToDateTime(string value, Locale locale, string pattern)
		{
			bool valueWasNull;
			DateTime result;

			service.convertToDateTime(value, ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern, out result, out valueWasNull);

			return result;
		}

		/// <summary>
		/// Only result is returned, so the caller sees whatever number the service writes there;
		/// valueWasNull is not passed back.
		/// </summary>
		public long ConvertToLong(string value, Locale locale, string pattern)
		{
			bool valueWasNull;
			long result;

			service.convertToLong(value, ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern, out result, out valueWasNull);

			return result;
		}

		/// <summary>
		/// Same shape as ConvertToLong, with a double result.
		/// </summary>
		public double ConvertToDouble(string value, Locale locale, string pattern)
		{
			bool valueWasNull;
			double result;
			
			service.convertToDouble(value, ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern, out result, out valueWasNull);

			return result;
		}

		/// <summary>
		/// The service returns the converted value as text, which BigDecimal.Parse turns into the
		/// SDK type. No out parameters are involved.
		/// </summary>
		public Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.BigDecimal ConvertToBigDecimal(string value, Locale locale, string pattern)
		{
			return Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.BigDecimal.Parse(service.convertToBigDecimal(value, ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern));
		}

		/// <summary>
		/// The result is cached for 24 hours under a key built from the locale's text form and the
		/// pattern. For example, pattern "yyyy-MM-dd" gives a key ending in "pattern=yyyy-MM-dd".
		/// Locales whose text forms match share one entry.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.FormatDate Locale=' + #locale + ' pattern=' + #pattern", TimeToLive="24h")]
		public string FormatDate(Locale locale, string pattern)
		{
			return service.formatDate(ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern);
		}

		/// <summary>
		/// Same 24-hour caching and locale cloning as FormatDate.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.FormatTime Locale=' + #locale + ' pattern=' + #pattern", TimeToLive="24h")]
		public string FormatTime(Locale locale, string pattern)
		{
			return service.formatTime(ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern);
		}

		/// <summary>
		/// Same 24-hour caching and locale cloning as FormatDate.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.FormatDateTime Locale=' + #locale + ' pattern=' + #pattern", TimeToLive="24h")]
		public string FormatDateTime(Locale locale, string pattern)
		{
			return service.formatDateTime(ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern);
		}

		/// <summary>
		/// Same 24-hour caching and locale cloning as FormatDate.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.FormatLong Locale=' + #locale + ' pattern=' + #pattern", TimeToLive="24h")]
		public string FormatLong(Locale locale, string pattern)
		{
			return service.formatLong(ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern);
		}

		/// <summary>
		/// Same 24-hour caching and locale cloning as FormatDate.
		/// </summary>
		[CacheResult("InMemoryCache", "'ConversionManager.FormatDouble Locale=' + #locale + ' pattern=' + #pattern", TimeToLive="24h")]
		public string FormatDouble(Locale locale, string pattern)
		{
			return service.formatDouble(ServiceFacade.Instance.ConvertToWS(locale.Clone(), "Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService") as Elvizo.IXNEDEX.WebServiceProxies.ConversionManagerService.Locale, pattern);
		}

		#endregion
	}
}
