/*
 * Holds a postal address as seven independent strings with three street lines, implementing
 * IAddress without any validation or formatting.
 */
using AxisBusinessService.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Model
{
    public class Address : IAddress
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }
    
}
