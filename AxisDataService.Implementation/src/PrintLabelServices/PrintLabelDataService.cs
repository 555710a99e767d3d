/*
 * Writes single-field edits back to the data store: a product's price, a product's last cost, and
 * an invoiced item's invoice cost, each loaded by id and saved in the same call.
 */
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.PrintLabelServices;

namespace AxisDataService.Implementation.PrintLabelServices
{	
    using Product = TALLARIO.DataLayer.Product;
    /// <summary>
    /// The NonShared creation policy makes MEF give each importer its own instance.
    /// </summary>
    [Export(typeof(IPrintLabelDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PrintLabelDataService :
		DataServiceBase,
		IPrintLabelDataService
	{
        public void UpdateProductPrice(long productId, decimal price)
        {
            var product = DataAccessService.GetById<Product>(productId);

            // Saving is skipped when the price is unchanged, so the common fields change only on a
            // real update.
            if (product.Price != price)
            {
                product.Price = price;
                product.UpdateCommonFields();
                DataAccessService.SaveChanges();
            }
        }

        public void UpdateProductLastCost(long productId, decimal lastCost)
        {
            var product = DataAccessService.GetById<Product>(productId);

            // A zero or negative cost is ignored, as is an unchanged one.
            if (lastCost > 0m && product.LastCost != lastCost)
            {
                product.LastCost = lastCost;
                product.UpdateCommonFields();
                DataAccessService.SaveChanges();
            }
        }

        public void UpdateInvoicedItemInvoiceCost(long invoicedItemId, decimal invoiceCost)
        {
            InvoicedItem invoicedItem = DataAccessService.GetById<InvoicedItem>(invoicedItemId);

            // Unlike the product updates, this saves even when the cost is unchanged.
            invoicedItem.InvoiceCost = invoiceCost;

            DataAccessService.SaveChanges();
        }
    }
}
