/*
 * CSV reader settings whose delimiter, text qualifier and line separator are held as hex strings.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class CSVStreamDataSourceReaderConfiguration : StreamDataSourceReaderConfiguration
    {
        public string DelimiterAsHex { get; set; }

        public string TextQualifierAsHex { get; set; }

        public string LineSeparatorAsHex { get; set; }

        /// <summary>
        /// Defaults to UTF-8, a semicolon delimiter, a double-quote qualifier, no line separator,
        /// the first row read and a strict column count, with empty endpoint strings and port 0.
        /// </summary>
        public CSVStreamDataSourceReaderConfiguration()
        {
            Port = 0;
            Host = string.Empty;
            Path = string.Empty;
            Protocol = string.Empty;
            Encoding = CharEncodingUtf8;
            DelimiterAsHex = SemicolonHex;
            LineSeparatorAsHex = string.Empty;
            TextQualifierAsHex = DoubleQuoteHex;
            SkipFirstRow = false;
            StrictlyEnforceColumnCount = true;
        }
    }
}
