namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// A postal address handed to the accounting package.
    /// </summary>
    public interface IAddress
    {
    }
}
