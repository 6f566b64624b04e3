/*
 * Makes the inherited product service proxy, on construction, hand itself, the Runtime gateway
 * type and the product API path to the shared facade connection's InitWebClient.
 */
using Elvizo.IXNEDEX.WebServiceProxies.ServiceProductService;

namespace Elvizo.IXNEDEX.SAL.AuthorizedServices
{
    public class RuntimeServiceProductService : ServiceProductService
    {
        public RuntimeServiceProductService()
        {
            ServiceFacade.Instance.Connection.InitWebClient(this, GatewayType.Runtime, "/productapi/ServiceProductService");
        }
    }
}
