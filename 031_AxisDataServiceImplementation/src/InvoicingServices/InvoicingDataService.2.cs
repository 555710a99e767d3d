using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AxisCommonModel.Views;
using TALLARIO.DataLayer;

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
    }
}
