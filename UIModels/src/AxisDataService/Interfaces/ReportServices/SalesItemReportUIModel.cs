using System;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// One sold item row of the sales item report: the transaction it belongs to, the product,
    /// its retail price, sale total and cost, and who sold it to whom.
    /// </summary>
    public class SalesItemReportUIModel
    {
        public long TransactionID { get; set; }

        public DateTime TransactionDate { get; set; }

        public string TransactionType { get; set; }

        public string Register { get; set; }

        public long? ProductID { get; set; }

        public int? MembershipID { get; set; }

        public decimal RetailPrice { get; set; }

        public decimal TotalSales { get; set; }

        public decimal COGS { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Employee { get; set; }
    }
}
