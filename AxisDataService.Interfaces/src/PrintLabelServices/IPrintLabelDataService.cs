using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.PrintLabelServices
{
    /// <summary>
    /// Data service contract of PrintLabelDataService: update price/last cost/invoice cost.
    /// </summary>
    public interface IPrintLabelDataService : IDataService, IDataServiceInitialize
    {
        void UpdateProductPrice(long productId, decimal price);

        void UpdateProductLastCost(long productId, decimal lastCost);

        void UpdateInvoicedItemInvoiceCost(long invoicedItemId, decimal invoiceCost);
    }
}
