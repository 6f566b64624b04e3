/*
 * Carries a validation outcome: a success flag, error messages and ValidationError records. Errors
 * and Success raise PropertyChanged on every set and map to "errors" and "success".
 * ValidationErrors has neither a mapping nor notification.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ValidationResults
    {
        // change notification mechanism
        public event PropertyEventHandler PropertyChanged;

        internal string[] _errors;
        internal bool _success;

        [NameMapping("errors")]
        public string[] Errors
        {
            get { return _errors; }
            // The array is stored by reference, so changing its elements later raises no event.
            set {_errors=value;
            OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.errors)); }

        }

        [NameMapping("success")]
        public bool Success
        {
            get { return _success; }
            set { _success = value; OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.success)); }
        }

        public ValidationError[] ValidationErrors
        {
            get;
            set;
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}
