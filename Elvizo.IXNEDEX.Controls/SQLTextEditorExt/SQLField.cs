/*
 * Holds one select-list column as the parser found it: the name written in the statement and an
 * optional second name given in braces after it. Both start empty rather than null, which the
 * parser's empty-string checks and StartsWith calls rely on.
 */
namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt
{
    public class SQLField
    {
        private string _dbFieldName;
        private string _stageFieldName;

        public SQLField()
        {
            _dbFieldName = string.Empty;
            _stageFieldName = string.Empty;
        }

        public string dbFieldName
        {
            get
            {
                return _dbFieldName;
            }
            set
            {
                _dbFieldName = value;
            }
        }

        public string stageFieldName
        {
            get
            {
                return _stageFieldName;
            }
            set
            {
                _stageFieldName = value;
            }
        }
    }
}
