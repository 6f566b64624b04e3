using System;
using System.Collections.Generic;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
    /// <summary>
    /// This service communicates with the File Server that hosts Management Console Services in order to manage 
    /// data source connections and data source services.  Instances of this service are intended to only be instantiated by 
    /// and used by the ServiceFacade in order to provide Just-in-Time connections.  Each time an instance of this class 
    /// is instantiated by the ServiceFacade it operates off 
    /// of the most recently updated File Service Connection in order to ensure communications remain "live".
    /// </summary>
    public class DataSourceService
    {
        /// <summary>
        /// This is the delegate that this service will use to communicate with the SAL service.
        /// </summary>
        private readonly IDataSourceManager dataSourceManager;

        /// <summary>
        /// Constructs a new instance of this service and initializes it with default data.
        /// </summary>
        [Obsolete("This method should never be called directly.  Use ServiceFacade.Instance.DataSourceService instead.")]
        public DataSourceService()
        {
            dataSourceManager = new DataSourceManager();
        }

        /// <summary>
        /// Constructs a new instance of this service and initializes it with given IDataSourceManager. Used to
        /// share serverInfo with a DataSource
        /// </summary>
        /// <param name="mgr">Service hook to give this instance.</param>
        public DataSourceService(IDataSourceManager mgr)
        {
            dataSourceManager = mgr;
        }

        /// <summary>
        /// This operation creates a new data source connection instance to the hosting File Server of the DataSourceService that uses the name passed in as an argument to this 
        /// operation.  If an existing data source connection instance has already been persisted within the storage area of the File Server hosting the  
        /// DataSourceService then the operation will not create a new connection and will return false.  The name is the unique identifier
        /// used by the File Server to determine if an connection instance exists that has been persisted as part of his service set up process.  
        /// The DataSourceService.NewConnection method uses the name attribute of the connection instance provided as part of the argument set to identify 
        /// whether or not an existing data source connection instance exists.  If a new connection instance is provided that has a name using the same 
        /// name for an existing connection the service will throw a DataSourceServiceException.  
        /// </summary>
        /// <param name="connection">This is the name of the connection instance to create.  If the name of the connection is not unique with respect
        /// to the existing data connection instances persisted with the hosting File Server of the ResourceConfigurationService then an 
        /// exception will be encountered.  </param>
        /// <exception cref="DataSourceServiceException">This type of exception will be thrown when the service receives a 
        /// request to create a new connection instance with the same name as an existing connection instance that
        /// has been defined and persisted within the same institution as the DataSourceService.</exception>
        public void CreateConnection(DataSourceConnection connection)
        {
            dataSourceManager.createConnection(connection);
        }

        /// <summary>
        /// This operation removes the data source connection instance from the hosting File Server of the DataSourceService that uses the name passed in as an argument to this 
        /// operation.  If an existing connection instance has already been persisted within the storage area of the File Server hosting the  
        /// DataSourceService then the operation will remove the connection instance to persistently store it in the File Server.
        /// </summary>
        /// <param name="name">This is the name of the connection instance to remove.  If the name of the connection that is being used is not existing
        ///  with respect to the existing connection instances persisted with the hosting File Server of the DataSourceService then an exception 
        ///  will be encountered.</param>
        /// <exception cref="DataSourceServiceException">This type of exception will be thrown when the service receives a 
        /// request to remove a connection instance with a name that does not exist as an existing connection instance that 
        /// has been defined and persisted within the same institution as this service.</exception>        
        public void DeleteConnection(string name)
        {
            dataSourceManager.deleteConnection(name);
        }

        /// <summary>
        /// This operation modifies the data source connection instance within the hosting File Server of the DataSourceService that uses the name passed in as an argument to this 
        /// operation.  If an existing data source connection instance has already been persisted within the storage area of the File Server hosting the  
        /// DataSourceService then the operation will modify the connection instance as a new connection connection in the File Server.
        /// </summary>
        /// <param name="connection">This is the name of the connection instance to create.  If the name of the connection is not unique with respect
        /// to the existing data connection instances persisted with the hosting File Server of the DataSourceServic then an 
        /// exception will be encountered.  
        /// </param>
        /// <exception cref="DataSourceServiceException">This type of exception will be thrown when the service receives a 
        /// request to update a new connection instance.</exception>
        public void UpdateConnection(DataSourceConnection connection)
        {
            dataSourceManager.updateConnection(connection);
        }

        /// <summary>
        /// This operation tests the data source connection instance within the hosting File Server of the DataSourceService that uses the name passed in as an argument to this 
        /// operation.  If an existing data source connection instance has already been persisted within the storage area of the File Server hosting the  
        /// DataSourceService then the operation will test the connection instance as a new connection connection in the File Server.
        /// </summary>
        /// <param name="connection">This is the name of the connection instance to test.  If the name of the connection is not unique with respect
        /// to the existing data connection instances persisted with the hosting File Server of the DataSourceService then an 
        /// exception will be encountered.</param>
        public void TestConnection(DataSourceConnection connection)
        {
            dataSourceManager.TestConnection(connection);
        }

        /// <summary>
        /// This operation accepts a connection name as input and will external data source connection instance as output.  If the name of
        /// connection does not corresond to an persisted connection name then an exception will be thrown.  To obtain the collection of
        /// names that current exist within the persistent repository for connection instances maintained by the File Server subject of this 
        /// service, use the GetConnectionNames operation.
        /// </summary>
        /// <param name="name">This is the name of the data source connection instance that is to be retrieved before being used.</param>
        /// <returns>This instance reflects the definition of the connection identified by the input reference.</returns>
        public DataSourceConnection GetConnectionByName(string name)
        {
            return dataSourceManager.getConnectionByName(name);
        }

        /// <summary>
        /// This operation is used to retrieve the data source connection instance names that are currently defined for the 
        /// File Server associated with this service.
        /// </summary>
        /// <returns>This returns an array of strings that each reflects the uniquely identifying name of a data source connection
        /// instance that has been persisted by the hosting File Server for this service.</returns>
        public List<string> GetConnectionNames()
        {
            List<string> connectionNames = new List<string>();

            string[] serverNames = dataSourceManager.GetConnectionNames();

            if (serverNames != null && serverNames.Length > 0)
            {
                connectionNames.AddRange(serverNames);
            }

            return connectionNames;
        }


        /// <summary>
        /// This operation is used to retrieve the data source connection instance names that are currently defined for the 
        /// File Server associated with this service.
        /// </summary>
        /// <returns>This returns an array of strings that each reflects the uniquely identifying name of a data source connection
        /// instance that has been persisted by the hosting File Server for this service.</returns>
        public DataSourceConnectionCollection GetConnections()
        {
            var connections = new DataSourceConnectionCollection();
            // This throws if the manager returns null, because foreach requires a non-null
            // sequence. GetConnectionNames checks for null, but this method does not.
            foreach( var connection in dataSourceManager.getConnections() ) { connections.Add( connection ); }
            return connections;
        }

        /// <summary>
        /// This operation is used to retrieve the data source drivers that are currently defined for the 
        /// File Server associated with this service.
        /// </summary>
        /// <returns>This returns an array of strings that each reflects the uniquely identifying name of a data source connection
        /// instance that has been persisted by the hosting File Server for this service.</returns>
        public List<DataSourceDriver> GetDataSourceDrivers()
        {
            var dataSourceDrivers = new List<DataSourceDriver>();
            // As with GetConnections, a null array from the manager causes this to throw rather
            // than return an empty list.
            foreach (var driver in dataSourceManager.getDataSourceDrivers()) { dataSourceDrivers.Add(driver); }
            return dataSourceDrivers;
        }

        /// <summary>
        /// Retrieves the data source driver that corresponds with the specified name.
        /// </summary>
        /// <param name="arg0">The name of the data source driver to get.</param>
        /// <returns>Returns the data source driver matching the specified name, this object will be null if a data source driver
        /// cannot be found that corresponds with the specified name.</returns>
        public DataSourceDriver GetDataSourceDriver(string arg0)
        {
            return dataSourceManager.getDataSourceDriver(arg0);
        }

		/// <summary>
		/// Retrieves the entity metadata for the entity specified by the entityName argument.
		/// If the dataConnectionName parameter is left null or empty, then the default connection
		/// will be used.  If no connections are specified in the dataConnectionName parameter and no
		/// default connection has been established, then no metadata will be returned.  The schema
		/// of the returned DataSourceEntity object, will be encoded in XML utilizing the IXNEDEX R3 format.
		/// </summary>
		/// <param name="dataSourceConnectionName">The name of the data source connection.  If this value is null or empty, 
		/// the the default connection will be utilized.</param>
		/// <param name="entityName">The name of the entity to retrieve.</param>
		/// <returns>Returns the metadata as specified in the parameters.</returns>
		/// <remarks>This method is not supported in version R3.5.0.</remarks>
		public DataSourceEntity GetEntityMetaData(string dataSourceConnectionName, string entityName)
		{
			return dataSourceManager.getEntityMetadata(dataSourceConnectionName, entityName);
		}

        public DataSourceItemCollection FindDataSourceItems(string dataSourceConnectionName, string path, string filter, DataSourceAccess access)
        {
            var items = new DataSourceItemCollection();
            // The access enum is sent to the manager as its underlying integer value.
            foreach (var item in dataSourceManager.findDataSourceItems(dataSourceConnectionName, path, filter, (int)access)) { items.Add(item); }
            return items;
        }

        public string getQuoteIdentifier(string connection)
        {
            return dataSourceManager.getQuoteIdentifier(connection);
        }
    }
}
