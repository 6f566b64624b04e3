/*
 * Pairs a column name with a trim mode and raises PropertyChanged whenever either is set, even to
 * the same value. The mode starts as TRIM, and NONE is the other constant shown, but the setter
 * accepts any string.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// This class specifies whether a particular tabular column should be trimmed or not.
    /// </summary>
    public class TrimColumn
    {
        //constants
        public static readonly string TRIM = "TRIM";
        /// <summary>
        /// These are static readonly rather than const, so other assemblies read the value at run
        /// time instead of copying it in at compile time.
        /// </summary>
        public static readonly string NONE = "NONE";

        //private member variables
        private string _name;
        private string _trim = TRIM;

        //Public properties
        public event PropertyEventHandler PropertyChanged;

        public string name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }
    

        public string trim
        {
            get { return _trim; }
            set
            {
                _trim = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.trim));
            }
        }


        /// <summary>
        /// Handlers tell the two changes apart by the Property.name or Property.trim tag in the
        /// event arguments.
        /// </summary>
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}
