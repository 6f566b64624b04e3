using System.Collections.Specialized;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Standard means to get and set options to/from a <see cref="ProcNode"/> component.
    /// </summary>
    public interface IDynamicOptions
    {
        /// <summary>
        /// Can hold several values under one key.
        /// </summary>
        NameValueCollection DynamicOptions { get; set; }
    }
}
