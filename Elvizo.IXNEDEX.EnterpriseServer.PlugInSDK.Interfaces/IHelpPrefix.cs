/*
 * Declares a read-only flag, HasPrefix, reporting whether a help prefix applies.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IHelpPrefix
	{
		bool HasPrefix {
			get;
		}
	}
}
