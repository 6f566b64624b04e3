/*
 * CSV reader settings for tagged records, with the tag's position, width, prefix, fields and
 * delimiter.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class VariableFormatCSVDataSourceReaderConfiguration : CSVStreamDataSourceReaderConfiguration
    {
        public const string DEFAULT_RECORD_TAG = "Record";

        public string RootTag { get; set; }

        public int TagStartPosition { get; set; }

        public int TagWidth { get; set; }

        public string TagPrefix { get; set; }

        public ITagField[] TagFields { get; set; }

        public string TagDelimiterAsHex { get; set; }

        /// <summary>
        /// Runs after the CSV defaults, then sets root tag "Record", tag start position 1, width 0
        /// and a semicolon as the tag delimiter.
        /// </summary>
        public VariableFormatCSVDataSourceReaderConfiguration()
        {
            RootTag = DEFAULT_RECORD_TAG;
            TagWidth = 0;
            TagStartPosition = 1;
            TagDelimiterAsHex = SemicolonHex;
        }
    }
}
