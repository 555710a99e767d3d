/*
 * One product row of a receiving report. To the shared product columns it adds ordered, received,
 * returned, QoH and invoiced quantities, gross profit percentage, extended cost, customer, firearm
 * and serialization flags, and order numbers.
 */
namespace AxisReports.Model.Receiving
{
    public class ReceivingItemDetailReportModel : ProductReportModel
    {
        public int QtyOrdered { get; set; }
        public int QtyReceived { get; set; }
        public int QtyReturned { get; set; }
        public int QoH { get; set; }
        public int QtyInvoiced { get; set; }
        public decimal GrossProfitPercentage { get; set; }
        public decimal ExtendedCost { get; set; }
        public string CustomerName { get; set; }
        public bool IsFirearm { get; set; }
        public bool IsSerializedItem { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string VendorOrderNumber { get; set; }
    }
}
