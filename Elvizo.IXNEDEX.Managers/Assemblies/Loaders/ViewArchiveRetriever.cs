using System.Collections.Generic;
using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.Common.Applications.Console
{
    /// <summary>
    /// Supplies the view archives the console loaders download.
    /// </summary>
    public interface IViewArchiveRetriever
    {
        List<ViewArchive> ViewResourceArchives { get; }
    }
}

namespace Common.Applications.Console
{
    public static class ConsoleFileHelper
    {
        /// <summary>
        /// Name of the mutex that serializes downloads into the client cache across processes.
        /// </summary>
        public const string CONSOLE_MUTEX_NAME = "Elvizo.IXNEDEX.ConsoleFileDownload";
    }
}
