/*
 * Holds raw sales tax sums for one report run, split into completed layaways, created layaways,
 * regular sales, web orders and tax exempt categories. It has no logic and raises no change
 * notification. Some names differ from the matching SalesTaxReportUIModel members, such as
 * TotalWebOrderSales against WebOrderSalesTotal, so values must be mapped by hand.
 */
using System.Collections.Generic;

namespace AxisDataService.Interfaces.ReportServices
{
    public class SalesTaxTempVariables
    {
        public decimal LayawayCompletedTotal { get; set; }
        public decimal LayawayCompletedTaxable { get; set; }
        public decimal LayawayCompletedNonTaxable { get; set; }
        public decimal LayawayCompletedExempt { get; set; }
        public decimal LayawayCompletedTaxCollected { get; set; }
        public decimal LayawayCreatedTaxCollected { get; set; }
        public decimal LayawayCreatedTotal { get; set; }
        public decimal LayawayCreatedTaxable { get; set; }
        public decimal LayawayCreatedNontaxable { get; set; }
        public decimal LayawayCreatedExempt { get; set; }
        public decimal TotalPaymentAmounts { get; set; }
        public decimal TotalTaxableSales { get; set; }
        public decimal TotalNonTaxableSales { get; set; }
        public decimal TaxExemptTotal { get; set; }
        public decimal TotalWebOrderSales { get; set; }
        public decimal WebOrderTaxCollected { get; set; }
        public bool LayawayDisplayInfo { get; set; }

        /// <summary>
        /// Each entry gives one category's exempt amount and description.
        /// </summary>
        public IEnumerable<TaxExemptCategoryTempVariables> TaxExemptCategories { get; set; }
    }
}
