/*
 * Builds receiving label entries for a purchase order line and appends them to a
 * ReceivingPrintingResponse. An ordinary line yields one PrintableItem whose print quantity
 * depends on the store's product label printer. A firearm line yields one item per firearm, with
 * every quantity fixed at one. Both paths pass each item through SetCommonFields, then add one
 * special-order label per received special-order detail of the line, once per call.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.ReceivingModels;
using System.Collections.Generic;
using System.Linq;

namespace AxisBusinessService.Implementation.Helpers
{
    public static class PrintlabelHelper
    {
        public static void SetPrintLabels(this ReceivingPrintingResponse response,
                                          PurchaseOrderDetail pod,
                                          PurchaseOrder purchaseOrder)
        {

            using (var db = new TALLARIOEntities())
            {
                // The context is opened only to find the active printer named ProductLabelPrinter
                // for the line's company and store; when none matches, printer is null.
                var printer = db.AxisPrinters.FirstOrDefault(ap => ap.Active && ap.CompanyID == pod.CompanyID
                                                                   && ap.StoreID == pod.StoreID
                                                                   && ap.PrinterName.Equals("ProductLabelPrinter"));
                var receivedQuantity = pod.QtyReceived ?? 0;
                var receivedItem =
                    pod.ReceivedItems.FirstOrDefault(
                        ri => ri.PurchaseOrderDetailID == pod.PurchaseOrderDetailID);
                // Price comes from the first received item of this line, with a null price giving
                // 0, and falls back to the product's price when the line has no received item.
                var price = receivedItem != null ? receivedItem.Price ?? 0m : pod.Product.Price;

                var printableItem = new PrintableItem
                {
                    QtyOrdered = pod.QtyOrdered,
                    QtyReturned = pod.QtyReturned,
                    QtyToPrint = printer?.LabelOption == 2 || printer?.LabelOption == 3
                        ? 1
                        : receivedQuantity,
                    QtyReceived = receivedQuantity,
                    Price = price,
                    InvoicedItemID = pod.InvoicedItemID ?? 0,
                    PurchaseOrderDetailID = pod.PurchaseOrderDetailID,
                    ReceivedItemIDs = pod.ReceivedItems.Select(ri => ri.ReceivedItemID).ToList()
                };
                // Runs after the initializer, so it rewrites PurchaseOrderDetailID and
                // InvoicedItemID with the same values and sets ShouldPrintLabel to true.
                SetCommonFields(printableItem, pod, purchaseOrder);
                if (pod.InvoicedItem != null)
                {
                    printableItem.InvoiceCost = pod.InvoicedItem.InvoiceCost ?? pod.EstimatedCost;
                    // A null invoice cost counts as zero here; receiving 4 at an invoice cost of
                    // 2.50 gives ExtCost 10.00.
                    printableItem.ExtCost = receivedQuantity * printableItem.InvoiceCost.GetValueOrDefault();
                    printableItem.QtyInvoiced = pod.InvoicedItem.QtyInvoiced;
                }

                response.PrintableItems.Add(printableItem);

                SetSpecialOrderDetails(pod, response);
            }
        }

        /// <summary>
        /// Fills fields shared by ordinary and firearm labels. QOH and LastCost allow a null
        /// product.
        /// </summary>
        private static void SetCommonFields(PrintableItem printProd,
                                            PurchaseOrderDetail pod,
                                            PurchaseOrder purchaseOrder)
        {
            printProd.QOH = pod.Product != null ? pod.Product.PhysicalQoH : 0;
            printProd.PurchaseOrderNumber = purchaseOrder.PurchaseOrderNumber;
            printProd.UPC = pod.UPC;
            printProd.Description = pod.Description;
            printProd.DiscountPercentOrAmount = string.Empty;
            printProd.ProductID = pod.ProductID;
            printProd.PurchaseOrderDetailID = pod.PurchaseOrderDetailID;
            printProd.ShouldPrintLabel = true;
            printProd.LastCost = pod.Product != null ? pod.Product.LastCost : 0;
            printProd.InvoicedItemID = pod.InvoicedItemID ?? 0;
        }


        public static void SetPrintLabelsForFirearms(this ReceivingPrintingResponse response,
                                          PurchaseOrderDetail pod,
                                          PurchaseOrder purchaseOrder,
                                          List<FirearmInventoryModel> firearms,
                                          decimal? price)
        {

            // Each firearm gets its own label; an empty list adds no product labels but still adds
            // the special-order labels.
            foreach (var firearm in firearms)
            {
                var firearmPrintableItem = new PrintableItem
                {
                    QtyOrdered = 1,
                    InvoiceCost = firearm.Cost ?? pod.InvoicedItem?.InvoiceCost ?? pod.EstimatedCost,
                    ExtCost = firearm.Cost ?? 0,
                    QtyReceived = 1,
                    QtyReturned = 0,
                    QtyToPrint = 1,
                    IsFirearm = true,
                    SerialNumber = firearm.SerialNumber,
                    Price = price ?? firearm.SalesPrice ?? pod.Product.Price,
                    IFirearmInfoModel = firearm,
                    ReceivedItemIDs = pod.ReceivedItems.Select(ri => ri.ReceivedItemID).ToList(),
                    QtyInvoiced = pod.InvoicedItem == null ? 0 : 1
                };
                SetCommonFields(firearmPrintableItem, pod, purchaseOrder);
                response.PrintableItems.Add(firearmPrintableItem);
            }
            SetSpecialOrderDetails(pod, response);
        }

        private static void SetSpecialOrderDetails(PurchaseOrderDetail pod,
                                            ReceivingPrintingResponse response)
        {
            // Only details marked Received get a label, each printed once and carrying the
            // customer's full name.
            foreach (var sod in pod.SpecialOrderDetails.Where(sod => sod.Received))
            {
                var specialOrderPrintableItem = new PrintableItem
                {
                    UPC = pod.UPC,
                    Description = pod.Description,
                    CustomerName = sod.SpecialOrder.Customer.FullName,
                    SpecialOrderID = sod.SpecialOrder.SpecialOrderID,
                    SpecialOrderDetailID = sod.SpecialOrderDetailID,
                    QtyToPrint = 1,
                    ShouldPrintLabel = true
                };

                response.SpecialOrderPrintableItems.Add(specialOrderPrintableItem);
            }
        }
    }
}
