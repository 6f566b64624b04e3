/*
 * Describes a service by its name alone.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ServiceProductService
{
    public class ServiceDescriptor
    {
        public string Name { get; set; }
    }
}
