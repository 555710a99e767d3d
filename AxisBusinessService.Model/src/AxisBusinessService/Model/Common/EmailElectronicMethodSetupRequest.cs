/*
 * Electronic method setup that adds only a destination email address.
 */
namespace AxisBusinessService.Model.Common
{
    public class EmailElectronicMethodSetupRequest : ElectronicMethodSetupRequest
    {
        public EmailElectronicMethodSetupRequest() { }
        public string ToAddress { get; set; }
    }
}
