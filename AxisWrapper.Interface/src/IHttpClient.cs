/*
 * Mirrors the properties of HttpClient and its Delete, Get, Post, Put and Send overloads, each of
 * which takes the address as either a string or a Uri, so code can depend on an interface instead
 * of the concrete client.
 */
namespace AxisWrapper.Interface
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The members of HttpClient behind an interface, so an HTTP client can be injected or replaced
    /// in tests. The implementation is AxisWrapper.Implementation.HttpClientWrapper.
    /// </summary>
    public interface IHttpClient
    {
        /// <summary>
        /// As on HttpClient, relative addresses passed to the methods below are resolved against
        /// this base.
        /// </summary>
        Uri BaseAddress { get; set; }

        /// <summary>
        /// As on HttpClient, headers set here go with every request sent through the client.
        /// </summary>
        HttpRequestHeaders DefaultRequestHeaders { get; }

        /// <summary>
        /// As on HttpClient, this is the largest response body, in bytes, that is buffered when
        /// content is read.
        /// </summary>
        long MaxResponseContentBufferSize { get; set; }

        /// <summary>
        /// As on HttpClient, this is how long a request may run before it is cancelled.
        /// </summary>
        TimeSpan Timeout { get; set; }

        /// <summary>
        /// As on HttpClient, this cancels every request still pending on this client.
        /// </summary>
        void CancelPendingRequests();

        Task<HttpResponseMessage> DeleteAsync(string requestUri);

        Task<HttpResponseMessage> DeleteAsync(Uri requestUri);

        Task<HttpResponseMessage> DeleteAsync(string requestUri, CancellationToken cancellationToken);

        Task<HttpResponseMessage> DeleteAsync(Uri requestUri, CancellationToken cancellationToken);

        Task<HttpResponseMessage> GetAsync(string requestUri);

        Task<HttpResponseMessage> GetAsync(Uri requestUri);

        Task<HttpResponseMessage> GetAsync(string requestUri, CancellationToken cancellationToken);

        /// <summary>
        /// With HttpCompletionOption.ResponseHeadersRead the task completes once the headers
        /// arrive, before the body is buffered.
        /// </summary>
        Task<HttpResponseMessage> GetAsync(string requestUri, HttpCompletionOption completionOption);

        Task<HttpResponseMessage> GetAsync(Uri requestUri, CancellationToken cancellationToken);

        Task<HttpResponseMessage> GetAsync(Uri requestUri, HttpCompletionOption completionOption);

        Task<HttpResponseMessage> GetAsync(string requestUri, HttpCompletionOption completionOption, CancellationToken cancellationToken);

        Task<HttpResponseMessage> GetAsync(Uri requestUri, HttpCompletionOption completionOption, CancellationToken cancellationToken);

        /// <summary>
        /// This returns the body itself rather than an HttpResponseMessage; as on HttpClient, an
        /// unsuccessful status fails the task.
        /// </summary>
        Task<byte[]> GetByteArrayAsync(string requestUri);

        Task<byte[]> GetByteArrayAsync(Uri requestUri);

        Task<System.IO.Stream> GetStreamAsync(string requestUri);

        Task<System.IO.Stream> GetStreamAsync(Uri requestUri);

        Task<string> GetStringAsync(string requestUri);

        Task<string> GetStringAsync(Uri requestUri);

        Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content);

        Task<HttpResponseMessage> PostAsync(Uri requestUri, HttpContent content);

        Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content, CancellationToken cancellationToken);

        Task<HttpResponseMessage> PostAsync(Uri requestUri, HttpContent content, CancellationToken cancellationToken);

        Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content);

        Task<HttpResponseMessage> PutAsync(Uri requestUri, HttpContent content);

        Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content, CancellationToken cancellationToken);

        Task<HttpResponseMessage> PutAsync(Uri requestUri, HttpContent content, CancellationToken cancellationToken);

        /// <summary>
        /// Takes a whole HttpRequestMessage, for methods or per-request headers that the verb
        /// methods don't cover.
        /// </summary>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);

        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption);

        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption, CancellationToken cancellationToken);
    }
}
