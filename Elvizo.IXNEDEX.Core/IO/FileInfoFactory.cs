/*
 * Builds IFileInfo wrappers from paths for code that takes an IFileInfoFactory.
 */
namespace Elvizo.IXNEDEX.Core.IO
{
    public class FileInfoFactory : IFileInfoFactory
    {
        public IFileInfo Create( string file )
        {
            return new IO.FileInfo( new global::System.IO.FileInfo( file ) );
        }
    }
}
