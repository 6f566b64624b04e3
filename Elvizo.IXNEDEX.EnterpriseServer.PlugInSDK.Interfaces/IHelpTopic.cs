/*
 * Declares a read-only help topic string, matching the HelpTopic property of IPlugInView.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IHelpTopic
	{
		string Topic {
			get;
		}
	}
}
