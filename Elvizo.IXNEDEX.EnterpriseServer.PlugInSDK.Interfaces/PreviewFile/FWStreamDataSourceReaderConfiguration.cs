/*
 * Fixed-width reader settings that add a record length.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class FWStreamDataSourceReaderConfiguration : StreamDataSourceReaderConfiguration
    {
        public const int DefaultRecordLength = 200;

        public int RecordLength { get; set; }

        /// <summary>
        /// Sets a record length of 200, UTF-8 encoding, port 0, and an empty host, path and
        /// protocol.
        /// </summary>
        public FWStreamDataSourceReaderConfiguration()
        {
            RecordLength = DefaultRecordLength;
            Encoding = CharEncodingUtf8;
            Port = 0;
            Host = string.Empty;
            Path = string.Empty;
            Protocol = string.Empty;
        }
    }
}
