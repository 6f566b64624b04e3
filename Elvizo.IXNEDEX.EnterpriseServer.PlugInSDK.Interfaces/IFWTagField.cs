namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Places a tag field by its start position and length within a fixed-width record.
    /// </summary>
    public interface IFWTagField : ITagField, IField
    {
        int FieldStartPosition { get; set; }

        int FieldLength { get; set; }
    }
}
