/*
 * Declares one method that renders any object, passed as object, to a string.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IFormatter
	{
		string Format(object o);
	}
}
