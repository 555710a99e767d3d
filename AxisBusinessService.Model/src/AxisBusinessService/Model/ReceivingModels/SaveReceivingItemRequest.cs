/*
 * Describes one received product line to save: its order and detail ids, the quantity received in
 * this round, the current and previous received cost, the price and any serial items. It also
 * carries flags for finalising, serial-item updates and manufacturing bound book.
 */
using System.Collections.Generic;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Model.ReceivingModels
{
    public class SaveReceivingItemRequest
    {
        public int VendorId { get; set; }
        public bool Active { get; set; }
        public long ReceivedItemId { get; set; }
        public long PurchaseOrderDetailId { get; set; }
        public PurchaseOrderType PurchaseOrderType { get; set; }
        public long PurchaseOrderId { get; set; }
        public int QtyReceivedInThisRound { get; set; }
        public long ProductId { get; set; }
        public decimal ReceivedCost { get; set; }
        public decimal PreviousReceivedCost { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// Not created by the class, so it is null unless the caller assigns a list.
        /// </summary>
        public List<SaveReceivingSerialItemRequest> ReceivingSerialItems { get; set; }
        public bool FinalizeReceiving { get; set; }
        public bool NeedToUpdateSerialItems { get; set; }
        public bool IsManufacturingBoundBook { get; set; }
    }
}
