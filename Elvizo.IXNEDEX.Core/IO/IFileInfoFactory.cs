/*
 * Lets callers obtain IFileInfo objects from paths without a fixed type.
 */
namespace Elvizo.IXNEDEX.Core.IO
{
    public interface IFileInfoFactory
    {
        IFileInfo Create( string file );
    }
}
