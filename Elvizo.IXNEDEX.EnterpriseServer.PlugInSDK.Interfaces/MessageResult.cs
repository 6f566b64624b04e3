/*
 * Uses the same bit values as the single-button MessageButtons members, so Cancel is 2.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public enum MessageResult
	{
		OK = 1,
		Cancel,
		Yes = 4,
		No = 8,
		Retry = 16,
		Abort = 32,
		Ignore = 64,
		YesToAll = 128,
		NoToAll = 256
	}
}
