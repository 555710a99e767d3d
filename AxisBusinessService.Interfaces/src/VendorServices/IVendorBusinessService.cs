/*
 * Finds vendors by code, warehouse, parent code, id or search text, lists all vendors or only
 * their names, and answers yes-or-no questions on back orders and firearm disposition.
 */
using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.VendorServices
{
    /// <summary>
    /// Business service over vendors.
    /// </summary>
    public interface IVendorBusinessService : IBusinessService
    {
        VendorModel GetVendorByVendorCode(string vendorCode);

        /// <summary>
        /// The warehouse id is a string, passed along with the vendor code.
        /// </summary>
        VendorModel GetVendorByVendorCodeAndWarehouse(string vendorCode, string orderWarehouseId);

        /// <summary>
        /// Matches on the parent vendor code instead of the vendor's own code.
        /// </summary>
        VendorModel GetVendorByParentVendorCodeAndWarehouse(string parentVendorCode, string orderWarehouseId);

        /// <summary>
        /// Whether the vendor ships back orders.
        /// </summary>
        bool IsVendorEligibleForBackOrders(long vendorId);

        /// <summary>
        /// The active flag is passed along with the search text.
        /// </summary>
        IEnumerable<VendorModel> SearchVendors(string search, bool isActive);

        IEnumerable<VendorModel> GetAllVendors();

        /// <summary>
        /// Returns lighter VendorNameModel items instead of full VendorModel objects.
        /// </summary>
        IEnumerable<VendorNameModel> GetAllVendorNames();

        string GetVendorNameById(long vendorId);

        bool IsVendorValidFirearmDispositionRecipient(long vendorId);

        /// <summary>
        /// Takes an int id, while the other vendor id methods take a long.
        /// </summary>
        VendorModel GetVendorById(int vendorId);
    }
}
