/*
 * Two null precedence values, SMALLEST (0) and LARGEST (1), numbered implicitly.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
	public enum NullPrecedenceType
	{
		SMALLEST,
		LARGEST
	}
}
