/*
 * Tests RestSharpAPI's calls against a local HttpListener on a free loopback port. Serve answers a
 * fixed list of status codes in order on a background task, logging each request's method, path,
 * Guid and Authorization headers and body. The task ends only once every status has been served,
 * so reading its Result also proves how many requests arrived.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using RestSharp;
using vBHXH.Models;
using Xunit;

namespace vBHXH.Tests.Models
{
    public class RestSharpAPITests
    {
        private static int FreePort()
        {
            // Port 0 makes the system choose a free port, which is read back and released so
            // HttpListener can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Serves the given status codes in turn and records what each request carried.</summary>
        private static (string Url, Task<List<string>> Seen) Serve(params int[] statuses)
        {
            var url = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var seen = Task.Run(() =>
            {
                var log = new List<string>();
                foreach (var status in statuses)
                {
                    // GetContext blocks until the next request arrives.
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream)) body = r.ReadToEnd();
                    log.Add(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " guid=" + ctx.Request.Headers["Guid"]
                        + " auth=" + ctx.Request.Headers["Authorization"] + " body=" + body);
                    ctx.Response.StatusCode = status;
                    // The reply body is JSON holding the status as its code, which the first test
                    // compares exactly.
                    var bytes = System.Text.Encoding.UTF8.GetBytes("{\"code\":\"" + status + "\"}");
                    // A fixed length (not chunked) and no early Stop: Mono's listener can cut a chunked reply short.
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                return log;
            });
            return (url, seen);
        }

        [Fact]
        public void Sends_body_headers_and_bearer_token_and_returns_the_reply()
        {
            var (url, seen) = Serve(200);
            var reply = RestSharpAPI.ApiCallWithRestSharp(url, "api/check", "{\"a\":1}",
                new Dictionary<string, string> { { "Guid", "cty-1" } }, null, Method.POST, "tok");
            Assert.Equal("{\"code\":\"200\"}", reply);
            // The token is sent as "Bearer tok", and the Guid header and body pass through
            // unchanged.
            Assert.Equal(new[] { "POST /api/check guid=cty-1 auth=Bearer tok body={\"a\":1}" }, seen.Result);
        }

        [Fact]
        public void A_server_error_is_retried_once_then_gives_empty()
        {
            // A 500 and then a 503: the first server error causes one retry, and the second ends
            // in an empty string.
            var (url, seen) = Serve(500, 503);
            var reply = RestSharpAPI.ApiCallWithRestSharp(url, "api/x", "", null, null, Method.GET);
            Assert.Equal("", reply);
            Assert.Equal(2, seen.Result.Count);
        }

        [Fact]
        public void Without_retry_a_rejected_request_gives_null_from_ApiCallWithRestRequest()
        {
            var (url, seen) = Serve(400);
            // false turns retrying off, so the 400 gives null after a single request.
            Assert.Null(RestSharpAPI.ApiCallWithRestRequest(url, new RestRequest("login", Method.POST), false));
            Assert.Single(seen.Result);
        }
    }
}
