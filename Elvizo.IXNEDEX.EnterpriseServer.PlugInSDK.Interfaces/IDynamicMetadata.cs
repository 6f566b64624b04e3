using System.Collections;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Supports dynamic meta data generation.
    /// </summary>
    /// <remarks>
    /// Clients are supposed to call these two methods when they need to require the meta data of a filter. This has the benefit of frequent filter meta data requirement can be cached.
    /// </remarks>
    public interface IDynamicMetadata
    {
        /// <summary>
        /// To gets meta data of an input port.
        /// </summary>
        /// <param name="portIndex">The 0-based zero port index</param>
        /// <returns><c>IMetaobjectImpl</c> object exposed by debug core.</returns>
        IList GetInputMetadata(int portIndex);

        /// <summary>
        /// To gets meta data of an output port.
        /// </summary>
        /// <param name="portIndex">The 0-based zero port index</param>
        /// <returns><c>IMetaobjectImpl</c> object exposed by debug core.</returns>
        IList GetOutputMetadata(int portIndex);
    }
}
