/*
 * The directory operations ApplicationPaths relies on, so it can work with any implementation.
 */
using System.IO;

namespace Elvizo.IXNEDEX.Core.IO
{
    public interface IDirectoryInfo
    {
        bool Exists { get; }
        string FullName { get; }
        void Delete( bool recursive );
        void Refresh();
        IFileInfo[] GetFiles( string searchPattern, SearchOption searchOption );
    }
}
