/*
 * Plain data holder for one postal address with type, county and country, plus flags marking it
 * preferred and active; several customer and vendor message shapes here reuse it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace UIModels.DataSync
{
    public class AddressModel
    {
        public Guid AddressID { get; set; }
        public string AddressType { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zip { get; set; }
        public string County { get; set; }
        public bool IsPreferredAddress { get; set; }

        public bool Active { get; set; }
    }
}
