namespace Elvizo.IXNEDEX.Utilities.I18N
{
	/// <summary>
	/// Reads localized strings by name.
	/// </summary>
	public interface ILocalResourceManager
	{
		string GetString( string name );
	}
}
