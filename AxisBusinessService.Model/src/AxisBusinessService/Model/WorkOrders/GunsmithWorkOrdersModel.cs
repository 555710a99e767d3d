using System;

namespace AxisBusinessService.Model.WorkOrders
{
    /// <summary>
    /// Header of a gunsmith work order as the gunsmith screen edits it: due date, shipping,
    /// completion and delivery. IsDirty tells whether anything was edited, so unedited orders are
    /// not saved.
    /// </summary>
    public class GunsmithWorkOrdersModel
    {
        public long WorkOrderId { get; set; }
        public long? EmployeeId { get; set; }
        public DateTime DateDue { get; set; }
        public DateTime? ShipDate { get; set; }
        public string ShipVia { get; set; }
        public string TrackingNumber { get; set; }
        public decimal? ShippingCost { get; set; }
        public string Description { get; set; }
        public bool IsCompleted { get; set; }
        public DateTime? CompletedDate { get; set; }
        public bool IsDelivered { get; set; }
        public DateTime? DeliveredDate { get; set; }
        public int? EmailSentId { get; set; }
        public bool IsDirty { get; set; }
    }
}
