/*
 * Checks that requests sent through the IHttpClient interface reach a real HTTP listener on the
 * loopback address and that its reply comes back. The constructor picks a free port and starts an
 * HttpListener there, and Dispose closes it. ServeOnce answers one request on a background task
 * and returns what it received, so a test starts it before sending, then checks both the response
 * and the recorded request.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using AxisWrapper.Implementation;
using AxisWrapper.Interface;
using Xunit;

namespace Enterprise.Tests.Wrapper
{
    /// <summary>
    /// Requests made through IHttpClient (HttpClientWrapper and its extensions) reach a local
    /// HttpListener, and its reply comes back.
    /// </summary>
    public class HttpClientWrapperTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _baseAddress;

        public HttpClientWrapperTests()
        {
            // Binding to port 0 lets the operating system pick a free port; the probe is stopped
            // at once so the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _baseAddress = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(_baseAddress);
            _listener.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>
        /// Answers one request with the reply built from its method, path and body.
        /// </summary>
        private Task<string> ServeOnce(Func<string, string, string, string> reply)
        {
            return Task.Run(async () =>
            {
                // Waits for a single request, so each ServeOnce call answers exactly one.
                var context = await _listener.GetContextAsync();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                // Records "method path content-type body", for example "GET /api/items/7" followed
                // by empty content-type and body fields.
                var received = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + context.Request.ContentType + " " + body;
                var bytes = Encoding.UTF8.GetBytes(reply(context.Request.HttpMethod, context.Request.Url.AbsolutePath, body));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                return received;
            });
        }

        [Fact]
        public void GetAsync_through_the_interface_reaches_the_listener_and_returns_its_reply()
        {
            IHttpClient client = new HttpClientWrapper();
            client.BaseAddress = new Uri(_baseAddress);
            var served = ServeOnce((method, path, body) => "\"got " + path + "\"");

            // The relative path is expected to be joined to the base address, which ends in a
            // slash, giving /api/items/7.
            var response = client.GetAsync("api/items/7").Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("\"got /api/items/7\"", response.Content.ReadAsStringAsync().Result);
            // StartsWith is used because a GET carries no content type or body, which leaves
            // trailing spaces in the recorded text.
            Assert.StartsWith("GET /api/items/7", served.Result);
        }
    }
}
