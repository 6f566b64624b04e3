using System;

using Elvizo.IXNEDEX.SAL.Mapping;
using Elvizo.IXNEDEX.SAL.Mapping.Data.Generation;
using Elvizo.IXNEDEX.SAL.Mapping.Filtering;
using Elvizo.IXNEDEX.SAL.Services;
using Elvizo.IXNEDEX.WebServiceProxies;

namespace Elvizo.IXNEDEX.SAL
{
    /// <summary>
    /// Hands out the connection and one shared instance of each service, and maps client data types
    /// to proxy types and back. Services are made on first use: each proxy reads the facade while it
    /// is built.
    /// </summary>
    public class ServiceFacade
    {
        private const string ClientNamespace = "Elvizo.IXNEDEX.SAL.DataTypes";
        private static readonly object sync = new object();
        private static ServiceFacade instance;

        private readonly ObjectMapper mapper = new ObjectMapper();
        private readonly string proxyAssembly = typeof(WebServiceManager).Assembly.FullName;
        private readonly string clientAssembly = typeof(ServiceFacade).Assembly.FullName;

        private IAccountManagerService accountService;
        private ITokenService tokenService;
        private ILocalSystemService localSystemService;
        private FileServerService fileServerService;
        private IServerService serverService;
        private IFolderService folderServices;
        private AclService aclService;
        private ProductResourceConfigurationService productResourceConfigurationService;

        private ServiceFacade()
        {
            Connection = new ConnectionManager();
            mapper.DataGenerators = new IDataGenerator[] { new SALGenerator() };
            mapper.NameFilter = new SALNameFilter();
        }

        public static ServiceFacade Instance
        {
            get
            {
                lock (sync)
                    return instance ?? (instance = new ServiceFacade());
            }
        }

        public ConnectionManager Connection { get; private set; }

        public IAccountManagerService AccountService
        {
            get { lock (this) return accountService ?? (accountService = new AccountManagerService()); }
            set { lock (this) accountService = value; }
        }

        public ITokenService TokenService
        {
            get { lock (this) return tokenService ?? (tokenService = new TokenService()); }
        }

        public ILocalSystemService LocalSystemService
        {
            get { lock (this) return localSystemService ?? (localSystemService = new LocalSystemService()); }
        }

        public FileServerService FileServerService
        {
            get { lock (this) return fileServerService ?? (fileServerService = new FileServerService()); }
        }

        public IServerService ServerService
        {
            get { lock (this) return serverService ?? (serverService = new ServerService()); }
        }

        public IFolderService FolderServices
        {
            get { lock (this) return folderServices ?? (folderServices = new FolderService()); }
        }

        public AclService AclService
        {
            get { lock (this) return aclService ?? (aclService = new AclService()); }
        }

        public ProductResourceConfigurationService ProductResourceConfigurationService
        {
            get { lock (this) return productResourceConfigurationService ?? (productResourceConfigurationService = new ProductResourceConfigurationService()); }
        }

        /// <summary>
        /// Converts a client object to the proxy type of the same name in the given proxy namespace.
        /// </summary>
        public object ConvertToWS(object o, string ns)
        {
            return mapper.Convert(o, ns, proxyAssembly);
        }

        /// <summary>
        /// Converts a proxy object to the client data type of the same name.
        /// </summary>
        public object ConvertToOM(object o)
        {
            return mapper.Convert(o, ClientNamespace, clientAssembly);
        }

        /// <summary>
        /// Converts a proxy array to a client array; a null array gives an empty one of elementType.
        /// </summary>
        public object ConvertArrayToOM(object array, Type elementType)
        {
            if (array == null)
                return Array.CreateInstance(elementType, 0);
            return ConvertToOM(array);
        }
    }
}
