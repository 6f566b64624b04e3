/*
 * Passes a stream data-source reader configuration to one FileServerRuntimeService proxy. It
 * returns either parsed preview records or detected field data types exactly as the proxy produces
 * them. The configuration object goes over as given, with no SAL conversion in either direction.
 */
using log4net;

using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.WebServiceProxies.FileServerRuntime;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
	/// <summary>
	/// Summary description for FileServerRuntimeManager.
	/// </summary>
	internal class FileServerRuntimeManager
	{
		#region private members
		private readonly FileServerRuntimeService service;
		#endregion private members
		
		public FileServerRuntimeManager()
		{
			service = new FileServerRuntimeService();
		}

		public PreviewResponse ParseRecords(StreamDataSourceReaderConfiguration config)
		{
			return service.parseRecords(config);
		}

		public FieldsDataTypeResponse GetDataType(StreamDataSourceReaderConfiguration config)
		{
			return service.getDataType(config);
		}
	}
}
