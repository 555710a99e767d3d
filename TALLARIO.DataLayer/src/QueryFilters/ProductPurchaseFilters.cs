/*
 * Adds a kit test to the inherited filters: a ProductPurchase counts as a kit when any
 * ProductKitDetail row is linked to it.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    public class ProductPurchaseFilters : BaseFilters<ProductPurchase>
    {
        public static Expression<Func<ProductPurchase, bool>> IsKit
        {
            get { return (entity) => entity.ProductKitDetails.Any(); }
        }
    }
}
