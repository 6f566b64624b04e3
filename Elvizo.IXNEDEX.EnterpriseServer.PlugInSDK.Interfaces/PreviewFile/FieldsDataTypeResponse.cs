/*
 * Carries one data type string per field. The default constructor leaves the array null, and the
 * other stores the given array as it is.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class FieldsDataTypeResponse
    {
        public string[] fieldDataType { get; set; }

        public FieldsDataTypeResponse()
        {
            fieldDataType = null;
        }

        public FieldsDataTypeResponse(string[] values)
        {
            fieldDataType = values;
        }
    }
}
