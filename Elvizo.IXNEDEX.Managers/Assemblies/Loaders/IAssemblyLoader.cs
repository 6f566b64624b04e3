namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    /// <summary>
    /// Interface for an <see cref="System.Reflection.Assembly"/> loader.
    /// </summary>
    public interface IAssemblyLoader
    {
        /// <summary>
        /// Get an <see cref="AssemblyLoaderResult"/>.
        /// </summary>
        AssemblyLoaderResult Get(string assemblyName);

    }
}
