/*
 * Stores language, country and variant, and converts them to and from a pipe-delimited string and
 * a CultureInfo.
 */
using System.Globalization;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
    public class Locale
    {

        private const char SERIALIZATION_DELIMITER = '|';
        private string country;
        private string language;
        private string variant;


        public Locale()
        {
        }

        public Locale(string serializedLocale)
        {
            // Expects at least three '|'-separated parts, in the form ToString writes. For
            // example, "en|US|" gives language en, country US and an empty variant. Fewer parts
            // throw IndexOutOfRangeException, and null input throws NullReferenceException.
            string[] c = serializedLocale.Split(new char[]{SERIALIZATION_DELIMITER});
            this.language = c[0];
            this.country = c[1];
            this.variant = c[2];
        }

        public virtual string Country
        {
            get
            {
                return this.country;
            }
            set
            {
                this.country = value;
            }
        }
        public virtual string Language
        {
            get
            {
                return this.language;
            }
            set
            {
                this.language = value;
            }
        }
        public virtual string Variant
        {
            get
            {
                return this.variant;
            }
            set
            {
                this.variant = value;
            }
        }

        public CultureInfo ToCultureInfo()
        {
            // Ignores Variant and joins language and country with a hyphen, so "en" and "US" give
            // "en-US".
            return new CultureInfo(string.Format("{0}-{1}", Language, Country));
        }

        public override string ToString()
        {
            return this.Language + SERIALIZATION_DELIMITER
                + this.Country + SERIALIZATION_DELIMITER + this.Variant;
        }

         public Locale Clone()
        {
            // Copies the three strings into a new base Locale, so a derived instance clones as a
            // plain Locale.
            return new Locale { Country = Country, Language = Language, Variant = Variant };
        }

    }
}
