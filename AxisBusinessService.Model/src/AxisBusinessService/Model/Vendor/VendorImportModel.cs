/*
 * A flat vendor import row holding vendor settings, one address, one phone and one e-mail as plain
 * properties, with any further columns kept in AdditionalProperties. Numbers and flags a row
 * leaves unset stay at zero or false. The expiration date stays as text.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.Vendor
{
    /// <summary>
    /// One row of a vendor import: the vendor with one address, phone and e-mail.
    /// </summary>
    public class VendorImportModel
    {
        public VendorImportModel()
        {
            // Starts empty, never null, so extra columns can be added without a null check.
            AdditionalProperties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Name-to-text pairs for values that have no property of their own. The public setter lets
        /// a caller replace the dictionary, null included.
        /// </summary>
        public Dictionary<string, string> AdditionalProperties { get; set; }

        public string VendorName { get; set; }
        public string FTPAddress { get; set; }
        public string FTPUserID { get; set; }
        public string FTPPassword { get; set; }
        public string DunBradstreetNumber { get; set; }
        public string FFLNumber { get; set; }
        /// <summary>
        /// Kept as a string, so nothing here parses or checks it as a date.
        /// </summary>
        public string VendorExpirationDate { get; set; }
        public string VendorTerms { get; set; }
        public string VendorNotes { get; set; }
        public bool BackOrders { get; set; }
        public int LeadTimeDays { get; set; }
        public bool IsTransferAgent { get; set; }
        public bool IsManufacturer { get; set; }
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Zero unless the row sets it, so an unset minimum reads as no minimum amount.
        /// </summary>
        public decimal ShippingBreakMin { get; set; }
        public string AddressType { get; set; }
        public string Country { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string PhoneType { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Voice and Text are independent flags on the one Phone, so both may be true.
        /// </summary>
        public bool Voice { get; set; }
        public bool Text { get; set; }
        public string EmailType { get; set; }
        public string EmailAddress { get; set; }
        public bool Active { get; set; }
        public string VendorCode { get; set; }
        public string ParentVendorCode { get; set; }
        public string WarehouseCode { get; set; }
    }
}
