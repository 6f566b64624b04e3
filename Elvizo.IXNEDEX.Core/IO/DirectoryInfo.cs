/*
 * Wraps System.IO.DirectoryInfo behind IDirectoryInfo, so code such as ApplicationPaths can be
 * given a substitute; each member forwards to the framework object.
 */
using System.IO;
using System.Linq;

namespace Elvizo.IXNEDEX.Core.IO
{
    public class DirectoryInfo : IDirectoryInfo
    {
        readonly System.IO.DirectoryInfo directory;

        public DirectoryInfo( string path )
        {
            directory = new System.IO.DirectoryInfo( path );
        }

        public void Delete( bool recursive )
        {
            directory.Delete( recursive );
        }

        public bool Exists
        {
            // The framework object caches this value, so it can be stale until Refresh is called.
            get { return directory.Exists; }
        }

        public string FullName
        {
            get { return directory.FullName; }
        }

        public void Refresh()
        {
            directory.Refresh();
        }

        public IFileInfo[] GetFiles( string searchPattern, SearchOption searchOption )
        {
            // Each System.IO.FileInfo found is wrapped in this namespace's FileInfo;
            // AllDirectories makes the search recurse into subfolders.
            return
                directory.GetFiles( searchPattern, searchOption ).Select( f => new FileInfo( f ) ).ToArray();
        }
    }
}
