/*
 * Base field: a name, a type name, a Locale and a pattern string.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class Field
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public Locale Locale { get; set; }

        public string Pattern { get; set; }
    }
}
