using System;
using System.Linq;
using System.Linq.Expressions;
using AxisConstantLibrary.Enums;
using System.Data.Entity;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class LayawayFilters : BaseFilters<Layaway>
    {
        public static string CompletedStatus = TransactionStatusEnum.C.ToString();
        public static string SuspendedStatus = TransactionStatusEnum.H.ToString();
        public static byte WebSalesOrderType = 2;

        /// <summary>
        /// Returns query filter to find open layaways.
        /// </summary>
        public static Expression<Func<Layaway, bool>> IsOpen
        {
            get { return entity => entity.Active && entity.LayawayCompleted == false; }
        }

        /// <summary>
        /// Returns query filter to find paid layaways.
        /// </summary>
        public static Expression<Func<Layaway, bool>> IsCompleted
        {
            get { return entity => entity.Active && entity.LayawayCompleted; }
        }

        /// <summary>
        /// Returns query filter to find layaways with payments.
        /// </summary>
        public static Expression<Func<Layaway, bool>> HasPayments
        {
            get
            {
                // Inactive payments add zero, so a layaway with only inactive payments, or with
                // active ones netting to zero, does not match.
                return entity => entity.LayawayPayments.Sum(lp => lp.Active ? lp.PaymentAmount : 0) != 0;

            }

        }

        /// <summary>
        /// Returns query filter to find all sales order laywayas.
        /// </summary>
        public static Expression<Func<Layaway, bool>> OnWebSalesOrder
        {
            // Translates the payment's transactions into a queryable so the shared web sales order
            // predicate can be reused inside this expression.
            get { return entity => entity.LayawayPayments.Any(payment => payment.TransactionDetails.Select(transactionDetail => transactionDetail.Transaction).AsQueryable().Any(TransactionFilters.IsWebSalesOrder)); }
        }

        /// <summary>
        /// Returns query filter to find layaways paid on a completed transaction.
        /// </summary>
        public static Expression<Func<Layaway, bool>> OnCompletedTransaction
        {
            get
            {
                // Matches when any payment, active or not, sits on an active completed
                // transaction.
                return entity => entity.LayawayPayments.Any(payment => payment.TransactionDetails
                            .Any(t => t.Transaction.Active && t.Transaction.TransactionStatus == CompletedStatus));

            }
        }

        /// <summary>
        /// Returns query filter to find layaways whose last payment is on a completed transaction of the register.
        /// </summary>
        public static Expression<Func<Layaway, bool>> OnCompletedRegisterTransaction(string registerName)
        {
            // Only the newest active payment is checked; a null register name skips the register
            // test and matches any machine.
            return entity => entity.LayawayPayments.Where(payment => payment.Active).OrderByDescending(n => n.PaymentTimeStamp).Take(1).Any(payment => payment.TransactionDetails
                        .Any(t => t.Transaction.Active && t.Transaction.TransactionStatus == CompletedStatus && (registerName==null || t.Transaction.UpdateMachineName == registerName)));

        }

        /// <summary>
        /// Returns query filter to find layaways paid on a completed taxable transaction.
        /// </summary>
        public static Expression<Func<Layaway, bool>> OnCompletedTaxableTransaction
        {
            get
            {
                // Same as OnCompletedTransaction with the transaction also taxable.
                return entity => entity.LayawayPayments.Any(payment => payment.TransactionDetails
                            .Any(t => t.Transaction.Active && t.Transaction.TransactionStatus == CompletedStatus && t.Transaction.Taxable));

            }
        }

        /// <summary>
        /// Returns query filter to find layaways paid on a completed tax exempt transaction.
        /// </summary>
        public static Expression<Func<Layaway, bool>> OnCompletedTaxExemptTransaction
        {
            get
            {
                // Counterpart of the taxable filter, so a layaway paid on both kinds can match
                // both.
                return entity => entity.LayawayPayments.Any(payment => payment.TransactionDetails
                            .Any(t => t.Transaction.Active && t.Transaction.TransactionStatus == CompletedStatus && t.Transaction.Taxable == false));

            }
        }

        /// <summary>
        /// Returns query filter to find layaways paid off within start and end dates.
        /// </summary>
        public static Expression<Func<Layaway, bool>> PaidOffBetween(DateTime startDate, DateTime endDate)
        {
            // The newest active payment's time counts as the payoff time. The range includes the
            // start and excludes the end, so a day range of 1 to 2 takes all of day 1 and none of
            // day 2.
            return entity => entity.LayawayPayments.Where(payment => payment.Active).OrderByDescending(n => n.PaymentTimeStamp).Take(1).Any(lastpayment => lastpayment.PaymentTimeStamp >= startDate && lastpayment.PaymentTimeStamp < endDate);

        }

        /// <summary>
        /// Returns query filter to find layaways initiated between start and end dates.
        /// </summary>
        public static Expression<Func<Layaway, bool>> CreatedBetween(DateTime startDate, DateTime endDate)
        {
            // The oldest active payment's time counts as the creation time, with the same
            // start-inclusive, end-exclusive range. Layaways without active payments never match.
            return entity => entity.LayawayPayments.Where(payment => payment.Active).OrderBy(n => n.PaymentTimeStamp).Take(1).Any(lastpayment => lastpayment.PaymentTimeStamp >= startDate && lastpayment.PaymentTimeStamp < endDate);


        }
    }
}
