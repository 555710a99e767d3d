/*
 * Adds to the inherited BaseFilters a predicate that keeps layaway details having at least one
 * product kit detail.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class LayawayDetailFilters : BaseFilters<LayawayDetail>
    {

        public static Expression<Func<LayawayDetail, bool>> HasKitDetails
        {
            get { return entity => entity.ProductKitDetails.Any(); }
        }
    }
}
