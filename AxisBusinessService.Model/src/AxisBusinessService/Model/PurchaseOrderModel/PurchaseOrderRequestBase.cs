/*
 * Gives every purchase order request a detail line list. The list starts empty rather than null
 * because the constructor fills it before any derived constructor runs.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public abstract class PurchaseOrderRequestBase
    {
        public PurchaseOrderRequestBase()
        {
            CreatePurchaseOrderDetailInfoList = new List<CreatePurchaseOrderDetailInfo>();
        }

        public IList<CreatePurchaseOrderDetailInfo> CreatePurchaseOrderDetailInfoList { get; set; }
    }
}
