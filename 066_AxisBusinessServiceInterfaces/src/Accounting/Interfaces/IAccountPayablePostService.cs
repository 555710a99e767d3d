namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Posts payables to the accounting package.
    /// </summary>
    public interface IAccountPayablePostService
    {
    }
}
