/*
 * Reusable predicates over transactions, built as expression trees so a LINQ provider can
 * translate them into the query.
 */
using System;
using System.Linq.Expressions;
using AxisConstantLibrary.Enums;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class TransactionFilters: BaseFilters<Transaction>
    {
        /// <summary>
        /// Status codes are the enum member names, so CompletedStatus is "C" and SuspendedStatus is
        /// "H".
        /// </summary>
        public static string CompletedStatus = TransactionStatusEnum.C.ToString();
        public static string SuspendedStatus = TransactionStatusEnum.H.ToString();

        public static byte WebSalesOrderType = 2;

        public static Expression<Func<Transaction, bool>> IsComplete => entity => entity.Active && entity.TransactionStatus == CompletedStatus;
        public static Expression<Func<Transaction, bool>> IsSuspended => entity => entity.Active && entity.TransactionStatus == SuspendedStatus;

        public static Expression<Func<Transaction, bool>> IsTaxable => entity => entity.Taxable;
        public static Expression<Func<Transaction, bool>> IsWebSalesOrder => entity => entity.TransactionType == WebSalesOrderType;
        /// <summary>
        /// Half-open range: a transaction stamped exactly at endDate is excluded, so back-to-back
        /// ranges do not overlap.
        /// </summary>
        public static Expression<Func<Transaction, bool>> TimeStampBetween(DateTime startDate, DateTime endDate) => entity => entity.TransTimeStamp >= startDate && entity.TransTimeStamp < endDate;
    }
}
