namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Client-proxies can implement this interface so
    /// that RepositoryPlugInFilter can set IPlugInContext
    /// to get objects such as label service, repository service etc.
    /// </summary>
    public interface IContextProvider
    {
        /// <summary>
        /// GetObject and SetObject functions are used to get label factory
        /// and repository service objects
        /// </summary>
        IPlugInContext Context { get; }
    }
}
