using System.Collections.Generic;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Product searches of the product search dialogs.
    /// </summary>
    public interface IProductSearchBusinessService
    {
        /// <summary>
        /// The products matching the request among the given products (all when the list is
        /// empty).
        /// </summary>
        IEnumerable<ProductSearchModel> SearchProducts(ProductSearchRequestModel request, IEnumerable<long> productIDs);

        /// <summary>
        /// The products with their department and manufacturer.
        /// </summary>
        IEnumerable<Product> GetProducts(IEnumerable<long> productIDs);

        IEnumerable<ProductSearchModel> SearchProducts(ProductSearchRequestModel request);
    }
}
