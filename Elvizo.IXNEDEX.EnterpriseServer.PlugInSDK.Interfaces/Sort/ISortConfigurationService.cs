/*
 * Declares retrieval of the sort options and of their configuration bounds.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Sort
{
	public interface ISortConfigurationService
	{
		SortOptionsDescriptor GetSortConfiguration();
		SortConfigurationBounds GetSortConfigurationBounds();
	}
}
