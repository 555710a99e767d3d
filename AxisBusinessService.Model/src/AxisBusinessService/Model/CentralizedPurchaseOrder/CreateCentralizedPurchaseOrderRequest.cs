/*
 * Request to create a centralized purchase order. Header fields such as vendor, order type,
 * number, dates, terms, vendor order number, memo, standard term and shipping details travel
 * together with the inherited list of detail lines. Nullable fields may be left out, while
 * VendorID and PurchaseOrderType default to zero when unset.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public class CreateCentralizedPurchaseOrderRequest : CentralizedPurchaseOrderRequestBase
    {
        public CreateCentralizedPurchaseOrderRequest() : base()
        {
            CreateCentralizedPurchaseOrderDetailInfoList = new List<CreateCentralizedPurchaseOrderDetailInfo>();
        }
       
        public DateTime? OtherTrx { get; set; }
        public Int32 VendorID { get; set; }
        public Int16 PurchaseOrderType { get; set; }
        public String PurchaseOrderNumber { get; set; }
        public DateTime? PurchaseOrderDate { get; set; }
        public String Terms { get; set; }
        public String VendorOrderNumber { get; set; }
        public String ReceivingMemo { get; set; }
        public Int32? StandardTermId { get; set; }
        public String ShipVia { get; set; }
        public Decimal? EstimatedShippingAmount { get; set; }
        public DateTime? ShipDate { get; set; }
        public Int16? ZenlaNexStage { get; set; }
    }
}
