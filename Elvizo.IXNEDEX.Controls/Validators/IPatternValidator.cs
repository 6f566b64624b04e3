/*
 * Declares a contract for checking a pattern string against a locale, with a swappable function
 * that formats strings per locale.
 */
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls.Validators
{
    public interface IPatternValidator
    {
        Func<Locale, string, string> FormatFunction { get; set; }
        string FormatResult { get; }
        IValidationResult Validate(Locale locale, string pattern);
    }
}
