using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Links a vendor's catalog to the products by UPC.
    /// </summary>
    public interface IProductVendorUpdateService
    {
        /// <summary>
        /// Updates the product vendor.
        /// </summary>
        void UpdateProductVendor(int vendorId);

        /// <summary>
        /// Saves the product vendor.
        /// </summary>
        long SaveProductVendor(ProductVendorModel productVendor);
    }
}
