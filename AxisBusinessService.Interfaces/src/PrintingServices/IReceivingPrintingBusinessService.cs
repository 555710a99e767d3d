using AxisBusinessService.Model.ReceivingModels;

namespace AxisBusinessService.Interfaces.PrintingServices
{
    /// <summary>
    /// Label data for received purchase orders and invoices.
    /// </summary>
    public interface IReceivingPrintingBusinessService
    {
        ReceivingPrintingResponse GetPrintLabelsByPurchaseOrder(long purchaseOrderId);

        ReceivingPrintingResponse GetPrintLabelsByInvoiceId(long invoiceId);

        ReceivingPrintingResponse GetPrintLabelsByInvoiceItemId(long invoiceItemId);
    }
}
