/*
 * Describes a resource bundle by id, name, source, type and a list of location names. All of these
 * are plain field-backed properties with no validation or notification, and every value reads null
 * until assigned.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ResourceBundleDescriptor
    {
        private string _id;
        /// <summary>
        /// The setter stores the array reference itself, so later changes to the caller's array
        /// show through this property.
        /// </summary>
        private string[] _locationNames;
        private string _name;
        private string _source;
        private string _type;
		#region public interface
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string[] locationNames
        {
            get { return _locationNames; }
            set { _locationNames = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string source
        {
            get { return _source; }
            set { _source = value; }
        }
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion
    }
}
