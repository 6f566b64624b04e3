using System;
using Elvizo.IXNEDEX.Controls.Properties;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls.Validators
{
    /// <summary>
    /// Checks a pattern by formatting an example with it. An empty pattern, a missing locale or a
    /// failing format function gives an invalid result with one message; with no format function
    /// every pattern counts as valid.
    /// </summary>
    public abstract class PatternValidator : IPatternValidator
    {
        public Func<Locale, string, string> FormatFunction { get; set; }

        public string FormatResult { get; private set; }

        /// <summary>
        /// The message for a pattern the format function rejects; {0} is its reason.
        /// </summary>
        protected abstract string InvalidPatternMessage { get; }

        public IValidationResult Validate(Locale locale, string pattern)
        {
            FormatResult = null;
            if (FormatFunction == null)
            {
                return new ValidationResult(new string[0], true);
            }
            if (string.IsNullOrEmpty(pattern))
            {
                return new ValidationResult(new[] { Resources.NoPattern }, false);
            }
            if (locale == null)
            {
                return new ValidationResult(new[] { string.Format(InvalidPatternMessage, "no locale is selected") }, false);
            }
            try
            {
                FormatResult = FormatFunction(locale, pattern);
                return new ValidationResult(new string[0], true);
            }
            catch (Exception e)
            {
                return new ValidationResult(new[] { string.Format(InvalidPatternMessage, e.Message) }, false);
            }
        }
    }
}
