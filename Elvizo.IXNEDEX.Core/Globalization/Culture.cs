/*
 * Tests whether a culture shares the default culture's language.
 */
using System.Globalization;

namespace Elvizo.IXNEDEX.Core.Globalization
{
	public class Culture
	{
		public static bool IsDefault( CultureInfo culture )
		{
			// Compares two-letter language codes only, so en-GB matches and null gives false.
			return culture != null && DEFAULT_CULTURE.TwoLetterISOLanguageName.ToUpper() == culture.TwoLetterISOLanguageName.ToUpper();
		}


		public static readonly CultureInfo DEFAULT_CULTURE = new CultureInfo("EN");
	}
}
