/*
 * Wraps a single version string and raises PropertyChanged with Property.version on every set,
 * including when the value does not change.
 */
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class Version
    {
        // change notification mechanism
        public event PropertyEventHandler PropertyChanged;

        internal string _version;

        /// <summary>
        /// _version stays null until the property is first set.
        /// </summary>
        public Version() { }

        ///<exclude />
        public string version
        {
            get { return _version; }
            set
            {
                _version = value;
                OnPropertyChanged(new PropertyEventArgs(
                    PropertyEventArgs.Property.version));
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

    }
}
