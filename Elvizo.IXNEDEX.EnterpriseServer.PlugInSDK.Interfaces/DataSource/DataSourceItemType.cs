/*
 * Lists five kinds of data source item, numbered implicitly from Table (0) to Folder (4).
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
	public enum DataSourceItemType
	{
		Table,
		View,
		Procedure,
		Schema,
		Folder
	}
}
