namespace AxisBusinessService.Interfaces.TransactionServices
{
    /// <summary>
    /// Web transactions and voided-transaction reports.
    /// </summary>
    public interface ITransactionBusinessService
    {
    }
}
