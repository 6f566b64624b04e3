/*
 * Wraps an IConversionManager so that settings, patterns and locale data pass straight through,
 * while parsing and formatting calls add logging around the manager. Parse methods log failures at
 * error level and rethrow them. Format methods return null for a null locale and run each kind of
 * formatting under its own lock. Every value is asked of the manager at call time and none is kept
 * here.
 */
using System;

using log4net;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
    public class ConversionService : IConversionService
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ConversionService));

        /// <summary>
        /// Set once by a constructor and never replaced; the constructor that takes a manager
        /// stores its argument without a null check, so a null manager only fails at the first
        /// member call.
        /// </summary>
        readonly private IConversionManager manager;
        /// <summary>
        /// One lock object per format method: two FormatDate calls wait for each other, but a
        /// FormatDate and a FormatLong can run at the same time.
        /// </summary>
        private object formatDateLock = new object();
        private object formatTimeLock = new object();
        private object formatDateTimeLock = new object();
        private object formatLongLock = new object();
        private object formatDoubleLock = new object();

        /// <summary>
        /// Creates a default ConversionManager; the Obsolete attribute makes any direct use of this
        /// constructor a compiler warning that points callers to the facade.
        /// </summary>
        [System.Obsolete("This method should never be called directly.  Use ServiceFacade.Instance.ConversionService instead.")]
        public ConversionService()
        {
            manager = new ConversionManager();
        }
    
        /// <summary>
        /// Uses the given manager as is, letting callers substitute their own IConversionManager.
        /// </summary>
        public ConversionService(IConversionManager mgr)
        {
            manager = mgr;
        }

        /// <summary>
        /// Each read-only property below asks the manager on every read and keeps no copy of its
        /// own.
        /// </summary>
        public String DefaultAction
        {
            get
            {
                return manager.DefaultAction;
            }
        }

        public String NullActionString
        {
            get
            {
                return manager.NullActionString;
            }
        }

        public String NullActionBoolean
        {
            get
            {
                return manager.NullActionBoolean;
            }
        }

        public String NullActionNumeric
        {
            get
            {
                return manager.NullActionNumeric;
            }
        }

        public String NullActionDates
        {
            get
            {
                return manager.NullActionDates;
            }
        }

        public String DefaultBigDecimalValue
        {
            get
            {
                return manager.DefaultBigDecimalValue;
            }
        }

        public String DefaultBooleanValue
        {
            get
            {
                return manager.DefaultBooleanValue;
            }
        }

        public String DefaultDateValue
        {
            get
            {
                return manager.DefaultDateValue;
            }
        }

        public String DefaultTimeValue
        {
            get
            {
                return manager.DefaultTimeValue;
            }
        }

        public String DefaultDoubleValue
        {
            get
            {
                return manager.DefaultDoubleValue;
            }
        }

        public String DefaultFloatValue
        {
            get
            {
                return manager.DefaultFloatValue;
            }
        }

        public String DefaultIntegerValue
        {
            get
            {
                return manager.DefaultIntegerValue;
            }
        }

        public String DefaultLongValue
        {
            get
            {
                return manager.DefaultLongValue;
            }
        }

        public String DefaultStringValue
        {
            get
            {
                return manager.DefaultStringValue;
            }
        }

        public String DefaultDateTimeValue
        {
            get
            {
                return manager.DefaultDateTimeValue;
            }
        }

        /// <summary>
        /// Patterns, locale descriptors and the current locale come from the manager's Get methods,
        /// which are called again on each property read.
        /// </summary>
        public String DatePattern
        {
            get { return manager.GetDatePattern(); }
        }

        public String TimePattern
        {
            get { return manager.GetTimePattern(); }
        }

        public String DateTimePattern
        {
            get { return manager.GetDateTimePattern(); }
        }

        public String WholesPattern
        {
            get { return manager.GetWholesPattern(); }
        }

        public String DecimalsPattern
        {
            get { return manager.GetDecimalsPattern(); }
        }

        /// <summary>
        /// Returns whatever array the manager gives back; this class adds no filtering or null
        /// handling.
        /// </summary>
        public LocaleDescriptor[] LocaleDescriptors
        {
            get { return manager.GetLocaleDescriptors(); }
        }

        public Locale Locale
        {
            get { return manager.GetLocale(); }
        }

        /// <summary>
        /// The ConvertTo methods share one shape: value, locale and pattern are forwarded to the
        /// manager, and any exception is logged at error level with a type-specific message and
        /// rethrown with a bare throw, so the caller sees the original exception and stack trace.
        /// </summary>
        public Date ConvertToDate(String value, Locale locale, String pattern)
        {
            try
            {
                return manager.ConvertToDate(value, locale, pattern);
            }
            catch (System.Exception e)
            {
                log.Error("Error converting string to Date", e);
                throw;
            }
        }

        public Time ConvertToTime(String value, Locale locale, String pattern)
        {
            try
            {
                return manager.ConvertToTime(value, locale, pattern);
            }
            catch (System.Exception e)
            {
                log.Error("Error converting string to Time", e);
                throw;
            }
        }

        /// <summary>
        /// Returns a System.DateTime, unlike ConvertToDate and ConvertToTime, which return separate
        /// Date and Time types.
        /// </summary>
        public DateTime ConvertToDateTime(String value, Locale locale, String pattern)
        {
            try
            {
                return manager.ConvertToDateTime(value, locale, pattern);
            }
            catch (System.Exception e)
            {
                log.Error("Error converting string to DateTime", e);
                throw;
            }
        }

        /// <summary>
        /// Numeric parsing follows the same forward, log and rethrow shape; the pattern is passed
        /// through untouched, so only the manager decides how it is applied.
        /// </summary>
        public long ConvertToLong(String value, Locale locale, String pattern)
        {
            try
            {
                return manager.ConvertToLong(value, locale, pattern);
            }
            catch (System.Exception e)
            {
                log.Error("Error converting string to long", e);
                throw;
            }
        }

        public double ConvertToDouble(String value, Locale locale, String pattern)
        {
            try
            {
                return manager.ConvertToDouble(value, locale, pattern);
            }
            catch (System.Exception e)
            {
                log.Error("Error converting string to double", e);
                throw;
            }
        }

        /// <summary>
        /// BigDecimal results come straight from the manager; failures are logged as bigdecimal
        /// errors before being rethrown.
        /// </summary>
        public BigDecimal ConvertToBigDecimal(String value, Locale locale, String pattern)
        {
            try
            {
                return manager.ConvertToBigDecimal(value, locale, pattern);
            }
            catch (System.Exception e)
            {
                log.Error("Error converting string to bigdecimal", e);
                throw;
            }
        }

        /// <summary>
        /// Returns null without touching the manager or the lock when locale is null; otherwise
        /// formats under formatDateLock, so only one FormatDate call reaches the manager at a time.
        /// </summary>
        public String FormatDate(Locale locale, String pattern)
        {
            try
            {
                // The null check sits inside the try, but returning null raises nothing, so
                // nothing is logged for it.
                if (locale == null)
                {
                    return (null);
                }
                lock (formatDateLock)
                {
                    return manager.FormatDate(locale, pattern);
                }
            }
            catch (System.Exception e)
            {
                // Unlike the ConvertTo methods, formatting failures are logged only at debug level
                // before being rethrown unchanged.
                log.Debug("Error formatting date", e);
                throw;
            }
        }


        /// <summary>
        /// Same null-locale shortcut and lock pattern as FormatDate, using formatTimeLock.
        /// </summary>
        public String FormatTime(Locale locale, String pattern)
        {
            try
            {
                if (locale == null)
                {
                    return (null);
                }
                lock (formatTimeLock)
                {
                    return manager.FormatTime(locale, pattern);
                }
            }
            catch (System.Exception err)
            {
                log.Debug("Error formatting time", err);
                throw;
            }
        }

        /// <summary>
        /// Serialized on formatDateTimeLock, which is separate from the date and time locks.
        /// </summary>
        public String FormatDateTime(Locale locale, String pattern)
        {
            try
            {
                if (locale == null)
                {
                    return (null);
                }

                lock (formatDateTimeLock)
                {
                    return manager.FormatDateTime(locale, pattern);
                }
            }
            catch (System.Exception err)
            {
                log.Debug("Error formatting datetime", err);
                throw;
            }
        }

        /// <summary>
        /// A null locale returns null; otherwise formatting runs under formatLongLock.
        /// </summary>
        public String FormatLong(Locale locale, String pattern)
        {
            try
            {
                if (locale == null)
                {
                    return (null);
                }
                lock (formatLongLock)
                {
                    return manager.FormatLong(locale, pattern);
                }
            }
            catch (System.Exception err)
            {
                log.Debug("Error formatting long", err);
                throw;
            }
        }

        /// <summary>
        /// A null locale returns null; otherwise formatting runs under formatDoubleLock, the last
        /// of the five per-method locks.
        /// </summary>
        public String FormatDouble(Locale locale, String pattern)
        {
            try
            {
                if (locale == null)
                {
                    return (null);
                }
                lock (formatDoubleLock)
                {
                    return manager.FormatDouble(locale, pattern);
                }
            }
            catch (System.Exception err)
            {
                log.Debug("Error formatting double", err);
                throw;
            }
        }

    }
}
