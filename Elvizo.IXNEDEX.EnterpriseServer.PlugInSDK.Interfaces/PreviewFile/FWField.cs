/*
 * A fixed-width field located by start position and length, with an optional packed-decimal flag.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class FWField : Field
    {
        public int StartPosition { get; set; }

        public int Length { get; set; }

        public bool IsPackedDecimal { get; set; }
    }
}
