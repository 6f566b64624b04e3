/*
 * Defines web-service proxies that bind themselves to the current connection as they are built.
 * Each constructor calls the connection's InitWebClient with the Platform gateway and the
 * service's path, and all the proxies here use that gateway. A second namespace repeats four of
 * these proxies as internal subclasses under the same simple names.
 */
namespace Elvizo.IXNEDEX.SAL.AuthorizedServices
{
    // Proxies bound to the connection: each constructor names the gateway and path of its service.

    public class AccountService : global::Elvizo.IXNEDEX.WebServiceProxies.Account.AccountService
    {
        public AccountService()
        {
            // Binding happens in the constructor, so a new AccountService is ready to call with no
            // further setup; the path is appended to the connection's host and port.
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Platform, "/services/Account");
        }
    }

    public class AclService : global::Elvizo.IXNEDEX.WebServiceProxies.Acl.AclService
    {
        public AclService()
        {
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Platform, "/services/Acl");
        }
    }

    public class FolderService : global::Elvizo.IXNEDEX.WebServiceProxies.Folders.FolderService
    {
        public FolderService()
        {
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Platform, "/services/Folders");
        }
    }

    public class LocalSystemService : global::Elvizo.IXNEDEX.WebServiceProxies.LocalSystem.LocalSystemService
    {
        public LocalSystemService()
        {
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Platform, "/services/LocalSystem");
        }
    }

    public class FileServerService : global::Elvizo.IXNEDEX.WebServiceProxies.FileServerService.FileServerService
    {
        public FileServerService()
        {
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Platform, "/services/FileServerService");
        }
    }

    public class ProductResourceConfigurationManagerService : global::Elvizo.IXNEDEX.WebServiceProxies.ProductResourceConfiguration.ProductResourceConfigurationService
    {
        public ProductResourceConfigurationManagerService()
        {
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Platform, "/services/ProductResourceConfiguration");
        }
    }

    public class ServerInformationService : global::Elvizo.IXNEDEX.WebServiceProxies.Server.ServerInformationService
    {
        public ServerInformationService()
        {
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Platform, "/services/Server");
        }
    }
}

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    // The managers of this namespace name these authorized services by their simple names, which
    // would otherwise bind to the public services of the same names one namespace up.
    internal class AclService : AuthorizedServices.AclService { }
    /// <summary>
    /// Like the other three internal subclasses, this is empty and only inherits the public proxy's
    /// constructor, so it binds to the same gateway and path as that proxy.
    /// </summary>
    internal class FolderService : AuthorizedServices.FolderService { }
    internal class LocalSystemService : AuthorizedServices.LocalSystemService { }
    internal class FileServerService : AuthorizedServices.FileServerService { }
}
