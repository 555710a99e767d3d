namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Posts the daily general ledger entries to the accounting package.
    /// </summary>
    public interface IGeneralLedgerPostService
    {
    }
}
