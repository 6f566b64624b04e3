/*
 * Declares permission checks by id, type and integer permission, or by type and permission alone.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security
{
	public interface ISecurityService
	{
		bool HasPermission(string id, string type, int permission);
		bool HasDefaultOrOverridePermission(string type, int permission);
	}
}
