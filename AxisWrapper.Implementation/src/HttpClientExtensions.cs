namespace AxisWrapper.Implementation
{
    using Interface;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Net.Http.Formatting;

    /// <summary>
    /// Provides HttpClient* extensions for the IHttpClient implementations.
    /// </summary>
    public static class HttpClientExtensions
    {
        /// <summary>
        /// Sends a POST request as an asynchronous operation
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="client">The client for the current extension.</param>
        /// <param name="requestUri">The requestUri.</param>
        /// <param name="value">The value.</param>
        /// <returns>A call to HttpClient.PostAsJsonAsync extension</returns>
        public static Task<HttpResponseMessage> PostAsJsonAsync<T>(this IHttpClient client, string requestUri, T value)
        {
            // The extension methods from System.Net.Http.Formatting target HttpClient, so the
            // interface is cast back to reach them.
            var httpClient = client as HttpClient;
            // When the client is not an HttpClient (for example a test fake) this returns a null
            // task rather than throwing, so awaiting it raises a NullReferenceException.
            return httpClient?.PostAsJsonAsync(requestUri, value);
        }

        /// <summary>
        /// Patches the as json asynchronous.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="client">The client.</param>
        /// <param name="requestUri">The request URI.</param>
        /// <param name="value">The value.</param>
        /// <returns>Task with response message</returns>
        public static Task<HttpResponseMessage> PatchAsJsonAsync<T>(this IHttpClient client, string requestUri, T value)
        {
            // Same cast as the POST helper; a client that is not an HttpClient makes this method
            // return null.
            var httpClient = client as HttpClient;
            if (httpClient != null)
            {
                // The formatter serialises the value as JSON and sets the content type header.
                var content = new ObjectContent<T>(value, new JsonMediaTypeFormatter());
                // HttpMethod has no built-in PATCH member on this framework, so the verb is built
                // from its name.
                var request = new HttpRequestMessage(new HttpMethod("PATCH"), requestUri) { Content = content };

                return httpClient.SendAsync(request);
            }
            // Callers must check for null, because only a real HttpClient produces a request.
            return null;
        }
    }
}
