namespace UIModels.Reports
{
    /// <summary>
    /// One row of the inventory turns report: the cost of goods sold in the period and the average
    /// value on hand it is turned against.
    /// </summary>
    public class InventoryTurnsReportUIModel
    {
        public decimal COGS { get; set; }

        public decimal AvgVoH { get; set; }
    }
}
