/*
 * Builds the receiving history reports for the store given by StoreId. GetReceivingHistoryReport
 * returns receiving rows, invoice rows or both, depending on the requested type. Each kind of row
 * comes from its own query on a new TALLARIOEntities context. GetReceivingHistoryByItemReport
 * reads individual received items instead and returns them in an ObservableCollection. Every query
 * first projects into an anonymous type on the database side and materialises it with ToList, and
 * only then builds the model objects in memory.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model;
using AxisCommonModel.Receiving;
using AxisConstantLibrary;
using AxisDataService.Implementation.SerialUpcServices;
using AxisDataService.Interfaces.ReportServices;
using Microsoft.Practices.ServiceLocation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Receiving;

namespace AxisDataService.Implementation.ReportServices
{
    [Export(typeof(IReceivingReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ReceivingReportDataService : DataServiceBase, IReceivingReportDataService
    {
        /// <summary>
        /// Returns null for any type not handled by the switch.
        /// </summary>
        public List<ReceivingHistoryModel> GetReceivingHistoryReport(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType)
        {
            List<ReceivingHistoryModel> historyData = null;
            // Receiving and Invoice each run a single query. All runs both queries, each on its
            // own context, and merges them.
            switch (receivingHistoryType)
            {
                case ReceivingHistoryDataType.Receiving:
                    historyData = GetPOHistory(startDate, endDate, receivingHistoryType);
                    break;
                case ReceivingHistoryDataType.Invoice:
                    historyData = GetInvoiceHistory(startDate, endDate, receivingHistoryType);
                    break;
                case ReceivingHistoryDataType.All:
                    var poHistory = GetPOHistory(startDate, endDate, receivingHistoryType);
                    var invoiceHistory = GetInvoiceHistory(startDate, endDate, receivingHistoryType);
                    // Union removes duplicates by the model's equality, so it only merges
                    // identical instances unless ReceivingHistoryModel overrides Equals. The
                    // combined list is sorted newest submission first, while the single-type
                    // branches keep whatever order their query returns.
                    historyData = poHistory.Union(invoiceHistory).OrderByDescending(i => i.SubmittedDate).ToList();
                    break;
            }

            return historyData;
        }

        /// <summary>
        /// Receivings submitted against this store's purchase orders in [startDate, endDate), one
        /// row per receiving activity log entry, newest first.
        /// </summary>
        private List<ReceivingHistoryModel> GetPOHistory(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only logs that have a purchase order id and no vendor invoice id count as
                // receivings, so a log that carries both ids shows up only in the invoice history.
                // The end date is exclusive, so a range from one midnight to the next covers
                // exactly one day. The employee name is built as "Last, First" inside the query.
                // The first ToList ends the database work, and the model, including its
                // one-element PurchaseOrderNumbers list, is built in memory.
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
                // Any log with a vendor invoice id counts here, whether or not it also has a
                // purchase order id, and that PurchaseOrderID is copied through as it is.
                // PurchaseOrderNumbers holds only the active purchase orders linked to the
                // invoice. These are joined with ", " into PurchaseOrderNumber, so PO100 and PO101
                // give "PO100, PO101", and an invoice with no active purchase orders gives an
                // empty string.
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

        /// <summary>
        /// One row per active item received for this store in [startDate, endDate], newest first:
        /// the product, its purchase order and vendor, the invoice when the line is invoiced, the
        /// quantities ordered and received, the received cost and its extension, the employee who
        /// received it ("Last, First") and the serial numbers received with it.
        /// </summary>
        public ObservableCollection<ReceivingHistoryByItemModel> GetReceivingHistoryByItemReport(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                // The invoice id is cast to long? so that a line with no invoiced item yields
                // null, and a null invoice id makes the row's DataType Receiving instead of
                // Invoice. The employee comes from a correlated lookup on ReceivedBy, and is null
                // when no employee matches. Only active serial items are collected, joined with ",
                // " for the string form. ExtCost is the received cost times the quantity received,
                // so 12.50 for 4 units gives 50.00.
                var rows = context.ReceivedItems
                    .Where(ri => ri.StoreID == StoreId && ri.Active && ri.ReceivedDate >= startDate && ri.ReceivedDate <= endDate)
                    .OrderByDescending(ri => ri.ReceivedDate)
                    .Select(ri => new
                    {
                        ri.ReceivedItemID,
                        ri.StoreID,
                        ri.ReceivedDate,
                        ri.QtyReceived,
                        ri.ReceivedCost,
                        ri.PurchaseOrderDetail.PurchaseOrderID,
                        VendorInvoiceID = (long?)ri.PurchaseOrderDetail.InvoicedItem.VendorInvoiceID,
                        ri.PurchaseOrderDetail.ProductID,
                        ri.PurchaseOrderDetail.QtyOrdered,
                        ri.PurchaseOrderDetail.Product.ProductUPC,
                        ri.PurchaseOrderDetail.Product.ManufacturerReference,
                        ri.PurchaseOrderDetail.Product.ProductDescription,
                        Department = ri.PurchaseOrderDetail.Product.DepartmentAttribute.Name,
                        Manufacturer = ri.PurchaseOrderDetail.Product.ManufacturerAttribute.Name,
                        ri.PurchaseOrderDetail.PurchaseOrder.Vendor.VendorName,
                        ri.PurchaseOrderDetail.PurchaseOrder.PurchaseOrderNumber,
                        Employee = context.Employees.Where(e => e.EmployeeID == ri.ReceivedBy).Select(e => e.LastName + ", " + e.FirstName).FirstOrDefault(),
                        SerialNumbers = ri.ReceivedSerialItems.Where(rsi => rsi.Active).Select(rsi => rsi.SerialNumber)
                    })
                    .ToList()
                    .Select(item => new ReceivingHistoryByItemModel
                    {
                        ReceivedItemId = item.ReceivedItemID,
                        PurchaseOrderId = item.PurchaseOrderID,
                        VendorInvoiceId = item.VendorInvoiceID,
                        DataType = item.VendorInvoiceID != null ? ReceivingHistoryDataType.Invoice : ReceivingHistoryDataType.Receiving,
                        StoreId = item.StoreID,
                        ReceivedDate = item.ReceivedDate,
                        ProductId = item.ProductID,
                        Upc = item.ProductUPC,
                        ManufacturerReference = item.ManufacturerReference,
                        Description = item.ProductDescription,
                        Employee = item.Employee,
                        Department = item.Department,
                        Manufacturer = item.Manufacturer,
                        Vendor = item.VendorName,
                        PurchaseOrderNumber = item.PurchaseOrderNumber,
                        QtyOrdered = item.QtyOrdered,
                        QtyReceived = item.QtyReceived,
                        Cost = item.ReceivedCost,
                        ExtCost = item.ReceivedCost * item.QtyReceived,
                        FirearmSerialNumbers = item.SerialNumbers.ToList(),
                        FirearmSerialNumbersString = string.Join(", ", item.SerialNumbers)
                    });

                // Copying into the collection enumerates the in-memory projection here, while the
                // context is still open.
                return new ObservableCollection<ReceivingHistoryByItemModel>(rows);
            }
        }
    }
}
