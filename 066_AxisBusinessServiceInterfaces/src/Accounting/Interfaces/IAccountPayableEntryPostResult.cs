namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The outcome of posting one payable.
    /// </summary>
    public interface IAccountPayableEntryPostResult
    {
    }
}
