/*
 * Computes the payment sections of a sales report for a date range, optionally narrowed to one
 * register by matching the transaction's UpdateMachineName. Each method builds a deferred LINQ
 * query on the caller's TALLARIOEntities context, keeping only active records with completed
 * transactions, then runs count and sum queries against it. Media totals are grouped per payment
 * type, while deposits, layaway, special-order, work-order and paid-off layaway figures come back
 * as a SectionDetails count and amount. The methods share only the context and the inherited
 * CompanyId and StoreId, so they can be called in any order.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TALLARIO.DataLayer;
using System.Data;
using System.Data.SqlClient;
using Axis.Shared.Interfaces;
using AxisCommonModel.Reports;
using TALLARIO.DataLayer.QueryFilters;
using LinqKit;
using LinqKit.Core;
using Axis.Shared.Interfaces.Enums;


namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, AxisDataService.Interfaces.ReportServices.IReportDataService
    {
        /// <summary>
        /// Nets payments per (PaymentTypeID, PaymentTypeUserDefinedID) pair: Sale rows add and any
        /// other transaction type subtracts. For example, a 30 sale and a 10 non-sale on the same
        /// type give PaymentAmount 20 with Count 2.
        /// </summary>
        public IEnumerable<MediaTotals> GetMediaTotals(TALLARIOEntities db,DateTime startDate,DateTime endDate, string registerName = null)
        {


            // The enum name is taken once here so the query compares against a plain string value.
            string salesString = TransactionTypeEnum.Sale.ToString();
            // AsExpandable lets LinqKit inline the composed filter expressions so the whole chain
            // is translated as one query; deposit payments are excluded here and reported by
            // GetDepositPayments instead.
            var payments = db.TransactionPaymentDetails.AsExpandable()
                           .Where(x => registerName == null || x.Transaction.UpdateMachineName == registerName)
                           .Where(BaseFilters<TransactionPaymentDetail>.IsCompanyStore
                           .And(BaseFilters<TransactionPaymentDetail>.IsActive)
                           .And(TransactionPaymentDetailsFilters.TransactionStatusComplete)
                           .And(TransactionPaymentDetailsFilters.TransactionActive)
                           .And(TransactionPaymentDetailsFilters.HasPaymentAmount)
                           .AndNot(TransactionPaymentDetailsFilters.IsDepositPayment)
                           .And(TransactionPaymentDetailsFilters.TransactionOccuredBetween(startDate, endDate)));



            // Grouping and summing run in the database; ToList executes that query once, and the
            // following Select maps each row to MediaTotals in memory.
            var category = (from pmt in payments
                            group pmt by new { pmt.PaymentTypeID, pmt.PaymentTypeUserDefinedID } into grouped
                            select new
                            {
                                PaymentType = grouped.Key.PaymentTypeID,
                                UserDefinedID = grouped.Key.PaymentTypeUserDefinedID,
                                PaymentAmount = grouped.Sum(pmt => pmt.TransactionType == salesString ? pmt.PaymentAmount : - pmt.PaymentAmount ),
                                Count = grouped.Count()
                            }).ToList().Select(t=>new MediaTotals(){ PaymentType = t.PaymentType,UserDefinedID = t.UserDefinedID,PaymentAmount = t.PaymentAmount, Count = t.Count});
            // Materialising again hands the caller a finished list rather than a lazy projection.
            return category.ToList();
        }

        /// <summary>
        /// Reports deposits as a negative amount, so 100 and 25 of deposits give TotalCount 2 and
        /// TotalAmount -125. Only TransTimeStamp bounds the range, from startDate inclusive to
        /// endDate exclusive.
        /// </summary>
        public SectionDetails GetDepositPayments(TALLARIOEntities db, DateTime startDate,DateTime endDate, string registerName = null)
        {
            // Deposits are identified purely by this payment type ID.
            long depositPaymentID = GetDepositPaymentID(db);
            // The query stays deferred and is executed twice below, once for the count and once
            // for the sum.
            var depositPayments = (from deposits in db.TransactionPaymentDetails
                               where deposits.PaymentTypeID == depositPaymentID
                               && deposits.Active
                               && deposits.Transaction.TransTimeStamp >= startDate
                               && deposits.Transaction.TransTimeStamp < endDate
                               && deposits.Transaction.Active
                               && deposits.Transaction.TransactionStatus == "C"
                               && (registerName == null || deposits.Transaction.UpdateMachineName == registerName)
                               select deposits);


            // DefaultIfEmpty(0) makes the sum of an empty result 0 instead of a null aggregate
            // from the database, so an empty range yields count 0 and amount 0.
            return new SectionDetails(){TotalCount = depositPayments.Count(), TotalAmount = -(depositPayments.Select(x => x.PaymentAmount).DefaultIfEmpty(decimal.Zero).Sum())};
        }

        /// <summary>
        /// Counts whole transactions, not payments, that are active, completed and stamped in the
        /// range for the current company and store.
        /// </summary>
        public int GetTransactionCount(TALLARIOEntities db,DateTime startDate,DateTime endDate, string registerName = null)
        {
            return (from transaction in db.Transactions.Where(x => registerName == null || x.UpdateMachineName == registerName)

                                    where transaction.CompanyID == CompanyId
                                    && transaction.StoreID == StoreId
                                    && transaction.Active
                                    && (transaction.TransTimeStamp >= startDate
                                    && transaction.TransTimeStamp < endDate)
                                    && transaction.TransactionStatus == "C"
                                    select transaction

                                 ).Count();
        }

        public SectionDetails GetLayawayPaymentsInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {


            // A layaway payment qualifies only if at least one linked transaction detail is active
            // on an active completed transaction, on the requested register when one is given. Any
            // counts each payment once even when several details match.
            var layawayPayments = (from layawayPayment in db.LayawayPayments
                                   where layawayPayment.CompanyID == CompanyId
                                   && layawayPayment.StoreID == StoreId
                                   && layawayPayment.Active
                                   && layawayPayment.Layaway.Active
                                   && layawayPayment.PaymentTimeStamp >= startDate
                                   && layawayPayment.PaymentTimeStamp < endDate
                                   && layawayPayment.TransactionDetails.Any(t=>t.Transaction.Active
                                   && t.Transaction.TransactionStatus == "C" 
                                   && t.Active 
                                   && (registerName == null || t.Transaction.UpdateMachineName == registerName))
                                   select layawayPayment

                                  );


            // Count and sum are separate database round trips over the same filter.
            return new SectionDetails() {  TotalCount = layawayPayments.Count(),TotalAmount = layawayPayments.Select(x=>x.PaymentAmount).DefaultIfEmpty(decimal.Zero).Sum() };

        }
        /// <summary>
        /// Same rule as the layaway section, applied to special-order payments.
        /// </summary>
        public SectionDetails GetSpecialOrderPaymentsInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {

            var specialOrderPayments = (from specialOrderPayment in db.SpecialOrderPayments
                                   where specialOrderPayment.CompanyID == CompanyId
                                   && specialOrderPayment.StoreID == StoreId
                                   && specialOrderPayment.Active
                                   && specialOrderPayment.SpecialOrder.Active
                                   && specialOrderPayment.PaymentTimeStamp >= startDate
                                   && specialOrderPayment.PaymentTimeStamp < endDate
                                   && specialOrderPayment.TransactionDetails.Any(t => t.Transaction.Active
                                   && t.Transaction.TransactionStatus == "C"
                                   && t.Active
                                     && (registerName == null || t.Transaction.UpdateMachineName == registerName))
                                   select specialOrderPayment

                                  );


            return new SectionDetails() {  TotalCount = specialOrderPayments.Count(),TotalAmount = specialOrderPayments.Select(x=>x.PaymentAmount).DefaultIfEmpty(decimal.Zero).Sum() };

        }
        /// <summary>
        /// Splits work-order payments by the Taxable flag of a linked transaction and adds tax only
        /// for the taxable side.
        /// </summary>
        public SectionDetails GetWorkOrderPaymentsInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {

            // Matches payments tied to a Taxable transaction; their PaymentTaxAmount is included
            // in the total below.
            var nonTaxablePayments = (from wop in db.WorkOrderPayments
                               where wop.CompanyID == CompanyId
                               && wop.StoreID == StoreId
                               && wop.Active
                               && wop.WorkOrder.Active
                               && wop.PaymentTimeStamp >= startDate
                               && wop.PaymentTimeStamp < endDate
                               && wop.TransactionDetails.Any(t => t.Transaction.Active
                               && t.Transaction.TransactionStatus == "C"
                                 && t.Active
                                 && t.Transaction.Taxable
                                 && (registerName == null || t.Transaction.UpdateMachineName == registerName)
                                 )
                               select wop

                              );

            // Matches payments tied to a transaction that is not Taxable; only PaymentAmount is
            // summed for these.
            var taxablePayments = (from wop in db.WorkOrderPayments
                                      where wop.CompanyID == CompanyId
                                      && wop.StoreID == StoreId
                                      && wop.Active
                                      && wop.WorkOrder.Active
                                      && wop.PaymentTimeStamp >= startDate
                                      && wop.PaymentTimeStamp < endDate
                                      && wop.TransactionDetails.Any(t => t.Transaction.Active
                                      && t.Transaction.TransactionStatus == "C"
                                        && t.Active
                                        && !t.Transaction.Taxable
                                        && (registerName == null || t.Transaction.UpdateMachineName == registerName)
                                        )
                                      select wop

                                     );


            // Adds both counts and both sums. Example: a 100 payment with 8 tax on a taxable
            // transaction plus a 50 payment on a non-taxable one gives TotalCount 2 and
            // TotalAmount 158. Each side has its own DefaultIfEmpty so an empty half contributes
            // 0.
            return new SectionDetails() { TotalCount = nonTaxablePayments.Count() + taxablePayments.Count(), TotalAmount = nonTaxablePayments.Select(x => x.PaymentAmount + x.PaymentTaxAmount).DefaultIfEmpty(decimal.Zero).Sum() + taxablePayments.Select(x => x.PaymentAmount).DefaultIfEmpty(decimal.Zero).Sum() };

        }

        /// <summary>
        /// Totals layaways paid off in the range, using LayawayTotal rather than individual
        /// payments.
        /// </summary>
        public SectionDetails GetLayawayCompletedInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {


            // The register predicate is chosen in C# before translation, so only one of the two
            // filters reaches the query.
            var layaways = db.Layaways.AsExpandable()
                            .Where(LayawayFilters.PaidOffBetween(startDate, endDate)
                            .And(BaseFilters<Layaway>.IsCompanyStore)
                            .And(LayawayFilters.IsCompleted)
                            .And(LayawayFilters.HasPayments)
                            .And(registerName != null ? LayawayFilters.OnCompletedRegisterTransaction(registerName) : LayawayFilters.OnCompletedTransaction))
                            .Select(layaway => layaway.LayawayTotal);

            // The total is negated, so layaways of 200 and 150 give TotalAmount -350 and
            // TotalCount 2; an empty set gives 0.
            return new SectionDetails() {  TotalAmount = layaways.DefaultIfEmpty(decimal.Zero).Sum() * decimal.MinusOne, TotalCount = layaways.Count() };

            
           
        }
    }
}
