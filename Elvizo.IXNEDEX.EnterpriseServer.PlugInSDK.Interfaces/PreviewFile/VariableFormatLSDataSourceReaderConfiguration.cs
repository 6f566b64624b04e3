/*
 * Line-separated reader settings for tagged records, with the tag's position, width and fields.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class VariableFormatLSDataSourceReaderConfiguration : LSStreamDataSourceReaderConfiguration
    {
        public const string DEFAULT_RECORD_TAG = "Record";

        public string RootTag { get; set; }

        public int TagStartPosition { get; set; }

        public int TagWidth { get; set; }

        public ITagField[] TagFields { get; set; }

        /// <summary>
        /// Runs after the line-separated defaults, then sets root tag "Record", tag start position
        /// 1 and width 0.
        /// </summary>
        public VariableFormatLSDataSourceReaderConfiguration()
        {
            RootTag = DEFAULT_RECORD_TAG;
            TagWidth = 0;
            TagStartPosition = 1;
        }
    }
}
