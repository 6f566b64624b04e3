/*
 * XML writer settings on top of the reader ones: namespace prefixes, multi-file output keyed by a
 * field, and a runtime XSD location with a flag to generate the schema.
 */
using System.Collections.Generic;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class XMLStreamDataSourceWriterConfiguration : XMLStreamDataSourceReaderConfiguration
    {
        public KeyValuePair<string, string>[] PrefixNamespaceArray { get; set; }

        public bool EnableMultiFile { get; set; }

        public string MultiFileField { get; set; }

        public string RuntimeXSDHost { get; set; }

        public int RuntimeXSDPort { get; set; }

        public string RuntimeXSDProtocol { get; set; }

        public string RuntimeXSDPath { get; set; }

        public bool GenerateSchemaAtRuntime { get; set; }

        /// <summary>
        /// Runs after the XML reader defaults, then empties the runtime XSD location and sets its
        /// port to 0.
        /// </summary>
        public XMLStreamDataSourceWriterConfiguration()
        {
            RuntimeXSDPort = 0;
            RuntimeXSDHost = string.Empty;
            RuntimeXSDProtocol = string.Empty;
            RuntimeXSDPath = string.Empty;
        }
    }
}
