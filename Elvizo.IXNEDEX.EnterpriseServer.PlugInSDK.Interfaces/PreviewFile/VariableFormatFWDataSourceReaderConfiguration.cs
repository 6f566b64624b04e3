/*
 * Fixed-width reader settings for tagged records, with the tag's position, width and fields, plus
 * a line separator.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class VariableFormatFWDataSourceReaderConfiguration : FWStreamDataSourceReaderConfiguration
    {
        public const string DEFAULT_RECORD_TAG = "Record";

        public string RootTag { get; set; }

        public int TagStartPosition { get; set; }

        public int TagWidth { get; set; }

        public ITagField[] TagFields { get; set; }

        public string LineSeparatorAsHex { get; set; }

        /// <summary>
        /// Runs after the fixed-width defaults, then sets root tag "Record", tag start position 1,
        /// width 0 and an empty line separator.
        /// </summary>
        public VariableFormatFWDataSourceReaderConfiguration()
        {
            RootTag = DEFAULT_RECORD_TAG;
            TagWidth = 0;
            TagStartPosition = 1;
            LineSeparatorAsHex = string.Empty;
        }
    }
}
