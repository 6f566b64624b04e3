namespace Elvizo.IXNEDEX.Utilities.I18N.Scanners
{
	/// <summary>
	/// A field found by a scanner: its resource key, and the value to write into it.
	/// </summary>
	public interface ILocalizableField
	{
		string Key { get; }
		string Value { set; }
	}
}
