/*
 * Declares the calls made against a configured route: typed GETs, POSTs and a PATCH, with GET
 * results wrapped in WebApiResponse.
 */
using System.Collections.Generic;
using Axis.WebAPIClient.Interfaces.Models;

namespace Axis.WebAPIClient.Interfaces
{
    public interface IWebApiAction
    {
        WebApiResponse<TResponse> Get<TResponse>();
        WebApiResponse<TResponse> Get<TResponse>(int id);
        WebApiResponse<TResponse> Get<TResponse>(string key, string value);
        WebApiResponse<TResponse> Get<TResponse>(Dictionary<string,object> requestParameters);
        bool Post<TRequest>(TRequest request);
        /// <summary>
        /// Unlike the bool overload, the request must already be HttpContent, and a typed response
        /// comes back.
        /// </summary>
        WebApiResponse<TResponse> Post<TRequest, TResponse>(TRequest request) where TRequest : System.Net.Http.HttpContent;
        bool Patch<TRequest>(TRequest request);
    }
}
