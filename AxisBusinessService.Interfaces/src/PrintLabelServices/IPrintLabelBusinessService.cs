namespace AxisBusinessService.Interfaces.PrintLabelServices
{
    /// <summary>
    /// Price and cost updates made while printing labels.
    /// </summary>
    public interface IPrintLabelBusinessService
    {
        void UpdateProductPrice(long productId, decimal price);

        void UpdateProductLastCost(long productId, decimal lastCost);

        void UpdateInvoicedItemInvoiceCost(long InvoicedItemId, decimal invoiceCost);
    }
}
