using System.Reflection;

namespace Elvizo.IXNEDEX.Managers.Help
{
    /// <summary>
    /// Implementation of IHelpItem for static help.  It concerns an item referring to static help contained in the Help Assembly
    /// referenced by the configuration.
    /// </summary>
    public class StaticViewHelpItem : IViewHelpItem
    {
        private string viewID;
        private string viewClass;
        private string helpTopic;
        private Assembly helpAssembly;

        /// <summary>
        /// C-tor for StaticHelpItem.
        /// </summary>
        /// <param name="ViewID">Name of the view that triggers help.</param>
        /// <param name="ViewClass">Fully qualified name of the view's class.</param>
        /// <param name="HelpTopic">Topic of the HTML page in the help file.</param>
        /// <param name="HelpAssembly">Name of assembly that contains the help file.</param>
        public StaticViewHelpItem(string ViewID, string ViewClass, string HelpTopic, Assembly HelpAssembly)
        {
            // No argument is validated here. Null values are stored as given.
            viewID = ViewID;
            viewClass = ViewClass;
            helpTopic = HelpTopic;
            helpAssembly = HelpAssembly;
        }
        /// <summary>
        /// The fully qualified view class name.
        /// </summary>
        /// <value>The view class.</value>
        public string ViewClass
        {
            get { return viewClass; }
        }

        /// <summary>
        /// The view ID.
        /// </summary>
        /// <value>The view ID.</value>
        public string ViewID
        {
            get { return viewID; }
        }

        /// <summary>
        /// The help topic.
        /// </summary>
        /// <value>The help topic.</value>
        public string HelpTopic
        {
            get { return helpTopic; }
        }

        /// <summary>
        /// The help assembly.
        /// </summary>
        /// <value>The help assembly.</value>
        public Assembly HelpAssembly
        {
            get { return helpAssembly; }
        }
    }
}
