/*
 * Holds one special order report row with the customer name, dates, age, money totals and detail
 * lines.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.DataModels
{
    public class SpecialOrderReportModel
    {
        public long SpecialOrderID { get; set; }
        public string Notes { get; set; }
        public int StoreID { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public DateTime? SpecialOrderDate { get; set; }
        public DateTime? SpecialOrderDeliveredDate { get; set; }
        public int? DaysOld { get; set; }
        public decimal? SubTotal { get; set; }
        /// <summary>
        /// TaxTotal is the only non-nullable amount and defaults to 0. Details is not created here
        /// and stays null until it is set.
        /// </summary>
        public decimal TaxTotal { get; set; }
        public decimal? Total { get; set; }
        public decimal? Payments { get; set; }
        public decimal? Balance { get; set; }
        public IEnumerable<SpecialOrderDetailReportModel> Details { get; set; }
    }
}
