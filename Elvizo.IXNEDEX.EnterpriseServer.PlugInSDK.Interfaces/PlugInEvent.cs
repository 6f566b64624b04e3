/*
 * Lists the refresh, save and revert events passed to IPlugInContext.FireEvent.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public enum PlugInEvent
	{
		RefreshEvent,
		SaveEvent,
		RevertEvent
	}
}
