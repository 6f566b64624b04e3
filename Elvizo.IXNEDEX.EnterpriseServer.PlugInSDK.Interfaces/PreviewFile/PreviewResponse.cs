/*
 * The rows returned by a preview, held as an array of records.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class PreviewResponse
    {
        public PreviewRecord[] Records { get; set; }
    }
}
