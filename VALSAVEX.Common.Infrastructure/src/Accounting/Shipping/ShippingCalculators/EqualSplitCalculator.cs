using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Interfaces.Shipping;
using System.Collections.Generic;
using System.Linq;

namespace VALSAVEX.Common.Infrastructure.Accounting.Shipping.ShippingCalculators
{
    /// <summary>
    /// Splits TotalInvoiceShippingAmt across active invoiced items in proportion to their extended
    /// cost and writes each share to ShippingCost. TotalInvoiceAmt may be overwritten when it is
    /// zero.
    /// </summary>
    public class EqualSplitCalculator :IShipping
    {
        private decimal _remainingShippingAmt;


        public ICollection<InvoicedItem> InvoicedItems { get; set; }
        public decimal TotalInvoiceAmt { get; set; }
        public decimal TotalInvoiceShippingAmt { get; set; }

        /// <summary>
        /// Calculated Shipping Cost for each invoice item and store it in the ShippingCost property
        /// For a invoiced item, the formula is given by:
        /// (invoiced item extended cost/invoice total amount)*shiping amount
        /// </summary>
        public void CalculateShippingCost()
        {
            // Nothing is allocated when there is no shipping to spread or no lines to spread it
            // over; existing ShippingCost values stay as they were.
            if (TotalInvoiceShippingAmt == decimal.Zero || InvoicedItems.Count == 0)
            {
                return;
            }

           
            //filter out voided invoice items
            var filteredInvoiceItems = InvoicedItems.Where(n => n.Active == true).ToList();
            
            //use extended cost for calcuation if no invoice total amount
            if (TotalInvoiceAmt == decimal.Zero)
            {
                // With no invoice total, the sum of active lines' extended cost becomes the
                // divisor; if that is also zero, the method returns before any division by zero.
                if (filteredInvoiceItems.Select(n => n.ExtCost).DefaultIfEmpty(0.0000M).Sum()!= decimal.Zero)
                {
                    TotalInvoiceAmt = filteredInvoiceItems.Select(n => n.ExtCost).DefaultIfEmpty(0.0000M).Sum();
                }
                else
                {
                    if (filteredInvoiceItems.Select(n => n.ExtCost).DefaultIfEmpty(0.0000M).Sum() == decimal.Zero) return;
                }
            }

            //hold remaining shipping amount
            _remainingShippingAmt = TotalInvoiceShippingAmt;
            
            InvoicedItem lastItem = null;
            

            foreach (var invoicedItem in filteredInvoiceItems)
            {
                // The share is rounded to two places, so each line gets a whole percent. For
                // example, an ExtCost of 33 against a total of 100 gives 0.33, and 10.00 shipping
                // gives that line 3.30.
                var shippingCostSplitPercentageforOneItem = decimal.Round(invoicedItem.ExtCost/TotalInvoiceAmt , 2);
                

                //make sure percentage cannot be above 100%
                if (shippingCostSplitPercentageforOneItem > decimal.One)
                    shippingCostSplitPercentageforOneItem = decimal.One;

                //Calculate shipping amount for this invoiced item
                invoicedItem.ShippingCost = shippingCostSplitPercentageforOneItem*TotalInvoiceShippingAmt;

                //update remaining shipping amount
                _remainingShippingAmt -= invoicedItem.ShippingCost.Value;

                lastItem = invoicedItem;
            }

            //if there still remaining shipping amt (rounding issue)
            //add the remaining to the last item's shipping cost
            if (lastItem != null && _remainingShippingAmt != decimal.Zero)
            {
                lastItem.ShippingCost += _remainingShippingAmt;
            }
           


        }
    }
}
