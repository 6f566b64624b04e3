using System;
using System.Net;
using System.Web.Services.Protocols;

namespace Elvizo.IXNEDEX.WebServiceProxies.Protocols
{
    /// <summary>
    /// Base of the SOAP proxies. The host's binder runs before each call, so a proxy built before the
    /// login follows the current connection; a 401 reply becomes a WebException naming the status.
    /// </summary>
    public abstract class SoapProxy : SoapHttpClientProtocol
    {
        public Action<SoapProxy> Binder { get; set; }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            if (Binder != null)
            {
                Binder(this);
                uri = new Uri(Url);
            }
            return base.GetWebRequest(uri);
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);
            HttpWebResponse http = response as HttpWebResponse;
            if (http != null && http.StatusCode == HttpStatusCode.Unauthorized)
            {
                http.Close();
                throw new WebException("The request failed with HTTP status 401: Unauthorized.", null, WebExceptionStatus.ProtocolError, response);
            }
            return response;
        }
    }
}
