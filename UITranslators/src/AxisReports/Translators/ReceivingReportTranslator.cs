/*
 * Builds receiving-report rows from business models: item-detail rows from received purchase-order
 * items or invoice item views, serialized-item rows from firearm inventory or serial tracking
 * records, and an invoice header from a vendor invoice. The two item-detail converters fill cost
 * and price first, then derive gross-profit percentage through GetGrossProfit and extended cost as
 * unit cost times a quantity. They differ in that quantity: the received-item path multiplies by
 * the received quantity and the invoice-view path by the invoiced quantity. Every converter except
 * the vendor-invoice one returns null for a null source.
 */
using System;
using System.Linq;
using AxisReports.Model;
using AxisReports.Model.Receiving;
using AxisBusinessService.Model.DataModels;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Product;
using AxisCommonModel.Views;

namespace AxisReports.Translators
{
    /// <summary>
    /// This class contains helper methods to convert reporting models to business models and vice verse.
    /// </summary>
    public static class ReceivingReportTranslator
    {
        /// <summary>
        /// Converts <see cref="ReceivedItemModel"/> to <see cref="ReceivingItemDetailReportModel"/>.
        /// </summary>
        /// <param name="model">The <see cref="ReceivedItemModel"/>.</param>
        /// <param name="pod">The <see cref="PurchaseOrderDetailModel"/>.</param>
        /// <param name="customerName">The customer name.</param>
        /// <returns>The <see cref="ReceivingItemDetailReportModel"/>,</returns>
        public static ReceivingItemDetailReportModel ToReportModel(this ReceivedItemModel model,
            PurchaseOrderDetailModel pod, String customerName)
        {
            // Only the received item is null-checked; pod is read directly below, so callers must
            // pass a non-null purchase order detail.
            if (model == null)
            {
                return null;
            }

            // UPC and ordered quantity come from the purchase order detail, while received
            // quantity, price and cost come from the received item; a null received cost becomes 0
            // through GetValueOrDefault.
            var receivingReceivingItemDetailReportModel = new ReceivingItemDetailReportModel()
            {
                QtyReceived = model.QtyReceived,
                UPC = pod.UPC,
                QtyOrdered = pod.QtyOrdered,
                UnitCost = model.ReceivedCost.GetValueOrDefault(),
                Price = model.Price
            };

            // Without a linked product, manufacturer, part numbers, description, firearm flags,
            // last cost and quantity on hand keep their defaults.
            if (pod.Product != null)
            {
                receivingReceivingItemDetailReportModel.Manufacturer = pod.Product.Manufacturer;
                receivingReceivingItemDetailReportModel.ManufacturerPartNumber = pod.Product.ManufacturerReference;
                // Picks the first active product-vendor entry whose vendor matches the purchase
                // order's vendor; when none matches, the part number is an empty string rather
                // than null.
                receivingReceivingItemDetailReportModel.VendorPartNumber = pod.Product.ProductVendors
                    .FirstOrDefault(x => x.Active && x.VendorId == pod.VendorId)?.VendorPartNumber ?? string.Empty;
                receivingReceivingItemDetailReportModel.ItemNumber = pod.Product.ItemNumber;
                receivingReceivingItemDetailReportModel.Description = pod.Product.Description;
                receivingReceivingItemDetailReportModel.IsFirearm = pod.Product.IsFirearm;
                receivingReceivingItemDetailReportModel.IsSerializedItem = pod.Product.IsSerialized;
                receivingReceivingItemDetailReportModel.LastCost = pod.Product.LastCost;
                receivingReceivingItemDetailReportModel.QoH = pod.Product.PhysicalQoH;
            }

            receivingReceivingItemDetailReportModel.CustomerName = customerName;
            // Runs after UnitCost and Price are set, since it reads them back from the report
            // model.
            receivingReceivingItemDetailReportModel.GrossProfitPercentage = GetGrossProfit(receivingReceivingItemDetailReportModel.UnitCost, receivingReceivingItemDetailReportModel.Price);
            // Extended cost uses the received quantity, e.g. unit cost 12.50 times 4 received
            // gives 50.00.
            receivingReceivingItemDetailReportModel.ExtendedCost = receivingReceivingItemDetailReportModel.UnitCost * receivingReceivingItemDetailReportModel.QtyReceived;
            return receivingReceivingItemDetailReportModel;
        }

        /// <summary>
        /// Returns margin as a percentage of price, rounded to two places with decimal.Round's
        /// default banker's rounding. Price 20 and cost 15 give (5 / 20) * 100 = 25.00; cost above
        /// price gives a negative value, e.g. cost 7 and price 3 give -133.33. A zero price returns
        /// 0 instead of dividing by zero.
        /// </summary>
        private static decimal GetGrossProfit(decimal unitCost, decimal price)
        {
            if (price == 0)
            {
                return 0;
            }

            return decimal.Round((price - unitCost) / price * 100, 2);
        }

        /// <summary>
        /// Converts <see cref="FirearmInventoryModel"/> to <see cref="SerializedItemDetailReportModel"/>.
        /// </summary>
        /// <param name="model">The <see cref="FirearmInventoryModel"/>.</param>
        /// <returns>The <see cref="SerializedItemDetailReportModel"/>,</returns>
        public static SerializedItemDetailReportModel ToReportModel(this FirearmInventoryModel model)
        {
            if (model == null)
            {
                return null;
            }

            // The firearm description fills SerializedDescription, and ManufacturerNbr supplies
            // the manufacturer part number.
            return new SerializedItemDetailReportModel()
            {
                UPC = model.UPC,
                CustomerName = model.CustomerName,
                Manufacturer = model.Manufacturer,
                Model = model.Model,
                Description = model.Description,
                SerialNumber = model.SerialNumber,
                SerializedDescription = model.FirearmDescription,
                ManufacturerPartNumber = model.ManufacturerNbr,
                VendorPartNumber = model.VendorPartNumber,
            };
        }

        /// <summary>
        /// Converts <see cref="SerialTrackModel"/> to <see cref="SerializedItemDetailReportModel"/>.
        /// </summary>
        /// <param name="model">The <see cref="SerialTrackModel"/>.</param>
        /// <returns>The <see cref="SerializedItemDetailReportModel"/>.</returns>
        public static SerializedItemDetailReportModel ToReportModel(this SerialTrackModel model)
        {
            if (model == null)
            {
                return null;
            }

            // A serial tracking record has no separate serialized description, so Description
            // fills both fields; Model and both part numbers stay unset.
            return new SerializedItemDetailReportModel()
            {
                UPC = model.UPC,
                CustomerName = model.CustomerName,
                Manufacturer = model.Manufacturer,
                Description = model.Description,
                SerialNumber = model.SerialNumber,
                SerializedDescription = model.Description
            };
        }

        /// <summary>
        /// Converts <see cref="InvoiceItemProductInfoView"/> to <see cref="ReceivingItemDetailReportModel"/>.
        /// </summary>
        /// <param name="model">The <see cref="InvoiceItemProductInfoView"/>.</param>
        /// <returns>The <see cref="ReceivingItemDetailReportModel"/>.</returns>
        public static ReceivingItemDetailReportModel ToReportModel(this InvoiceItemProductInfoView model)
        {
            if (model == null)
            {
                return null;
            }

            // Nullable quantities, cost, price and last cost default to 0. The purchase order and
            // vendor order lists are joined with ", ", e.g. two orders "A1" and "B2" become "A1,
            // B2"; both lists must be non-null, since String.Join throws on a null source.
            var receivingReportModel = new ReceivingItemDetailReportModel()
            {
                QtyReceived = model.QtyReceived ?? 0,
                QtyOrdered = model.QtyOrdered,
                QtyReturned = model.QtyReturned ?? 0,
                QtyInvoiced = model.QtyInvoiced,
                UPC = model.UPC,
                UnitCost = model.InvoiceCost ?? 0,
                Price = model.Price ?? 0,
                ItemNumber = model.ItemNumber,
                Manufacturer = model.ManufacturerReference,
                VendorPartNumber = model.VendorPartNumber,
                Description = model.Description,
                LastCost = model.LastCost ?? 0,
                PurchaseOrderNumber = String.Join(", ", model.PurchaseOrderNumberList),
                VendorOrderNumber = String.Join(", ", model.VendorOrderNumberList)
            };

            receivingReportModel.GrossProfitPercentage = GetGrossProfit(receivingReportModel.UnitCost, receivingReportModel.Price);
            // Here extended cost uses the invoiced quantity, not the received one, e.g. cost 3.00
            // times 10 invoiced gives 30.00.
            receivingReportModel.ExtendedCost = receivingReportModel.UnitCost * receivingReportModel.QtyInvoiced;

            return receivingReportModel;
        }

        /// <summary>
        /// Converts <see cref="VendorInvoiceModel"/> to <see cref="ReceivingReportModel"/>.
        /// </summary>
        /// <param name="vendorInvoice">The <see cref="VendorInvoiceModel"/>.</param>
        /// <returns>The <see cref="ReceivingReportModel"/>.</returns>
        public static ReceivingReportModel ToReportModel(this VendorInvoiceModel vendorInvoice)
        {
            // No null check, so a null invoice throws. The report date is the invoice's last
            // received date, and both dates go through DateUtilities.FormatDateMMDDYYYY; the
            // discount shown is the unapplied discount amount.
            return new ReceivingReportModel()
            {
                InvoiceNumber = vendorInvoice.InvoiceReferenceNumber,
                Date = DateUtilities.FormatDateMMDDYYYY(vendorInvoice.LastReceivedDate),
                DueDate = DateUtilities.FormatDateMMDDYYYY(vendorInvoice.InvoiceDueDate),
                Terms = vendorInvoice.InvoiceTerms,
                AmountDue = vendorInvoice.InvoiceAmount,
                Discount = vendorInvoice.InvoiceUnappliedDiscountAmount,
                Shipping = vendorInvoice.InvoiceShippingAmount,
                Memo = vendorInvoice.InvoiceMemo,
                VendorName = vendorInvoice.VendorName
            };
        }
    }
}
