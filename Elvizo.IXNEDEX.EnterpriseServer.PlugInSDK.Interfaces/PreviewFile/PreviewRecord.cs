/*
 * Wraps one preview row's values, stored as the array passed to the constructor.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class PreviewRecord
    {
        public string[] Record { get; set; }

        public PreviewRecord(string[] values)
        {
            Record = values;
        }
    }
}
