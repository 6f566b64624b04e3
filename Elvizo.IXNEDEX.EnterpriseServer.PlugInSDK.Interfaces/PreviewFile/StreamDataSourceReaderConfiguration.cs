/*
 * Base settings for stream readers: location, encoding, header and column-count handling, sort
 * settings and per-field trimming.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class StreamDataSourceReaderConfiguration : DataSourceReaderConfiguration
    {
        /// <summary>
        /// Defaults shared by subclasses: the encoding name, and semicolon and double quote as
        /// four-digit hex code units for the delimiter and qualifier properties.
        /// </summary>
        public const string CharEncodingUtf8 = "UTF-8";
        public const string SemicolonHex = "003B";
        public const string DoubleQuoteHex = "0022";

        public string Url { get; set; }

        public string Encoding { get; set; }

        public bool SkipFirstRow { get; set; }

        public bool StrictlyEnforceColumnCount { get; set; }

        public SortConfiguration SortConfiguration { get; set; }

        public bool OverrideDefaultSortConfiguration { get; set; }

        public StreamDataSourceReaderConfigurationEntry[] TrimFields { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string Protocol { get; set; }

        public string Path { get; set; }
    }
}
