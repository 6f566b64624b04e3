namespace Elvizo.IXNEDEX.Utilities.I18N.Scanners
{
	/// <summary>
	/// Finds the localizable fields of an object.
	/// </summary>
	public interface ILocalizerScanner
	{
		ILocalizableField[] LocalizableFields { get; }
	}
}
