/*
 * Generic envelopes wrap a typed payload: a request pairs it with an access token, and a response
 * pairs it with an optional error string.
 */
namespace Telvonex.Common.API.Models
{
    public class TelvonexReponseMessage<T>
    {
        public string Error { get; set; }

        public T TelvonexContent { get; set; }

        public TelvonexReponseMessage( T content, string error )
        {
            Error = error;
            TelvonexContent = content;
        }

        /// <summary>
        /// Error is left null here, so a response built this way carries no error text.
        /// </summary>
        public TelvonexReponseMessage( T content )
        {
            TelvonexContent = content;
        }
    }

    public class TelvonexRequestMessage<T>
    {
        public T TelvonexContent { get; set; }

        public string AccessToken { get; set; }
    }
}
