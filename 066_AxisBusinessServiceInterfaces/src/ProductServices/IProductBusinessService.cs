using AxisBusinessService.Model.Requests;
using AxisCommonModel.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Business service over products.
    /// </summary>
    public interface IProductBusinessService
    {
        /// <summary>
        /// Finds the product that a vendor's cross reference (vendor part number) points at.
        /// </summary>
        ProductModel GetProductByProductVendor(ProductSearchRequest request);
    }
}
