using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The link to an accounting package, exported under the package's number (see AccountingPackageType).
    /// </summary>
    public interface IAccountingIntegration
    {
        /// <summary>
        /// Tells whether the package can be used; what is missing is added to the list.
        /// </summary>
        bool AccountingRequirementsMet(List<string> accountingIssues);

        void OpenConnection();

        void CloseConnection();

        /// <summary>
        /// Whether payables post against the package's default accounts payable account.
        /// </summary>
        bool UseDefaultAccountsPayable { get; }

        List<IAccount> GetInventoryAccounts();

        List<IAccount> GetExpenseAccounts();

        List<IAccount> GetAssetAccounts();

        List<IAccount> GetCogsAccounts();

        List<IAccount> GetSalesAccounts();

        List<IAccount> GetLiabilityAccounts();

        List<IAccount> GetSalesTaxItems();

        List<IVendor> GetVendors();

        void PostApEntries(IEnumerable<IAccountPayableEntry> entries);

        void PostGlEntries(IEnumerable<IGeneralLedgerEntry> entries);

        void PostAdjustmentEntries(IEnumerable<IAdjustmentEntry> entries);
    }
}
