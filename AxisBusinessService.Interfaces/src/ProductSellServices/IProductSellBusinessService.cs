/*
 * Declares listing suggestions by request, fetching one by integer id, adding or updating, and
 * removing the products suggested with a product.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.ProductSell;

namespace AxisBusinessService.Interfaces.ProductSellServices
{
    /// <summary>
    /// The products suggested along with a product.
    /// </summary>
    public interface IProductSellBusinessService
    {
        IEnumerable<ProductSellModel> GetProductSells(ProductSellRequestModel request);

        void AddUpdateProductSell(ProductSellModel model);

        ProductSellModel GetProductSell(int id);

        /// <summary>
        /// Removal takes the whole model rather than its id.
        /// </summary>
        void RemoveProductSell(ProductSellModel model);
    }
}
