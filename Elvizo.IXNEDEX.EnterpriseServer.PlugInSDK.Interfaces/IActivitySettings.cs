namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// This interface is implemented by activities that support read and write Setting and Common Setting properties.
    /// </summary>
    public interface IActivitySettings
    {
        /// <summary>
        /// Name value is the first element a procnode options array.
        /// this is a shared property. It use to store string of java name/value pairs, where each name/value is separated by a semicolon.
        /// </summary>
        string Settings { get; set; }
    }
}
