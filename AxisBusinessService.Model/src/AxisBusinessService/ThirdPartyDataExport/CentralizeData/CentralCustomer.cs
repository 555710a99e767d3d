/*
 * A flat customer record carried in CentralCustomerMessage.Customers, with one address, one phone
 * and one e-mail. Every field, the id and both dates included, is a string.
 */
namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// One customer of a customer message; dates are sortable text.
    /// </summary>
    public class CentralCustomer
    {
        /// <summary>
        /// Text, unlike the int CompanyId and StoreId of the enclosing message.
        /// </summary>
        public string CustomerId { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// A string like UpdateDateTime, so no DateTime conversion happens on this type.
        /// </summary>
        public string DateOfBirth { get; set; }
        public string AddressType { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string EmailAddress { get; set; }
        public string UpdateDateTime { get; set; }
    }
}
