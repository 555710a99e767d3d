/*
 * Setting a route, optionally with a bearer token, yields the IWebApiAction used to send requests.
 */
namespace Axis.WebAPIClient.Interfaces
{
    public interface IWebApiConfiguration
    {
        IWebApiAction SetRoute(string url);
        IWebApiAction SetRoute(string url, string authenticationBearerToken);
    }
}
