using Axis.Shared.Common.Helpers;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Vendor
{
    /// <summary>
    /// Vendor row for a grid; Display attributes drive generated columns.
    /// </summary>
    public class VendorListUIModel
    {
        [Display(AutoGenerateField = false)]
        public int VendorID { get; set; }

        /// <summary>
        /// Raw number is hidden; the grid shows ContactPhoneDisplay, which formats it on each read.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Holds the vendor store ID
        /// </summary>
        [Display(Name = "Store ID", Description = "Store ID")]
        public int StoreID { get; set; }

        /// <summary>
        /// Holds the vendor's name
        /// </summary>
        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string VendorName { get; set; }

        /// <summary>
        /// Holds the vendor's address
        /// </summary>
        [Display(Name = "Address", Description = "Vendor's Address")]
        public string BothAddressLines { get; set; }

        /// <summary>
        /// Holds the vendor's city
        /// </summary>
        [Display(Name = "City", Description = "Vendor's City")]
        public string AddressCity { get; set; }

        /// <summary>
        /// Holds the vendor's state
        /// </summary>
        [Display(Name = "State", Description = "Vendor's State")]
        public string AddressState { get; set; }

        /// <summary>
        /// Holds the vendor's zip
        /// </summary>
        [Display(Name = "Zip", Description = "Vendor's Zip")]
        public string AddressZip { get; set; }

        /// <summary>
        /// Holds the vendor's phone number
        /// </summary>
        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string ContactPhoneDisplay { get { return PhoneParser.Parse(PhoneNumber); } }

        /// <summary>
        /// Holds the vendor's email
        /// </summary>
        [Display(Name = "Email", Description = "Vendor's Email")]
        public string EmailAddr { get; set; }

        /// <summary>
        /// Holds the vendor's FFL Expiration Date
        /// </summary>
        [Display(Name = "FFL Expiration Date", Description = "Federal Firearms License Expiration Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? FFLExpirationDate { get; set; }

        /// <summary>
        /// Holds the vendor's legacy vendor code
        /// </summary>
        [Display(Name = "Vendor Code", Description = "Vendor Code")]
        public string VendorCode { get; set; }

        /// <summary>
        /// Holds the vendor's legacy parent vendor code
        /// </summary>
        [Display(Name = "Parent Vendor Code", Description = "Parent Vendor Code")]
        public string ParentVendorCode { get; set; }

        /// <summary>
        /// No summary comment; it appears as the Warehouse column.
        /// </summary>
        [Display(Name = "Warehouse", Description = "Warehouse")]
        public string WarehouseCode { get; set; }
    }
}
