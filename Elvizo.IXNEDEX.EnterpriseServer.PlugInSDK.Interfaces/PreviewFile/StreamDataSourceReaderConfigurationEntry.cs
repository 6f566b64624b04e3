/*
 * Pairs a field key with a trim type and a ValueSpecified flag.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class StreamDataSourceReaderConfigurationEntry
    {
        public string Key { get; set; }

        public TrimType Value { get; set; }

        public bool ValueSpecified { get; set; }
    }
}
