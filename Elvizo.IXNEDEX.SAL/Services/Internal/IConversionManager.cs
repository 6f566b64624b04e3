/*
 * Contract for locale-aware conversion of text into dates, times and numbers, and for formatting
 * those kinds of values back into text. Each conversion method takes the raw string together with
 * a Locale and a pattern string, so the same text can be read differently per locale or pattern.
 * The interface also exposes default values and null-handling settings as plain strings, and
 * pattern getters for dates, times, date-times, whole numbers and decimals. It declares no call
 * order and no shared state between these members.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
  public interface IConversionManager
  {
    /// <summary>
    /// Defaults are exposed as strings for every target type, including the boolean and numeric
    /// ones.
    /// </summary>
    string DefaultAction
    {
      get;
    }

    string DefaultBigDecimalValue
    {
      get;
    }

    string DefaultBooleanValue
    {
      get;
    }

    string DefaultDoubleValue
    {
      get;
    }

    string DefaultFloatValue
    {
      get;
    }

    string DefaultIntegerValue
    {
      get;
    }

    string DefaultLongValue
    {
      get;
    }

    string DefaultStringValue
    {
      get;
    }

    string DefaultDateValue
    {
      get;
    }

    string DefaultTimeValue
    {
      get;
    }

    string DefaultDateTimeValue
    {
      get;
    }

    /// <summary>
    /// Null-handling settings are grouped by kind of value: strings, booleans, numerics and dates.
    /// </summary>
    string NullActionString
    {
      get;
    }

    string NullActionBoolean
    {
      get;
    }

    string NullActionNumeric
    {
      get;
    }

    string NullActionDates
    {
      get;
    }

    string GetDatePattern();

    string GetDateTimePattern();

    string GetTimePattern();

    string GetWholesPattern();

    string GetDecimalsPattern();

    LocaleDescriptor[] GetLocaleDescriptors();

    Locale GetLocale();

    Date ConvertToDate(string value,
                       Locale locale,
                       string pattern);

    Time ConvertToTime(string value,
                       Locale locale,
                       string pattern);

    /// <summary>
    /// Returns System.DateTime, unlike ConvertToDate and ConvertToTime, which return the Date and
    /// Time types.
    /// </summary>
    System.DateTime ConvertToDateTime(string value,
                                      Locale locale,
                                      string pattern);

    long ConvertToLong(string value,
                       Locale locale,
                       string pattern);

    double ConvertToDouble(string value,
                           Locale locale,
                           string pattern);

    BigDecimal ConvertToBigDecimal(string value,
                                   Locale locale,
                                   string pattern);

    /// <summary>
    /// The format methods take only a locale and a pattern, with no value argument.
    /// </summary>
    string FormatDate(Locale locale,
                      string pattern);

    string FormatTime(Locale locale,
                      string pattern);

    string FormatDateTime(Locale locale,
                          string pattern);

    string FormatLong(Locale locale,
                      string pattern);

    string FormatDouble(Locale locale,
                        string pattern);
  }
}
