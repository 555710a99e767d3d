using AxisBusinessService.Model.Requests;
using AxisCommonModel.Product;
using TALLARIO.DataLayer;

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

        /// <summary>
        /// The active product with the UPC (any product with it when ignoreActiveFlag is set).
        /// </summary>
        Product GetProductByUPC(string upc, bool ignoreActiveFlag = false);

        Product GetProductByProductId(long productId);

        bool IsProductAClass(long productId);

        /// <summary>
        /// Adds the quantity to the product's physical quantity on hand in the given context (a
        /// case's to its unit product, a kit's to each component).
        /// </summary>
        void UpdatePhysicalQoH(TALLARIOEntities context, Product product, int quantity);
    }
}
