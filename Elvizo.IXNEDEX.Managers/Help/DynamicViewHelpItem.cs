using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Managers.Help
{
    /// <summary>
    /// Help item of a view added at run time (a plug-in's view): its topic and help assembly come
    /// from the plug-in.
    /// </summary>
    public class DynamicViewHelpItem : StaticViewHelpItem
    {
        public DynamicViewHelpItem(string ViewID, string ViewClass, IHelpTopic HelpTopic, IHelpAssembly HelpAssembly)
            : base(ViewID, ViewClass, HelpTopic.Topic, HelpAssembly.Assembly)
        {
        }
    }
}
