/*
 * Supplies one expression that keeps only ProductHold rows whose Active flag is true.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;

    public class ProductHoldFilters
    {
        public static Expression<Func<ProductHold, bool>> IsActive
        {
            get { return (entity) => entity.Active; }
        }
    }
}
