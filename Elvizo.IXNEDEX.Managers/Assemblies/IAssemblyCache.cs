namespace Elvizo.IXNEDEX.Managers.Assemblies
{
    /// <summary>
    /// Interface for a cache of loaded assemblies.
    /// </summary>
    public interface IAssemblyCache
    {
        /// <summary>
        /// Get an <see cref="AssemblyLoaderResult"/>.
        /// </summary>
        AssemblyLoaderResult Get(string assemblyName);
    }
}
