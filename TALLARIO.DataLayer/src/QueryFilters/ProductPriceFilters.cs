/*
 * Builds ProductPrice predicates that pair one price type ID with the row's Active flag. The two
 * methods are complements only within that type, and rows of other types match neither.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;

    public class ProductPriceFilters
    {
        public static Expression<Func<ProductPrice, bool>> ActivePriceTypeByID(int priceTypeID)
        {
            return (entity) => entity.Active && entity.PriceTypeID == priceTypeID;
        }

        public static Expression<Func<ProductPrice, bool>> InactivePriceTypeByID(int priceTypeID)
        {
            return (entity) => !entity.Active && entity.PriceTypeID == priceTypeID;
        }
    }
}
