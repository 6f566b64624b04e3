/*
 * Holds one report template parameter (its name, description, default value and value class name)
 * as plain string properties with no change notification.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ReportTemplateParameter
    {
		public string defaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string valueClassname
        {
            get { return _valueClassname; }
            set { _valueClassname = value; }
        }




		// Private class data.
        private string _defaultValue = string.Empty;
        /// <summary>
        /// Like _defaultValue above, every backing field starts as an empty string, so an unset
        /// parameter reads as empty text rather than null.
        /// </summary>
        private string _desc = string.Empty;
        private string _name = string.Empty;
        private string _valueClassname = string.Empty;
    }
}
