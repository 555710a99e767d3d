/*
 * A per-item receiving report row whose fields match most of the stored properties of
 * ReceivingHistoryByItemModel, with "ID" in capitals in the key names. It has no Description,
 * Manufacturer or serial-number string, and its serial numbers stay a raw collection.
 */
using System;
using System.Collections.Generic;
using AxisConstantLibrary;

namespace AxisBusinessService.Model.Report
{
    public class ReceivingReportByItemLineItem
    {
        public long? PurchaseOrderID { get; set; }
        public long? VendorInvoiceID { get; set; }
        public ReceivingHistoryDataType DataType { get; set; }
        public int StoreId { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public string UPC { get; set; }
        public string ManufacturerReference { get; set; }
        public long ReceivedItemID { get; set; }
        public string Employee { get; set; }
        public string Department { get; set; }
        public string Vendor { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public int QtyOrdered { get; set; }
        public int QtyReceived { get; set; }
        public decimal? Cost { get; set; }
        public decimal? ExtCost { get; set; }
        public IEnumerable<string> FirearmSerialNumbers { get; set; }
    }
}
