using System;
using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Business service over the product/vendor cross reference.
    /// </summary>
    public interface IProductVendorService
    {
        /// <summary>
        /// Creates a product from the vendor's catalog entry for the vendor part number.
        /// </summary>
        Product AutoAddProductFromVendorCatalog(int vendorId, string vendorPartNumber);

        void AddNewProducts(int vendorId, IEnumerable<int> vendorCatalogDetailIds);

        List<long> GetProductIdsByVendor(int vendorId);

        DateTime? GetProductLastReceivedDate(long productId, int vendorId);

        DateTime? GetProductLastOrderedDate(long productId, int vendorId);
    }
}
