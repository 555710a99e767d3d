namespace AxisBusinessService.Interfaces.PrintingServices
{
    /// <summary>
    /// Label data for received purchase orders and invoices.
    /// </summary>
    public interface IReceivingPrintingBusinessService
    {
    }
}
