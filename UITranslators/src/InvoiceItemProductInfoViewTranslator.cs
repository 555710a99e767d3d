/*
 * Flattens an invoice item's product-info view into the invoiced-item UI row, carrying invoice
 * amounts together with product details, purchase order data and quantities. A null view gives
 * null.
 */
using System.Linq;
using AxisCommonModel.Views;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// This class contains helper methods to convert business InvoiceItemModel models to UI models and vice versa.
    /// </summary>
    public static class InvoiceItemProductInfoViewTranslator
    {
        /// <summary>
        /// Converts <see cref="InvoiceItemProductInfoView"/> to <see cref="InvoicedItem"/>.
        /// </summary>
        /// <param name="model">The <see cref="InvoiceItemProductInfoView"/>.</param>
        /// <returns>The <see cref="InvoicedItem"/>.</returns>
        public static InvoicedItem ToUIModel(
            this InvoiceItemProductInfoView model)
        {
            if (model == null)
            {
                return null;
            }

            // ToList makes new lists, so the UI row does not share the view's collections; each of
            // the three source lists must be non-null, or ToList throws. The invoice item id
            // becomes Id, Description becomes ProductDescription, and a null price becomes 0 while
            // the other nullable values pass through unchanged. ExtCost is not set here.
            return new InvoicedItem
            {
                Id = model.InvoiceItemId,
                PurchaseOrderDetailIdList = model.PurchaseOrderDetailIdList.ToList(),
                QtyInvoiced = model.QtyInvoiced,
                InvoiceDiscountPercent = model.InvoiceDiscountPercent,
                InvoiceDiscountAmount = model.InvoiceDiscountAmount,
                InvoiceCost = model.InvoiceCost,
                InvoiceAdjustedCost = model.InvoiceAdjustedCost,
                Active = model.Active,
                ShippingCost = model.ShippingCost,
                VendorInvoiceId = model.VendorInvoiceId,
                UPC = model.UPC,
                PurchaseOrderNumberList = model.PurchaseOrderNumberList.ToList(),
                ItemNumber = model.ItemNumber,
                ManufacturerReference = model.ManufacturerReference,
                VendorPartNumber = model.VendorPartNumber,
                ProductDescription = model.Description,
                QtyOrdered = model.QtyOrdered,
                VendorOrderNumberList = model.VendorOrderNumberList.ToList(),
                QtyReceived = model.QtyReceived,
                QtyReturned = model.QtyReturned,
                LastCost = model.LastCost,
                Price = model.Price ?? 0
            };
        }
    }
}
