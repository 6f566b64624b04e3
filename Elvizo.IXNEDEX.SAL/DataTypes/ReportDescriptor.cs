/*
 * Carries a short summary of a report (its id, name and output format) as plain field-backed
 * properties with no validation or change notification; all three read null until assigned.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ReportDescriptor
    {
        #region Private variables

        private string _id;
        private string _name;
        private string _outputFormat;
        #endregion

        #region public interface
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string outputFormat
        {
            get { return _outputFormat; }
            set { _outputFormat = value; }
        }
        #endregion
    }
}
