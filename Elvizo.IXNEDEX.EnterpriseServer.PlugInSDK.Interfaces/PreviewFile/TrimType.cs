/*
 * Two trim modes, NONE (0) and TRIM (1), numbered implicitly.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
	public enum TrimType
	{
		NONE,
		TRIM
	}
}
