/*
 * Exposes the user name, server name and server port as strings, builds a URL from a path, and
 * sets credentials on a WebRequest.
 */
using System.Net;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IServerConnectionInfo
	{
		string Username {
			get;
		}
		string ServerName {
			get;
		}
		string ServerPort {
			get;
		}
		string GetUrl(string path);
		void SetCredential(WebRequest webServiceRequest);
	}
}
