/*
 * Looks up vendor catalog data: cost and detail entity by vendor and UPC, all details of a vendor,
 * and the catalog's last update time.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.VendorCatalogModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.VendorCatalogServices
{
    /// <summary>
    /// Vendor catalog lookups.
    /// </summary>
    public interface IVendorCatalogService
    {
        /// <summary>
        /// Returns the cost as a decimal.
        /// </summary>
        decimal GetVendorCatalogCost(int vendorId, string UPC);

        VendorCatalogDetail GetVendorCatalogDetail(int vendorId, string UPC);

        IEnumerable<VendorCatalogDetailModel> GetVendorCatalogDetails(int vendorId);

        /// <summary>
        /// Returns the last update time as a string, not a DateTime.
        /// </summary>
        string GetVendorCatalogLastUpdateTime(int vendorId);
    }
}
