/*
 * IsComplete and IsOpen test the same stock-taking flag for true and false, giving opposite
 * predicates for use in LINQ queries.
 */
using System;
using System.Linq.Expressions;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class InventoryGroupFilters
    {
        public static Expression<Func<InventoryGroup, bool>> IsComplete
        {
            get { return entity => entity.IsStockTakingComplete; }
        }

        public static Expression<Func<InventoryGroup, bool>> IsOpen
        {
            get { return entity => entity.IsStockTakingComplete == false; }
        }
    }
}
