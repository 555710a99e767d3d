using System.Collections.Generic;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// The product search of the product search dialogs.
    /// </summary>
    public interface IProductSearchBusinessService
    {
        /// <summary>
        /// Products matching the request, narrowed to the given product IDs when any are given.
        /// </summary>
        IEnumerable<ProductSearchModel> SearchProducts(ProductSearchRequestModel request, IEnumerable<long> productIDs);

        IEnumerable<Product> GetProducts(IEnumerable<long> productIDs);
    }
}
