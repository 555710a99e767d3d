/*
 * Header data for creating a purchase order: vendor, order type and number, dates, terms, shipping
 * details and memos. The detail lines come from the base class's list.
 */
using System;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class CreatePurchaseOrderRequest : PurchaseOrderRequestBase
    {
        public CreatePurchaseOrderRequest()
        {
            // Replaces the empty list the base constructor already set with a new empty list.
            // Either way, callers start with zero lines.
            CreatePurchaseOrderDetailInfoList = new System.Collections.Generic.List<CreatePurchaseOrderDetailInfo>();
        }

        public DateTime? OtherTrx { get; set; }

        public int VendorID { get; set; }

        public short PurchaseOrderType { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public DateTime? PurchaseOrderDate { get; set; }

        public string Terms { get; set; }

        public string VendorOrderNumber { get; set; }

        public string ReceivingMemo { get; set; }

        /// <summary>
        /// Nullable, so a request can leave the standard term unset and rely only on the Terms
        /// text.
        /// </summary>
        public int? StandardTermId { get; set; }

        public string ShipVia { get; set; }

        public decimal? EstimatedShippingAmount { get; set; }

        public DateTime? ShipDate { get; set; }

        public short? ZenlaNexStage { get; set; }
    }
}
