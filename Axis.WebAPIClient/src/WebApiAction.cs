/*
 * Sends requests for one route over a shared IHttpClient, blocking on each task's Result so every
 * call is synchronous. Posts and patches with JSON bodies report only whether the status code was
 * successful. The content-returning post and all gets read the body as text and pass it to
 * BuildWebApiResponse, which unwraps the service's axisContent and error envelope before
 * converting the content to the requested type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Axis.Shared.Common.Helpers;
using Axis.WebAPIClient.Interfaces;
using Axis.WebAPIClient.Interfaces.Models;
using AxisWrapper.Implementation;
using AxisWrapper.Interface;
using Newtonsoft.Json.Linq;

namespace Axis.WebAPIClient
{
    internal class WebApiAction : IWebApiAction
    {
        private readonly IHttpClient _httpClient;
        private readonly string _route;

        internal WebApiAction(IHttpClient httpClient, string route)
        {
            _httpClient = httpClient;
            _route = route;
        }

        public bool Post<TRequest>(TRequest request)
        {
            var result = _httpClient.PostAsJsonAsync(_route, request).Result;

            return result.IsSuccessStatusCode;
        }

        public WebApiResponse<TResponse> Post<TRequest, TResponse>(TRequest request) where TRequest : HttpContent
        {
            HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, _route);
            req.Content = request;
            // The body is read whatever the status code, so a failure reaches the caller through
            // the envelope's error field or the converted content.
            var result = _httpClient.SendAsync(req).Result.Content.ReadAsStringAsync().Result;

            return BuildWebApiResponse<TResponse>(result);
        }

        public bool Patch<TRequest>(TRequest request)
        {
            var result = _httpClient.PatchAsJsonAsync(_route, request).Result;
            return result.IsSuccessStatusCode;
        }

        public WebApiResponse<TResponse> Get<TResponse>()
        {
            return ExecuteGet<TResponse>(_route);
        }

        public WebApiResponse<TResponse> Get<TResponse>(int id)
        {
            return ExecuteGet<TResponse>(_route + "/" + id);
        }

        public WebApiResponse<TResponse> Get<TResponse>(Dictionary<string, object> requestParameters)
        {
            // For entries a=1 and b=x the url becomes route?a=1&&b=x, with keys and values
            // percent-encoded and inserted in the dictionary's enumeration order.
            var url = _route + "?" + string.Join("&&", requestParameters.Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(Convert.ToString(x.Value) ?? string.Empty)));
            return ExecuteGet<TResponse>(url);
        }

        public WebApiResponse<TResponse> Get<TResponse>(string key, string value)
        {
            var url = _route + "?" + string.Format("{0}={1}", Uri.EscapeDataString(key), Uri.EscapeDataString(value ?? string.Empty));
            return ExecuteGet<TResponse>(url);
        }

        private WebApiResponse<TResponse> ExecuteGet<TResponse>(string route)
        {
            var result = _httpClient.GetAsync(route).Result.Content.ReadAsStringAsync().Result;
            return BuildWebApiResponse<TResponse>(result);
        }

        private WebApiResponse<TResponse> BuildWebApiResponse<TResponse>(string response)
        {
            WebApiResponse<TResponse> apiResponse = new WebApiResponse<TResponse>();
            // A null or empty body leaves Content and Error at their default values.
            if (!string.IsNullOrEmpty(response))
            {
                try
                {
                    JObject jsonObj = JObject.Parse(response);
                    var error = jsonObj["error"];
                    if (error != null)
                    {
                        apiResponse.Error = error.ToString();
                    }
                    // If the body is not a JSON object or has no axisContent, the resulting
                    // exception is swallowed, Error keeps any value already read and the raw
                    // body is converted instead.
                    response = jsonObj["axisContent"].ToString();
                }
                catch (Exception)
                {
                }
                // A string result takes the unwrapped text as is; any other type is passed to
                // JsonSerializer.Deserialize.
                if (typeof(TResponse) == typeof(string))
                {
                    apiResponse.Content = (TResponse)Convert.ChangeType(response, typeof(TResponse));
                }
                else
                {
                    apiResponse.Content = JsonSerializer.Deserialize<TResponse>(response);
                }
            }
            return apiResponse;
        }
    }
}
