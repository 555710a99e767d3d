/*
 * One labeled report line with count, amount and register; DailyInfoReportModel sums its
 * TotalAmount.
 */
namespace AxisCommonModel.Reports
{
    public class SectionDetails
    {
        public string Description { get; set; }
        public int TotalCount { get; set; }
        public decimal TotalAmount { get; set; }
        public string RegisterName { get; set; }
    }
}
