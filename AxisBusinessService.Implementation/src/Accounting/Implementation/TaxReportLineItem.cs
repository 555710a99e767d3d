/*
 * Holds one tax report row per tax rate: rate, type and authority identifiers plus decimal totals
 * for sales, refunds, exempt sales and tax payable, with no logic of its own.
 */
using System;

namespace AxisBusinessService.Accounting.Implementation
{
    public class TaxReportLineItem
    {
        public int TaxRateID { get; set; }
        public String TaxingAuthority { get; set; }
        public int TaxTypeID { get; set; }
        public decimal TaxRate { get; set; }
        public decimal TotalSales { get; set; }
        public decimal TaxableSales { get; set; }
        public decimal TaxableRefunds { get; set; }
        public decimal NonTaxableRefunds { get; set; }
        public decimal TaxRefunded { get; set; }
        public decimal TaxPayable { get; set; }
        public decimal TaxExemptSales { get; set; }
        public decimal NonTaxableSales { get; set; }
        public decimal NetTaxableSalesPlusTax { get; set; }
    }
}
