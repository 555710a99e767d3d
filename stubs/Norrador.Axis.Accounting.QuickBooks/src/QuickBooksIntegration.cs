/*
 * Stand-in for the QuickBooks link (Norrador.Axis.Accounting.QuickBooks.dll) that AccountingService
 * resolves as IAccountingIntegration under the number of AccountingPackageType.QuickBooks. The real
 * one talks to QuickBooks through its SDK, which no registry serves. This one reaches no QuickBooks:
 * its requirements are never met, so AccountingService reports that it can't communicate with
 * QuickBooks, and every other call fails the same way.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AxisBusinessService.Accounting.Interfaces;
using AxisExceptionTypes;

namespace Norrador.Axis.Accounting.QuickBooks
{
    [Export("1", typeof(IAccountingIntegration))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class QuickBooksIntegration : IAccountingIntegration
    {
        private const string Unreachable = "QuickBooks could not be reached.";

        public bool AccountingRequirementsMet(List<string> accountingIssues)
        {
            accountingIssues.Add(Unreachable);
            return false;
        }

        public bool UseDefaultAccountsPayable
        {
            get { throw Fail(); }
        }

        public void OpenConnection() { throw Fail(); }

        public void CloseConnection() { throw Fail(); }

        public List<IAccount> GetInventoryAccounts() { throw Fail(); }

        public List<IAccount> GetExpenseAccounts() { throw Fail(); }

        public List<IAccount> GetAssetAccounts() { throw Fail(); }

        public List<IAccount> GetCogsAccounts() { throw Fail(); }

        public List<IAccount> GetSalesAccounts() { throw Fail(); }

        public List<IAccount> GetLiabilityAccounts() { throw Fail(); }

        public List<IAccount> GetSalesTaxItems() { throw Fail(); }

        public List<IVendor> GetVendors() { throw Fail(); }

        public void PostApEntries(IEnumerable<IAccountPayableEntry> entries) { throw Fail(); }

        public void PostGlEntries(IEnumerable<IGeneralLedgerEntry> entries) { throw Fail(); }

        public void PostAdjustmentEntries(IEnumerable<IAdjustmentEntry> entries) { throw Fail(); }

        private static BusinessServiceException Fail()
        {
            return new BusinessServiceException(Unreachable);
        }
    }
}
