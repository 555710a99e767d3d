/*
 * Provides one predicate that keeps only SalesOrderDetail rows whose Active flag is set.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;
    public class SalesOrderDetailFilters 
    {
        public static Expression<Func<SalesOrderDetail, bool>> IsActive
        {
            get { return (entity) => entity.Active; }
        }
    }
}
