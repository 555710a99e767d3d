/*
 * Declares lookups of product-to-vendor cross references, by product or by vendor, and of the
 * dates a product was last ordered from or received from a vendor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.Product
{
    /// <summary>
    /// Data service contract of ProductVendorDataService: products by vendor, last ordered/received.
    /// </summary>
    public interface IProductVendorDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Looks up by product id; the overload below uses the vendor part number instead, and both
        /// leave out inactive rows unless includeInactive is true.
        /// </summary>
        ProductVendor GetProductVendorCrossReference(long productId, int vendorId, bool includeInactive = false);

        ProductVendor GetProductVendorCrossReference(string vendorPartNumber, int vendorId, bool includeInactive = false);

        /// <summary>
        /// Returns IQueryable, so the caller can refine it before it runs.
        /// </summary>
        IQueryable<ProductVendor> GetProductVendorCrossReferenceList(int productId, bool includeInactive);

        IList<ProductVendor> GetProductVendorCrossReferenceListByVendor(int vendorId, bool includeInactive);

        List<long> GetProductIdsByVendor(int vendorId);

        /// <summary>
        /// The nullable DateTime returned here and by the next member means callers must handle the
        /// case of no date.
        /// </summary>
        DateTime? GetProductLastReceivedDate(long productId, int vendorId);

        DateTime? GetProductLastOrderedDate(long productId, int vendorId);
    }
}
