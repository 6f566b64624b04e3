/*
 * Declares a cloneable plug-in model set up by Initialize with the context and ended by Terminate.
 */
using System;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IPlugInModel : ICloneable
	{
		void Initialize(IPlugInContext context);
		void Terminate();
	}
}
