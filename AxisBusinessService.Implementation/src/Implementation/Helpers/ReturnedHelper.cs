/*
 * Works out how returning an item to a vendor changes a product's stock figures, and returns those
 * changes as a ProductEffectsFields of adjustments. A case product is first swapped for its unit
 * product so that quantities are counted in units. Stock items then lose physical quantity, and
 * lose value at a unit cost taken from the posted invoice, the purchase order line's estimate, or
 * the product's average cost.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.CaseQuantityServices;
using AxisBusinessService.Model;
using AxisBusinessService.Model.Requests;
using AxisDataService.Interfaces.Product;

namespace AxisBusinessService.Implementation.Helpers
{
    public static class ReturnedHelper
    {
        public static ProductEffectsFields GetProductEffectFields(Product product,
                                                                  ReturnedItem returnedItem,
                                                                  ICaseQuantityBusinessService cqBusinessService,
                                                                  IProductDataService productDataService)
        {
            var productEffect = new ProductEffectsFields();
            var unitQty = 1;
            // When the case quantity or its unit product can't be found, the case product is kept
            // with a unit quantity of 1.
            if (product.IsCase)
            {
                var cq = cqBusinessService.GetCaseQuantity(new CaseQuantitySearchRequest(product.ProductUPC));
                if (cq != null)
                {
                    var unitProduct = productDataService
                        .GetProduct(new ProductSearchRequest(cq.UnitUpc));
                    if (unitProduct != null)
                    {
                        unitQty = cq.UnitQuantity;
                        product = unitProduct;
                    }
                }
            }
            if (product.IsStockItem)
            {
                // 0.1 marks that no cost was found yet; a posted invoice's adjusted cost is
                // preferred over the line's estimated adjusted cost.
                var cost = 0.1M;
                if (returnedItem.PurchaseOrderDetail != null)
                {
                    decimal? costFromInvoice = null;
                    var invoiceItem = returnedItem.PurchaseOrderDetail.InvoicedItem;
                    if (invoiceItem != null && invoiceItem.Active && invoiceItem.VendorInvoice.Active &&
                        invoiceItem.VendorInvoice.IsPosted)
                    {
                        costFromInvoice = invoiceItem.InvoiceAdjustedCost;
                    }
                    if (costFromInvoice != null)
                    {
                        cost = costFromInvoice.Value;
                    }
                    else if (returnedItem.PurchaseOrderDetail.EstimatedAdjustedCost != null)
                    {
                        cost = returnedItem.PurchaseOrderDetail.EstimatedAdjustedCost.Value;
                    }
                }
                if (cost == 0.1M)
                {
                    // Average cost on hand, with zero stock giving 0: a ValueOnHand of 250 over 20
                    // units gives 12.50.
                    cost = product.PhysicalQoH == 0 ? 0 : product.ValueOnHand / product.PhysicalQoH;
                    cost = decimal.Round(cost, 2);
                }
                // Returning 2 cases of 12 at 12.50 lowers ValueOnHand by 300 and PhysicalQoH by
                // 24.
                productEffect.ValueOnHand -= unitQty * returnedItem.QuantityReturned * cost;
                productEffect.PhysicalQoH -= unitQty * returnedItem.QuantityReturned;
            }
            else
            {
                productEffect.ValueOnHand = 0;
                productEffect.PhysicalQoH = 0;
            }

            // For repair or replace returns, the returned units are added to QtyOnOrder, for
            // non-stock items as well.
            if (returnedItem.IsVendorActionRepairOrReplace)
            {
                productEffect.QtyOnOrder += returnedItem.QuantityReturned * unitQty;
            }
            return productEffect;
        }
    }
}
