/*
 * Request for appending detail lines to the purchase order identified by ExistingPurchaseOrderID.
 */
namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class AddItemsToPurchaseOrderRequest : PurchaseOrderRequestBase
    {
        public AddItemsToPurchaseOrderRequest()
        {
            // The base constructor has already created a list; this replaces it with another empty
            // one.
            CreatePurchaseOrderDetailInfoList = new System.Collections.Generic.List<CreatePurchaseOrderDetailInfo>();
        }

        public long ExistingPurchaseOrderID { get; set; }
    }
}
