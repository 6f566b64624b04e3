/*
 * Fixed-width reader settings that add a line separator and trailing-space trimming.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class LSStreamDataSourceReaderConfiguration : FWStreamDataSourceReaderConfiguration
    {
        public string LineSeparatorAsHex { get; set; }

        public bool TrimTrailingSpaces { get; set; }

        /// <summary>
        /// Runs after the fixed-width defaults, then sets an empty separator and turns trimming on.
        /// </summary>
        public LSStreamDataSourceReaderConfiguration()
        {
            LineSeparatorAsHex = string.Empty;
            TrimTrailingSpaces = true;
        }
    }
}
