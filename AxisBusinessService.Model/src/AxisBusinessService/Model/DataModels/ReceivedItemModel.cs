/*
 * Records one receipt against a purchase order detail line: quantity, date, receiver, costs and
 * product details, with the serialized units received in it.
 */
namespace AxisBusinessService.Model.DataModels
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Concrete Class ReceivedItemModel
    /// </summary>
    public class ReceivedItemModel : BaseModel
    {
        public ReceivedItemModel()
        {
            // Starts empty, so callers can add serialized units without a null check.
            ReceivedSerialItems = new List<ReceivedSerialItemModel>();
        }

        public long PurchaseOrderDetailId { get; set; }

        public int QtyReceived { get; set; }

        public DateTime? ReceivedDate { get; set; }

        public int? ReceivedBy { get; set; }

        public List<ReceivedSerialItemModel> ReceivedSerialItems { get; set; }

        public decimal? ReceivedCost { get; set; }

        public decimal? PreviousReceivedCost { get; set; }

        public string Upc { get; set; }

        public string Description { get; set; }
        public decimal Price { get; set; }
        public string ManufacturerNumber { get; set; }
        public string CustomerName { get; set; }
    }
}
