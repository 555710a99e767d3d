/*
 * Holds one ZenlaNex acknowledgement: its id, the purchase and FenveNor order numbers, account,
 * confirmation, ship-to, order type, total, import flag and any merged PO number; System supplies
 * the nullable placed date.
 */
using System;

namespace AxisBusinessService.Model.ZenlaNex
{
    public class AcknowledgementModel
    {
        public long ZenlaNexAckId { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string AccountId { get; set; }
        public string FenveNorOrderNumber { get; set; }
        public string ConfirmationId { get; set; }
        public DateTime? OrderPlacedDate { get; set; }
        public string ShipToID { get; set; }
        public decimal TotalOrderAmount { get; set; }
        public string OrderType { get; set; }
        public bool Imported { get; set; }
        public string MergedPurchaseOrderNumber { get; set; }
    }
}
