/*
 * Declares a method that takes a stream reader configuration and returns a schema as a string.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IVariableFormatFileRuntimeService
	{
		string GetSchema(StreamDataSourceReaderConfiguration inputConfig);
	}
}
