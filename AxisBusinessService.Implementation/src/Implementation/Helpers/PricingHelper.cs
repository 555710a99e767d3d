/*
 * Sets a product's costs and price from an invoice line. Last cost changes only when the invoice
 * cost is positive, and a null cost counts as not positive. A case product takes extended cost
 * plus shipping, its CaseProduct takes extended cost plus shipping divided by UnitQtyInCase, and
 * any other product takes the invoice cost.
 */
#region

using TALLARIO.DataLayer;
using AxisCommonModel;
using AxisCommonModel.Views;

#endregion

namespace AxisBusinessService.Implementation.Helpers
{
    public static class PricingHelper
    {
        public static void AdjustProductCostsFromInvoice(Product unitProduct, InvoiceItemProductInfoView invoiceItem)
        {
            if (invoiceItem.InvoiceCost > 0)
            {
                if (unitProduct.IsCase)
                {
                    unitProduct.LastCost = invoiceItem.ExtCost + (invoiceItem.ShippingCost ?? 0.0M);
                    unitProduct.CaseProduct.LastCost = invoiceItem.ExtCost +
                                                       ((invoiceItem.ShippingCost ?? 0.0M) / unitProduct.CaseProduct.UnitQtyInCase);
                }
                else
                    unitProduct.LastCost = invoiceItem.InvoiceCost.Value;
            }

            unitProduct.AverageCost = unitProduct.UnitValueOnHand;
            unitProduct.Price = invoiceItem.Price ?? 0.0M;
        }
    }
}
