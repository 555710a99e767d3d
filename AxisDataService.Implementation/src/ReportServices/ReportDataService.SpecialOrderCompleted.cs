/*
 * Totals completed special orders for the CompanyId and StoreId members, picking orders whose
 * latest active payment falls in a date window and whose transaction is active with status "C",
 * optionally limited to one register. The query filters orders, pairs each with its last payment,
 * checks that payment's transaction, then sums active detail costs and taxes.
 */
using System;
using System.Linq;
using AxisBaseDataService.Implementation;
using TALLARIO.DataLayer;
using AxisConstantLibrary;
using AxisCommonModel;
using AxisCommonModel.Reports;
using AxisDataService.Interfaces.ReportServices;
using System.ComponentModel.Composition;

namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// A null registerName accepts any register; the window includes startDate and excludes
        /// endDate.
        /// </summary>
        public SectionDetails GetSpecialOrderCompletedInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {
            // Orders whose active payments sum to zero are dropped; only the first transaction
            // detail of the last payment is checked.
            var SpecialOrderTotals = db.SpecialOrders.Where(specialorder =>
                specialorder.SpecialOrderPayments.Where(sp => sp.Active).OrderByDescending(lp => lp.PaymentTimeStamp).Select(lp => lp.PaymentTimeStamp).FirstOrDefault() >= startDate &&
                specialorder.SpecialOrderPayments.Where(sp => sp.Active).OrderByDescending(lp => lp.PaymentTimeStamp).Select(lp => lp.PaymentTimeStamp).FirstOrDefault() < endDate &&
                specialorder.CompanyID == CompanyId && specialorder.StoreID == StoreId &&
                specialorder.Active && specialorder.Completed && specialorder.SpecialOrderPayments.Where(lp => lp.Active).Select(lp => lp.PaymentAmount).DefaultIfEmpty(0).Sum() != 0)
                .Select(h => new
                {
                    specialorder = h,
                    lastpayment = h.SpecialOrderPayments.Where(n => n.Active).OrderByDescending(n => n.PaymentTimeStamp).FirstOrDefault()
                })
                .Where(h => h.lastpayment.TransactionDetails.FirstOrDefault().Transaction.Active &&
                            h.lastpayment.TransactionDetails.FirstOrDefault().Transaction.TransactionStatus == "C" &&
                            (registerName == null || h.lastpayment.TransactionDetails.FirstOrDefault().Transaction.UpdateMachineName == registerName))
                .Select(x => new
                {
                    SpecialOrderTotals = x.specialorder.SpecialOrderDetails.Where(sod => sod.Active).Select(sod => sod.Cost).DefaultIfEmpty(0).Sum(),
                    SpecialOrderTaxTotals = x.specialorder.SpecialOrderDetails.Where(sod => sod.Active).SelectMany(d => d.SpecialOrderDetailTaxes).Select(d => d.TaxAmount).DefaultIfEmpty(0).Sum()
                });
            SectionDetails details = new SectionDetails();
            // Costs and taxes are summed separately, added and negated, so costs of 100 with tax 8
            // give -108; DefaultIfEmpty(0) makes no matches give 0.
            details.TotalAmount = (SpecialOrderTotals.Select(x => x.SpecialOrderTotals).DefaultIfEmpty(0).Sum() + SpecialOrderTotals.Select(x => x.SpecialOrderTaxTotals).DefaultIfEmpty(0).Sum()) * -1;
            // Counts one per qualifying order, evaluating the query again.
            details.TotalCount = SpecialOrderTotals.Count();
            return details;
        }

    }
}
