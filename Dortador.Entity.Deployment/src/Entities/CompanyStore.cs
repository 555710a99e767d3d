using AxisConstantLibrary;

namespace Dortador.Entity.Deployment.Entities
{
    /// <summary>
    ///     The company store row, with the accounting package the store posts to.
    /// </summary>
    public class CompanyStore
    {
        public int CompanyStoreId { get; set; }

        /// <summary>
        ///     Stored in the CompanyStore.AccountingType column.
        /// </summary>
        public AccountingPackageType AccountingPackage { get; set; }
    }
}
