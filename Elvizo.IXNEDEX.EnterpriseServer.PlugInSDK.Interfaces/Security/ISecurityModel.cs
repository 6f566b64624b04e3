/*
 * Declares a general permission check plus read, write, create and delete checks per entity id,
 * with a settable plug-in context.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security
{
	public interface ISecurityModel
	{
		IPlugInContext Context {
			get;
			set;
		}
		bool HasPermission();
		bool HasReadPermission(string entityId);
		bool HasWritePermission(string entityId);
		bool HasCreatePermission(string entityId);
		bool HasDeletePermission(string entityId);
	}
}
