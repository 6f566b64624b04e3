/*
 * An XML field located by an XPath, with a flag for whether it is included.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class XMLField : Field
    {
        public string XPath { get; set; }

        public bool Included { get; set; }
    }
}
