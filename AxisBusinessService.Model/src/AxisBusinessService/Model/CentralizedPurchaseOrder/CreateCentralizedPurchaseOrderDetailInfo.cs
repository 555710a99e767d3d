/*
 * One detail line of a create or add-items request: product, quantity, detail type, last cost,
 * price, UPC, estimate, the target order's ID and number, unit cost, received quantity and
 * optional serial records. SerialDetails starts null, unlike the request's detail list.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public class CreateCentralizedPurchaseOrderDetailInfo
    {
        public Int64 ProductID { get; set; }
        public Int32 QtyToOrder { get; set; }
        public Int16 PurchaseOrderDetailType { get; set; }
        public Decimal LastCost { get; set; }
        public Decimal Price { get; set; }
        public String UPC { get; set; }
        public Decimal? EstimatedCost { get; set; }
        public Int64 PurchaseOrderId { get; set; }
        public String PurchaseOrderNumber { get; set; }
        public Decimal? UnitCost { get; set; }
        public Int32? QtyReceived { get; set; }
        public List<CentralizedSerialDetailInfo> SerialDetails { get; set; }
    }
}
