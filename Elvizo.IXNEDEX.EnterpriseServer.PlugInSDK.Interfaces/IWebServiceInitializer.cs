/*
 * Declares the same two WebClientProtocol setup overloads as IRuntimeWebServiceInitializer, one of
 * which adds the plug-in context.
 */
using System.Web.Services.Protocols;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IWebServiceInitializer
	{
		void Initialize(WebClientProtocol webClientProtocol, string path);
		void Initialize(WebClientProtocol webClientProtocol, string path, IPlugInContext context);
	}
}
