/*
 * Builds SpecialOrder predicates from the order's own flags and from its SpecialOrderPayments and
 * their linked transactions. IsCompleted extends the inherited IsActive with LinqKit's And.
 * OnWebSalesOrder reuses TransactionFilters.IsWebSalesOrder, so a change there changes its
 * results.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using LinqKit;

    public class SpecialOrderFilters : BaseFilters<SpecialOrder>
    {
        public static Expression<Func<SpecialOrder, bool>> IsOpen
        {
            get { return (entity) => entity.Active && entity.Completed == false; }
        }

        public static Expression<Func<SpecialOrder, bool>> IsCompleted
        {
            get { return IsActive.And((entity) => entity.Completed == true); }
        }

        public static Expression<Func<SpecialOrder, bool>> HasPayments
        {
            get
            {
                // Sums every payment amount, including inactive ones. DefaultIfEmpty(0) makes an
                // order without payments sum to 0, and payments of 50 and -50 also cancel to 0, so
                // neither case counts as having payments.
                return entity => (entity.SpecialOrderPayments.OrderByDescending(n => n.PaymentTimeStamp).Select(lp => lp.PaymentAmount).DefaultIfEmpty(0).Sum()) != 0;
            }
        }

        public static Expression<Func<SpecialOrder, bool>> PaidOffBetween(DateTime startDate, DateTime endDate)
        {
            // Looks only at the latest active payment. The order matches when that timestamp lies
            // in [startDate, endDate), so a last payment exactly at endDate belongs to the next
            // range.
            return (entity => entity.SpecialOrderPayments.Where(payment => payment.Active).OrderByDescending(n => n.PaymentTimeStamp).Take(1).Any(lastpayment => lastpayment.PaymentTimeStamp >= startDate && lastpayment.PaymentTimeStamp < endDate));
        }

        public static Expression<Func<SpecialOrder, bool>> OnWebSalesOrder
        {
            get
            {
                // AsQueryable is needed because the IsWebSalesOrder expression can only be passed
                // to Queryable's Any, which takes an expression rather than a delegate.
                return (entity => entity.SpecialOrderPayments.Any(payment => payment.TransactionDetails.Select(transactionDetail => transactionDetail.Transaction).AsQueryable().Any(TransactionFilters.IsWebSalesOrder)));
            }
        }

        public static Expression<Func<SpecialOrder, bool>> OnCompletedTaxableTransaction
        {
            get
            {
                return (entity => entity.SpecialOrderPayments.Any(payment => payment.TransactionDetails.Any(t => t.Transaction.Active && t.Transaction.TransactionStatus == "C" && t.Transaction.Taxable)));
            }
        }
    }
}
