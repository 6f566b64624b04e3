using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;
using System;
using Spring.Caching;
using log4net;

namespace Elvizo.IXNEDEX.SAL.Services
{
    /// <summary>
    /// This service communicates with the File Server that hosts Management Console Services in order to manage 
    /// data server connections and data services connections.  Instances of this service are intended to only 
    /// be instantiated by and used by the ServiceFacade in order to provide Just-in-Time connections.  Each time an instance of this class 
    /// is instantiated by the ServiceFacade it operates off 
    /// of the most recently updated File Service Connection in order to ensure communications remain "live".
    /// </summary>
    public class DataService
    {
        /// <summary>
        /// This is our diagnostics logger instance.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DataService));

        /// <summary>
        /// This is the delegate that this service will use to communicate with the SAL service.
        /// </summary>
        private readonly IDataServerManager dataServerManager;

        /// <summary>
        /// Constructs a new instance of this service and initializes it with default data.
        /// </summary>
        [Obsolete("This method should never be called directly.  Use ServiceFacade.Instance.DataService instead.")]
        public DataService()
        {
            // This builds a private manager. The constructor that takes a manager instead lets the
            // server information be shared.
            dataServerManager = new DataServerManager();
        }

        /// <summary>
        /// Constructs a new instance of this service and initializes it with the given IDataServerManager.
        /// Used to share serverInfo with the DataServer.
        /// </summary>
        /// <param name="mgr">IDataServerManager used to configure this instance.</param>
        public DataService(IDataServerManager mgr)
        {
            dataServerManager = mgr;
        }

        /// <summary>
        /// This member indicates the data server ID reflecting the server ID of the client's current DataServer connection.
        /// </summary>
        public string DataServerID
        {
            get
            {
                // When no data server is available this returns an empty string rather than null.
                return IsDataServerValid() ? dataServerDiscovery.DataServerID : string.Empty;
            }
        }

        /// <summary>
        /// This member indicates the data server instance that can be used to facilitate boilerplate
        /// data server activities, such as data retrieval operations and any other activities
        /// exposed by the DataServer adapter instance.
        /// </summary>
        public IDataServer DataServer
        {
            get
            {
                // This may return null if no discovery object has been assigned yet.
                return dataServerDiscovery;
            }
        }

        /// <summary>
        /// Setter for DataServerDiscovery.  Used to distribute communications information about the
        /// Data Server.
        /// </summary>
        public DataServerDiscovery DataServerDiscovery
        {
            // The setter is the only way the discovery object is supplied. Until it is called,
            // IsDataServerValid stays false.
            set
            {
                dataServerDiscovery = value;
            }
        }

        /// <summary>
        /// This operation ensures that the current delegate to the data server has been properly initialized.  The only reasons that
        /// the data server delegate would NOT be initialized are as follows:
        /// 1)	The metadata service has not been properly prompted to establish connections to the data server and data service.
        /// 2)	There are no data servers in the system.
        /// If this method fails to identify a valid data server the client will return a message to the caller to ensure that the UI
        /// indicates to the user that r3dataserver is not available.
        /// </summary>
        /// <returns>This returns a boolean indicating whether or not the data server is available or not.  This will return
        /// true if the data server is available and available and available.</returns>
        public bool IsDataServerValid()
        {
            // The null check must come first, because reading IsAvailable on an unset discovery
            // object would throw.
            return (dataServerDiscovery != null)
                    && dataServerDiscovery.IsAvailable;
        }

        private DataServerDiscovery dataServerDiscovery;

        /// <summary>
        /// This operation will return an array of string indicating the names of the field separators
        /// available to create new DataService or DataSource connections.
        /// </summary>
        /// <returns>This returns an array of strings reflecting all of the data service's field separators.</returns>
        public Separator[] GetFieldSeparators()
        {
            return dataServerManager.GetFieldSeparators();
        }

        /// <summary>
        /// This is for the UI to save a field separator in persistence
        /// </summary>
        /// <param name="fieldSeparator"></param>
        public void SaveFieldSeparator(Separator fieldSeparator)
        {
            dataServerManager.SaveFieldSeparator(fieldSeparator);
        }

        /// <summary>
        /// This is for the UI to delete a filed separator from persistence.
        /// </summary>
        /// <param name="fieldSeparator"></param>
        public void DeleteFieldSeparator(Separator fieldSeparator)
        {
            // This calls the plural-named manager method, which is passed a single separator.
            dataServerManager.DeleteFieldSeparators(fieldSeparator);
        }

        /// <summary>
        /// This operation will return an array of string indicating the names of the record separators
        /// available to create new DataService or DataSource connections.
        /// </summary>
        /// <returns>This returns an array of strings reflecting all of the data service's record separators.</returns>
        public Separator[] GetRecordSeparators()
        {
            return dataServerManager.GetRecordSeparators();
        }

        /// <summary>
        /// This is for the UI to save a record separator in persistence
        /// </summary>
        /// <param name="recordSeparator"></param>
        public void SaveRecordSeparator(Separator recordSeparator)
        {
            dataServerManager.SaveRecordSeparator(recordSeparator);
        }

        /// <summary>
        /// This is for the UI to delete a filed record separator from persistence.
        /// </summary>
        /// <param name="recordSeparator"></param>
        public void DeleteRecordSeparator(Separator recordSeparator)
        {
            dataServerManager.DeleteRecordSeparator(recordSeparator);
        }

        /// <summary>
        /// This operation will return an array of string indicating the names of the text qualifiers
        /// available to create new DataService or DataSource connections.
        /// </summary>
        /// <returns>This returns an array of strings reflecting all of the data service's text qualifiers.</returns>
        public Separator[] GetTextQualifiers()
        {
            return dataServerManager.GetTextQualifiers();
        }

        /// <summary>
        /// This is for the UI to save a text qualifier in persistence
        /// </summary>
        /// <param name="textQualifier"></param>
        public void SaveTextQualifier(Separator textQualifier)
        {
            dataServerManager.SaveTextQualifier(textQualifier);
        }

        /// <summary>
        /// This is for the UI to delete a filed text qualifier from persistence.
        /// </summary>
        /// <param name="textQualifier"></param>
        public void DeleteTextQualifier(Separator textQualifier)
        {
            dataServerManager.DeleteTextQualifier(textQualifier);
        }
    }
}
