/*
 * Pairs a typed result with an error text for a single request.
 */
namespace Axis.WebAPIClient.Interfaces.Models
{
    public class WebApiResponse<T>
    {
        public T Content { get; set; }

        public string Error { get; set; }
    }
}
