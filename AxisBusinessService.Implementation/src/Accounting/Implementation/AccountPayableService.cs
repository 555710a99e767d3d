/*
 * Builds accounts-payable entries from vendor invoice and sales order records, with optional debit
 * and credit detail lines mapped to accounting-system accounts. Each public Construct method opens
 * the accounting integration connection when a package is configured, runs InitializeData to cache
 * account lists and departments, reads payable records from the data collector, and turns each one
 * into an entry through CreateAccountPayableEntryItem, closing the connection in a finally block.
 * When detail is requested, AddDetailLineItems maps inventory lines, shipping and discount to
 * accounts, records any missing mappings, and otherwise merges items that share an account and
 * post type. The cached lists are instance state, so InitializeData must run before any entry is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using AxisBusinessService.Accounting.Interfaces;
using AxisDataService.Interfaces.Accounting;
using AxisDataService.Interfaces.VendorServices;
using static AxisExceptionTypes.Accounting.MissingMappingException;
using Shared = Axis.Shared.Interfaces;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using System.ComponentModel.Composition;
using AxisConstantLibrary;
using AxisBusinessService.Accounting.Model;
using Axis.WebAPIClient.Interfaces;
using Dortador.Entity.Deployment.Entities;
using Department = Dortador.Entity.Deployment.Entities.Department;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// NonShared creation gives each importer its own instance, so the account lists cached by
    /// InitializeData are not shared between consumers.
    /// </summary>
    [Export(typeof(IAccountPayableService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountPayableService : AccountEntryServiceBase , IAccountPayableService
    {
        private IAccountPayableDataCollectorService _accountPayableDataCollectorService;

        /// <summary>
        /// Resolved from the service locator on first access, then reused for the rest of this
        /// instance's life.
        /// </summary>
        public IAccountPayableDataCollectorService AccountPayableDataCollectorService => _accountPayableDataCollectorService ?? (_accountPayableDataCollectorService = ServiceLocator.GetInstance<IAccountPayableDataCollectorService>());

        /// <summary>
        /// These lists are filled only by InitializeData and only when an accounting package is
        /// set; with no package they stay null, and only AllAccounts and Departments are assigned.
        /// </summary>
        private List<IAccount> InventoryAccounts { get; set; }
        private List<IAccount> InvoiceAccounts { get; set; }
        private List<IVendor> VendorAccounts { get; set; }
        private List<IAccount> SalesAccounts { get; set; }
        private List<IAccount> AssetAccounts { get; set; }
        private List<IAccount> COGSAccounts { get; set; }
        private List<IAccount> AllAccounts { get; set; }
        private List<IAccount> LiabilityAccounts { get; set; }
        private List<IAccount> SalesTaxAccounts { get; set; }
        private IList<Department> Departments { get; set; }

        /// <summary>
        /// Builds one entry for a single vendor invoice or sales order, always with detail lines,
        /// inside a data-service unit of work that is disposed on exit.
        /// </summary>
        public IAccountPayableEntry ConstructAccountPayableEntry(long? vendorInvoiceId, long? salesOrderId)
        {
            using (DataServiceUnitOfWork)
            {
                try
                {
                    //Open connection to Quickbooks if needed
                    TryOpenQuickBooksConnection();
                    InitializeData();
                    var accountPayable = AccountPayableDataCollectorService.GetAccountPayablesById(vendorInvoiceId, salesOrderId);
                    // First throws InvalidOperationException when the collector returns no record
                    // for the given ids.
                    return CreateAccountPayableEntryItem(accountPayable.First(), true);
                }
                finally
                {
                    TryCloseQuickBooksConnection();
                }
            }
        }

        /// <summary>
        /// Only payables with a positive InvoiceTotal are kept, so zero and credit-total invoices
        /// are dropped before any entry is built.
        /// </summary>
        public IList<IAccountPayableEntry> ConstructAccountPayableEntry(DateTime startDate, DateTime endDate, bool constructDetail)
        {
            try
            {
                //Open connection to Quickbooks if needed
                TryOpenQuickBooksConnection();
                InitializeData();
                return AccountPayableDataCollectorService.GetAccountPayablesBydate(startDate, endDate)
                    .Where(ap => ap.InvoiceTotal > 0)
                    .Select(item => CreateAccountPayableEntryItem(item, constructDetail))
                    .ToList<IAccountPayableEntry>();
                
            }
            finally
            {
                TryCloseQuickBooksConnection();
            }
        }

        /// <summary>
        /// Runs the same query, filter and projection as the date-range
        /// ConstructAccountPayableEntry, so both return equal results for equal input.
        /// </summary>
        public IList<IAccountPayableEntry> ConstructAccountPayablePostingEntry(DateTime startDate, DateTime endDate, bool constructDetail)
        {
            try
            {
                //Open connection to Quickbooks if needed
                TryOpenQuickBooksConnection();
                InitializeData();
                return AccountPayableDataCollectorService.GetAccountPayablesBydate(startDate, endDate)
                    .Where(ap => ap.InvoiceTotal > 0)
                    .Select(item => CreateAccountPayableEntryItem(item, constructDetail))
                    .ToList<IAccountPayableEntry>();

            }
            finally
            {
                TryCloseQuickBooksConnection();
            }
        }

        /// <summary>
        /// Covers everything from the earliest vendor invoice up to a moment exactly one day before
        /// now, with the time of day kept.
        /// </summary>
        public IList<IAccountPayableEntry> ConstructAllAccountPayableEntries(bool constructDetail)
        {
            using (DataServiceUnitOfWork)
            {
                try
                {
                    //Open connection to Quickbooks if needed
                    TryOpenQuickBooksConnection();
                    InitializeData();
                    var startDate = GetFirstInvoiceDate();
                    var endDate = DateTime.Now;
                    // The called overload opens the connection and runs InitializeData again, and
                    // its finally closes the connection before this method's finally runs.
                    return ConstructAccountPayableEntry(startDate, endDate.AddDays(-1), constructDetail);
                }
                finally
                {
                    TryCloseQuickBooksConnection();
                }
            }
        }

        private void TryCloseQuickBooksConnection()
        {
            // With no package there is no integration object to talk to, so opening and closing
            // are skipped.
            if(AccountingService.AccountingPackage != AccountingPackageType.None)
                AccountingService.AccountingIntegration.CloseConnection();
        }
        private void TryOpenQuickBooksConnection()
        {
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
                AccountingService.AccountingIntegration.OpenConnection();
        }

        public bool IsQuickBooksEnabled()
        {
            using (var db = new TALLARIO.DataLayer.TALLARIOEntities())
            {
                // Reads the store's AccountingType through a fresh data context; First throws when
                // no CompanyStore row matches StoreId.
                return Convert.ToInt32(db.CompanyStores.Where(c => c.CompanyStoreID == StoreId).Select(cs => cs.AccountingType).First()) == 1;
            }
        }

        protected DateTime GetFirstInvoiceDate()
        {
            var obj = DataServiceUnitOfWork.ResolveDataService<IVendorInvoiceDataService>().GetFirstSystemVendorInvoice();

            // Falls back to the current time when no invoice exists, and a null InvoiceDate yields
            // DateTime.MinValue, so the range then starts at the earliest possible date.
            return obj != null ? obj.InvoiceDate.GetValueOrDefault() : DateTime.Now;
        }

        protected void InitializeData()
        {
            // Reset to empty first so the lookup in CreateAccountPayableEntryItem still works when
            // no package is set; it then finds nothing and uses the fallback name.
            AllAccounts = new List<IAccount>();
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                InventoryAccounts = AccountingService.AccountingIntegration.GetInventoryAccounts().ToList();
                InvoiceAccounts = AccountingService.AccountingIntegration.GetExpenseAccounts();
                VendorAccounts = AccountingService.AccountingIntegration.GetVendors();
                AssetAccounts = AccountingService.AccountingIntegration.GetAssetAccounts();
                COGSAccounts = AccountingService.AccountingIntegration.GetCogsAccounts();
                SalesAccounts = AccountingService.AccountingIntegration.GetSalesAccounts();
                LiabilityAccounts = AccountingService.AccountingIntegration.GetLiabilityAccounts();
                SalesTaxAccounts = AccountingService.AccountingIntegration.GetSalesTaxItems();


                // Vendors are not part of AllAccounts, and because the lookup by Id takes the
                // first match, an Id present in several lists resolves in this order, inventory
                // accounts first.
                AllAccounts = InventoryAccounts.Concat(InvoiceAccounts)
                    .Concat(COGSAccounts).Concat(AssetAccounts)
                    .Concat(SalesAccounts).Concat(LiabilityAccounts).Concat(SalesTaxAccounts).ToList();
                Departments = AccountingService.GetDepartments();
            }
            Departments = AccountingService.GetDepartments();

        }

        /// <summary>
        /// Copies the header fields from the payable record onto a new entry and adds detail lines
        /// only when constructDetail is true.
        /// </summary>
        protected AccountPayableEntry CreateAccountPayableEntryItem(IAccountPayable accountPayable, bool constructDetail)
        {
            bool isMultistore = ServiceLocator.GetInstance<Shared.IApplicationSettingsHelper>().GetMultiStore();

            // With a package, the integration's UseDefaultAccountsPayable flag is passed in; with
            // none, the three-argument constructor is used with both flags false.
            var accountPayableEntry = AccountingService.AccountingPackage != AccountingPackageType.None ? new AccountPayableEntry(AccountingService.AccountingIntegration.UseDefaultAccountsPayable, isMultistore) : new AccountPayableEntry(false, isMultistore, false);
            // Posting status comes from the stored posting record for this invoice or sales order,
            // not from the collected payable.
            SetPostingStatus(accountPayable.VendorInvoiceId, accountPayable.SalesOrderID, accountPayableEntry);
            accountPayableEntry.EntryDate = accountPayable.InvoiceDate;
            accountPayableEntry.DueDate = accountPayable.DueDate;
            accountPayableEntry.InvoiceNumber = accountPayable.InvoiceNumber;
            accountPayableEntry.InvoiceTotal = accountPayable.InvoiceTotal;
            accountPayableEntry.Terms = accountPayable.Terms;
            accountPayableEntry.VendorName = accountPayable.VendorName;
            accountPayableEntry.VendorAccountingSystemID = accountPayable.VendorAccountingCode;
            accountPayableEntry.VendorId = accountPayable.VendorId;
            //We need to consider mulitple po's for inetergrated acct on a single invoice
            //Since we use EntryGroupId for journal entry and for asm shipment
            accountPayableEntry.PONumber = accountPayable.PurchaseOrderNumbers.FirstOrDefault(); 
            accountPayableEntry.VendorInvoiceId = accountPayable.VendorInvoiceId;
            accountPayableEntry.Notes = accountPayable.Notes;
            accountPayableEntry.ApPostingId = accountPayable.ApPostingId;
            accountPayableEntry.VendorOrderNumber = accountPayable.VendorOrderNo;
            accountPayableEntry.PONumber = accountPayable.PurchaseOrderNumber;
            accountPayableEntry.IsMultistoreTransfer = accountPayable.IsMultistoreTransfer;
            accountPayableEntry.SalesOrderID = accountPayable.SalesOrderID;
            // Matches the vendor accounting code against the Id of every cached account; with no
            // match, or no package, the name becomes "Default Multistore".
            var multiStoreAccountingType = AllAccounts.FirstOrDefault(x => x.Id == accountPayableEntry.VendorAccountingSystemID);
            accountPayableEntry.MultistoreName = multiStoreAccountingType != null ? multiStoreAccountingType.AccountFullName : "Default Multistore";
            accountPayableEntry.MultistoreAccountingTypeAssociationId = accountPayable.VendorAccountingTypeAssociationId;
            accountPayableEntry.MultistoreLocalSystemId = accountPayable.VendorAccountingCode;

            if (constructDetail)
            {
                AddDetailLineItems(accountPayable, accountPayableEntry);
            }

            return accountPayableEntry;
        }

        private void SetPostingStatus(long? vendorInvoiceId, long? salesOrderId, IAccountPayableEntry accountPayableEntry)
        {
            // The posting record is looked up by both ids together with the current accounting
            // service.
            var obj = DataServiceUnitOfWork.ResolveDataService<IAccountPayablePostingDataService>().GetAPPostingByID(vendorInvoiceId, salesOrderId, AccountingService);
            if (obj != null)
            {
                // A stored record supplies the status by casting its numeric PostStatus and sets
                // PostDate; when there is none, the entry is NotPosted and PostDate keeps its
                // default.
                accountPayableEntry.JournalEntryPostStatus = (JournalEntryPostStatus)(obj.PostStatus);
                accountPayableEntry.PostDate = (DateTime)obj.PostDate;
            }
            else
            {
                accountPayableEntry.JournalEntryPostStatus = JournalEntryPostStatus.NotPosted;
            }
        }

        protected void AddDetailLineItems(IAccountPayable accountPayable, IAccountPayableEntry accountPayableEntry)
        {
            // Collects every unmapped vendor or account found while building lines, so one pass
            // reports all of them instead of stopping at the first.
            var missingMaps = new List<MisssingMappingInformation>();
            // A vendor without an accounting code is recorded as missing, but its lines are still
            // mapped.
            if (string.IsNullOrWhiteSpace(accountPayableEntry.VendorAccountingSystemID))
            {
                missingMaps.Add(new MisssingMappingInformation
                {
                    AccountType = "Vendor",
                    Id = accountPayableEntry.VendorId,
                    Name = accountPayableEntry.VendorName,
                    DueDate = accountPayableEntry.DueDate
                });
            }

            // Sales-order payables credit the inventory lines, while vendor-invoice payables debit
            // them; in both cases each line's department id becomes the local system id used for
            // the mapping lookup.
            if (accountPayable.SalesOrderID.HasValue)
            {
                MapAccountPayableAccount(AccountingAccountType.AssemblyAsset, accountPayable.AccountPayableEntries, accountPayableEntry, missingMaps,
                    InventoryAccounts, x => AccountingHelper.GetDeptLocalSystemId(x.DepartmentId), x => new DebitCredit { Credit = x.Amount }, AccountingHelper.DepartmentPrefix);
            }
            else
            {

                MapAccountPayableAccount(AccountingAccountType.AssemblyAsset, accountPayable.AccountPayableEntries, accountPayableEntry, missingMaps,
                    InventoryAccounts, x => AccountingHelper.GetDeptLocalSystemId(x.DepartmentId), x => new DebitCredit { Debit = x.Amount }, AccountingHelper.DepartmentPrefix);

            }
            // Shipping is added only when positive, as a debit looked up in the expense accounts.
            if (accountPayable.ShippingAmount > 0)
            {
                // The number is passed as the local system id in invariant-culture text, so the
                // lookup string does not depend on the thread culture.
                MapAccountPayableAccount(AccountingAccountType.Shipping, 4000.ToString(CultureInfo.InvariantCulture),
                    accountPayableEntry, new DebitCredit { Debit = accountPayable.ShippingAmount }, InvoiceAccounts, missingMaps, AccountingHelper.DepartmentPrefix);
            }


            // A positive discount becomes a credit, using the same account type and expense
            // account list as shipping.
            if (accountPayable.DiscountAmount > 0)
            {
                MapAccountPayableAccount(AccountingAccountType.Shipping, 4100.ToString(CultureInfo.InvariantCulture),
                    accountPayableEntry, new DebitCredit { Credit = accountPayable.DiscountAmount }, InvoiceAccounts, missingMaps, AccountingHelper.DepartmentPrefix);
            }


            // With a package and any missing mapping, the list is attached and the items are left
            // unmerged.
            if (missingMaps.Count > 0 && AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                accountPayableEntry.MisssingMapping = missingMaps;
            }
            // Merge duplicate maps or the same account before passing to pariticular accouting system
            else
            {
                if (AccountingService.AccountingPackage == AccountingPackageType.None)
                {
                    // With no package, items are grouped by name, post type and account type, and
                    // lines of zero or less are dropped; for example, two debit lines of 40 and 60
                    // on the same account name become one debit of 100.
                    var updatedMap = (from gl in accountPayableEntry.AccountPayableEntryItems.Where(gl => gl.Amount > 0)
                                                          .OrderByDescending(pStatus => pStatus.PostType)
                                                          .GroupBy(a => new { a.AccountName, a.PostType, a.AccountTypeId })
                                      select new AccountPayableEntryItem()
                                      {
                                          // Every field except Amount is taken from the first item
                                          // of each group, so other items' ids in that group are
                                          // discarded.
                                          AccountingSystemAccountId = gl.First().AccountingSystemAccountId,
                                          SecondaryAccountingSystemId = gl.First().SecondaryAccountingSystemId,
                                          AccountName = gl.First().AccountName,
                                          AccountingTypeAssociationId = gl.First().AccountingTypeAssociationId,
                                          PostType = gl.First().PostType,
                                          Amount = gl.Sum(s => s.Amount)
                                      }).ToList();

                    // The merged items replace the original collection, so later readers see only
                    // the combined lines.
                    var collection = new ObservableCollection<IAccountEntryItem>();
                    updatedMap.ForEach(collection.Add);
                    accountPayableEntry.AccountPayableEntryItems = collection;
                }
                else
                {
                    // With a package and no missing mapping, items merge by accounting-system
                    // account id and post type, and SecondaryAccountingSystemId is not carried
                    // over.
                    var updatedMap = (from gl in accountPayableEntry.AccountPayableEntryItems.Where(gl => gl.Amount > 0)
                                                          .OrderByDescending(pStatus => pStatus.PostType)
                                                          .GroupBy(a => new { a.AccountingSystemAccountId, a.PostType })
                                      select new AccountPayableEntryItem
                                      {
                                          AccountingSystemAccountId = gl.First().AccountingSystemAccountId,
                                          AccountName = gl.First().AccountName,
                                          AccountingTypeAssociationId = gl.First().AccountingTypeAssociationId,
                                          PostType = gl.First().PostType,
                                          Amount = gl.Sum(s => s.Amount)
                                      }).ToList();
                    var collection = new ObservableCollection<IAccountEntryItem>();
                    updatedMap.ForEach(collection.Add);
                    accountPayableEntry.AccountPayableEntryItems = collection;
                }
            }
        }

        /// <summary>
        /// Applies the account-id and debit/credit selectors to each payable line and passes the
        /// line's Account value as itemDepartment to the single-item overload.
        /// </summary>
        private void MapAccountPayableAccount(AccountingAccountType type, IEnumerable<IAccountPayableLine> accountPayableItems, IAccountPayableEntry accountPayableEntry
            , ICollection<MisssingMappingInformation> missingMaps, IEnumerable<IAccount> accountCollection, Func<IAccountPayableLine, string> getAccountId
            , Func<IAccountPayableLine, DebitCredit> getDebitCreditCard, string replacementString)
        {


            foreach (var item in accountPayableItems)
            {
                MapAccountPayableAccount(type, getAccountId(item), accountPayableEntry, getDebitCreditCard(item),
                    accountCollection, missingMaps, replacementString, item.Account, item);
            }

        }

        /// <summary>
        /// Resolves the account-type association for the local system id, passing missingMaps and
        /// the cached departments to the lookup, then adds one entry item per call unless it
        /// returns early.
        /// </summary>
        private void MapAccountPayableAccount(AccountingAccountType type, string localSystemId, IAccountPayableEntry accountPayableEntry, IDebitCredit debitCredit,
            IEnumerable<IAccount> accountCollection, ICollection<MisssingMappingInformation> missingMaps, string replacementString, string itemDepartment = "",
            IAccountPayableLine apItem = null)
        {
            // find mapping in list based on type and store/d mapping
            var account = FindAccountAssociationType(type, localSystemId, missingMaps, Departments, replacementString);
            
            // handle the null account from not having  account typeassociation on VAR as well as missing map in Accounting Software
            // if accountingsoftware is none , then no need to return 
            if (account == null && AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                // With a package, an unresolved association adds no item; with no package the item
                // is still added, with a null account and a null accountItem.
                return;
            }

            // Find the account by the mapping
            IAccount accountItem = null;
            if (account != null)
            {
                // The lookup in the cached list for this account type also takes the entry's
                // posted state into account.
                accountItem = FindAccount(accountCollection, account.AccountingSystemId, accountPayableEntry.IsPosted);
            }
            accountPayableEntry.AccountPayableEntryItems.Add(CreateEntryItem(accountItem , account, debitCredit, itemDepartment , localSystemId));
        }

        /// <summary>
        /// Returns the payable-specific item type for the inherited item-creation hook.
        /// </summary>
        protected override IAccountEntryItem GetNewEntryItem()
        {
            return new AccountPayableEntryItem();
        }

        protected string GetVendorAccountingSystemId(int vendorId)
        {
            // Looks up the vendor's multistore association among the loaded associations by the
            // vendor's local system id; with no association the result is an empty string.
            var association = AccountingService.GetAccountTypeAssociationBySubtype(AccountTypeAssociationList, AccountingAccountType.VendorMultiStore, AccountingHelper.GetVendorLocalSystemId(vendorId));
            return association != null ? association.AccountingSystemId : string.Empty;
        }
    }
}
