/*
 * Computes report section totals (a count and an amount) for the current CompanyId and StoreId
 * over a date range that includes startDate and excludes endDate, optionally limited to one
 * register by matching the transaction's UpdateMachineName. Work orders qualify by their latest
 * active payment, whose linked transaction must be active with status "C". House account payments
 * qualify by their own payment date and any matching transaction. Both methods build LINQ queries
 * on the supplied context, and each Count or Sum call runs its own query.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model;
using AxisCommonModel.Reports;
using AxisDataService.Interfaces.ReportServices;
using AxisExceptionTypes;
using System.ComponentModel.Composition;
using AxisBaseDataLayer;
using System.Data.Common;
namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// Returns the number of qualifying work orders and the negated sum of their active detail
        /// amounts plus taxes. For example, details 2 × 5.00 and 1 × 3.00 with 1.04 tax give
        /// TotalAmount -(13.00 + 1.04) = -14.04 and TotalCount 1.
        /// </summary>
        public SectionDetails GetWorkOrderCompletedInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {
            // The latest active payment timestamp is looked up once for each bound, so a work
            // order counts in the period in which its final payment falls, not its earlier ones.
            var completedWorkOrders = db.WorkOrders.Where  (workorder => (from workorderpayment in workorder.WorkOrderPayments where workorderpayment.Active  orderby workorderpayment.PaymentTimeStamp descending   select workorderpayment.PaymentTimeStamp).FirstOrDefault() >= startDate &&
                       (from workorderpayment in workorder.WorkOrderPayments where workorderpayment.Active  orderby workorderpayment.PaymentTimeStamp descending   select workorderpayment.PaymentTimeStamp).FirstOrDefault() < endDate &&
                       workorder.CompanyID == CompanyId &&
                       workorder.StoreID == StoreId &&
                       workorder.Active &&
                       workorder.WorkOrderCompleted &&
                       workorder.WorkOrderDelivered);

            // Pairs each work order with that same latest active payment so the later filters and
            // the tax test can reach its transaction.
            var workOrdersWithLastPayment = from workorder in completedWorkOrders
                      let lastpayment = (from ps in workorder.WorkOrderPayments
                                         where ps.Active
                                         orderby ps.PaymentTimeStamp descending
                                         select ps).FirstOrDefault()
                      select new { workorder, lastpayment };

            // Only the first transaction detail of the last payment is checked. A null
            // registerName drops the register condition.
            var filteredData = workOrdersWithLastPayment.Where(h => h.lastpayment.TransactionDetails.FirstOrDefault().Transaction.Active &&
                                              h.lastpayment.TransactionDetails.FirstOrDefault().Transaction.TransactionStatus == "C" &&
                                              (registerName == null || h.lastpayment.TransactionDetails.FirstOrDefault().Transaction.UpdateMachineName == registerName));



            // Taxes are added only when the last payment's first transaction is Taxable.
            // DefaultIfEmpty makes a work order with no active details or no taxes contribute zero
            // rather than an empty sum.
            var aggregatedValues =
                 filteredData.Select(x => new
                 {
                     WorkOrderTotals = x.workorder.WorkOrderDetails.Where(wod => wod.Active).Select(detail => detail.Cost * detail.Quantity).DefaultIfEmpty(decimal.Zero).Sum(),
                     WorkOrderTaxTotals = x.workorder.WorkOrderDetails.Where(wod => wod.Active && (from trans in x.lastpayment.TransactionDetails select trans.Transaction.Taxable).FirstOrDefault()).SelectMany(d => d.WorkOrderDetailTaxes).Select(d => d.TaxAmount).DefaultIfEmpty().Sum()
                 }
                     );

            // The combined total is multiplied by -1, so completed work orders report as a
            // negative amount. An empty result yields 0 through DefaultIfEmpty.
            return new SectionDetails()
            {
                TotalAmount = ((aggregatedValues.Select(x => x.WorkOrderTotals).DefaultIfEmpty(decimal.Zero).Sum()) + (aggregatedValues.Select(x => x.WorkOrderTaxTotals).DefaultIfEmpty(decimal.Zero).Sum())) * -1,
                TotalCount = aggregatedValues.Count()
            };
        }

        /// <summary>
        /// Returns the count and sum of house account payments for the period, as positive amounts.
        /// </summary>
        public SectionDetails GetHouseAccountPayments(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {
            // A payment qualifies if at least one of its active transaction details belongs to an
            // active transaction with status "C" and, when given, the matching register. Payments
            // with any IsReturned value are excluded.
            var spHouseAccountPayments = db.AccountPayments.Where(houseAccountPayment => houseAccountPayment.CompanyID == CompanyId &&
                                          houseAccountPayment.StoreID == StoreId &&
                                          houseAccountPayment.Active &&
                                          houseAccountPayment.IsReturned == null &&
                                          houseAccountPayment.PaymentDate >= startDate &&
                                          houseAccountPayment.PaymentDate < endDate &&
                                          houseAccountPayment
                           .TransactionDetails
                                          .Any(t =>
                                                t.Transaction.Active &&
                                                t.Transaction.TransactionStatus == "C" &&
                                                t.Active &&
                                                (registerName == null || t.Transaction.UpdateMachineName == registerName)));



            // With no matching payments, Count gives 0 and DefaultIfEmpty makes the amount 0.
            return new SectionDetails()
            {
                TotalCount = spHouseAccountPayments.Count(),
                TotalAmount = spHouseAccountPayments.Select(x => x.PaymentAmount).DefaultIfEmpty(decimal.Zero).Sum()
            };

        }
    }
}
