/*
 * Adapts HttpClient to the IHttpClient interface, so code that holds only an IHttpClient still
 * gets full HttpClient behaviour. The class inherits everything from HttpClient and implements
 * each interface member explicitly, forwarding straight to the inherited member of the same name
 * with the same arguments. Because an instance is an HttpClient, the PostAsJsonAsync and
 * PatchAsJsonAsync extensions on IHttpClient can cast it back to HttpClient and send the request.
 */
namespace AxisWrapper.Implementation
{
    using System;
    using Interface;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// This class is the wrapper class for the HttpClient class
    /// </summary>
    public class HttpClientWrapper : HttpClient, IHttpClient
    {
        #region IHttpClient implementation
        /// <summary>
        /// Interface members are implemented explicitly, so inside them this.BaseAddress binds to
        /// the inherited HttpClient property and not to the interface member again; the call does
        /// not recurse. The same binding holds for every forwarding member below.
        /// </summary>
        Uri IHttpClient.BaseAddress
        {
            get { return this.BaseAddress; }
            // Relative string URIs in later calls are resolved against this address, and
            // HttpClient rejects a change once the first request has been sent.
            set { this.BaseAddress = value; }
        }

        HttpRequestHeaders IHttpClient.DefaultRequestHeaders
        {
            get { return this.DefaultRequestHeaders; }
        }

        /// <summary>
        /// HttpClient caps buffered response content at this many bytes and rejects zero or
        /// negative values.
        /// </summary>
        long IHttpClient.MaxResponseContentBufferSize
        {
            get { return this.MaxResponseContentBufferSize; }
            set { this.MaxResponseContentBufferSize = value; }
        }

        /// <summary>
        /// The timeout applies to each request separately; HttpClient accepts only positive values
        /// or Timeout.InfiniteTimeSpan.
        /// </summary>
        TimeSpan IHttpClient.Timeout
        {
            get { return this.Timeout; }
            set { this.Timeout = value; }
        }

        /// <summary>
        /// Cancels every request still pending on this instance, not just one of them.
        /// </summary>
        void IHttpClient.CancelPendingRequests()
        {
            this.CancelPendingRequests();
        }

        Task<HttpResponseMessage> IHttpClient.DeleteAsync(string requestUri)
        {
            return this.DeleteAsync(requestUri);
        }

        Task<HttpResponseMessage> IHttpClient.DeleteAsync(Uri requestUri)
        {
            return this.DeleteAsync(requestUri);
        }

        /// <summary>
        /// The token cancels only this request, unlike CancelPendingRequests.
        /// </summary>
        Task<HttpResponseMessage> IHttpClient.DeleteAsync(string requestUri, CancellationToken cancellationToken)
        {
            return this.DeleteAsync(requestUri, cancellationToken);
        }

        Task<HttpResponseMessage> IHttpClient.DeleteAsync(Uri requestUri, CancellationToken cancellationToken)
        {
            return this.DeleteAsync(requestUri, cancellationToken);
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(string requestUri)
        {
            return this.GetAsync(requestUri);
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(Uri requestUri)
        {
            return this.GetAsync(requestUri);
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(string requestUri, CancellationToken cancellationToken)
        {
            return this.GetAsync(requestUri, cancellationToken);
        }

        /// <summary>
        /// With ResponseHeadersRead the task completes once the headers arrive and the body is read
        /// later from the content; ResponseContentRead buffers the whole body first.
        /// </summary>
        Task<HttpResponseMessage> IHttpClient.GetAsync(string requestUri, HttpCompletionOption completionOption)
        {
            return this.GetAsync(requestUri, completionOption);
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(Uri requestUri, CancellationToken cancellationToken)
        {
            return this.GetAsync(requestUri, cancellationToken);
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(Uri requestUri, HttpCompletionOption completionOption)
        {
            return this.GetAsync(requestUri, completionOption);
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(string requestUri, HttpCompletionOption completionOption, CancellationToken cancellationToken)
        {
            return this.GetAsync(requestUri, completionOption, cancellationToken);
        }

        Task<HttpResponseMessage> IHttpClient.GetAsync(Uri requestUri, HttpCompletionOption completionOption, CancellationToken cancellationToken)
        {
            return this.GetAsync(requestUri, completionOption, cancellationToken);
        }

        /// <summary>
        /// Unlike GetAsync, the byte, stream and string helpers throw HttpRequestException on a
        /// non-success status code instead of returning a response.
        /// </summary>
        Task<byte[]> IHttpClient.GetByteArrayAsync(string requestUri)
        {
            return this.GetByteArrayAsync(requestUri);
        }

        Task<byte[]> IHttpClient.GetByteArrayAsync(Uri requestUri)
        {
            return this.GetByteArrayAsync(requestUri);
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        Task<System.IO.Stream> IHttpClient.GetStreamAsync(string requestUri)
        {
            return this.GetStreamAsync(requestUri);
        }

        Task<System.IO.Stream> IHttpClient.GetStreamAsync(Uri requestUri)
        {
            return this.GetStreamAsync(requestUri);
        }

        Task<string> IHttpClient.GetStringAsync(string requestUri)
        {
            return this.GetStringAsync(requestUri);
        }

        Task<string> IHttpClient.GetStringAsync(Uri requestUri)
        {
            return this.GetStringAsync(requestUri);
        }

        Task<HttpResponseMessage> IHttpClient.PostAsync(string requestUri, HttpContent content)
        {
            return this.PostAsync(requestUri, content);
        }

        Task<HttpResponseMessage> IHttpClient.PostAsync(Uri requestUri, HttpContent content)
        {
            return this.PostAsync(requestUri, content);
        }

        Task<HttpResponseMessage> IHttpClient.PostAsync(string requestUri, HttpContent content, CancellationToken cancellationToken)
        {
            return this.PostAsync(requestUri, content, cancellationToken);
        }

        Task<HttpResponseMessage> IHttpClient.PostAsync(Uri requestUri, HttpContent content, CancellationToken cancellationToken)
        {
            return this.PostAsync(requestUri, content, cancellationToken);
        }

        Task<HttpResponseMessage> IHttpClient.PutAsync(string requestUri, HttpContent content)
        {
            return this.PutAsync(requestUri, content);
        }

        Task<HttpResponseMessage> IHttpClient.PutAsync(Uri requestUri, HttpContent content)
        {
            return this.PutAsync(requestUri, content);
        }

        Task<HttpResponseMessage> IHttpClient.PutAsync(string requestUri, HttpContent content, CancellationToken cancellationToken)
        {
            return this.PutAsync(requestUri, content, cancellationToken);
        }

        Task<HttpResponseMessage> IHttpClient.PutAsync(Uri requestUri, HttpContent content, CancellationToken cancellationToken)
        {
            return this.PutAsync(requestUri, content, cancellationToken);
        }

        /// <summary>
        /// An HttpRequestMessage can be sent only once, so a retry needs a new message.
        /// </summary>
        Task<HttpResponseMessage> IHttpClient.SendAsync(HttpRequestMessage request)
        {
            return this.SendAsync(request);
        }

        Task<HttpResponseMessage> IHttpClient.SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption)
        {
            return this.SendAsync(request, completionOption);
        }

        /// <summary>
        /// The shorter SendAsync overloads behave like this one with ResponseContentRead and no
        /// cancellation.
        /// </summary>
        Task<HttpResponseMessage> IHttpClient.SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption, CancellationToken cancellationToken)
        {
            return this.SendAsync(request, completionOption, cancellationToken);
        }

        #endregion IHttpClient implementation
    }
}
