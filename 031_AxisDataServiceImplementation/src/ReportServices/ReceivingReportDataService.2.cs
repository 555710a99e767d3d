using System;
using System.Collections.Generic;
using System.Linq;
using TALLARIO.DataLayer;
using AxisCommonModel.Receiving;
using AxisConstantLibrary;

namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReceivingReportDataService
    {
        /// <summary>
        /// Receivings submitted against this store's purchase orders in [startDate, endDate), one
        /// row per receiving activity log entry, newest first.
        /// </summary>
        private List<ReceivingHistoryModel> GetPOHistory(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.ReceivingActivityLog
                    .Where(log => log.PurchaseOrderID != null
                                  && log.VendorInvoiceID == null
                                  && log.PurchaseOrder.StoreID == StoreId
                                  && log.PurchaseOrder.Active
                                  && log.TimeStamp >= startDate
                                  && log.TimeStamp < endDate)
                    .OrderByDescending(log => log.TimeStamp)
                    .Select(log => new
                    {
                        log.ReceivingActivityLogID,
                        log.PurchaseOrderID,
                        log.PurchaseOrder.StoreID,
                        log.TimeStamp,
                        log.PurchaseOrder.Vendor.VendorName,
                        log.PurchaseOrder.PurchaseOrderNumber,
                        Employee = log.Employee.LastName + ", " + log.Employee.FirstName
                    })
                    .ToList()
                    .Select(log => new ReceivingHistoryModel
                    {
                        ID = log.ReceivingActivityLogID,
                        PurchaseOrderID = log.PurchaseOrderID,
                        StoreId = log.StoreID,
                        SubmittedDate = log.TimeStamp,
                        HistoryType = ReceivingHistoryDataType.Receiving,
                        Vendor = log.VendorName,
                        PurchaseOrderNumber = log.PurchaseOrderNumber,
                        PurchaseOrderNumbers = new List<string> { log.PurchaseOrderNumber },
                        Employee = log.Employee
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Vendor invoices submitted for this store in [startDate, endDate), one row per receiving
        /// activity log entry, with the numbers of the purchase orders the invoice covers, newest
        /// first.
        /// </summary>
        private List<ReceivingHistoryModel> GetInvoiceHistory(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.ReceivingActivityLog
                    .Where(log => log.VendorInvoiceID != null
                                  && log.VendorInvoice.StoreID == StoreId
                                  && log.VendorInvoice.Active
                                  && log.TimeStamp >= startDate
                                  && log.TimeStamp < endDate)
                    .OrderByDescending(log => log.TimeStamp)
                    .Select(log => new
                    {
                        log.ReceivingActivityLogID,
                        log.PurchaseOrderID,
                        log.VendorInvoiceID,
                        log.VendorInvoice.StoreID,
                        log.TimeStamp,
                        log.VendorInvoice.Vendor.VendorName,
                        log.VendorInvoice.InvoiceReferenceNumber,
                        PurchaseOrderNumbers = log.VendorInvoice.PurchaseOrder.Where(po => po.Active).Select(po => po.PurchaseOrderNumber),
                        Employee = log.Employee.LastName + ", " + log.Employee.FirstName
                    })
                    .ToList()
                    .Select(log => new ReceivingHistoryModel
                    {
                        ID = log.ReceivingActivityLogID,
                        PurchaseOrderID = log.PurchaseOrderID,
                        VendorInvoiceID = log.VendorInvoiceID,
                        StoreId = log.StoreID,
                        SubmittedDate = log.TimeStamp,
                        HistoryType = ReceivingHistoryDataType.Invoice,
                        Vendor = log.VendorName,
                        InvoiceReferenceNumber = log.InvoiceReferenceNumber,
                        PurchaseOrderNumbers = log.PurchaseOrderNumbers.ToList(),
                        PurchaseOrderNumber = string.Join(", ", log.PurchaseOrderNumbers),
                        Employee = log.Employee
                    })
                    .ToList();
            }
        }
    }
}
