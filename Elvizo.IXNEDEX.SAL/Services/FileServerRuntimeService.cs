/*
 * Passes stream reader configurations to a FileServerRuntimeManager created with the service and
 * returns either a record preview or the detected field data types, unchanged from the manager.
 */
using log4net;

using Elvizo.IXNEDEX.SAL.Services.Internal;
namespace Elvizo.IXNEDEX.SAL.Services
{
	public class FileServerRuntimeService
	{
		private readonly FileServerRuntimeManager FileServerManager = new FileServerRuntimeManager();
		public WebServiceProxies.FileServerRuntime.PreviewResponse ParseRecords(WebServiceProxies.FileServerRuntime.StreamDataSourceReaderConfiguration config)
		{
			return FileServerManager.ParseRecords(config);
		}
		public WebServiceProxies.FileServerRuntime.FieldsDataTypeResponse GetDataType(WebServiceProxies.FileServerRuntime.StreamDataSourceReaderConfiguration config)
		{
			return FileServerManager.GetDataType(config);
		}
	}
}
