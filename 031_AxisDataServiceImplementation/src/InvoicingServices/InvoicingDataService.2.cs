using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Views;
using TALLARIO.DataLayer;
using JournalEntryPostStatus = AxisConstantLibrary.Accounting.JournalEntryPostStatus;

namespace AxisDataService.Implementation.InvoicingServices
{
    public partial class InvoicingDataService
    {
        /// <summary>
        /// Loads the given invoice lines with their purchase order details and builds one view per
        /// line. Product fields come from the product of the first detail; ordered and received
        /// quantities are summed over all details of the line. The returned quantity is not
        /// recorded here and stays null.
        /// </summary>
        private List<InvoiceItemProductInfoView> GetInvoiceItems(IQueryable<InvoicedItem> query)
        {
            return query
                .Include(item => item.PurchaseOrderDetails.Select(detail => detail.Product))
                .Include(item => item.PurchaseOrderDetails.Select(detail => detail.PurchaseOrder))
                .ToList()
                .Select(item =>
                {
                    var details = item.PurchaseOrderDetails.ToList();
                    var firstDetail = details.FirstOrDefault();
                    var product = firstDetail?.Product;
                    return new InvoiceItemProductInfoView
                    {
                        VendorInvoiceId = item.VendorInvoiceID,
                        InvoiceItemId = item.InvoicedItemID,
                        PurchaseOrderDetailIdList = details.Select(detail => detail.PurchaseOrderDetailID).ToList(),
                        PurchaseOrderDetailId = firstDetail?.PurchaseOrderDetailID ?? 0,
                        PurchaseOrderNumber = firstDetail?.PurchaseOrder?.PurchaseOrderNumber,
                        QtyInvoiced = item.QtyInvoiced,
                        InvoiceDiscountPercent = item.InvoiceDiscountPercent,
                        InvoiceDiscountAmount = item.InvoiceDiscountAmount,
                        InvoiceAdjustedCost = item.InvoiceAdjustedCost,
                        InvoiceCost = item.InvoiceCost,
                        ShippingCost = item.ShippingCost,
                        UPC = product != null ? product.ProductUPC : firstDetail?.UPC,
                        PurchaseOrderNumberList = details.Where(detail => detail.PurchaseOrder != null)
                            .Select(detail => detail.PurchaseOrder.PurchaseOrderNumber).Distinct().ToList(),
                        ItemNumber = product?.ItemNmbr,
                        ManufacturerReference = product?.ManufacturerReference,
                        VendorPartNumber = product?.VendorPartNumber,
                        Description = product != null ? product.ProductDescription : firstDetail?.Description,
                        QtyOrdered = details.Sum(detail => detail.QtyOrdered),
                        QtyReceived = details.Sum(detail => detail.QtyReceived),
                        LastCost = product?.LastCost,
                        Price = product?.Price,
                        Active = item.Active,
                        ExtCost = item.ExtCost,
                        VendorOrderNumberList = details.Where(detail => detail.PurchaseOrder != null && !string.IsNullOrEmpty(detail.PurchaseOrder.VendorOrderNo))
                            .Select(detail => detail.PurchaseOrder.VendorOrderNo).Distinct().ToList()
                    };
                })
                .ToList();
        }

        /// <summary>
        /// The invoices of VendorInvoiceQuery for the request, newest first, without their items:
        /// each with its vendor's name, the numbers of its active purchase orders and when they
        /// were last received, and, when the request includes it, whether it has been posted to
        /// accounting.
        /// </summary>
        public List<VendorInvoiceModel> GetVendorInvoiceList(VendorInvoiceRequest request)
        {
            return Queries.VendorInvoiceQuery(DataAccessService, CompanyId, StoreId, request)
                .Select(invoice => new
                {
                    invoice,
                    invoice.Vendor.VendorName,
                    PurchaseOrderNumbers = invoice.PurchaseOrder.Where(po => po.Active).Select(po => po.PurchaseOrderNumber),
                    LastReceivedDate = invoice.PurchaseOrder.Max(po => po.LastDateReceived),
                    IsPosted = invoice.ApPostings.Any(ap => ap.PostStatus == (int)JournalEntryPostStatus.Posted)
                })
                .OrderByDescending(x => x.invoice.InvoiceDate)
                .ToList()
                .Select(x =>
                {
                    var model = x.invoice.ConvertToModel(false);
                    model.VendorName = x.VendorName;
                    model.PurchaseOrderDescription = string.Join(", ", x.PurchaseOrderNumbers);
                    model.LastReceivedDate = x.LastReceivedDate;
                    model.IsAccountingPosted = request.IncludeAccountingPostedInfo ? x.IsPosted : (bool?)null;
                    return model;
                })
                .ToList();
        }
    }
}
