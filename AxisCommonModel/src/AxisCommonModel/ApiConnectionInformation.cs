/*
 * Holds the client ID, client secret and test and bypass flags for an API connection.
 */
using Axis.Shared.Interfaces;

namespace AxisCommonModel
{
    public class ApiConnectionInformation : IApiConnectionInformation
    {
        public string ClientSecret { get; set; }
        public string ClientId { get; set; }
        public bool IsTest { get; set; }
        public bool IsBypassAllowed { get; set; }
    }
}
