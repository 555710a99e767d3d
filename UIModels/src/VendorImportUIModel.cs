/*
 * Holds one vendor row for import, including contact, address, phone, email, store and company
 * fields. All members are plain auto-properties that raise no change notifications. The collection
 * properties stay null until they are assigned.
 */
using System.Collections.Generic;

namespace UIModels
{
    public class VendorImportUIModel : BaseUIModel<long>
    {
        /// <summary>
        /// Null until assigned, so check it before adding entries.
        /// </summary>
        public Dictionary<string, string> AdditionalProperties { get; set; }

        public List<string> VendorNameList { get; set; }

        public List<string> ValidStates { get; set; }

        public string VendorName { get; set; }

        public string FTPAddress { get; set; }

        public string FTPUserID { get; set; }

        public string FTPPassword { get; set; }

        public string DunBradstreetNumber { get; set; }

        public string FFLNumber { get; set; }

        /// <summary>
        /// Kept as text; this model does not parse or check it as a date.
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
        /// A decimal with no range check here.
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

        public bool Voice { get; set; }

        public bool Text { get; set; }

        public string EmailType { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// A flag carried with the row; nothing in this class sets it.
        /// </summary>
        public bool IsAlreadyInDB { get; set; }

        public int CompanyId { get; set; }

        public int StoreId { get; set; }

        public string VendorCode { get; set; }

        public string ParentVendorCode { get; set; }

        public string WarehouseCode { get; set; }
    }
}
