using AxisConstantLibrary;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Accounting integration settings of the current store.
    /// </summary>
    public interface IAccountingService
    {
        /// <summary>
        /// The accounting package the store is configured for.
        /// </summary>
        AccountingPackageType AccountingPackage { get; }
    }
}
