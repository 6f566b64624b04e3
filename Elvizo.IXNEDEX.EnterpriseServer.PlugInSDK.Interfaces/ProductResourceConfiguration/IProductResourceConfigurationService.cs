/*
 * Declares a lookup that returns an array of resource configurations for a given server id,
 * product and module.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration
{
	public interface IProductResourceConfigurationService
	{
		ProductResourceConfiguration[] GetConfigurations(string serverId, string product, string module);
	}
}
