/*
 * Provides one predicate that keeps only SpecialOrderDetail rows whose Active flag is set.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;
    public class SpecialOrderDetailFilters 
    {
        public static Expression<Func<SpecialOrderDetail, bool>> IsActive
        {
            get { return (entity) => entity.Active; }
        }
    }
}
