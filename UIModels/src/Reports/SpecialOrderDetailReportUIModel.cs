namespace UIModels.Reports
{
    /// <summary>
    /// One line of a special order on the special order report.
    /// </summary>
    public class SpecialOrderDetailReportUIModel
    {
        public string UPC { get; set; }
        public string Description { get; set; }
        public decimal Cost { get; set; }
    }
}
