/*
 * Adds to the inherited BaseFilters a predicate that keeps only firearm inventory rows whose bound
 * book number is nonzero.
 */
using System;
using System.Linq.Expressions;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class FirearmInventoryFilters : BaseFilters<FirearmInventory>
    {
        public static Expression<Func<FirearmInventory, bool>> IsOnBoundBook
        {
            get { return entity => entity.BoundBookNumber != 0; }
        }
    }
}
