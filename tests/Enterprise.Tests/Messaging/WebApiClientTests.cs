/*
 * Exercises ApiClient against a one-shot HTTP listener on the loopback address. ServeOnce takes a
 * free port, answers a single request with a canned JSON reply, and reports the request it saw as
 * "METHOD path body". Each test compares that line and the typed reply. The cases cover unwrapping
 * the axisContent/error envelope into Content and Error, query values and their encoding, JSON and
 * form-encoded POST bodies, and a reply without the envelope read straight into Content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Axis.WebAPIClient;
using Xunit;

namespace Enterprise.Tests.Messaging
{
    public class WebApiClientTests
    {
        /// <summary>
        /// Target for the envelope's items; the canned JSON uses camelCase keys (storeName,
        /// storeId), and the tests still expect these properties filled.
        /// </summary>
        public class StoreStatus
        {
            public string StoreName { get; set; }
            public int StoreId { get; set; }
        }

        /// <summary>
        /// Filled from the reply's access_token key in PlainBodyIsReadAsIs.
        /// </summary>
        public class TokenReply
        {
            public string Access_Token { get; set; }
        }

        /// <summary>
        /// Answers one request on 127.0.0.1 with the given JSON body; the task yields "METHOD path body" of the request.
        /// </summary>
        private static Task<string> ServeOnce(string responseJson, out string baseUrl)
        {
            // Port 0 makes the OS pick a free port; the probe is stopped so the HttpListener below
            // can bind that same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            baseUrl = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            // The listener is started before the task is queued, so a request sent as soon as
            // ServeOnce returns already finds it listening.
            listener.Start();

            return Task.Run(() =>
            {
                // Blocks a pool thread until the first request arrives; only that one request is
                // answered.
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream))
                    body = reader.ReadToEnd();

                var bytes = Encoding.UTF8.GetBytes(responseJson);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                // After one reply the listener stops, so every further request in a test needs a
                // fresh ServeOnce call and URL.
                listener.Stop();
                // A GET has an empty body, which is why the expected strings for GETs end in a
                // trailing space.
                return context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + body;
            });
        }

        [Fact]
        public async Task GetUnwrapsTheEnvelopeAndPostSendsJson()
        {
            WebApiClientDiInitialize.Instance.InitializeComponent();

            string url;
            var served = ServeOnce("{\"axisContent\":[{\"storeName\":\"North\",\"storeId\":4}],\"error\":null}", out url);
            var reply = ApiClient.Configure(url).SetRoute("api/ServiceControl/GetInactiveStores", "abc").Get<List<StoreStatus>>();

            Assert.Equal("GET /api/ServiceControl/GetInactiveStores ", await served);
            Assert.Equal("North", reply.Content[0].StoreName);
            Assert.Equal(4, reply.Content[0].StoreId);

            // A new listener on a new port, because the first one stopped after its reply.
            served = ServeOnce("{}", out url);
            var posted = ApiClient.Configure(url).SetRoute("api/FailedMessages/Retry").Post(new StoreStatus { StoreName = "South", StoreId = 7 });

            Assert.True(posted);
            // Awaiting a finished task again yields the same recorded string, so both asserts
            // check one request; the body starts with '{' because the model is sent as JSON.
            Assert.StartsWith("POST /api/FailedMessages/Retry {", await served);
            Assert.Contains("\"South\"", await served);
        }

        [Fact]
        public async Task EnvelopeErrorIsReported()
        {
            WebApiClientDiInitialize.Instance.InitializeComponent();

            string url;
            var served = ServeOnce("{\"axisContent\":null,\"error\":\"Store not found\"}", out url);
            // The key/value overload appends ?storeKey=S04 to the route, as the recorded path
            // shows.
            var reply = ApiClient.Configure(url).SetRoute("api/InventoryInformation").Get<StoreStatus>("storeKey", "S04");

            Assert.Equal("GET /api/InventoryInformation?storeKey=S04 ", await served);
            Assert.Equal("Store not found", reply.Error);
            Assert.Null(reply.Content);
        }

        [Fact]
        public async Task QueryValuesAreEncodedAndAnErrorWithoutContentIsReported()
        {
            WebApiClientDiInitialize.Instance.InitializeComponent();

            string url;
            var served = ServeOnce("{\"error\":\"Store not found\"}", out url);
            // Values from the dictionary are percent-encoded: the space becomes %20 and & becomes
            // %26, so "Guns & Gear" stays one parameter.
            var reply = ApiClient.Configure(url).SetRoute("api/InventoryInformation").Get<StoreStatus>(new Dictionary<string, object> { { "storeName", "Guns & Gear" } });

            Assert.Equal("GET /api/InventoryInformation?storeName=Guns%20%26%20Gear ", await served);
            Assert.Equal("Store not found", reply.Error);
        }

        [Fact]
        public async Task PlainBodyIsReadAsIs()
        {
            WebApiClientDiInitialize.Instance.InitializeComponent();

            string url;
            var served = ServeOnce("{\"access_token\":\"t0k3n\",\"expires_in\":3600}", out url);
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "grant_type", "password" }, { "username", "u" } });
            // The form content is sent as the body unchanged, and the reply has no axisContent
            // wrapper, yet its fields land in Content and Error stays null.
            var reply = ApiClient.Configure(url).SetRoute("token").Post<FormUrlEncodedContent, TokenReply>(form);

            Assert.Equal("POST /token grant_type=password&username=u", await served);
            Assert.Equal("t0k3n", reply.Content.Access_Token);
            Assert.Null(reply.Error);
        }
    }
}
