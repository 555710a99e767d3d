namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// One sold or returned item of a central transaction.
    /// </summary>
    public class TransactionItem
    {
        public string DetailId { get; set; }
        public string ProductId { get; set; }
        public string Upc { get; set; }
        public int QuantitySold { get; set; }
        public decimal SalesPrice { get; set; }
        public decimal RegularPrice { get; set; }
        public decimal Cogs { get; set; }
    }
}
