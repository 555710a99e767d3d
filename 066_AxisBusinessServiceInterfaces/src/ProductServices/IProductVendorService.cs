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
    }
}
