namespace Elvizo.IXNEDEX.Utilities.I18N.Setters
{
	/// <summary>
	/// Picks the resource manager that holds an object's strings.
	/// </summary>
	public interface IResourceManagerMap
	{
		ILocalResourceManager GetResourceManager( object o );
	}
}
