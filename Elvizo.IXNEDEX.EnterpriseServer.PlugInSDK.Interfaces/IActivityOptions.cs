using System.Collections;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// This interface is implemented by activities that support IActivityOptions properties.
    /// </summary>
    public interface IActivityOptions
    {
        /// <summary>
        /// this is a hashtable with key/value pair format
        /// "$key$#$label$+$first_label_char$[$arg1$=$origValue$;$arg2$=$origValue$;..;$argN$=$origValue$],$honorFirstChar$;
        /// Name value is the first element a procnode options array hashtable for the same activity. 
        /// The same collection of options defined in the interactive form's options collection. 
        /// </summary>
        Hashtable Options { get; set; }
    }
}
