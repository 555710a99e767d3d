/*
 * Electronic method setup for a WCF endpoint, adding a login, a password and a test-mode flag.
 */
namespace AxisBusinessService.Model.Common
{
    public class WCFElectronicMethodSetupRequest : ElectronicMethodSetupRequest
    {
        public WCFElectronicMethodSetupRequest() { }

        public string Login { get; set; }
        public string Password { get; set; }
        public bool Test { get; set; }
    }
}
