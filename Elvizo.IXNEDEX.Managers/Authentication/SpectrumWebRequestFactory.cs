/*
 * Creates requests with WebRequest.CreateDefault, which bypasses registered prefix factories, and
 * lets the shared connection initialize each request before returning it.
 */
using System;
using System.Net;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.WebServiceProxies;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    class SpectrumWebRequestFactory : IWebRequestCreate
    {
        public WebRequest Create(Uri address)
        {
            var request = WebRequest.CreateDefault(address);
            ServiceFacade.Instance.Connection.InitWebRequest(request);
            return request;
        }
    }
}
