namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The outcome of posting one day's general ledger entry.
    /// </summary>
    public interface IPostResult
    {
        bool IsSuccess { get; set; }

        string ErrorMessage { get; set; }
    }
}
