// Stand-in for the tournament server's client library: asks the server stand-in over HTTP, one
// request a call, with JSON answers. Written from the kiosk's calls; see the README.
using System.Collections.Generic;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using FencingTime.Api.v1;

namespace FencingTime.Api
{
    public static class FTServiceFactory
    {
        /// <summary>
        /// A service that asks the server at url (ending in /). A server that does not answer makes
        /// each call throw a WebException.
        /// </summary>
        public static IFTServiceV1 GetServiceV1(string url, string apiKey)
        {
            return new HttpServiceV1(url, apiKey);
        }

        private class HttpServiceV1 : IFTServiceV1
        {
            private readonly string m_url;
            private readonly string m_apiKey;

            public HttpServiceV1(string url, string apiKey)
            {
                m_url = url;
                m_apiKey = apiKey;
            }

            public IEnumerable<Tournament> GetTournaments()
            {
                return Ask<List<Tournament>>("GET", "tournaments");
            }

            public CheckInResult CheckIn(long tournID, string memNum, string computerName, bool skipBirthdateCheck, bool checkPayment, bool inversePayment)
            {
                string query = string.Format("checkin?tournID={0}&memNum={1}&computerName={2}&skipBirthdateCheck={3}&checkPayment={4}&inversePayment={5}",
                    tournID, HttpUtility.UrlEncode(memNum), HttpUtility.UrlEncode(computerName), skipBirthdateCheck, checkPayment, inversePayment);
                return Ask<CheckInResult>("POST", query);
            }

            private T Ask<T>(string method, string path)
            {
                using( var client = new WebClient() )
                {
                    client.Headers["X-Api-Key"] = m_apiKey;
                    string json = method == "GET" ? client.DownloadString(m_url + path) : client.UploadString(m_url + path, "");
                    return new JavaScriptSerializer().Deserialize<T>(json);
                }
            }
        }
    }
}
