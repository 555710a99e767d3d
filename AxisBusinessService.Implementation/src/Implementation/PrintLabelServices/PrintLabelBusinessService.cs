/*
 * Hands price, last-cost and invoice-cost updates straight to the print-label data service, one
 * data-service call per update. The values and ids are passed on unchanged, with no checks, and
 * nothing is returned. Each method resolves its data service through the base class at the moment
 * it is called.
 */
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.PrintLabelServices;
using AxisDataService.Interfaces.PrintLabelServices;

namespace AxisBusinessService.Implementation.PrintLabelServices
{
    /// <summary>
    /// NonShared means each import of the interface gets a new instance of this service.
    /// </summary>
    [Export(typeof(IPrintLabelBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PrintLabelBusinessService : BusinessServiceBase, IPrintLabelBusinessService
    {
        /// <summary>
        /// Each call resolves its own data service; no unit of work is opened here, so saving
        /// depends on the data service.
        /// </summary>
        public void UpdateProductPrice(long productId, decimal price)
        {
            IPrintLabelDataService printLabelDataService = this.ResolveDataService<IPrintLabelDataService>();
            printLabelDataService.UpdateProductPrice(productId, price);
        }

        /// <summary>
        /// Same pass-through as UpdateProductPrice; any range check on lastCost is left to the data
        /// service.
        /// </summary>
        public void UpdateProductLastCost(long productId, decimal lastCost)
        {
            IPrintLabelDataService printLabelDataService = this.ResolveDataService<IPrintLabelDataService>();
            printLabelDataService.UpdateProductLastCost(productId, lastCost);
        }

        /// <summary>
        /// The invoiced item id is passed on unchanged as the key of the row to update.
        /// </summary>
        public void UpdateInvoicedItemInvoiceCost(long InvoicedItemId, decimal invoiceCost)
        {
            IPrintLabelDataService printLabelDataService = this.ResolveDataService<IPrintLabelDataService>();
            printLabelDataService.UpdateInvoicedItemInvoiceCost(InvoicedItemId, invoiceCost);
        }
    }
}
