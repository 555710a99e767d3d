using System.Linq;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PriceServices
{
    /// <summary>
    /// The products' prices per price type.
    /// </summary>
    public interface IProductPriceBusinessService
    {
        /// <summary>
        /// Get the Product Price for product and price type
        /// </summary>
        ProductPrice GetProductPrice(TALLARIOEntities context, long productID, int priceTypeID);

        /// <summary>
        /// Check if we can add price for a product, it won't allow to add price if the product is not there.
        /// </summary>
        bool CanAddPrice(TALLARIOEntities context, long productID);

        /// <summary>
        /// Add a product price for a product and price type
        /// </summary>
        void AddProductPrice(TALLARIOEntities context, long productID, int priceTypeID, decimal price);

        /// <summary>
        /// Bulk add product price records
        /// </summary>
        void BulkAddProductPrice(TALLARIOEntities context, IQueryable<Product> products, int priceTypeID, decimal price, bool retailPrice);

        /// <summary>
        /// Delete a product price record
        /// </summary>
        void DeleteProductPrice(TALLARIOEntities context, long productID, int priceTypeID);

        /// <summary>
        /// Bulk delete product price records
        /// </summary>
        void BulkDeleteProductPrice(TALLARIOEntities context, IQueryable<Product> products, int priceTypeID);
    }
}
