/*
 * Declares reads of ProductSell entities, by id or by a request model, plus Create to add one and
 * a separate Commit call.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.ProductSell;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ProductSellServices
{
    /// <summary>
    /// Data service contract of ProductSellDataService.
    /// </summary>
    public interface IProductSellDataService : IDataService, IDataServiceInitialize
    {
        ProductSell Get(int id);

        IEnumerable<ProductSell> GetMany(ProductSellRequestModel request);

        void Create(ProductSell entity);

        /// <summary>
        /// Declared apart from Create, so a caller adds entities with Create before calling it.
        /// </summary>
        void Commit();
    }
}
