using System.Collections.Generic;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    /// <summary>
    /// The text a layaway or special-order document shows: the customer, the salesperson, the
    /// amounts and the line items, each already formatted for the page.
    /// </summary>
    public class LayawayDocumentFields
    {
        public LayawayDocumentFields()
        {
            ProductLineItems = new ProductLineItems();
        }

        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string DateToday { get; set; }
        public string Salesperson { get; set; }
        public string AmountPaid { get; set; }
        public string RemainingBalance { get; set; }
        public string Notes { get; set; }
        public ProductLineItems ProductLineItems { get; set; }
    }

    /// <summary>
    /// The document's item table rows with the totals written under them.
    /// </summary>
    public class ProductLineItems : List<ProductLineItem>
    {
        public string SubTotalPreTax { get; set; }
        public string Tax { get; set; }
        public string Total { get; set; }
    }

    /// <summary>
    /// One row of the item table.
    /// </summary>
    public class ProductLineItem
    {
        public string UPC { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public string Quantity { get; set; }
        public string ExtPrice { get; set; }
    }
}
