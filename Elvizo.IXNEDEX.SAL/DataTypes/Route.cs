/*
 * Names a route and links it to a Connection, reporting changes to either through the
 * OnPropertyChanged method it inherits from PersistentObject.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class Route : PersistentObject
    {

        #region Private variables

        internal Connection _connection = null;
        internal string _name = null;
        #endregion

        #region Public interface

        public Route() : base()
        {
            // This area intentionally left empty...
        }

        public Connection connection
        {
            get { return _connection; }
            set
            {
                // The object casts force a reference comparison that skips any == overload on
                // Connection, so a change is raised only when a different instance or null is
                // assigned.
                if ((object)_connection != (object)value)
                {
                    _connection = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.connection));
                }
            }
        }
        public string name
        {
            get { return _name; }
            set
            {
                // Unlike connection, name notifies on every assignment, even when the same text is
                // set again.
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }
        #endregion
    }
}
