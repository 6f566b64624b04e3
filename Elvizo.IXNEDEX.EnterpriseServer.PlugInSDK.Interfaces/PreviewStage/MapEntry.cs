/*
 * An untyped key and value pair, both held as object.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewStage
{
    public class MapEntry
    {
        public object Key { get; set; }

        public object Value { get; set; }
    }
}
