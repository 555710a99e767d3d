/*
 * A receiving history header row keyed by nullable purchase order and vendor invoice ids and typed
 * by HistoryType. It holds both a single PurchaseOrderNumber and a PurchaseOrderNumbers
 * collection, and the two are set independently.
 */
using System;
using System.Collections.Generic;
using AxisConstantLibrary;

namespace AxisBusinessService.Model.Report
{
    public class ReceivingReportLineItem
    {
        public long? ID { get; set; }
        public long? PurchaseOrderID { get; set; }
        public long? VendorInvoiceID { get; set; }
        public ReceivingHistoryDataType HistoryType { get; set; }
        public int StoreId { get; set; }
        public DateTime? SubmittedDate { get; set; }
        public string Employee { get; set; }
        public string Vendor { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string InvoiceReferenceNumber { get; set; }
        public IEnumerable<string> PurchaseOrderNumbers { get; set; }
        
        
    }
}
