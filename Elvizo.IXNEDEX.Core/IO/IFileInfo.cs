/*
 * The file operations callers need: existence, full path and delete.
 */
namespace Elvizo.IXNEDEX.Core.IO
{
    public interface IFileInfo
    {
        bool Exists { get; }
        string FullName { get; }
        void Delete();
    }
}
