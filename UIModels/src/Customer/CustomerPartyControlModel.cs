using System.Collections.Generic;

namespace UIModels.Customer
{
    /// <summary>
    /// A customer shown in the range party control, with every customer of the party they are in.
    /// </summary>
    public class CustomerPartyControlModel
    {
        public TALLARIO.DataLayer.Customer customer { get; set; }

        public List<TALLARIO.DataLayer.Customer> CustomersInParty { get; set; }
    }
}
