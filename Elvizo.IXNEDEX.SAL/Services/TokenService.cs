/*
 * Requests a session access token over HTTP and ends the session, building each URL from the fixed
 * token path through the facade's connection. The token comes from the access_token field of the
 * JSON body and the cookie from the Set-Cookie response header.
 */
using System;
using log4net;
using Newtonsoft.Json;

namespace Elvizo.IXNEDEX.SAL.Services
{
    public class TokenService : ITokenService
    {
        private string baseUrl = "/security/rest/token";

        public AccessToken GetAccessToken(long ttlInMillis = 0)
        {
            var webClient = new System.Net.WebClient();
            // The time-to-live goes straight into the path: the default 0 gives baseUrl plus
            // /access/session/0.
            var url = new Uri(ServiceFacade.Instance.Connection.GetUrl(this.baseUrl + "/access/session/" + ttlInMillis));
            
            var resultString = webClient.DownloadString(url);
            var result = JsonConvert.DeserializeObject<TokenResult>(resultString);
            
            var accessToken = result.access_token;

            var responseHeaders = webClient.ResponseHeaders;
            // WebClient joins repeated Set-Cookie headers with commas; replacing the commas with
            // semicolons yields one cookie string.
            string setCookie = responseHeaders["Set-Cookie"].Replace(',', ';');

            return new AccessToken
            {
                Token = accessToken,
                Cookie = setCookie
            };
        }

        public void Logout()
        {
            var url = ServiceFacade.Instance.Connection.GetUrl(this.baseUrl + "/logout");
            var request = System.Net.WebRequest.Create(url);
            // The response body is ignored; the response is closed at once to release the
            // connection.
            var response = request.GetResponse();
            response.Close();
        }

        private class TokenResult
        {
            public string access_token { get; set; }
        }
    }

    public class AccessToken
    {
        /// <summary>
        /// The setters are internal, so only this assembly fills in the token and cookie.
        /// </summary>
        public string Token { get; internal set; }
        public string Cookie { get; internal set; }
    }
}
