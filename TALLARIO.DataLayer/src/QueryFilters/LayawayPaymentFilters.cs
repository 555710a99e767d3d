/*
 * Adds to the inherited BaseFilters a predicate that keeps only layaway payments whose amount is
 * not zero.
 */
using System;
using System.Linq.Expressions;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class LayawayPaymentFilters : BaseFilters<LayawayPayment>
    {

        public static Expression<Func<LayawayPayment, bool>> HasPaymentAmount
        {
            get { return entity => entity.PaymentAmount != 0; }
        }
    }
}
