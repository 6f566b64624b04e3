/*
 * Declares setup of a WebClientProtocol web service proxy for a path, with an overload that also
 * takes the plug-in context.
 */
using System.Web.Services.Protocols;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IRuntimeWebServiceInitializer
	{
		void Initialize(WebClientProtocol webClientProtocol, string path);
		void Initialize(WebClientProtocol webClientProtocol, string path, IPlugInContext context);
	}
}
