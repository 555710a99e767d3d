/*
 * Converts invoiced items among three shapes: the business invoice item, the UI row and the
 * product-info view. Going from business model to UI fills only invoice amounts and links, leaving
 * product, order and quantity details empty. Going back to the business model sends the same
 * fields plus UPC. Converting the UI row into the view carries every field, in the reverse
 * direction of InvoiceItemProductInfoViewTranslator.ToUIModel. Each method returns null for a null
 * source.
 */
using System.Linq;
using AxisBusinessService.Model.DataModels;
using AxisCommonModel.Views;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// This class contains helper methods to convert business InvoiceItemModel models to UI models and vice versa.
    /// </summary>
    public static class InvoicedItemTranslator
    {
        /// <summary>
        /// Converts <see cref="InvoiceItemModel"/> to <see cref="InvoicedItem"/>.
        /// </summary>
        /// <param name="model">The <see cref="InvoiceItemModel"/>.</param>
        /// <returns>The <see cref="InvoicedItem"/>.</returns>
        public static InvoicedItem ToUIModel(
            this InvoiceItemModel model)
        {
            if (model == null)
            {
                return null;
            }

            // Product details, order numbers, quantities other than invoiced, UPC and vendor
            // invoice id stay at their defaults on the UI row.
            return new InvoicedItem
            {
                Id = model.Id,
                PurchaseOrderDetailIdList = model.PurchaseOrderDetailIdList.ToList(),
                QtyInvoiced = model.QtyInvoiced,
                InvoiceDiscountPercent = model.InvoiceDiscountPercent,
                InvoiceDiscountAmount = model.InvoiceDiscountAmount,
                InvoiceCost = model.InvoiceCost,
                InvoiceAdjustedCost = model.InvoiceAdjustedCost,
                Active = model.Active,
                ShippingCost = model.ShippingCost
            };
        }

        /// <summary>
        /// Converts <see cref="InvoicedItem"/> to <see cref="InvoiceItemModel"/>.
        /// </summary>
        /// <param name="uiModel">The <see cref="InvoicedItem"/>.</param>
        /// <returns>The <see cref="InvoiceItemModel"/>.</returns>
        public static InvoiceItemModel ToBusinessModel(this InvoicedItem uiModel)
        {
            if (uiModel == null)
            {
                return null;
            }

            // The id list is copied into a new list and must be non-null; UPC is sent here even
            // though ToUIModel does not read it back.
            return new InvoiceItemModel
            {
                Id = uiModel.Id,
                PurchaseOrderDetailIdList = uiModel.PurchaseOrderDetailIdList.ToList(),
                QtyInvoiced = uiModel.QtyInvoiced,
                InvoiceDiscountPercent = uiModel.InvoiceDiscountPercent,
                InvoiceDiscountAmount = uiModel.InvoiceDiscountAmount,
                InvoiceCost = uiModel.InvoiceCost,
                InvoiceAdjustedCost = uiModel.InvoiceAdjustedCost,
                Active = uiModel.Active,
                ShippingCost = uiModel.ShippingCost,
                UPC = uiModel.UPC
            };
        }

        /// <summary>
        /// Converts <see cref="InvoicedItem"/> to <see cref="InvoiceItemProductInfoView"/>.
        /// </summary>
        /// <param name="uiModel">The <see cref="InvoicedItem"/>.</param>
        /// <returns>The <see cref="InvoiceItemProductInfoView"/>.</returns>
        public static InvoiceItemProductInfoView ToInvoiceItemViewModel(this InvoicedItem uiModel)
        {
            // A null UI row yields null.
            if (uiModel == null)
            {
                return null;
            }

            // Id maps to InvoiceItemId and ProductDescription to Description. ExtCost is copied
            // from the row as it stands, since the view-to-UI mapping never sets it. All three
            // lists must be non-null, as ToList throws otherwise.
            return new InvoiceItemProductInfoView
            {
                VendorInvoiceId = uiModel.VendorInvoiceId,
                InvoiceItemId = uiModel.Id,
                PurchaseOrderDetailIdList = uiModel.PurchaseOrderDetailIdList.ToList(),
                QtyInvoiced = uiModel.QtyInvoiced,
                InvoiceDiscountPercent = uiModel.InvoiceDiscountPercent,
                InvoiceDiscountAmount = uiModel.InvoiceDiscountAmount,
                InvoiceCost = uiModel.InvoiceCost,
                InvoiceAdjustedCost = uiModel.InvoiceAdjustedCost,
                Active = uiModel.Active,
                ShippingCost = uiModel.ShippingCost,
                Price = uiModel.Price,
                UPC = uiModel.UPC,
                PurchaseOrderNumberList = uiModel.PurchaseOrderNumberList.ToList(),
                ItemNumber = uiModel.ItemNumber,
                ManufacturerReference = uiModel.ManufacturerReference,
                VendorPartNumber = uiModel.VendorPartNumber,
                Description = uiModel.ProductDescription,
                QtyOrdered = uiModel.QtyOrdered,
                QtyReceived = uiModel.QtyReceived,
                QtyReturned = uiModel.QtyReturned,
                LastCost = uiModel.LastCost,
                ExtCost = uiModel.ExtCost,
                VendorOrderNumberList = uiModel.VendorOrderNumberList.ToList()
            };
        }
    }
}
