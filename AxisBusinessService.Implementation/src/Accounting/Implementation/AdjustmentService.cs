/*
 * Builds adjustment journal entries by reading adjustments through the collector service and
 * mapping each adjustment item to an account. The account lists come from the accounting
 * integration, and the mapped lines are merged per account and post type. It also writes new
 * adjustments: department moves build debit and credit item pairs, and product count changes are
 * grouped by adjustment type with a balancing item added to each group. An older path sends a
 * table-valued parameter to a stored procedure instead. InitializeData must run before
 * CreateAdjustmentEntry builds detail, because the account lists and Departments it fills are
 * shared state that the mapping reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using AxisBusinessService.Model;
using AxisBusinessService.Model.Accounting;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using Dortador.Entity.Deployment.Entities;
using AxisDataService.Interfaces;
using AxisDataService.Interfaces.TransactionDataServices;
using AxisExceptionTypes;
using static AxisExceptionTypes.Accounting.MissingMappingException;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.QueryFilters;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using LinqKit;
using LinqKit.Core;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// NonShared gives each MEF import its own instance, so the account lists cached on one
    /// instance are not seen by other consumers.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IAdjustmentService))]
    public class AdjustmentService : AccountEntryServiceBase, IAdjustmentService
    {
        #region variables
        /// <summary>
        /// Backing field for the lazily resolved collector; stays null until the property is first
        /// read.
        /// </summary>
        private IAdjustmentDataCollectorService _adjustmentDataCollectorService;

        private VALSAVEX.Common.Infrastructure.Services.IDialogService _baseDialogService;

        public IAdjustmentDataCollectorService AdjustmentDataCollectorService
        {
            get
            {
                // Resolves through the service locator on first access and reuses that instance
                // afterwards.
                return _adjustmentDataCollectorService ?? (_adjustmentDataCollectorService = ServiceLocator.GetInstance<IAdjustmentDataCollectorService>());
            }
        }

        /// <summary>
        /// The account lists below are assigned only by InitializeData, and only when an accounting
        /// package is configured; with no package they keep their previous values, which start out
        /// null.
        /// </summary>
        private List<IAccount> InventoryAccounts { get; set; }

        /// <summary>
        /// Reloaded on every InitializeData call whatever the package; used for mapping lookups and
        /// department names.
        /// </summary>
        private IList<Dortador.Entity.Deployment.Entities.Department> Departments { get; set; }
        private List<IAccount> CogsAccounts { get; set; }

        private List<IAccount> SalesAccounts { get; set; }

        private List<IAccount> InvoiceAccounts { get; set; }

        private List<IAccount> AssetAccounts { get; set; }

        private List<IAccount> SalesTaxAccounts { get; set; }

        private List<IAccount> LiabilityAccounts { get; set; }

        #endregion

        #region implement base methods
        /// <summary>
        /// Factory override that supplies adjustment-specific entry items instead of a generic item
        /// type.
        /// </summary>
        protected override AxisBusinessService.Accounting.Interfaces.IAccountEntryItem GetNewEntryItem()
        {
            return new AdjustmentEntryItem();
        }

        #endregion

        #region implemented public methods

        /// <summary>
        /// Gets all Adjustments in the system
        /// </summary>
        /// <returns>Form Adjustment Entries</returns>
        public IList<IAdjustmentEntry> ConstructAllAdjustmentEntry(bool constructDetail)
        {
            // Disposing the data access handle at the end of the block ends the scope for the
            // nested calls below.
            using (ServiceDataAccessHandle)
            {
                try
                {
                    // Opened before the first-transaction lookup; the overload called next opens
                    // and closes its own pair inside this one.
                    TryOpenQuickBooksConnection();
                    // The range runs from the first system transaction to now; with no
                    // transactions both ends are the current time.
                    return ConstructAdjustmentEntry(GetFirstTransactionDate(), DateTime.Now, constructDetail);
                }
                finally
                {
                    TryCloseQuickBooksConnection();
                }
            }
        }

        /// <summary>
        /// Gets all Adjustments within a date range
        /// </summary>
        /// <returns>Form Adjustment Entries</returns>
        public IList<IAdjustmentEntry> ConstructAdjustmentEntry(DateTime startDate, DateTime endDate, bool constructDetail)
        {
            try
            {
                TryOpenQuickBooksConnection();
                InitializeData();
                // Each adjustment is built, with its detail mapping if requested, before the
                // filter runs, so adjustments whose debit total is zero or less are fully
                // processed and then dropped.
                return
                    AdjustmentDataCollectorService.GetAdjustment(startDate, endDate)
                        .Select(item => CreateAdjustmentEntry(item, constructDetail))
                        .Where(ad => ad.TotalGL > decimal.Zero)
                        .ToList();
            }
            finally
            {
                TryCloseQuickBooksConnection();
            }
        }
        /// <summary>
        /// Constructs an adjustment entry
        /// </summary>
        /// <returns>Adjustment Entry</returns>
        public IAdjustmentEntry ConstructAdjustmentEntry(DateTime entryDate)
        {
            try
            {
                TryOpenQuickBooksConnection();
                InitializeData();
                // The window is one day starting at entryDate; First throws
                // InvalidOperationException when nothing falls in it, and any further adjustments
                // in the window are ignored.
                List<IAdjustment> adjustments = AdjustmentDataCollectorService.GetAdjustment(entryDate, entryDate.AddDays(1));
                return CreateAdjustmentEntry(adjustments.First(), true);
            }
            finally
            {
                TryCloseQuickBooksConnection();
            }
        }

        public IAdjustmentEntry ConstructAdjustmentEntry(Guid entryId)
        {
            try
            {
                TryOpenQuickBooksConnection();
                InitializeData();
                // First throws InvalidOperationException when no adjustment has this id.
                List<IAdjustment> adjustments = AdjustmentDataCollectorService.GetAdjustment(entryId);
                return CreateAdjustmentEntry(adjustments.First(), true);
            }
            finally
            {
                TryCloseQuickBooksConnection();
            }
        }
        #endregion

        #region private default value methods

        private void TryCloseQuickBooksConnection()
        {
            // With no accounting package configured the integration is never touched, so these
            // helpers are no-ops.
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                AccountingService.AccountingIntegration.CloseConnection();
            }
        }

        private void TryOpenQuickBooksConnection()
        {
            if (AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                AccountingService.AccountingIntegration.OpenConnection();
            }
        }

        protected DateTime GetFirstTransactionDate()
        {
            var date = DataServiceUnitOfWork.ResolveDataService<ITransactionDataService>().GetFirstSystemTransaction();
            // A missing first transaction falls back to the current time rather than failing.
            return date?.TransTimeStamp ?? DateTime.Now;
        }
        protected void InitializeData()
        {
            // Only the inventory, COGS and sales lists are copied with ToList; the other four keep
            // the collection objects returned by the integration.
            if(this.AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                this.InventoryAccounts = this.AccountingService.AccountingIntegration.GetInventoryAccounts().ToList();
                this.CogsAccounts = this.AccountingService.AccountingIntegration.GetCogsAccounts().ToList();
                this.SalesAccounts = this.AccountingService.AccountingIntegration.GetSalesAccounts().ToList();
                this.AssetAccounts = this.AccountingService.AccountingIntegration.GetAssetAccounts();
                this.SalesTaxAccounts = this.AccountingService.AccountingIntegration.GetSalesTaxItems();
                this.LiabilityAccounts = this.AccountingService.AccountingIntegration.GetLiabilityAccounts();
                this.InvoiceAccounts = this.AccountingService.AccountingIntegration.GetExpenseAccounts();
            }
            // Departments is refreshed even without an accounting package because department-name
            // lookup still needs it.
            Departments = AccountingService.GetDepartments();        
        }
   
        #endregion

        #region entry creation methods

        protected IAdjustmentEntry CreateAdjustmentEntry(IAdjustment adjustment, bool constructDetail)
        {
            // TotalGL takes the adjustment's debit total; the list overload compares this value to
            // zero.
            var adjustmentEntry = new AdjustmentEntry
                {
                    JournalEntryPostStatus = adjustment.PostStatus,
                    EntryDate = adjustment.EntryDate,
                    TotalGL = adjustment.AdjustmentTotalDebits,
                    CreatedEmployeeName = adjustment.CreatedEmployeeName,
                    Notes = adjustment.Notes,
                    AdjustmentName = adjustment.AdjustmentName,
                    AdjustmentId = adjustment.AdjustmentId
                };
            // PostDate is copied only for posted adjustments and otherwise keeps its default.
            if (adjustment.PostStatus == JournalEntryPostStatus.Posted)
            {
                adjustmentEntry.PostDate = adjustment.PostDate;
            }
            if(constructDetail)
            {
                AddDetailLineItems(adjustment, adjustmentEntry);
            }
            return adjustmentEntry;
        }

        /// <summary>
        /// Several account types share one list: COGS and Shrink use the COGS accounts, Inventory
        /// and SalesAdjustmentAccount use the inventory accounts, Sales and SalesDiscount use the
        /// sales accounts. Any other type yields null, as does a list that InitializeData never
        /// filled.
        /// </summary>
        protected IEnumerable<IAccount> GetAccountCollection(AccountingAccountType accountType)
        {
            switch (accountType)
            {
                case AccountingAccountType.Asset:
                    return AssetAccounts;
                case AccountingAccountType.CostOfGoodsSold:
                case AccountingAccountType.Shrink:
                    return CogsAccounts;//CogsAccounts Required and COGS Shrink Account
                case AccountingAccountType.Inventory:
                case AccountingAccountType.SalesAdjustmentAccount:
                    return InventoryAccounts;
                case AccountingAccountType.Invoice:
                    return InvoiceAccounts;
                case AccountingAccountType.Liability:
                    return LiabilityAccounts;
                case AccountingAccountType.Sales:
                case AccountingAccountType.SalesDiscount:
                    return SalesAccounts;
                case AccountingAccountType.SalesTax:
                    return SalesTaxAccounts;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the prefix that is stripped from an item's LocalSystemId to get its local key;
        /// types not listed here have no prefix and get an empty string.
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

        /// <summary>
        /// Resolved lazily from the global service locator unless a value has been set through the
        /// setter.
        /// </summary>
        public VALSAVEX.Common.Infrastructure.Services.IDialogService BaseDialogService
        {
            get
            {
                return _baseDialogService ?? (_baseDialogService = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<VALSAVEX.Common.Infrastructure.Services.IDialogService>());
            }
            set
            {
                this._baseDialogService = value;
            }
        }

        /// <summary>
        /// Maps every item of the adjustment to an entry line and collects unmapped items in
        /// errorMessages. The lines are merged only when every item mapped.
        /// </summary>
        protected void AddDetailLineItems(IAdjustment adjustment, IAdjustmentEntry adjustmentEntry)
        {
            // Clears the inherited payment type caches before this entry's items are mapped.
            PaymentTypes = null;
            UserDefinedPaymentTypes = null;
            var errorMessages = new List<MisssingMappingInformation>();
            foreach (var glItem in adjustment.AdjustmentItems)
            {
                var itemsPayOut = GetAccountCollection(glItem.AccountType);
                var replacementString = GetReplacementString(glItem.AccountType);
                // A LocalSystemId that carries the department marker overrides the type-based
                // prefix, so department items are handled alike whatever their account type.
                if (glItem.LocalSystemId.Contains("DEPARTMENT-"))
                {
                    replacementString = "DEPARTMENT-";
                }
                MapAdjustmentAccount(glItem, adjustmentEntry, itemsPayOut, errorMessages, replacementString);
            }
            // If any mapping is missing, the entry keeps its unmerged lines and the missing-map
            // list, and the merge step below is skipped.
            if (errorMessages.Count > 0)
            {
                adjustmentEntry.MisssingMapping = errorMessages;
                return;
            }
            // Lines with an amount of zero or less are dropped. Lines are grouped by account id
            // and post type and their amounts summed; for example, debits of 10 and 5 to one
            // account become a single 15, while a credit to that account stays separate. Name and
            // ids come from the first line of each group, and ordering before GroupBy puts groups
            // with the higher PostType first.
            adjustmentEntry.AdjustmentEntryItems =
            adjustmentEntry.AdjustmentEntryItems.Where(ad => ad.Amount > decimal.Zero)
                            .OrderByDescending(pStatus => pStatus.PostType)
                            .GroupBy(a => new { a.AccountingSystemAccountId, a.PostType })
                            .Select(g =>
                                  new AdjustmentEntryItem
                                  {
                                      AccountingSystemAccountId = g.First().AccountingSystemAccountId,
                                      SecondaryAccountingSystemId = g.First().SecondaryAccountingSystemId,
                                      AccountName = g.First().AccountName,
                                      AccountingTypeAssociationId = g.First().AccountingTypeAssociationId,
                                      PostType = g.First().PostType,
                                      Amount = g.Sum(s => s.Amount)
                                  })
                                  .ToList<AxisBusinessService.Accounting.Interfaces.IAccountEntryItem>();
        }

        /// <summary>
        /// Resolves one item's account mapping and appends an entry line for it. Missing mappings
        /// are reported through missingMaps instead of being thrown.
        /// </summary>
        private void MapAdjustmentAccount(IAdjustmentItem glItem, IAdjustmentEntry adjustmentEntry,
            IEnumerable<IAccount> accountCollection, ICollection<MisssingMappingInformation> missingMaps, string replacementString)
        {
            IAccountTypeAssociation accountMapping;
            // An item that already carries an association id uses it directly. Otherwise the
            // mapping is looked up by type and local id, and that lookup may record a missing map.
            if (glItem.AccountingTypeAssociationId != Guid.Empty)
            {
                accountMapping = FindAccountAssociationTypeById(glItem.AccountingTypeAssociationId);
            }
            else
            {
                accountMapping = FindAccountAssociationType(glItem.AccountType, glItem.LocalSystemId, missingMaps, Departments, replacementString);

                if (accountMapping != null)
                {
                    // Sales tax mappings also need a secondary account id; without one, the item
                    // is reported as missing and no line is added.
                    if (glItem.AccountType == AccountingAccountType.SalesTax &&
                        string.IsNullOrWhiteSpace(accountMapping.SecondaryAccountingSystemId))
                    {
                        AddMissingMapToCollectionForMissingSecondAccount(missingMaps, accountMapping.AccountingAccount, accountMapping.LocalSystemId);
                        return;
                    }
                    // The found mapping is written back through UpdateAdjustmentItem, but only on
                    // this lookup path; items that already carried an association id are not
                    // updated.
                    var adjustmentPostingItem = AdjustmentDataCollectorService.ConvertAdjustmentToAdjustmentItem(glItem, accountMapping);
                    AccountingService.UpdateAdjustmentItem(adjustmentPostingItem);
                }
            }
            // With a package configured, an unmapped item adds no line. With no package, the item
            // still adds a line whose account and mapping are null.
            if (accountMapping == null && AccountingService.AccountingPackage != AccountingPackageType.None)
            {
                return;
            }
            IAccount account = null;
            if (accountMapping != null)
            {
                account = FindAccount(accountCollection, accountMapping.AccountingSystemId, adjustmentEntry.IsPosted);
            }
            string deptName = null;
            // Only prefixes containing the department prefix look up a department name; the local
            // id with the prefix stripped is the department key.
            if (replacementString.Contains(AccountingHelper.DepartmentPrefix))
            {
                deptName = GetDepartmentName(Departments, AccountingHelper.GetLocalSystemId(replacementString, glItem.LocalSystemId));
            }
            // An empty department name is passed when no department applies, never null.
            AxisBusinessService.Accounting.Interfaces.IAccountEntryItem item = CreateEntryItem(account, accountMapping, glItem.DebitCredit, deptName ?? string.Empty, glItem.LocalSystemId);
            adjustmentEntry.AdjustmentEntryItems.Add(item);
        }

        /// <summary>
        /// True only for the store value card payment type.
        /// </summary>
        protected bool IsGiftCardPaymentTypeAsset(int paymentType)
        {
            return paymentType == (int)TransactionPaymentDetail.EnumPaymentType.StoreValueCard;
        }
        #endregion

        /// <summary>
        /// Moves each product's stock value from its current department to newDepartmentId within
        /// one new adjustment. The adjustment is only added to the context, so the caller must call
        /// SaveChanges.
        /// </summary>
        public void BulkChangeDepartments(TALLARIO.DataLayer.TALLARIOEntities context, Dictionary<TALLARIO.DataLayer.Product, int> changes, int newDepartmentId) 
        {
            // Create an adjustment.
            var adjustment = CreateAdjustment(JournalEntryAdjustmentType.Bulk_Edit);
            adjustment.Notes = "Bulk Edit";

            // Caches association ids per department across all products, so each department is
            // queried at most once.
            var storedAssociations = new Dictionary<int, Guid?>();

            //Iterate through the dict to define the adjustment items.
            foreach (var change in changes)
            {
                // Value moved is quantity times last cost; for example 4 on hand at 2.50 gives 10.
                // The old department then gets Amount 10 with PostType 0 and the new one Amount 10
                // with PostType 1.
                var amt = (decimal)change.Key.PhysicalQoH * change.Key.LastCost;

                // Create old item and add to adjustment.
                var oldDeptItem = CreateAdjustmentItemForDepartment(context, change.Value, -amt, storedAssociations);
                adjustment.AdjustmentItem.Add(oldDeptItem);

                // Create new item and add to adjustment.
                var newDeptItem = CreateAdjustmentItemForDepartment(context, newDepartmentId, amt, storedAssociations);
                adjustment.AdjustmentItem.Add(newDeptItem);
            }

            // Save to the database.
            context.Adjustment.Add(adjustment);
        }

        /// <summary>
        /// For example, department 12 becomes "DEPARTMENT-12", the same marker AddDetailLineItems
        /// checks for.
        /// </summary>
        private string GetDepartmentSystemID(int departmentId)
        {
            return "DEPARTMENT-" + departmentId;
        }

        /// <summary>
        /// Finds an active sale-type or inventory-type association for the local id, or null if
        /// none matches. AsExpandable lets LinqKit expand the Or-combined filter expressions into
        /// the query.
        /// </summary>
        private Guid? GetAccountTypeAssociation(TALLARIO.DataLayer.TALLARIOEntities context, string localSystemId)
        {
            return
                context.AccountTypeAssociations
                    .AsExpandable()
                    .Where(AccountTypeAssociationFilters.IsActive)
                    .Where(AccountTypeAssociationFilters.IsSaleType.Or(AccountTypeAssociationFilters.IsInventoryType))
                    .Where(ata => ata.LocalSystemId == localSystemId)
                    .Select(ata => ata.AccountingTypeAssociationId)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Builds a new, unposted, active adjustment named after the type's display value and
        /// stamped with the current employee, machine and time.
        /// </summary>
        private TALLARIO.DataLayer.Adjustment CreateAdjustment(JournalEntryAdjustmentType adjustmentType)
        {
            return new TALLARIO.DataLayer.Adjustment
            { 
                AdjustmentId = Guid.NewGuid(), 
                PostStatus = (byte)JournalEntryPostStatus.NotPosted, 
                PostDate = null, 
                CreatedDate = DateTime.Now, 
                CreatedEmployeeId = ApplicationSettingsHelper.GetEmployeeId(), 
                CreatedMachine = Environment.MachineName, 
                AdjustmentName = EnumUtilities<JournalEntryAdjustmentType>.GetDisplayValue(adjustmentType), 
                EntryDate = DateTime.Now, 
                UpdatedDate = DateTime.Now, 
                UpdatedEmployeeId = ApplicationSettingsHelper.GetEmployeeId(), 
                UpdatedMachine = Environment.MachineName,
                Active = true
            };
        }

        /// <summary>
        /// Without a shared dictionary a fresh one is made, so caching lasts only this call. A null
        /// association is cached too, so a department with no association is not queried again.
        /// </summary>
        private TALLARIO.DataLayer.AdjustmentItem CreateAdjustmentItemForDepartment(TALLARIO.DataLayer.TALLARIOEntities context, int departmentId, 
            decimal amount, 
            IDictionary<int, Guid?> storedAssociations = null)
        {
            var associatedSystemId = GetDepartmentSystemID(departmentId);
            storedAssociations = storedAssociations ?? new Dictionary<int, Guid?>();
            if(!storedAssociations.ContainsKey(departmentId)) 
            {
                storedAssociations.Add(departmentId, GetAccountTypeAssociation(context, associatedSystemId));
            }
            // May be null when no active association exists for the department.
            var accountTypeAssociationId = storedAssociations[departmentId];

            return CreateAdjustmentItem(accountTypeAssociationId, associatedSystemId, amount);
        }

        /// <summary>
        /// Resolves the product's department and builds the item for it. A product not found in the
        /// context yields null.
        /// </summary>
        private TALLARIO.DataLayer.AdjustmentItem CreateAdjustmentItemForProduct(TALLARIO.DataLayer.TALLARIOEntities context, long productId, 
            decimal amount, 
            IDictionary<int, Guid?> storedAssociations = null)
        {
            var trackedProduct = context.Products.FirstOrDefault(p => p.ProductID == productId);
            if (trackedProduct != null)
            {
                var departmentId = trackedProduct.DepartmentID;
                return CreateAdjustmentItemForDepartment(context, departmentId, amount, storedAssociations);
            }

            return null;
        }

        /// <summary>
        /// Negative amounts get PostType 0 and others 1, and Amount is stored as an absolute value;
        /// for example -7.5 gives PostType 0 and Amount 7.5, while zero gives PostType 1.
        /// </summary>
        private TALLARIO.DataLayer.AdjustmentItem CreateAdjustmentItem(Guid? accountingTypeAssociation, string systemId, 
            decimal amount)
        {
            return new TALLARIO.DataLayer.AdjustmentItem
            {
                AdjustmentItemId = Guid.NewGuid(),
                AccountingTypeAssociationId = accountingTypeAssociation,
                PostType = Convert.ToByte(amount >= decimal.Zero),
                Amount = Math.Abs(amount),
                CreateDate = DateTime.Now,
                CreatedEmployeeId = ApplicationSettingsHelper.GetEmployeeId(),
                CreatedMachine = Environment.MachineName,
                UpdatedDate = DateTime.Now,
                UpdatedMachine = Environment.MachineName,
                LocalSystemId = systemId,
                Active = true,
                UpdatedEmployeeId = ApplicationSettingsHelper.GetEmployeeId()
            };
        }

        /// <summary>
        /// Records the move as two count changes, from physicalQoH to 0 in the old department and
        /// from 0 to physicalQoH in the new one. Cost is left at its default, and the pair goes
        /// through the stored procedure path.
        /// </summary>
        public void ChangeDepartments(long productId, int physicalQoH, int oldDepartmentId, int newDepartmentId)
        {
            var adjustments = new List<ProductAdjustment>
            {
                CreateProductAdjustment(JournalEntryAdjustmentType.Bulk_Edit, productId, physicalQoH, 0, oldDepartmentId),
                CreateProductAdjustment(JournalEntryAdjustmentType.Bulk_Edit, productId, 0, physicalQoH, newDepartmentId)
            };
            // Passing false selects the physical count procedure, not the gift card one.
            SaveAccountingAdjustmentForProduct(adjustments, false);

        }

        /// <summary>
        /// Converts the adjustments to table rows and runs the stored procedure chosen by
        /// isGiftCardLoad.
        /// </summary>
        public void SaveAccountingAdjustmentForProduct(List<ProductAdjustment> adjustments, bool isGiftCardLoad = false)
        {
            using (ServiceDataAccessHandle)
            {
                DataTable dataTable = CreateAdjustmentDataTable(adjustments);
                UpdateAccountingAdjustment(dataTable, isGiftCardLoad);
            }
        }

        private ProductAdjustment CreateProductAdjustment(JournalEntryAdjustmentType type, long productId, int oldCount, int newCount, int departmentId)
        {
            return new ProductAdjustment()
            {
                AdjustmentType = type,
                ProductID = productId,
                OldCount = oldCount,
                NewCount = newCount,
                DepartmentID = departmentId
            };
        }

        /// <summary>
        /// Columns are added by name only, so each one is of type string. A structured SQL
        /// parameter matches columns by position, so this order must follow the AdjustmentItem
        /// table type.
        /// </summary>
        private DataTable GetAdjustmentDataTable()
        {
            return new DataTable 
            {
                Columns = 
                { 
                    {"itemID"}, 
                    {"ProductID"}, 
                    {"NewCount"}, 
                    {"OldCount"}, 
                    {"EmployeeID"}, 
                    {"MachineName"}, 
                    {"DepartmentID"}, 
                    {"AdjustmentType"}, 
                    {"Cost"} 
                }
            };
        }

        private DataTable CreateAdjustmentDataTable(IEnumerable<ProductAdjustment> adjustments)
        {
            var employeeId = ApplicationSettingsHelper.GetEmployeeId();
            DataTable dataTable = GetAdjustmentDataTable();
            // itemID numbers the rows 1, 2, 3 and so on within each table.
            int itemId = 1;
            foreach (ProductAdjustment productAdjustment in adjustments)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["itemID"] = itemId;
                dataRow["ProductID"] = productAdjustment.ProductID;
                dataRow["NewCount"] = productAdjustment.NewCount;
                dataRow["OldCount"] = productAdjustment.OldCount;
                dataRow["EmployeeID"] = employeeId;
                dataRow["MachineName"] = Environment.MachineName;
                dataRow["DepartmentID"] = productAdjustment.DepartmentID;
                // The adjustment type is stored as its display text, not its numeric value.
                dataRow["AdjustmentType"] = EnumUtilities<JournalEntryAdjustmentType>.GetDisplayValue(productAdjustment.AdjustmentType);
                dataRow["Cost"] = productAdjustment.Cost;
                dataTable.Rows.Add(dataRow);
                itemId++;
            }
            return dataTable;
        }

        /// <summary>
        /// Uses its own context and saves every group's adjustment in a single SaveChanges at the
        /// end.
        /// </summary>
        public void UpdateAccountingAdjustment(IEnumerable<ProductAdjustment> productAdjustments, string notes = null)
        {
            using (var context = new TALLARIOEntities())
            {
                this.UpdateAccountingAdjustment(context, productAdjustments, notes);             
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Creates one adjustment per adjustment type plus a balancing item for each. It only adds
        /// to the supplied context; saving is left to the caller.
        /// </summary>
        public void UpdateAccountingAdjustment(TALLARIO.DataLayer.TALLARIOEntities context, IEnumerable<ProductAdjustment> productAdjustments, string notes = null)
        {
            var storedAssociations = new Dictionary<int, Guid?>();
            // Every group's adjustment gets the same notes.
            foreach (IGrouping<JournalEntryAdjustmentType, ProductAdjustment> adjustmentGroup in productAdjustments.GroupBy(prodAdjustment => prodAdjustment.AdjustmentType))
            {
                // Create adjustment.
                var adjustment = CreateAdjustment(adjustmentGroup.First().AdjustmentType);
                adjustment.Notes = notes;

                // Iterate through the products and department items that belong to this adjustment.
                foreach (var trackedProduct in adjustmentGroup)
                {
                    // For example, a new count of 3, an old count of 5 and a cost of 4 give -8,
                    // which is stored as Amount 8 with PostType 0.
                    var amount = (trackedProduct.NewCount - trackedProduct.OldCount) * trackedProduct.Cost;
                    //Ignore no quantity change
                    if ((trackedProduct.NewCount - trackedProduct.OldCount) != 0)
                    {
                        var adjustmentItem = CreateAdjustmentItemForProduct(context, trackedProduct.ProductID, amount, storedAssociations);

                        // Attach the adjustment item to the adjustment and mark it for database insertion.
                        adjustment.AdjustmentItem.Add(adjustmentItem);
                    }
                }

                // Create balancing acct adjustment item.
                var adjustmentItemTotal = adjustment.AdjustmentItem
                                                    .Where(x => x.PostType == (Byte)AccountPostType.Debit)
                                                    .Sum(x => x.Amount);
                // The sums split the group's items by post type.
                var currentItemTotal = adjustment.AdjustmentItem
                                                 .Where(x => x.PostType == (Byte)AccountPostType.Credit)
                                                 .Sum(x => x.Amount);
                // The balancing amount is the credit total minus the debit total; its sign chooses
                // the balancing item's PostType. Equal totals still add an item with amount zero.
                var balancingItemAmount = currentItemTotal - adjustmentItemTotal;

                // This association is queried once per group and is not cached.
                var accountingAssociationId = GetAccountTypeAssociation(context, "4400");
                var balancingItem = CreateAdjustmentItem(systemId: "4400",
                                                         accountingTypeAssociation: accountingAssociationId,
                                                         amount: balancingItemAmount);
                adjustment.AdjustmentItem.Add(balancingItem);

                // Mark the adjustment for database insertion.
                context.Adjustment.Add(adjustment);
            }
        }
      
        /// <summary>
        /// Sends all rows in one call to a stored procedure through a table-valued parameter.
        /// </summary>
        [Obsolete("Use the UpdateAccountingAdjustment(IEnumerable<ProductAdjustment> productAdjustments, string notes = null) method")]
        private void UpdateAccountingAdjustment(DataTable dataTable, bool isGiftCard)
        {
            // An empty table skips the database call entirely.
            if (dataTable.Rows.Count == 0)
            {
                return;
            }
            // Structured marks the parameter as table-valued, with AdjustmentItem as its table
            // type.
            var parameter = new SqlParameter("@AdjustmentTable", SqlDbType.Structured)
            {
                Value = dataTable,
                TypeName = "AdjustmentItem"
            };
            try
            {
                // The gift card flag chooses which of the two procedures runs.
                string adjustmentCommand = isGiftCard ? "exec Accounting.getGiftCardAdjustment @AdjustmentTable" : "exec Accounting.getPhysicalCountAdjustment @AdjustmentTable";
                // Allows up to five minutes for the command.
                DataServiceUnitOfWork.DataAccessService.ExecuteSqlCommand(new TimeSpan(0, 5, 0), adjustmentCommand, parameter);
            }
            catch (Exception ex)
            {
                // Failures are logged and then passed on to the caller.
                LogManager.WriteException(ex, "Exception Occurred:");
                // A bare throw rethrows the logged exception with its original stack trace.
                throw;
            }
        }


        /// <summary>
        /// Reads the store's own accounting type from the database, separately from
        /// AccountingService.AccountingPackage. First throws if no row matches StoreId.
        /// </summary>
        public bool IsQuickBooksEnabled()
        {
            using (var context = new TALLARIOEntities())
            {
                return Convert.ToInt32(context.CompanyStores.Where(c => c.CompanyStoreID == StoreId).Select(cs => cs.AccountingType).First()) == (Int32)AccountingPackageType.QuickBooks;
            }
        }
    }

}
