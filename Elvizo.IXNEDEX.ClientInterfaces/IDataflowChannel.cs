using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.ClientInterfaces
{
    /// <summary>
    /// A link that joins an output port of one node to an input port of another.
    /// </summary>
    public interface IDataflowChannel
    {
        string ID { get; }
        IDataflowPort FromPort { get; set; }
        IDataflowPort ToPort { get; set; }
        /// <summary>
        /// Given one end of the channel, returns the port at the opposite end.
        /// </summary>
        IDataflowPort GetOtherPort(IDataflowPort port);
        /// <summary>
        /// Updates any child controls of the channel.
        /// </summary>
        void OnFieldChanged(FieldChangedEventArgs e);
    }
}
