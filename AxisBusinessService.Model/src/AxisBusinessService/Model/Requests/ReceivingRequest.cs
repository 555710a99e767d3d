/*
 * Pairs a purchase order with flags choosing whether special orders link by UPC, by id, or both.
 */
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Model.Requests
{
    public class ReceivingRequest
    {
        public bool LinkSpecialOrderByUPC { get; set; }
        public bool LinkSpecialOrderById { get; set; }
        public DataModels.PurchaseOrderModel PurchaseOrder { get; set; }
    }
}
