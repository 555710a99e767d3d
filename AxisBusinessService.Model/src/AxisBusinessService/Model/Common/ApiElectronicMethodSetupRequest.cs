/*
 * Electronic method setup that adds API client credentials, a test-mode flag and a bypass flag to
 * the shared fields.
 */
namespace AxisBusinessService.Model.Common
{
    public class ApiElectronicMethodSetupRequest : ElectronicMethodSetupRequest
    {
        public ApiElectronicMethodSetupRequest() { }
        public string ClientSecret { get; set; }
        public string ClientId { get; set; }
        public bool IsTest { get; set; }

        public bool IsBypassAllowed { get; set; }
    }
}
