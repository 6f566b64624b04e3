using System.Collections.Generic;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// This interface is implemented by activities that support on/off 
    /// IActivityControlFilesModel or control file properties.
    /// </summary>
    public interface IActivityControlFilesModel
    {
        /// <summary>
        /// this is a dictionary whose key is a literal string of the controlfile count
        /// Name is the first element a procnode options array for the same activity. 
        /// </summary>
        Dictionary<string, string> ControlFiles { get; set; }
    }
}
