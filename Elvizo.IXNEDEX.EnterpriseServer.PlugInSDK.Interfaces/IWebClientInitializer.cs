/*
 * Declares WebClient creation with or without a path. The two Initialize methods, which take an
 * existing WebClient, are marked Obsolete.
 */
using System;
using System.Net;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IWebClientInitializer
	{
		[Obsolete]
		void Initialize(WebClient webClient, string path);
		[Obsolete]
		void Initialize(WebClient webClient);
		WebClient CreateWebClient();
		WebClient CreateWebClient(string path);
	}
}
