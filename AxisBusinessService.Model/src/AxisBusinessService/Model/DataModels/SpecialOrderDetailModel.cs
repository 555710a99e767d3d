/*
 * Extends SpecialItem with order, product and customer data, and overrides its display name.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class SpecialOrderDetailModel : SpecialItem
    {
        public override string DispalayName
        {
            // Builds a label from the order id and the inherited log and serial numbers. Order 42,
            // log 7 and serial AB1 give "Special Order #: 42 | Log #: 7 | S/N: AB1", and a null
            // value prints as empty text.
            get { return string.Format("Special Order #: {0} | Log #: {1} | S/N: {2}", SpecialOrderID, LogNumber, SerialNumber); }
        }

        public string CustomerName { get; set; }

        public long SpecialOrderID { get; set; }

        public bool IsReceived { get; set; }

        public bool IsOrdered { get; set; }

        public long? ProductID { get; set; }

        public long? PurchaseOrderDetailID { get; set; }

        public System.DateTime SpecialOrderDate { get; set; }

        public string UPC { get; set; }
        public int CustomerId { get; set; }
    }
}
