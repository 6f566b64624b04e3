using Elvizo.IXNEDEX.Utilities.I18N.Scanners;

namespace Elvizo.IXNEDEX.Utilities.I18N.Setters
{
	/// <summary>
	/// Writes the localized value of a field, read for the given object.
	/// </summary>
	public interface ILocalizationSetter
	{
		void SetValue( ILocalizableField field, object o );
	}
}
