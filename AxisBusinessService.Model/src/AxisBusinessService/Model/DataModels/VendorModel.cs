/*
 * Describes a vendor with account, licensing, credit and ordering settings, plus its addresses.
 * PrimaryAddress is not stored; it is computed from the Addresses sequence on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AxisBusinessService.Model.DataModels
{
    public class VendorModel
    {
        public int VendorId { get; set; }
        public string VendorName { get; set; }
        public string FTPAddress { get; set; }
        public string FTPUserID { get; set; }
        public string FTPPassword { get; set; }
        public string DunnBradstreetNumber { get; set; }
        public string VendorTerms { get; set; }
        public string VendorNotes { get; set; }
        public string QbPtID { get; set; }
        public string FFL { get; set; }
        public bool BackOrders { get; set; }
        public int LeadTimeDays { get; set; }
        public bool IsTransferAgent { get; set; }
        public bool IsManufacturer { get; set; }
        public string VendorAccountNumber { get; set; }
        public int? ElectronicMethodID { get; set; }
        /// <summary>
        /// CreditLimit and AvailableLimit are both nullable, and this class enforces no relation
        /// between them.
        /// </summary>
        public decimal? CreditLimit { get; set; }
        public decimal? AvailableLimit { get; set; }
        public bool? IsAutoOrder { get; set; }
        public decimal? ShippingBreakMin { get; set; }
        public DateTime? FFLExpirationDate { get; set; }
        public string CustomerNumber { get; set; }
        public IEnumerable<AddressModel> Addresses { get; set; }
        /// <summary>
        /// Returns the first address flagged IsPreferredAddress, or null when none is flagged. If
        /// Addresses is null, FirstOrDefault throws ArgumentNullException, so the collection must
        /// be set before this is read.
        /// </summary>
        public AddressModel PrimaryAddress => Addresses.FirstOrDefault(ad => ad.IsPreferredAddress);
        public string VendorCode { get; set; }
        public string ParentVendorCode { get; set; }
        public string WarehouseCode { get; set; }
    }
}
