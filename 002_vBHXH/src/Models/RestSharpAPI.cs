#region

using System;
using System.Collections.Generic;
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
                request.AddParameter("application/json; charset=utf-8", jsonBody, ParameterType.RequestBody);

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

        /// <summary>
        /// One call to uri + resource. jsonBody (when not empty) is the JSON request body;
        /// headerParameters are sent as request headers (FrmSynchronize names its dictionary
        /// "headerParameter"); fileParameters maps a form field name to the path of a file to upload;
        /// token, when given, is sent as "Authorization: Bearer token". Returns the body of a
        /// successful (2xx) reply, otherwise string.Empty, so callers can hand the result straight to
        /// JsonConvert. With isRetryOnFailure a call that got no reply or a 5xx reply is tried once more.
        /// </summary>
        public static string ApiCallWithRestSharp(string uri, string resource, string jsonBody,
            Dictionary<string, string> headerParameters, Dictionary<string, string> fileParameters,
            Method method = Method.POST, string token = null, bool isRetryOnFailure = true)
        {
            try
            {
                var request = new RestRequest(resource, method);
                if (!string.IsNullOrEmpty(jsonBody))
                    request.AddParameter("application/json; charset=utf-8", jsonBody, ParameterType.RequestBody);
                if (headerParameters != null)
                    foreach (var h in headerParameters) request.AddHeader(h.Key, h.Value ?? "");
                if (fileParameters != null)
                    foreach (var f in fileParameters) request.AddFile(f.Key, f.Value);
                if (!string.IsNullOrEmpty(token))
                    request.AddHeader("Authorization", "Bearer " + token);
                return ApiCallWithRestRequest(uri, request, isRetryOnFailure) ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs a request the caller built (frmSignCloudCA) against uri. Returns the body of a
        /// successful (2xx) reply, or null when there is no reply, it is not successful or the call
        /// throws. With isRetryOnFailure a call that got no reply or a 5xx reply is tried once more.
        /// </summary>
        public static string ApiCallWithRestRequest(string uri, RestRequest request, bool isRetryOnFailure)
        {
            try
            {
                if (uri.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    ServicePointManager.SecurityProtocol = (SecurityProtocolType)SslProtocols.Tls12;
                var client = new RestClient(new Uri(uri));
                for (int attempt = 0; ; attempt++)
                {
                    var response = client.Execute(request);
                    int status = (int)response.StatusCode;
                    if (response.ResponseStatus == ResponseStatus.Completed && status >= 200 && status < 300)
                        return response.Content;
                    bool transient = response.ResponseStatus != ResponseStatus.Completed || status >= 500;
                    if (!isRetryOnFailure || !transient || attempt >= 1)
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
