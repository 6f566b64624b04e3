namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
    /// <summary>
    /// Adds formatting patterns and a display name to a locale. None of these are kept by ToString
    /// or Clone.
    /// </summary>
    public class LocaleDescriptor : Locale
    {
        //Sets the date format patterns.
        public virtual string[] DatePatterns { get; set; }

        //Sets the date time format patterns.
        public virtual string[] DateTimePatterns { get; set; }

        //Sets the name of the locale.
        public virtual string Name { get; set; }

        //Sets the time format patterns.
        public virtual string[] TimePatterns { get; set; }

        //Sets the Numeric patterns.
        public virtual string[] NumericPatterns { get; set; }
    }
}
