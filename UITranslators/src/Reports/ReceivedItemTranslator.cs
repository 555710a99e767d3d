/*
 * Builds receiving report models: one per received line item, and a header built either from a
 * purchase-order invoice paired with its purchase order or from a vendor invoice alone. Header
 * dates go through DateUtilities.FormatDateMMDDYYYY, so the report holds formatted date text
 * rather than raw date values. None of the methods checks its arguments for null.
 */
using System;
using Axis.Shared.Common.Helpers;
using AxisReports.Model.Receiving;
using UIModels;
using UIModels.Receiving;

namespace UITranslators.Reports
{
    public static class ReceivedItemTranslator
    {
        public static ReceivingItemDetailReportModel ToReportModel( this ReceivedItem receivedItem)
        {
            // Product is dereferenced for the item number and on-hand quantity, so a received item
            // without a product throws. A null LastCost or QtyOrderedDisplay becomes 0. When the
            // ordered quantity is a decimal or double, Convert.ToInt32 rounds half to even, e.g.
            // 2.5 gives 2 and 3.5 gives 4. QtyReturned is always 0 here.
            return new ReceivingItemDetailReportModel
            {
                UPC = receivedItem.UPC,
                ItemNumber = receivedItem.Product.ItemNmbr,
                QoH = receivedItem.Product.PhysicalQoH,
                UnitCost = receivedItem.ReceivedCost,
                Description = receivedItem.ProductDescription,
                Manufacturer = receivedItem.ManufacturerNumber,
                ManufacturerPartNumber = receivedItem.ManufacturerNumber,
                VendorPartNumber = receivedItem.VendorPartNumber,
                CustomerName = receivedItem.CustomerName,
                LastCost =  receivedItem.LastCost ?? 0,
                QtyOrdered = Convert.ToInt32(receivedItem.QtyOrderedDisplay ?? 0),
                QtyReceived = receivedItem.QtyReceived,
                QtyReturned = 0,
                Price = receivedItem.Price,
                GrossProfitPercentage = receivedItem.GrossProfitPercentForUI,
                ExtendedCost = receivedItem.ExtendedCost,
            };
        }

        public static ReceivingReportModel ToReportModel( this PurchaseOrderInvoice vendorInvoice, PurchaseOrder po)
        {
            // Values come from both sources. The invoice number, due date and amounts come from
            // the invoice. The date, terms, order number, memo and vendor order number come from
            // the purchase order. A purchase order with no vendor yields an empty vendor name
            // instead of an exception.
            return new ReceivingReportModel
            {
                InvoiceNumber = vendorInvoice.InvoiceReferenceNumber,
                Date = DateUtilities.FormatDateMMDDYYYY(po.PurchaseOrderDate),
                DueDate = DateUtilities.FormatDateMMDDYYYY(vendorInvoice.InvoiceDueDate),
                PurchaseOrderNumber = po.PurchaseOrderNumber,
                Terms = po.Terms,
                AmountDue = vendorInvoice.InvoiceAmount,
                Discount = vendorInvoice.InvoiceUnappliedDiscountAmount,
                Shipping = vendorInvoice.InvoiceShippingAmount,
                Memo = po.ReceivingMemo,
                VendorOrderNumber = po.VendorOrderNo,
                VendorName = po.Vendor != null ? po.Vendor.Name : string.Empty
            };
        }
        
        public static ReceivingReportModel ToReportModel( this VendorInvoice vendorInvoice)
        {
            // With no purchase order, the date and terms come from the invoice itself.
            // PurchaseOrderNumber and VendorOrderNumber keep their default values.
            return new ReceivingReportModel
            {
                InvoiceNumber = vendorInvoice.InvoiceReferenceNumber,
                Date = DateUtilities.FormatDateMMDDYYYY(vendorInvoice.InvoiceDate),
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
