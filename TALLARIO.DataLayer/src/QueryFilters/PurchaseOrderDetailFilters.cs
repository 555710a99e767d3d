/*
 * Provides one predicate that keeps only PurchaseOrderDetail rows whose Active flag is set.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;
    public class PurchaseOrderDetailFilters 
    {
        public static Expression<Func<PurchaseOrderDetail, bool>> IsActive
        {
            get { return (entity) => entity.Active; }
        }
    }
}
