/*
 * Wraps a System.IO.FileInfo behind IFileInfo and forwards Exists, FullName and Delete.
 */
namespace Elvizo.IXNEDEX.Core.IO
{
    public class FileInfo : IFileInfo
    {
        readonly global::System.IO.FileInfo file;

        public FileInfo( global::System.IO.FileInfo file )
        {
            this.file = file;
        }

        public bool Exists
        {
            // Cached by the framework object, and this wrapper has no Refresh.
            get { return file.Exists; }
        }

        public string FullName
        {
            get { return file.FullName; }
        }

        public void Delete()
        {
            file.Delete();
        }
    }
}
