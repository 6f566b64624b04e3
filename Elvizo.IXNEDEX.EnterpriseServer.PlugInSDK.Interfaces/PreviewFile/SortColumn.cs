/*
 * Describes one sort key by name, order and type codes, a trim mode and null precedence.
 */
using System;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    [Serializable]
    public class SortColumn
    {
        public string Name { get; set; }

        public int Order { get; set; }

        public int Type { get; set; }

        public bool TrimSpecified { get; set; }

        public TrimType Trim { get; set; }

        public string NullPrecedence { get; set; }
    }
}
