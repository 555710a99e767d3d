using System;

namespace AxisDataService.Interfaces.CustomerAdminService
{
    /// <summary>
    /// The name, birth date, address, contact and external-system details a customer search
    /// matches on. Null or empty values are not matched.
    /// </summary>
    public class CustomerSearchRequest
    {
        public string Prefix { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string Suffix { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public long? ExternalCustomerID { get; set; }

        public string ExternalSource { get; set; }
    }
}
