/*
 * Holds one configured client and turns routes into WebApiAction objects that share it. The bearer
 * overload sets the Authorization header on that shared client, so it applies to every later
 * request, including those from actions returned by earlier SetRoute calls.
 */
using Axis.WebAPIClient.Interfaces;
using AxisWrapper.Interface;
using System.Net.Http.Headers;

namespace Axis.WebAPIClient
{
    internal class WebApiConfiguration : IWebApiConfiguration
    {
        private readonly IHttpClient _client;

        internal WebApiConfiguration(IHttpClient client)
        {
            _client = client;
        }

        public IWebApiAction SetRoute(string url)
        {
            return new WebApiAction(_client, url);
        }

        public IWebApiAction SetRoute(string url, string authenticationBearerToken)
        {
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authenticationBearerToken);
            return SetRoute(url);
        }
    }
}
