/*
 * Exposes an active flag and a read-only flag, each paired with a change event.
 */
using System;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IViewState
	{
		bool IsActive {
			get;
		}
		bool IsReadOnly {
			get;
		}
		event EventHandler ActiveChanged;
		event EventHandler ReadOnlyChanged;
	}
}
