namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Searches the payable journal entries.
    /// </summary>
    public interface IAccountPayableSearchService
    {
    }
}
