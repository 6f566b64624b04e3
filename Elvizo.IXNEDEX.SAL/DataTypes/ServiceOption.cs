/*
 * Holds one named service option value and raises PropertyChanged only when a setter actually
 * changes the stored string.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ServiceOption
    {

        #region Private variables

        private string name;

        private string soValue;
        #endregion

        public event PropertyEventHandler PropertyChanged;

        #region Public interface

        public ServiceOption() : base()
        {
            // This area intentionally left empty...
        }

        public string Name
        {
            get { return this.name; }
            set
            {
                // String != compares text, so assigning "x" twice raises one notification, and
                // assigning null over null raises none.
                if (this.name != value)
                {
                    this.name = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
                }
            }
        }
        public string Value
        {
            get { return this.soValue; }
            set
            {
                if (this.soValue != value)
                {
                    this.soValue = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
                }
            }
        }
        #endregion
        #region Notification methods

        /// <summary>
        /// Subscribers are checked first, so with none attached the setters only store values.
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
