/*
 * One line of a purchase order request: product, quantity, detail type, costs, price, UPC, the
 * purchase order it belongs to, received quantity, and optional serial details for serialized
 * items.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class CreatePurchaseOrderDetailInfo
    {
        public long ProductID { get; set; }

        public int QtyToOrder { get; set; }

        public short PurchaseOrderDetailType { get; set; }

        public decimal LastCost { get; set; }

        public decimal Price { get; set; }

        public string UPC { get; set; }

        public decimal? EstimatedCost { get; set; }

        public long PurchaseOrderId { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public decimal? UnitCost { get; set; }

        public int? QtyReceived { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<SerialDetailInfo> SerialDetails { get; set; }
    }
}
