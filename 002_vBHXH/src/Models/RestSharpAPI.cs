#region

using System;
using System.Net;
using System.Security.Authentication;
using RestSharp;
using vBHXH.Utils;

#endregion

namespace vBHXH.Models
{
    public class RestSharpAPI
    {
        #region **Public Methods**

        /// <summary>
        /// Returns the response body only for HTTP 200 with content. Any other status, and any
        /// exception, gives string.Empty, so callers cannot tell a failed call from a network
        /// error.
        /// </summary>
        public static string LoginByRestSharp(string uri, string resource, string jsonBody, Method method = Method.POST)
        {
            try
            {
                // Khởi tạo func Client
                var url = new Uri(uri);
                var client = new RestClient(url);

                //Khỏi tạo Request Object
                var request = new RestRequest(resource, method);
                request.AddHeader("KeyAPI", CONST.KeyAPI);
                request.AddParameter("application/json; charset=utf-8", (object)jsonBody, ParameterType.RequestBody);

                if (uri.Contains("https://"))
                {
                    var tls12 = SslProtocols.Tls12;
                    ServicePointManager.SecurityProtocol = (SecurityProtocolType)tls12;
                }

                //Execute Request
                var response = client.Execute<object>(request);
                if (response.Content != null && response.StatusCode == HttpStatusCode.OK)
                    return response.Content;
                return String.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
