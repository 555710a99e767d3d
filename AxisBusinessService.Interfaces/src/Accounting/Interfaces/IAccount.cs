namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// An account of the accounting package.
    /// </summary>
    public interface IAccount : IBaseAccountingEntityFields
    {
        /// <summary>
        /// The account's name with its parent accounts, as the package shows it.
        /// </summary>
        string AccountFullName { get; set; }
    }
}
