/*
 * Splits a vendor invoice's shipping charge over its invoiced items.
 */
using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Shipping
{
    public interface IShipping
    {
        ICollection<InvoicedItem> InvoicedItems { get; set; }

        /// <summary>
        /// The invoice's goods total; zero means the sum of the active items' extended costs.
        /// </summary>
        decimal TotalInvoiceAmt { get; set; }

        decimal TotalInvoiceShippingAmt { get; set; }

        /// <summary>
        /// Sets each active item's ShippingCost to its share of TotalInvoiceShippingAmt.
        /// </summary>
        void CalculateShippingCost();
    }
}
