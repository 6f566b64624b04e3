/*
 * XML reader settings: the data stream plus a separate XSD location and encoding, XPaths, two
 * field lists, the repeating element and the root tag.
 */
using System.Collections.Generic;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class XMLStreamDataSourceReaderConfiguration : StreamDataSourceReaderConfiguration
    {
        public string XSDUrl { get; set; }

        public string XSDEncoding { get; set; }

        public string XSDHost { get; set; }

        public int XSDPort { get; set; }

        public string XSDProtocol { get; set; }

        public string XSDPath { get; set; }

        public string[] XPaths { get; set; }

        public XMLField[] XMLFields { get; set; }

        public List<IField> XmlFields { get; set; }

        public string RepeatingElement { get; set; }

        public string RootTag { get; set; }

        /// <summary>
        /// Defaults both the data and the XSD to UTF-8 and port 0 with an empty host, protocol and
        /// path, and leaves the repeating element and root tag empty.
        /// </summary>
        public XMLStreamDataSourceReaderConfiguration()
        {
            Encoding = CharEncodingUtf8;
            Port = 0;
            Host = string.Empty;
            Protocol = string.Empty;
            Path = string.Empty;
            XSDEncoding = CharEncodingUtf8;
            XSDPort = 0;
            XSDHost = string.Empty;
            XSDProtocol = string.Empty;
            XSDPath = string.Empty;
            RepeatingElement = string.Empty;
            RootTag = string.Empty;
        }
    }
}
