/*
 * A report row for one serialized unit, adding serial number, description, model and customer to
 * the product columns.
 */
namespace AxisReports.Model.Receiving
{
    public class SerializedItemDetailReportModel : ProductReportModel
    {
        public string SerialNumber { get; set; }
        public string SerializedDescription { get; set; }
        public string Model { get; set; }
        public string CustomerName { get; set; }
    }
}
