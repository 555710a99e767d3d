/*
 * Builds general ledger entries for a store, turning each raw ledger from the collector service
 * into an entry and, when asked, into detail line items mapped to accounts. When an accounting
 * package is configured, each public builder opens the integration connection, loads the account
 * lists through InitializeData, and closes the connection in a finally block. AddDetailLineItems
 * and MapGeneralLedgerAccount then read those lists and Departments, so InitializeData has to run
 * before any detail is built. With no package, line items come straight from the ledger items and
 * are grouped by account name, post type and type id. With a package, they come from matched
 * accounts and are grouped by external account id and post type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Dortador.Entity.Deployment.Entities;
using Department = Dortador.Entity.Deployment.Entities.Department;
using TALLARIO.DataLayer;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisDataService.Interfaces.TransactionDataServices;
using static AxisExceptionTypes.Accounting.MissingMappingException;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// MEF exports this as IGeneralLedgerService with NonShared creation, so each import gets its
    /// own instance and the account list properties below are not shared between consumers.
    /// </summary>
    [Export(typeof(IGeneralLedgerService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GeneralLedgerService : AccountEntryServiceBase, IGeneralLedgerService
    {
        #region Props
        private IGeneralLedgerDataCollectorService _generalLedgerDataCollectorService;
        /// <summary>
        /// Resolved from the service locator on first access and cached for the rest of this
        /// instance's life.
        /// </summary>
        public IGeneralLedgerDataCollectorService GeneralLedgerDataCollectorService
        {
            get
            {
                return _generalLedgerDataCollectorService ??
                       (_generalLedgerDataCollectorService = ServiceLocator.GetInstance<IGeneralLedgerDataCollectorService>());
            }
        }

        /// <summary>
        /// Set by InitializeData only when an accounting package is configured; otherwise they keep
        /// their earlier values, null on a new instance, and GetAccountCollection hands those back
        /// as they are.
        /// </summary>
        private List<IAccount> InventoryAccounts { get; set; }
        /// <summary>
        /// Unlike the account lists, this is reloaded on every InitializeData call and is passed to
        /// association lookup and to entry creation when there is no package.
        /// </summary>
        private IList<Department> Departments { get; set; }
        private List<IAccount> CogsAccounts { get; set; }
        private List<IAccount> SalesAccounts { get; set; }
        private List<IAccount> InvoiceAccounts { get; set; }
        private List<IAccount> AssetAccounts { get; set; }
        private List<IAccount> SalesTaxAccounts { get; set; }
        private List<IAccount> LiabilityAccounts { get; set; }

        #endregion

        #region Methods
        /// <summary>
        /// Makes the entry-building code produce general ledger items.
        /// </summary>
        protected override IAccountEntryItem GetNewEntryItem()
        {
            return new GeneralLedgerEntryItem();
        }

        /// <summary>
        /// The range runs from the first recorded transaction to now, and collapses to roughly now
        /// when there are no transactions; the data access handle is disposed when the using block
        /// ends.
        /// </summary>
        public IList<IGeneralLedgerEntry> ConstructAllGeneralLedgerEntry(bool constructDetail)
        {
            using (ServiceDataAccessHandle)
            {
                try
                {
                    TryOpenQuickBooksConnection();
                    return ConstructGeneralLedgerEntry(GetFirstTransactionDate(), DateTime.Now, constructDetail);
                }
                finally
                {
                    TryCloseQuickBooksConnection();
                }
            }
        }

        /// <summary>
        /// One entry is built per ledger in the range, and entries whose debit total is not
        /// positive are dropped, so a ledger with TotalGL 0 never appears; the connection is closed
        /// in finally even when collection or mapping throws.
        /// </summary>
        public IList<IGeneralLedgerEntry> ConstructGeneralLedgerEntry(DateTime startDate, DateTime endDate, bool constructDetail)
        {
            try
            {
                TryOpenQuickBooksConnection();
                InitializeData();

                return (from item in GeneralLedgerDataCollectorService.GetGeneralLedger(startDate, endDate)
                        select CreateGeneralLedgerEntry(item, constructDetail))
                    .Where(gl => gl.TotalGL > 0)
                    .ToList();
            }
            finally
            {
                TryCloseQuickBooksConnection();
            }
        }

        /// <summary>
        /// Does nothing when no accounting package is configured, so callers can pair it with the
        /// open call unconditionally.
        /// </summary>
        private void TryCloseQuickBooksConnection()
        {
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
                AccountingService.AccountingIntegration.CloseConnection();
        }

        /// <summary>
        /// Skipped when no accounting package is configured.
        /// </summary>
        private void TryOpenQuickBooksConnection()
        {
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                AccountingService.AccountingIntegration.OpenConnection();
            }
        }

        /// <summary>
        /// Queries the window from entryDate to one day later and builds full detail for the first
        /// ledger only; First throws InvalidOperationException when the window is empty, and no
        /// TotalGL filter is applied here.
        /// </summary>
        public IGeneralLedgerEntry ConstructGeneralLedgerEntry(DateTime entryDate)
        {
            try
            {
                TryOpenQuickBooksConnection();
                InitializeData();

                var gls = GeneralLedgerDataCollectorService.GetGeneralLedger(entryDate, entryDate.AddDays(1));
                
                return CreateGeneralLedgerEntry(gls.First(), true);
            }
            finally
            {
                TryCloseQuickBooksConnection();
            }
        }

        /// <summary>
        /// Reads AccountingType from the row whose CompanyStoreID equals StoreId, where First
        /// throws if there is none, and compares it as an integer with the enum value.
        /// </summary>
        public bool IsQuickBooksEnabled()
        {
            using (var tallarioEntities = new TALLARIOEntities())
            {
                return
                (Convert.ToInt32(tallarioEntities.CompanyStores
                    .Where(c => c.CompanyStoreID == StoreId)
                    .Select(cs => cs.AccountingType)
                    .First()) == (int)AccountingPackageType.QuickBooks);
            }
        }

        /// <summary>
        /// Without any transaction, DateTime.Now is returned, so a caller's start date ends up
        /// close to its end date.
        /// </summary>
        protected DateTime GetFirstTransactionDate()
        {
            var trans = DataServiceUnitOfWork.ResolveDataService<ITransactionDataService>().GetFirstSystemTransaction();

            if (trans != null)
                return trans.TransTimeStamp;
            else
                return DateTime.Now;
        }

        /// <summary>
        /// Must run before detail mapping. Some lists are copied with ToList, while others are
        /// stored exactly as the integration returns them.
        /// </summary>
        protected void InitializeData()
        {
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                InventoryAccounts = AccountingService.AccountingIntegration.GetInventoryAccounts().ToList();
                CogsAccounts = AccountingService.AccountingIntegration.GetCogsAccounts().ToList();
                SalesAccounts = AccountingService.AccountingIntegration.GetSalesAccounts().ToList();
                AssetAccounts = AccountingService.AccountingIntegration.GetAssetAccounts();
                SalesTaxAccounts = AccountingService.AccountingIntegration.GetSalesTaxItems();
                LiabilityAccounts = AccountingService.AccountingIntegration.GetLiabilityAccounts();
                InvoiceAccounts = AccountingService.AccountingIntegration.GetExpenseAccounts();
            }
            
            Departments = AccountingService.GetDepartments();
        }

        /// <summary>
        /// TotalGL takes the debit total, which the range builder later filters on; PostDate is
        /// copied only for posted ledgers and otherwise keeps its default.
        /// </summary>
        protected IGeneralLedgerEntry CreateGeneralLedgerEntry(IGeneralLedger generalLedger, bool constructDetail)
        {
            var generalLedgerEntry = new GeneralLedgerEntry
            {
                JournalEntryPostStatus = generalLedger.PostStatus,
                EntryDate = generalLedger.EntryDate,
                TransactionIDList = generalLedger.TransactionIdList,
                TotalGL = generalLedger.GeneralLedgerTotalDebits,
                GlPostingId = generalLedger.GeneralLedgerId,
                Notes = generalLedger.Notes
            };

            if (generalLedger.PostStatus == JournalEntryPostStatus.Posted)
            {
                generalLedgerEntry.PostDate = generalLedger.PostDate;
            }

            if (constructDetail)
            {
                AddDetailLineItems(generalLedger, generalLedgerEntry);
            }

            return generalLedgerEntry;
        }

        /// <summary>
        /// Several account types share one list: Registry uses the COGS accounts, GiftCard uses
        /// inventory, and SalesWithTax uses sales. Any type not listed returns null.
        /// </summary>
        protected IEnumerable<IAccount> GetAccountCollection(AccountingAccountType accountType)
        {
            switch (accountType)
            {
                case AccountingAccountType.Asset:
                    return AssetAccounts;

                case AccountingAccountType.CostOfGoodsSold:
                case AccountingAccountType.Registry:
                    return CogsAccounts;

                case AccountingAccountType.GiftCard:
                case AccountingAccountType.Inventory:
                    return InventoryAccounts;
                case AccountingAccountType.Invoice:
                    return InvoiceAccounts;

                case AccountingAccountType.Liability:
                    return LiabilityAccounts;

                case AccountingAccountType.Sales:
                case AccountingAccountType.SalesWithTax:
                    return SalesAccounts;

                case AccountingAccountType.SalesTax:
                    return SalesTaxAccounts;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The prefix is handed to association lookup and to entry creation without a package:
        /// department prefix for COGS, sales and inventory, tax-type prefix for sales tax,
        /// payment-type prefix for asset, and an empty string for all others.
        /// </summary>
        protected string GetReplacementString(AccountingAccountType accountType)
        {
            switch (accountType)
            {
                case AccountingAccountType.CostOfGoodsSold:
                case AccountingAccountType.Sales:
                case AccountingAccountType.Inventory:
                    return AccountingHelper.DepartmentPrefix;

                case AccountingAccountType.SalesTax:
                    return AccountingHelper.TaxTypePrefix;

                case AccountingAccountType.Asset:
                    return AccountingHelper.PaymentTypePrefix;

                default:
                    return string.Empty;
            }
        }

        protected void AddDetailLineItems(IGeneralLedger generalLedger, IGeneralLedgerEntry generalLedgerEntry)
        {
            PaymentTypes = null;
            UserDefinedPaymentTypes = null;

            // Collects unmapped items across every ledger item of this entry and is only attached
            // when a package is configured.
            var missingMaps = new List<MisssingMappingInformation>();

            foreach (var glItem in generalLedger.GeneralLedgerItems)
            {
                IEnumerable<IAccount> accountCollection = GetAccountCollection(glItem.AccountType);

                // A gift card item, one whose LocalSystemId is the GiftCard subtype's number as
                // text, may map to either side. With a package, the search set is therefore
                // widened, so a Liability gift card searches liability accounts followed by asset
                // accounts, and an Asset one the reverse.
                if (glItem.LocalSystemId == Convert.ToInt16(AccountSubtype.GiftCard).ToString() &&
                    glItem.AccountType == AccountingAccountType.Liability &&
                    AccountingService.AccountingPackage != AccountingPackageType.None)
                {
                    var otherAccount = GetAccountCollection(AccountingAccountType.Asset);
                    accountCollection = accountCollection.Concat(otherAccount);
                }
                else if (glItem.LocalSystemId == Convert.ToInt16(AccountSubtype.GiftCard).ToString() &&
                         glItem.AccountType == AccountingAccountType.Asset &&
                         AccountingService.AccountingPackage != AccountingPackageType.None)
                {
                    var otherAccount = GetAccountCollection(AccountingAccountType.Liability);
                    accountCollection = accountCollection.Concat(otherAccount);
                }

                var replacementString = GetReplacementString(glItem.AccountType);

                MapGeneralLedgerAccount(glItem, generalLedgerEntry, accountCollection, missingMaps, replacementString);
            }

            // If a package is set and anything was unmapped, the entry carries the missing list
            // and its items are left ungrouped; otherwise the items are consolidated below.
            if (missingMaps.Count > 0 && AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                generalLedgerEntry.MisssingMapping = missingMaps;
            }
            else if (AccountingService.AccountingPackage == AccountingPackageType.None)
            {
                // Only positive amounts are kept, merged per account name, post type and type id
                // with amounts summed. All other fields come from the group's first item, and
                // groups are ordered by PostType descending.
                generalLedgerEntry.GeneralLedgerEntryItems =
                    (from gl in generalLedgerEntry.GeneralLedgerEntryItems
                     where gl.Amount > 0
                     group gl by new { gl.AccountName, gl.PostType, gl.AccountTypeId } into g
                     orderby g.Key.PostType descending
                     select new GeneralLedgerEntryItem
                     {
                         AccountingSystemAccountId = g.First().AccountingSystemAccountId,
                         SecondaryAccountingSystemId = g.First().SecondaryAccountingSystemId,
                         AccountName = g.First().AccountName,
                         AccountingTypeAssociationId = g.First().AccountingTypeAssociationId,
                         PostType = g.First().PostType,
                         Amount = g.Sum(s => s.Amount)
                     }).ToList<IAccountEntryItem>();
            }
            else
            {
                // Here the merge is per external account id and side, so a debit of 10 and a debit
                // of 15 to the same id become a single 25 line.
                generalLedgerEntry.GeneralLedgerEntryItems =
                    (from gl in generalLedgerEntry.GeneralLedgerEntryItems
                     where gl.Amount > 0
                     group gl by new { gl.AccountingSystemAccountId, gl.PostType } into g
                     orderby g.Key.PostType descending
                     select new GeneralLedgerEntryItem
                     {
                         AccountingSystemAccountId = g.First().AccountingSystemAccountId,
                         SecondaryAccountingSystemId = g.First().SecondaryAccountingSystemId,
                         AccountName = g.First().AccountName,
                         AccountingTypeAssociationId = g.First().AccountingTypeAssociationId,
                         PostType = g.First().PostType,
                         Amount = g.Sum(s => s.Amount)
                     }).ToList<IAccountEntryItem>();
            }
        }

        /// <summary>
        /// An explicit association id is used directly. Otherwise the association is looked up by
        /// type, local id, departments and prefix, and that lookup also receives missingMaps; a
        /// found association is converted and passed to UpdateGlItem before any account matching.
        /// </summary>
        private void MapGeneralLedgerAccount(IGeneralLedgerItem glItem, IGeneralLedgerEntry generalLedgerEntry, IEnumerable<IAccount> accountCollection, ICollection<MisssingMappingInformation> missingMaps, string replacementString)
        {
            IAccountTypeAssociation associationType;

            if (glItem.AccountingTypeAssociationId != Guid.Empty)
            {
                associationType = FindAccountAssociationTypeById(glItem.AccountingTypeAssociationId);
            }
            else
            {
                associationType = FindAccountAssociationType(glItem.AccountType, glItem.LocalSystemId, missingMaps, Departments, replacementString);

                if (associationType != null)
                {
                    // A sales tax association with no secondary id is recorded as missing, and the
                    // item gets neither a write-back nor an entry line.
                    if (glItem.AccountType == AccountingAccountType.SalesTax && string.IsNullOrWhiteSpace(associationType.SecondaryAccountingSystemId))
                    {
                        AddMissingMapToCollectionForMissingSecondAccount(missingMaps, associationType.AccountingAccount, associationType.LocalSystemId);
                        return;
                    }
                    
                    var postingItem = GeneralLedgerDataCollectorService.ConvertGlPostItemToGlPostItem(glItem, associationType);

                    AccountingService.UpdateGlItem(postingItem);
                }
            }

            // With a package, an item that has no association adds no line; without one,
            // processing goes on with a null association.
            if (associationType == null && AccountingService.AccountingPackage != AccountingPackageType.None)
                return;

            IAccount account = null;

            if (associationType != null)
            {
                // The account is matched by the association's system id within the collection
                // chosen for this item, and the entry's posted flag is passed along.
                account = FindAccount(accountCollection, associationType.AccountingSystemId, generalLedgerEntry.IsPosted);
            }

            // With a package, the line is built from the matched account and association using the
            // item's debit/credit side; without one, it is built from the raw ledger item,
            // departments and prefix.
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                var entryItem = CreateEntryItem(account, associationType, glItem.DebitCredit, "", "");
                generalLedgerEntry.GeneralLedgerEntryItems.Add(entryItem);
            }
            else
            {
                var entryItem = CreateEntryItem(glItem, Departments, replacementString);
                generalLedgerEntry.GeneralLedgerEntryItems.Add(entryItem);
            }
        }

        /// <summary>
        /// True only for the StoreValueCard payment type value.
        /// </summary>
        protected bool IsGiftCardPaymentTypeAsset(int paymentType)
        { 
            return paymentType == (int)TransactionPaymentDetail.EnumPaymentType.StoreValueCard;
        }
        #endregion
    }
}
