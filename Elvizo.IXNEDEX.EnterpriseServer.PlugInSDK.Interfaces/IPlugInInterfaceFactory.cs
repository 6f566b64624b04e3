/*
 * Declares service lookup by runtime Type or by a generic reference-type parameter, the same pair
 * IPlugInContext offers.
 */
using System;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IPlugInInterfaceFactory
	{
		object GetInterface(Type interfaceType);
		T GetInterface<T>()
			where T : class;
	}
}
