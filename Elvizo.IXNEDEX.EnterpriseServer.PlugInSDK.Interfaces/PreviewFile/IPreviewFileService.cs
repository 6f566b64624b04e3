/*
 * Declares two calls on a stream reader configuration: one previews file content and the other
 * detects field data types.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
	public interface IPreviewFileService
	{
		PreviewResponse PreviewFile(StreamDataSourceReaderConfiguration config);
		FieldsDataTypeResponse DetectType(StreamDataSourceReaderConfiguration config);
	}
}
