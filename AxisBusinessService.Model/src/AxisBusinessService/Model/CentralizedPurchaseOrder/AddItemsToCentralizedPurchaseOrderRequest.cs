/*
 * Request to add detail lines to an existing purchase order, identified by
 * ExistingPurchaseOrderID; the constructor leaves the detail list empty and non-null.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public class AddItemsToCentralizedPurchaseOrderRequest : CentralizedPurchaseOrderRequestBase
    {
        public AddItemsToCentralizedPurchaseOrderRequest() : base()
        { 
            CreateCentralizedPurchaseOrderDetailInfoList = new List<CreateCentralizedPurchaseOrderDetailInfo>(); 
        }

        public Int64 ExistingPurchaseOrderID { get; set; }
    }
}
