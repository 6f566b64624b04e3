using System.Configuration;
using System.Xml;

namespace Elvizo.IXNEDEX.Managers.Config
{
    /// <summary>
    /// A simple text config handler.
    /// </summary>
    public class SimpleTextConfigHandler : IConfigurationSectionHandler
    {
        /// <summary>
        /// Returns the Inner XML.
        /// </summary>
        /// <param name="parent">This parameter is unused.</param>
        /// <param name="configContext">This parameter is unused.</param>
        /// <param name="section">XML section.</param>
        /// <returns>The inner XML of the section as a string.</returns>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // Returns an empty string for a section with no content, and throws if section is
            // null.
            return section.InnerXml;
        }
    }
}
