/*
 * Describes one column used for sorting: its name, sort order, a numeric data type and whether its
 * content is trimmed. Each setter stores the value and then raises PropertyChanged for that
 * property on every assignment, even an unchanged one.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class SortColumn
    {
        /// <summary>
        /// These are the two values named for trim, and a new SortColumn starts with TRIM.
        /// </summary>
        public static readonly string TRIM = "TRIM";
        public static readonly string NONE = "NONE";

        #region Private variables

        private string _name;
        /// <summary>
        /// order and type are raw ints, and nothing here checks their range.
        /// </summary>
        private int _order;
        private int _type;
        private string _trim = TRIM;
        #endregion

        #region Public interface

        public event PropertyEventHandler PropertyChanged;

        public SortColumn() : base()
        {
            // This area intentionally left empty...
        }

        public string name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }
        public int order
        {
            get { return _order; }
            set
            {
                _order = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.order));
            }
        }
        /// <value>
        /// The type of data found in the sorted column.
        /// </value>
        public int type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.type));
            }
        }
        /// <summary>
        /// Trim or preserve the full content of the sorted column.
        /// </summary>
        /// <remarks> Valid values are TRIM and NONE. </remarks>
        public string trim
        {
            get { return _trim; }
            set
            {
                // Any string is stored as given; only TRIM and NONE are named as valid values in
                // the remarks.
                _trim = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.trim));
            }
        }
        #endregion
        #region Notification methods

        /// <summary>
        /// Checking for subscribers first keeps the setters from throwing when nobody listens.
        /// </summary>
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
    }
}
