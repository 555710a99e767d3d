/*
 * One product line of an advance ship notice: the ordered and allocated quantities, cost and
 * retail price, description, unit, shipping details, control number and error text. It shares most
 * line fields with ProductAcknowledgement but has no VendorOrderNumber or ItemStatus.
 */
using System;

namespace AxisCommonModel
{
    public class ProductASN
    {
        public long ProductID { get; set; }
        public string VendorPartNumber { get; set; }
        public string UPC { get; set; }
        public int QtyOrdered { get; set; }
        public int QtyAllocated { get; set; }
        public string Type { get; set; }
        public decimal Cost { get; set; }
        public string ItemDescription { get; set; }
        public string UnitOfMeasure { get; set; }
        public string ShipVia { get; set; }
        public string ShipFrom { get; set; }
        public string ControlNumber { get; set; }
        public decimal SuggestedRetailPrice { get; set; }
        public string ErrorInformation { get; set; }
        public int FullfillmentIndicator { get; set; }
        public DateTime PurchaeOrderDate { get; set; }
    }
}
