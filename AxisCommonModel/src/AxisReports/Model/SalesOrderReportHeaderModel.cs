/*
 * Header of a sales order document, holding addresses, notes, totals, shipping, payment and
 * employee details, a transfer-out flag and the detail rows.
 */
using System;
using System.Collections;

namespace AxisReports.Model
{
    public class SalesOrderReportHeaderModel
    {
        public string CompanyAddress { get; set; }
        public string OrderNumber { get; set; }
        public string BillTo { get; set; }
        public string ShipTo { get; set; }
        public string Notes { get; set; }
        public string CustomerPONumber { get; set; }
        public decimal SalesPriceTotal { get; set; }
        /// <summary>
        /// Tax and freight are nullable, unlike SalesPriceTotal and SalesTotal. Nothing here
        /// computes a total from them.
        /// </summary>
        public decimal? TaxAmount { get; set; }
        public decimal? FreightAmount { get; set; }
        public decimal SalesTotal { get; set; }
        public DateTime? ShipDate { get; set; }
        public string PaymentType { get; set; }
        public string Employee { get; set; }
        public string ShipVia { get; set; }
        public string TrackingNumber { get; set; }
        public long? TransactionID { get; set; }
        /// <summary>
        /// Declared as a non-generic IEnumerable, so any row type can be assigned and its items are
        /// enumerated as object.
        /// </summary>
        public IEnumerable SalesOrderDetails { get; set; }
        public bool IsTransferOut { get; set; }
    }
}
