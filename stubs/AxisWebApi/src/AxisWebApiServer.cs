/*
 * Stand-in for the Axis Web API (not in the tree), which Axis.WebAPIClient's ApiClient reaches at the store's
 * AxisWebAppUrl, self-hosted through OWIN's HttpListener server. It serves only the routes the code
 * calls, answering from its data file (see WebApiData) and the request:
 *   POST token (form: username, password, grant_type=password): a bearer token for the user and
 *     password it was started with; others get 400 "invalid_grant".
 *   Every other route needs a token it handed out and that hasn't expired (401 without one), and
 *   answers its content in the envelope ApiClient unwraps, {"axisContent": ..., "error": ...}:
 *   GET api/ServiceControl/GetInactiveStores: the stores whose last sync is older than the data file allows;
 *   GET api/InventoryInformation?upc=: each store's stock of the UPC;
 *   GET api/FailedMessages/GetFailedMessages?storeKey=, GetArchivedFailedMessages?storeKey=,
 *     GetHQFailedMessages?companyId=, GetHQArchivedFailedMessages?companyId=: the store's (or company's)
 *     failed or archived messages; GetMessageBody?messageId=: a message's body;
 *   POST api/FailedMessages/RetryFailedMessages, ArchiveFailedMessages (a JSON list of message ids): a
 *     retried message is sent again and leaves the lists, an archived one moves to the archived list;
 *     404 when it holds none of them.
 *     mono AxisWebApi.exe http://127.0.0.1:47814/ webapi.json AxisStoreApp:<password>
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Owin;
using Microsoft.Owin.Hosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Owin;

namespace Axis.WebApi.Server
{
    public class AxisWebApiServer : IDisposable
    {
        private static readonly JsonSerializerSettings CamelCase = new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };

        private readonly WebApiData _data;
        private readonly string _userName;
        private readonly string _password;
        private readonly ConcurrentDictionary<string, DateTime> _tokens = new ConcurrentDictionary<string, DateTime>();
        private readonly Dictionary<string, Func<IOwinContext, Task>> _routes;
        private readonly IDisposable _webApp;

        public AxisWebApiServer(string url, string dataFile, string userName, string password)
        {
            _data = WebApiData.Load(dataFile);
            _userName = userName;
            _password = password;
            _routes = new Dictionary<string, Func<IOwinContext, Task>>(StringComparer.OrdinalIgnoreCase)
            {
                { "GET /api/ServiceControl/GetInactiveStores", InactiveStores },
                { "GET /api/InventoryInformation", InventoryInformation },
                { "GET /api/FailedMessages/GetFailedMessages", c => StoreMessages(c, false) },
                { "GET /api/FailedMessages/GetArchivedFailedMessages", c => StoreMessages(c, true) },
                { "GET /api/FailedMessages/GetHQFailedMessages", c => CompanyMessages(c, false) },
                { "GET /api/FailedMessages/GetHQArchivedFailedMessages", c => CompanyMessages(c, true) },
                { "GET /api/FailedMessages/GetMessageBody", MessageBody },
                { "POST /api/FailedMessages/RetryFailedMessages", c => MoveMessages(c, retry: true) },
                { "POST /api/FailedMessages/ArchiveFailedMessages", c => MoveMessages(c, retry: false) }
            };
            _webApp = WebApp.Start(url, app => app.Run(Answer));
        }

        public void Dispose()
        {
            _webApp.Dispose();
        }

        private Task Answer(IOwinContext context)
        {
            var route = context.Request.Method + " " + context.Request.Path.Value.TrimEnd('/');
            if (route.Equals("POST /token", StringComparison.OrdinalIgnoreCase))
            {
                return Token(context);
            }

            Func<IOwinContext, Task> answer;
            if (!_routes.TryGetValue(route, out answer))
            {
                return Reply(context, 404, new { message = "No HTTP resource was found that matches the request URI." });
            }

            if (!HoldsToken(context.Request))
            {
                return Reply(context, 401, new { message = "Authorization has been denied for this request." });
            }

            return answer(context);
        }

        private async Task Token(IOwinContext context)
        {
            var form = await context.Request.ReadFormAsync();
            if (form["grant_type"] != "password" || form["username"] != _userName || form["password"] != _password)
            {
                await Reply(context, 400, new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
                return;
            }

            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = DateTime.UtcNow.AddSeconds(_data.TokenLifetimeSeconds);
            await Reply(context, 200, new { access_token = token, token_type = "bearer", expires_in = _data.TokenLifetimeSeconds });
        }

        private bool HoldsToken(IOwinRequest request)
        {
            var authorization = request.Headers["Authorization"];
            const string bearer = "Bearer ";
            DateTime expires;
            return authorization != null && authorization.StartsWith(bearer, StringComparison.OrdinalIgnoreCase)
                   && _tokens.TryGetValue(authorization.Substring(bearer.Length).Trim(), out expires)
                   && expires > DateTime.UtcNow;
        }

        private Task InactiveStores(IOwinContext context)
        {
            var activeSince = DateTime.Now.AddMinutes(-_data.InactiveAfterMinutes);
            return Content(context, _data.Stores
                .Where(s => s.LastSync < activeSince)
                .Select(s => new { s.StoreName, Status = 1, LastActiveDateTime = s.LastSync, s.StoreId, s.StoreKey, s.EndpointName })
                .ToList());
        }

        private Task InventoryInformation(IOwinContext context)
        {
            var upc = context.Request.Query["upc"];
            return Content(context, _data.Stores
                .SelectMany(s => s.Inventory.Where(i => i.Upc == upc).Select(i => new
                {
                    s.StoreId, s.StoreKey, s.StoreName,
                    i.QoH, i.QtyOnOrdered, i.QtyCommitted, i.RetailPrice, i.MinLevel, i.MaxLevel, i.AutoOrder
                }))
                .ToList());
        }

        private Task StoreMessages(IOwinContext context, bool archived)
        {
            var storeKey = context.Request.Query["storeKey"];
            return Messages(context, m => m.Archived == archived && string.Equals(m.StoreKey, storeKey, StringComparison.OrdinalIgnoreCase));
        }

        private Task CompanyMessages(IOwinContext context, bool archived)
        {
            int companyId;
            int.TryParse(context.Request.Query["companyId"], out companyId);
            var storeKeys = _data.Stores.Where(s => s.CompanyId == companyId).Select(s => s.StoreKey).ToList();
            return Messages(context, m => m.Archived == archived && storeKeys.Contains(m.StoreKey, StringComparer.OrdinalIgnoreCase));
        }

        private Task Messages(IOwinContext context, Func<WebApiData.FailedMessage, bool> which)
        {
            lock (_data)
            {
                return Content(context, _data.FailedMessages.Where(which)
                    .Select(m => new { m.Id, m.StoreKey, m.MessageType, m.TimeOfFailure })
                    .ToList());
            }
        }

        private Task MessageBody(IOwinContext context)
        {
            var messageId = context.Request.Query["messageId"];
            WebApiData.FailedMessage message;
            lock (_data)
            {
                message = _data.FailedMessages.FirstOrDefault(m => m.Id == messageId);
            }

            return message == null
                ? Reply(context, 404, new { axisContent = (string)null, error = "No failed message " + messageId + "." })
                : Content(context, message.Body);
        }

        private async Task MoveMessages(IOwinContext context, bool retry)
        {
            List<string> ids;
            using (var reader = new StreamReader(context.Request.Body))
            {
                ids = JsonConvert.DeserializeObject<List<string>>(await reader.ReadToEndAsync()) ?? new List<string>();
            }

            int moved;
            lock (_data)
            {
                var messages = _data.FailedMessages.Where(m => ids.Contains(m.Id) && (retry || !m.Archived)).ToList();
                foreach (var message in messages)
                {
                    if (retry)
                        _data.FailedMessages.Remove(message);
                    else
                        message.Archived = true;
                }
                moved = messages.Count;
            }

            await Reply(context, moved == 0 ? 404 : 200, new { axisContent = moved });
        }

        private static Task Content(IOwinContext context, object content)
        {
            return Reply(context, 200, new { axisContent = content });
        }

        private static Task Reply(IOwinContext context, int statusCode, object body)
        {
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = "application/json; charset=utf-8";
            return context.Response.WriteAsync(JsonConvert.SerializeObject(body, CamelCase));
        }

        /// <summary>
        /// Arguments: the address, the data file, and the user and password that get a token (user:password).
        /// </summary>
        public static void Main(string[] args)
        {
            var credentials = args[2].Split(new[] { ':' }, 2);
            using (new AxisWebApiServer(args[0], args[1], credentials[0], credentials[1]))
            {
                Console.WriteLine("Axis Web API at " + args[0] + "; Ctrl+C stops.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
