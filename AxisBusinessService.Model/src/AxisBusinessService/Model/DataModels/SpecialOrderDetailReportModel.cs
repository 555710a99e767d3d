/*
 * Holds one detail line of a special order report: product code, description and cost.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class SpecialOrderDetailReportModel
    {
        public string UPC { get; set; }
        public string Description { get; set; }
        public decimal Cost { get; set; }
    }
}
