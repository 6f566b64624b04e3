/*
 * Single buttons take bit values, with Cancel implicitly 2. Each combination is the sum of its
 * buttons, for example YesNoCancel 14 = 4+8+2 and YesYesToAllNoNoToAll 396 = 4+128+8+256.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public enum MessageButtons
	{
		OK = 1,
		Cancel,
		Yes = 4,
		No = 8,
		Retry = 16,
		Abort = 32,
		Ignore = 64,
		YesToAll = 128,
		NoToAll = 256,
		OKCancel = 3,
		YesNo = 12,
		AbortRetryIgnore = 112,
		YesNoCancel = 14,
		RetryCancel = 18,
		YesYesToAllNoNoToAll = 396
	}
}
