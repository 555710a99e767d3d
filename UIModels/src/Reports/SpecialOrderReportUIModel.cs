/*
 * A flat report row with no logic; every money field except TaxTotal is nullable, so a row may
 * have no subtotal, total, payments or balance.
 */
using System;
using System.Collections.Generic;

namespace UIModels.Reports
{
    /// <summary>
    /// One open special order on the special order report: customer, dates, totals and its lines.
    /// </summary>
    public class SpecialOrderReportUIModel
    {
        public long SpecialOrderID { get; set; }
        public int StoreID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Notes { get; set; }
        public DateTime? SpecialOrderDate { get; set; }
        public DateTime? SpecialOrderDeliveredDate { get; set; }
        public int? DaysOld { get; set; }
        public decimal? SubTotal { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal? Total { get; set; }
        public decimal? Payments { get; set; }
        public decimal? Balance { get; set; }
        /// <summary>
        /// Null until assigned, since the class has no constructor, so a consumer must check it
        /// before enumerating.
        /// </summary>
        public IEnumerable<SpecialOrderDetailReportUIModel> Details { get; set; }
    }
}
