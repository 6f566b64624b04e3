namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Adds custom logic to meta data. Usually custom logic here is a hidden filter.
    /// </summary>
    public interface IConsumableMetadata
    {
        /// <summary>
        /// Tells clients whether the component uses up its input.
        /// </summary>
        bool ConsumeInput { get; }
    }
}
