/*
 * Links one product to a vendor within a company and store. It holds the vendor's part number,
 * last cost, package quantity and units, and an active flag, along with the user, process, machine
 * and time of the last update.
 */
using System;

namespace AxisCommonModel
{
    public class ProductVendorDTO
    {
        public long ProductID { get; set; }
        public int CompanyID { get; set; }
        public int StoreID { get; set; }
        public int VendorID { get; set; }
        public string ProductUPC { get; set; }
        public int UpdateUserID { get; set; }
        public DateTime UpdateDateTime { get; set; }
        public int UpdateProcessID { get; set; }
        public string UpdateMachineName { get; set; }
        public bool Active { get; set; }
        public decimal LastCost { get; set; }
        public string VendorPartNumber { get; set; }
        public int PackageQuantity { get; set; }
        public int PackageUnits { get; set; }
    }
}
