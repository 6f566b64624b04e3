/*
 * Abstraction for unpacking the archive file at a source path into a destination directory.
 */
namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    public interface IFileExtractor
    {
        void Extract(string source, string destination);
    }
}
