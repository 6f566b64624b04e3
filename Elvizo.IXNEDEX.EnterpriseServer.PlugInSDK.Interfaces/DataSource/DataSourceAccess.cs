/*
 * Declares the access modes Read (0) and Write (1), passed to
 * IDataSourceService.FindDataSourceItems.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
	public enum DataSourceAccess
	{
		Read,
		Write
	}
}
