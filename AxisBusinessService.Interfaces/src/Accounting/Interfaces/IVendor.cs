namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// A vendor of the accounting package.
    /// </summary>
    public interface IVendor : IBaseAccountingEntityFields
    {
    }
}
