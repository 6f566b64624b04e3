/*
 * Holds an account, a password, a list of service names and a URL, and each setter raises
 * PropertyChanged with its property tag. GetHostName derives a host string from the URL.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System.Xml.Serialization;

    public class HostedServerConfiguration
    {
        
        internal string _account;
        
        internal string _password;
        
        internal System.String[] _services;
        
        internal string _url;

        public string account
        {
            get
            {
                return this._account;
            }
            set
            {
                this._account = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.account));
            }
        }
        
        public string password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.password));
            }
        }
        
        public System.String[] services
        {
            get
            {
                return this._services;
            }
            set
            {
                // This is a reference comparison, so replacing an element inside the current
                // array, or assigning the same array again, raises nothing.
                if (this._services != value)
                {
                    this._services = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.services));
                }
            }
        }
        
        public string url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.url));
            }
        }
        public event PropertyEventHandler PropertyChanged;

        public HostedServerConfiguration()
        {
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        public string GetHostName()
        {
            string url = (string)_url.Clone();
            url = url.Trim();
            if ( url.StartsWith( "http://" ) )
                {
                url = url.Substring(7);
                }
            return url;
        }
    }
    
}
