/*
 * Holds one store's daily report: per-section detail lists, plus counts and totals for layaways,
 * special orders, work orders, house accounts, deposits, gift cards and paid-outs. Read-only
 * properties derive sums from these. The detail lists feed SalesandTaxesSummed and TotalReceipts.
 * Paired payment and completed amounts feed the Totals properties, which roll up into
 * SpecialtyTransactionTotal and then TransactionTotal. Every derived value is recomputed on each
 * read, and counts never enter any sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AxisCommonModel.Reports
{
    public class DailyInfoReportModel
    {
        public int StoreID { get; set; }

        public DateTime ReportStartDate { get; set; }
        public DateTime ReportEndDate { get; set; }

        /// <summary>
        /// Section lists start null. The sums below read only SalesSummaryDetails, TaxDetails and
        /// MediaDetails, so those three must be assigned before any dependent total is read.
        /// </summary>
        public IEnumerable<SectionDetails> SalesSummaryDetails { get; set; }
        public IEnumerable<SectionDetails> TaxDetails { get; set; }
        public IEnumerable<SectionDetails> MediaDetails { get; set; }
        public IEnumerable<SectionDetails> PaidOutDetails { get; set; }
        public IEnumerable<SectionDetails> DepartmentDetails { get; set; }
        public IEnumerable<SectionDetails> LayawayDetails { get; set; }
        public IEnumerable<SectionDetails> SpecialOrderDetails { get; set; }
        public IEnumerable<SectionDetails> HouseAccountDetails { get; set; }
        public IEnumerable<SectionDetails> GiftCardDetails { get; set; }
        public IEnumerable<SectionDetails> DepositsDetails { get; set; }

        public decimal SalesandTaxesSummed
        {
            get
            {
                // Adds every sales-summary and tax TotalAmount. Empty lists contribute 0, while a
                // null list makes Select throw ArgumentNullException. Example: sales 100 and 50
                // plus tax 12 give 162.
                return (SalesSummaryDetails.Select(x => x.TotalAmount).Sum() +
                TaxDetails.Select(x => x.TotalAmount).Sum());
            }

        }

        public int TransactionCount { get; set; }

        public int LayawayPaymentCount { get; set; }

        public decimal LayawayPaymentTotal { get; set; }

        public decimal LayawayCompletedTotal { get; set; }

        public int LayawayCompletedCount { get; set; }

        public decimal LayawayTotals
        {
            get
            {
                // Example: 30 in payments plus 20 completed gives 50.
                return LayawayPaymentTotal + LayawayCompletedTotal;
            }
        }

        public int SpecialOrderPaymentCount { get; set; }

        public decimal SpecialOrderPaymentTotal { get; set; }

        public decimal SpecialOrderCompletedCount { get; set; }

        public decimal SpecialOrderCompletedTotal { get; set; }

        public decimal SpecialOrderTotals
        {
            get
            {
                return SpecialOrderPaymentTotal + SpecialOrderCompletedTotal;
            }
        }

        public int WorkOrderPaymentCount { get; set; }

        public decimal WorkOrderPaymentTotal { get; set; }

        public int WorkOrderCompletedCount { get; set; }

        public decimal WorkOrderCompletedTotal { get; set; }

        public decimal WorkOrderTotals
        {
            get
            {
                return WorkOrderPaymentTotal + WorkOrderCompletedTotal;
            }
        }

        public int HouseAccountPaymentCount { get; set; }

        public decimal HouseAccountPaymentTotal { get; set; }

        public int DepositCount { get; set; }

        public decimal DepositTotal { get; set; }

        public int DepositPaymentCount { get; set; }

        public decimal DepositPaymentTotal { get; set; }

        public decimal DepositTotals
        {
            get
            {
                return DepositTotal + DepositPaymentTotal;
            }
        }

        public int GiftCardPurchasesCount { get; set; }

        public decimal GiftCardPurchasesTotal { get; set; }

        public int GiftCardReturnsCount { get; set; }

        public decimal GiftCardReturnsTotal { get; set; }

        public int PaidOutCashCount { get; set; }

        public decimal PaidOutCashTotal { get; set; }

        public int FirearmPayoutCount { get; set; }

        public decimal FirearmPayoutTotal { get; set; }

        public decimal SpecialtyTransactionTotal
        {
            get
            {
                // Adds the layaway, special order, work order and deposit totals to house-account
                // payments, gift-card purchases and returns, and cash paid out. Each value is
                // added as stored, so any sign it carries is kept. FirearmPayoutTotal is not part
                // of this sum.
                return LayawayTotals + SpecialOrderTotals + WorkOrderTotals + HouseAccountPaymentTotal + GiftCardPurchasesTotal + GiftCardReturnsTotal + DepositTotals + PaidOutCashTotal;
            }
        }

        public decimal TransactionTotal
        {
            get
            {
                // Also reads SalesSummaryDetails and TaxDetails through SalesandTaxesSummed.
                // Example: specialty 80 plus sales and tax 162 gives 242.
                return SpecialtyTransactionTotal + SalesandTaxesSummed;
            }
        }
        /// <summary>
        /// Exposes the stored cash paid-out amount under a second name; it is not computed from
        /// PaidOutDetails.
        /// </summary>
        public decimal PaidOutTotal
        {
            get
            {
                return PaidOutCashTotal;
            }
        }

        public decimal TotalReceipts
        {
            get
            {
                // Sums every media section's TotalAmount, then adds FirearmPayoutTotal, which no
                // other derived total includes. MediaDetails must be set. Example: media 200 and
                // 42 with a 25 payout give 267.
                return MediaDetails.Select<SectionDetails, decimal>(x => x.TotalAmount).Sum() + FirearmPayoutTotal;
            }

        }

    }


}
