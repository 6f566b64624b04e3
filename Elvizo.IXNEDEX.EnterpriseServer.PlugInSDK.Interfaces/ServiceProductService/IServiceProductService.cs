/*
 * Declares one call that returns service descriptors as an array.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ServiceProductService
{
	public interface IServiceProductService
	{
		ServiceDescriptor[] GetServices();
	}
}
