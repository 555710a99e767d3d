/*
 * Predicates over payment detail rows; several reach through to the parent transaction's status,
 * active flag and time stamp.
 */
using System;
using System.Linq.Expressions;
using AxisConstantLibrary.Enums;
using TALLARIO.DataLayer.PartialClasses;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class TransactionPaymentDetailsFilters : BaseFilters<TransactionPaymentDetail>
    {
        private static int DepositPaymentType = 13;

        public static Expression<Func<TransactionPaymentDetail, bool>> HasPaymentAmount => entity => entity.PaymentAmount != Decimal.Zero;
        public static Expression<Func<TransactionPaymentDetail, bool>> IsDepositPayment => entity => entity.PaymentTypeID == DepositPaymentType;
        /// <summary>
        /// Same half-open range as TransactionFilters.TimeStampBetween: the start is included and
        /// the end is excluded.
        /// </summary>
        public static Expression<Func<TransactionPaymentDetail, bool>> TransactionOccuredBetween(DateTime startDate, DateTime endDate) => entity => entity.Transaction.TransTimeStamp >= startDate && entity.Transaction.TransTimeStamp < endDate;
        /// <summary>
        /// The register name is matched against the payment row's own UpdateMachineName, not a
        /// field on the transaction.
        /// </summary>
        public static Expression<Func<TransactionPaymentDetail, bool>> TransactionRegisterNameEquals(string registerName) => entity => entity.UpdateMachineName == registerName;
        /// <summary>
        /// The literal "C" equals TransactionFilters.CompletedStatus, but unlike IsComplete this
        /// predicate does not also check Active.
        /// </summary>
        public static Expression<Func<TransactionPaymentDetail, bool>> TransactionStatusComplete => entity => entity.Transaction.TransactionStatus == "C";
        public static Expression<Func<TransactionPaymentDetail, bool>> TransactionActive => entity => entity.Transaction.Active;
    }
}
