/*
 * Numbers the default button position implicitly from Button1 (0) to Button4 (3).
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public enum MessageDefaultButton
	{
		Button1,
		Button2,
		Button3,
		Button4
	}
}
