/*
 * Declares one method that receives an XmlTextReader to configure.
 */
using System.Xml;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IXmlTextReaderInitializer
	{
		void Initialize(XmlTextReader reader);
	}
}
