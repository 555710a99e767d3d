/*
 * One product line of an order acknowledgement: the product identifiers, the ordered and allocated
 * quantities, cost and retail price, shipping details, the vendor order and control numbers, error
 * text and the purchase order date.
 */
using System;

namespace AxisCommonModel
{
    public class ProductAcknowledgement
    {
        public long ProductID { get; set; }
        public string VendorPartNumber { get; set; }
        public string UPC { get; set; }
        public int QtyOrdered { get; set; }
        /// <summary>
        /// OrderAcknowledgement.FilteredProductAcknowledgements keeps a line only when this value
        /// is above zero, so zero or negative allocations are left out.
        /// </summary>
        public int QtyAllocated { get; set; }
        public string Type { get; set; }
        public decimal Cost { get; set; }
        public string ItemDescription { get; set; }
        public string UnitOfMeasure { get; set; }
        public string ShipVia { get; set; }
        public string ShipFrom { get; set; }
        public string VendorOrderNumber { get; set; }
        public string ControlNumber { get; set; }
        public decimal SuggestedRetailPrice { get; set; }
        public string ErrorInformation { get; set; }
        public int FullfillmentIndicator { get; set; }
        public DateTime PurchaseOrderDate { get; set; }
        /// <summary>
        /// The distributor's status of the line, when the acknowledgement gives one.
        /// </summary>
        public string ItemStatus { get; set; }
    }
}
