/*
 * Carries a locale, a pattern, a formatted result and a validation result for one formatting step,
 * through settable properties.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls
{
    internal class FormatterEventArgs
    {
        internal Locale Locale { get; set; }
        internal string Pattern { get; set; }
        internal string FormatResult { get; set; }
        internal IValidationResult ValidationResult { get; set; }
    }
}
