/*
 * Carries a customer's name, identification, address and contact details as plain auto-properties.
 * There is no validation, change notification or base class here, so values are stored exactly as
 * assigned.
 */
namespace UIModels
{
    public class CustomerUiModel
    {
        public string StoreId { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Suffix { get; set; }
        public string Gender { get; set; }
        public string Company { get; set; }
        /// <summary>
        /// The birth date and the ID expirations are strings, so no date parsing or format check
        /// happens in this type.
        /// </summary>
        public string BirthDate { get; set; }

        public string AliasId { get; set; }
        public string TaxId { get; set; }
        /// <summary>
        /// Up to three identifications are kept as numbered groups of number, source and expiration
        /// rather than as a collection.
        /// </summary>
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
        public string City { get; set; }
        public string StateProvinceRegion { get; set; }
        public string Zip { get; set; }
        public string PhoneType { get; set; }
        public string Voice { get; set; }
        public string Text { get; set; }
        public string Phone { get; set; }
        public string EmailAddress { get; set; }

    }
}
