/*
 * Holds one vendor row for import as thirty-one string properties in Display Order 0 to 30,
 * gapless and unique. Values are raw text, so dates, numbers and yes/no columns need parsing by
 * whatever reads them. The constructor sets the inherited AdditionalProperties to an empty
 * dictionary so it is non-null from the start, and IsAlreadyInDB sits outside the ordered columns.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using AxisBusinessService.Model.Excel;

namespace AxisBusinessService.Excel.Model
{
    public class VendorImport : ImportAdditionalProperties
    {
        public VendorImport()
        {
            this.AdditionalProperties = new Dictionary<string, string>();
        }

        [Display(Order = 0)]
        public string VendorName { get; set; }
        [Display(Order = 1)]
        public string FTPAddress { get; set; }
        [Display(Order = 2)]
        public string FTPUserID { get; set; }
        [Display(Order = 3)]
        public string FTPPassword { get; set; }
        [Display(Order = 4)]
        public string DunBradstreetNumber { get; set; }
        [Display(Order = 5)]
        public string FFLNumber { get; set; }
        /// <summary>
        /// The expiration date stays text, so "" or an invalid date is not caught here.
        /// </summary>
        [Display(Order = 6)]
        public string VendorExpirationDate { get; set; }
        [Display(Order = 7)]
        public string VendorTerms { get; set; }
        [Display(Order = 8)]
        public string VendorNotes { get; set; }
        /// <summary>
        /// BackOrders, IsTransferAgent and IsManufacturer are strings, not bools, so they hold
        /// whatever text the row had.
        /// </summary>
        [Display(Order = 9)]
        public string BackOrders { get; set; }
        [Display(Order = 10)]
        public string LeadTimeDays { get; set; }
        [Display(Order = 11)]
        public string IsTransferAgent { get; set; }
        [Display(Order = 12)]
        public string IsManufacturer { get; set; }
        [Display(Order = 13)]
        public string CustomerNumber { get; set; }
        [Display(Order = 14)]
        public string ShippingBreakMinimum { get; set; }
        [Display(Order = 15)]
        public string AddressType { get; set; }
        [Display(Order = 16)]
        public string Country { get; set; }
        [Display(Order = 17)]
        public string Address1 { get; set; }
        [Display(Order = 18)]
        public string Address2 { get; set; }
        [Display(Order = 19)]
        public string City { get; set; }
        [Display(Order = 20)]
        public string State { get; set; }
        [Display(Order = 21)]
        public string Zip { get; set; }
        [Display(Order = 22)]
        public string PhoneType { get; set; }
        [Display(Order = 23)]
        public string Voice { get; set; }
        [Display(Order = 24)]
        public string Text { get; set; }
        [Display(Order = 25)]
        public string Phone { get; set; }
        [Display(Order = 26)]
        public string EmailType { get; set; }
        [Display(Order = 27)]
        public string EmailAddress { get; set; }
        /// <summary>
        /// VendorCode and ParentVendorCode are independent strings; nothing here checks that a
        /// parent code matches any vendor.
        /// </summary>
        [Display(Order = 28)]
        public string VendorCode { get; set; }
        [Display(Order = 29)]
        public string ParentVendorCode { get; set; }
        [Display(Order = 30)]
        public string WarehouseCode { get; set; }

        /// <summary>
        /// Carries no Display attribute, so it is not an ordered column; it defaults to false.
        /// </summary>
        public bool IsAlreadyInDB { get; set; }
    }
}
