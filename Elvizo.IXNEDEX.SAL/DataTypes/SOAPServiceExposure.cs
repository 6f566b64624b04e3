namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Holds info about consuming procedure or view using Web Service with SOAP
    /// (it is described by WSDL).
    /// </summary>
    public class SOAPServiceExposure : ServiceExposure
    {

        // change notification mechanism
        public event PropertyEventHandler PropertyChanged;

        private string _operationName;

        /// <summary>
        /// Gets or sets operation name.
        /// </summary>
        /// <value>Operation name.</value>
        public string operationName
        {
            get
            {
                return _operationName;
            }
            set
            {
                // Raises PropertyChanged on every assignment, even when the operation name is
                // unchanged; no value is validated.
                _operationName = value;
                OnPropertyChanged(new PropertyEventArgs(
                                      PropertyEventArgs.Property.operationName));
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

    }
}
