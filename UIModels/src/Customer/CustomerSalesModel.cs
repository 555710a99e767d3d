namespace UIModels.Customer
{
    /// <summary>
    /// One customer's sales in the report's date range: how many completed transactions, the
    /// sales less returns and their cost.
    /// </summary>
    public class CustomerSalesModel
    {
        public int CustomerID { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public int TransactionCount { get; set; }

        public decimal TotalSales { get; set; }

        public decimal COGS { get; set; }
    }
}
