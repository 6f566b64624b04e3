/*
 * Holds the settings for producing a report from a dataflow definition: the default output format,
 * whether a snapshot is stored, and whether, where and how the output is archived. Every property
 * is a plain getter and setter over a private field, with no validation and no change
 * notification. The booleans read false and the strings read null until they are assigned.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ReportConfiguration
    {
		
        #region Private variables

        private string _dataflowDefinitionId;
        private string _defaultOutputFormat;
        private bool _storeSnapshot;
        private bool _archiveReport;
        private bool _archiveOverwriteExisting;
        /// <summary>
        /// Kept as a raw int, and nothing here checks or interprets its bits, so callers decide
        /// what each bit means.
        /// </summary>
        private int _archiveOutputFilenameTemplateBitmask;
        private string _archivePath;
        #endregion

        #region public interface
        public string dataflowDefinitionId
        {
            get { return _dataflowDefinitionId; }
            set { _dataflowDefinitionId = value; }
        }
        public string defaultOutputFormat
        {
            get { return _defaultOutputFormat; }
            set { _defaultOutputFormat = value; }
        }
        public bool storeSnapshot
        {
            get { return _storeSnapshot; }
            set { _storeSnapshot = value; }
        }
        public bool archiveReport
        {
            get { return _archiveReport; }
            set { _archiveReport = value; }
        }
        public bool archiveOverwriteExisting
        {
            get { return _archiveOverwriteExisting; }
            set { _archiveOverwriteExisting = value; }
        }
        public int archiveOutputFilenameTemplateBitmask
        {
            get { return _archiveOutputFilenameTemplateBitmask; }
            set { _archiveOutputFilenameTemplateBitmask = value; }
        }
        public string archivePath
        {
            get { return _archivePath; }
            set { _archivePath = value; }
        }
		
        #endregion
    }
}
