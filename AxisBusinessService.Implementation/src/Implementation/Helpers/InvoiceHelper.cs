/*
 * Spreads an invoice's shipping amount over its active items in proportion to each item's extended
 * cost, and stores a per-unit adjusted cost rounded to two decimals. When shipping is nonzero, the
 * rounding remainder is then pushed onto the last item that received a nonzero adjusted cost.
 */
using TALLARIO.DataLayer;
using AxisCommonModel.Interfaces;
using System.Linq;

namespace AxisBusinessService.Implementation.Helpers
{
    public static class InvoiceHelper
    {
        public static void UpdateInvoicedItemsAdjustedCost(VendorInvoice vendorInvoice)
        {
            // This is a deferred query that runs again on each later enumeration, so the
            // correction step below sees the costs set in the loop.
            var invoicedItems = vendorInvoice.InvoicedItems.Where(n => n.Active);

            var invoiceTotalExtCost = invoicedItems.Select(n => n.ExtCost).DefaultIfEmpty(0.0M).Sum();
            var shippingCost = vendorInvoice.InvoiceShippingAmount ?? 0.0M;

            foreach (var item in invoicedItems)
            {
                if (!item.InvoiceCost.HasValue)
                {
                    item.InvoiceAdjustedCost = null;
                    continue;
                }
                if (item.QtyInvoiced == 0)
                {
                    item.InvoiceAdjustedCost = 0.0M;
                    continue;
                }

                var itemRatio = invoiceTotalExtCost == 0.0M ? 0.0M : item.ExtCost / invoiceTotalExtCost;

                var itemShippingCost = shippingCost * itemRatio;
                item.InvoiceAdjustedCost = decimal.Round((itemShippingCost + item.ExtCost) / item.QtyInvoiced, 2);
            }

            var adjustments = shippingCost != 0.0M
                                  ? invoicedItems.Where(n => n.InvoiceAdjustedCost != null && n.InvoiceAdjustedCost != 0.0M)
                                  : null;

            if (adjustments != null)
            {
                // Example: shipping 10 over three items of ExtCost 10 and quantity 3 gives 4.44
                // per unit, and 39.96 − 10 − 30 leaves −0.04, so the last item becomes 4.45.
                var minorChange = adjustments.Select(n => n.InvoiceAdjustedCost.Value * n.QtyInvoiced).DefaultIfEmpty(0.0M).Sum() - shippingCost - invoiceTotalExtCost;

                if (minorChange != 0.0M)
                {
                    var lastAdjustedItem = adjustments.LastOrDefault();

                    if (lastAdjustedItem != null)
                        lastAdjustedItem.InvoiceAdjustedCost = decimal.Round((lastAdjustedItem.InvoiceAdjustedCost.Value) - minorChange/lastAdjustedItem.QtyInvoiced, 2);
                }
            }
            
        }
    }
}
