/*
 * Abstract base for centralized purchase order requests; its constructor gives each request an
 * empty, non-null list of detail lines that derived requests share.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public abstract class CentralizedPurchaseOrderRequestBase
    {
        public CentralizedPurchaseOrderRequestBase()
        {
            CreateCentralizedPurchaseOrderDetailInfoList = new List<CreateCentralizedPurchaseOrderDetailInfo>();
        }
        public IList<CreateCentralizedPurchaseOrderDetailInfo> CreateCentralizedPurchaseOrderDetailInfoList { get; set; }
    }
}
