namespace Axis.Shared.Models
{
    /// <summary>
    /// A customer to create, as imported from a spreadsheet or taken from an order: every field is
    /// text as entered, dates included.
    /// </summary>
    public class CustomerBusinessModel
    {
        public string StoreId { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Suffix { get; set; }
        public string Gender { get; set; }
        public string Company { get; set; }
        public string DateOfBirth { get; set; }
        public string AliasId { get; set; }
        public string TaxId { get; set; }
        public string Id1 { get; set; }
        public string IdSource1 { get; set; }
        public string IdExpiration1 { get; set; }
        public string Id2 { get; set; }
        public string IdSource2 { get; set; }
        public string IdExpiration2 { get; set; }
        public string Id3 { get; set; }
        public string IdSource3 { get; set; }
        public string IdExpiration3 { get; set; }
        public string Ffl { get; set; }
        public string Notes { get; set; }
        public string AddressType { get; set; }
        public string Country { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string StateProvinceRegion { get; set; }
        public string Zip { get; set; }
        public string PhoneType { get; set; }
        public string Voice { get; set; }
        public string Text { get; set; }
        public string Phone { get; set; }
        public string EmailType { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// The customer's id in the outside system it came from, with ExternalSource naming that system.
        /// </summary>
        public long? ExternalCustomerID { get; set; }
        public string ExternalSource { get; set; }

        /// <summary>
        /// True when a street line is given; the other address fields are then stored with it.
        /// </summary>
        public bool HasStreetAddress()
        {
            return !string.IsNullOrWhiteSpace(Address);
        }
    }
}
