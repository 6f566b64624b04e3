/*
 * Lists nine icon choices, numbered implicitly from None (0) to Warning (8).
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public enum MessageIcon
	{
		None,
		Asterisk,
		Error,
		Exclamation,
		Hand,
		Information,
		Question,
		Stop,
		Warning
	}
}
