/*
 * Declares the accounting repository contract. It covers the selected company and store, and
 * lookups of accounting areas, options, entries and split entries by id. It also covers date-range
 * queries for inventory, sale, vendor-invoice and receiving entries, and generation of split
 * entries for each kind of entry. The rest maps accounting categories, vendors, customers, sales
 * tax types, payment types and standard terms to QbPt accounts. Callers and implementations meet
 * only through these signatures, so a change to any member has to be made in every implementing
 * class.
 */
using static VALSAVEX.Common.Infrastructure.Interfaces.Accounting.ACDataStructures;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;
using VALSAVEX.Modules.Accounting.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Accounting
{
  public interface IAccountingRepositoryService
  {
    /// <summary>
    /// SelectedStore has no setter in this contract, so a caller can move to another store only by
    /// setting SelectedStoreId and SelectedCompanyId.
    /// </summary>
    int SelectedCompanyId { get; set; }
    int SelectedStoreId { get; set; }
    CompanyStore SelectedStore { get; }
    AccountingArea GetAccountingAreaById(int id);
    AccountingAreaOption GetAccountingAreaOptionById(int id);
    AccountingOptionChoice GetAccountingOptionChoiceById(int id);
    AccountingEntry GetAccountingEntryById(int id);
    /// <summary>
    /// Purchase-order and vendor-invoice ids are long, while the other lookups take int, so those
    /// ids must not be narrowed to int before the call.
    /// </summary>
    AccountingEntry GetEstimatedLiabilityEntryForPO(long POID);
    AccountingEntry GetVendorInvoiceEntry(long VendorInvoiceID);
    AccountingSplitEntry GetAccountingSplitEntryById(int id);

    ObservableCollection<AccountingArea> GetAccountingAreas();
    /// <summary>
    /// Mutating members such as AddNewAcEntry, AddNewAcCategory and the Generate methods have no
    /// save step in their signatures, and SaveChanges is the only save member this contract
    /// exposes.
    /// </summary>
    int SaveChanges();
    List<AccountingAreaOption> GetAllAAOptions();
    AccountingAreaOption GetFirstOptionOfNextAA(AccountingAreaOption currentAAOption);
    /// <summary>
    /// The collection is settable as a whole. An ObservableCollection raises change notifications
    /// only for edits made to the same instance, so anything still bound to the old collection does
    /// not see a replacement.
    /// </summary>
    ObservableCollection<AccountingCategory> ACCategories { get; set; }
    void InActivateExistingAcCats();
    void CreateSingleDummyCategory();
    List<string> GetExistingDepartmentsMadeInactive();
    void CreateAutoCategoriesFromDepartments();
    void SyncNewAutoCategoriesFromDepartments(AcSyncTask acst);
    void SyncUpdateAutoCategoriesFromDepartments(AcSyncTask acst);
    void SyncAutoCategoriesOfProducts(AcSyncTask acst);
    void SyncAutoCategoriesOfProductsHavingMissingDepartment(AcSyncTask acst);
    /// <summary>
    /// When only qbptAct is passed, ParentImsAct is null and IsParent is false.
    /// </summary>
    AcQbPtAccount CreateAcQbPtAccount(QbPtAccount qbptAct, AcQbPtAccount ParentImsAct = null, bool IsParent = false);
    bool IsAnyAcCattMappedToThisAc();
    bool AreAllAcCategoriesMapped(AcQbPtAccount.QbPtAcTypeEnum acType);
    bool IsAcCategoryToQbPtAcMappingCompleted();
    bool DuplicateAcCategoryNameExists(string acCatName);
    /// <summary>
    /// One category id is given for the whole list of products.
    /// </summary>
    void UpdateAcCatOfProducts(List<AcTinyProduct> tinyProductList, int newacCatID);
    bool IsAcCategoryToProductMappingCompleted();
    void AddNewAcCategory(AccountingCategory SelectedAcCategory);
    ObservableCollection<TALLARIO.DataLayer.Attribute> GetAttributeList();
    ObservableCollection<Descriptor> GetDescriptorListForAttribute(TALLARIO.DataLayer.Attribute _selectedAttribute);
    /// <summary>
    /// This method and the one below take the same PADRCD selection. One returns Product and the
    /// other AcTinyProduct, and each has its own settable list property below.
    /// </summary>
    ObservableCollection<Product> GetProductListForSelectedPADList(ObservableCollection<PADRCD> selectedPADList);
    ObservableCollection<AcTinyProduct> GetTinyProductListForSelectedPADList(ObservableCollection<PADRCD> selectedPADList);
    List<Product> ProductList { get; set; }
    List<AcTinyProduct> TinyProductList { get; set; }
    TALLARIO.DataLayer.Attribute GetAttributeById(int id);
    /// <summary>
    /// Each period query takes a fromDate and toDate pair and returns an ObservableCollection that
    /// a view can bind to directly.
    /// </summary>
    ObservableCollection<AccountingEntry> GetInventoryEntriesForPeriod(DateTime fromDate, DateTime toDate);
    ObservableCollection<AccountingEntry> GetSaleEntriesForPeriod(DateTime fromDate, DateTime toDate);
    ObservableCollection<AccountingEntry> GetVendorInvoiceEntriesForPeriod(DateTime fromDate, DateTime toDate);
    List<AccountingSplitEntry> GetAccountingSplitEntries(AccountingEntry _SelectedAcEntry);
    AccountingSplitEntry CreateNewSplitEntry(AccountingEntry ace);
    /// <summary>
    /// The method takes one AccountingAreaIdEnum, so entries are requested one accounting area at a
    /// time.
    /// </summary>
    void AddEntriesDueAsOfToday(AccountingArea.AccountingAreaIdEnum AAId);
    void AddNewAcEntry(AccountingEntry ace);
    void SaveNewUserAdjustmentSplitEntries(AccountingEntry ace);
    /// <summary>
    /// Every Generate...SplitEntry method takes the parent AccountingEntry and returns void.
    /// Callers see the result only through that entry, or through what GetAccountingSplitEntries
    /// and LoadSplitEntriesFromDB read back afterwards. The caller picks the variant that matches
    /// the entry's kind.
    /// </summary>
    void GenerateSaleSplitEntry(AccountingEntry ace);
    void GenerateSODeliveredSplitEntry(AccountingEntry ace);
    void GenerateLayawayDeliveredSplitEntry(AccountingEntry ace);
    void GenerateWODeliveredSplitEntry(AccountingEntry ace);
    void GenerateSaleReturnsSplitEntry(AccountingEntry ace);
    void GenerateSTCollectedSplitEntry(AccountingEntry ace);
    void GenerateSTRefundedOnSaleReturnsSplitEntry(AccountingEntry ace);
    void GenerateGCSoldSplitEntry(AccountingEntry ace);
    void GenerateGCRedeemedSplitEntry(AccountingEntry ace);
    void GenerateSOPaymentsReceivedSplitEntry(AccountingEntry ace);
    void GenerateLayawayPaymentsReceivedSplitEntry(AccountingEntry ace);
    void GenerateWOPaymentsReceivedSplitEntry(AccountingEntry ace);
    void GenerateMoneyInReceivedSplitEntry(AccountingEntry ace);
    void GenerateNewFASaleAmountSplitEntry(AccountingEntry ace);
    void GenerateUsedFASaleAmountSplitEntry(AccountingEntry ace);
    void GenerateAllFAReturnsSplitEntry(AccountingEntry ace);
    void GenerateSTCollectedOnAllFASaleAmountSplitEntry(AccountingEntry ace);
    void GenerateSTRefundedOnAllFAReturnsAndTradeInsSplitEntry(AccountingEntry ace);
    void GenerateEstimatedLiabilitySplitEntryForReceivedInventory(AccountingEntry ace);
    void GenerateVendorInvoiceSplitEntry(AccountingEntry ace);
    /// <summary>
    /// This is the only Generate method with three parameters. It needs the original entry, the
    /// reversing entry and the VendorInvoice, which GetEstimatedLiabilityEntryForPO,
    /// GetEstimatedLiabilityReversalEntryForPO and GetVendorInvoiceFromID can supply.
    /// </summary>
    void GenerateEstimatedLiabilitySplitEntryReversal(AccountingEntry originalAce, AccountingEntry reverseAce, VendorInvoice VI);
    void GenerateProductInventoryAndCOGSSplitEntry(AccountingEntry ace);
    void GenerateInventoryAndCOGSReversalForReturnsSplitEntry(AccountingEntry ace);
    void GenerateSOInventoryAndCOGSSplitEntry(AccountingEntry ace);
    void GenerateWOInventoryAndCOGSSplitEntry(AccountingEntry ace);
    void GenerateLayawayInventoryAndCOGSSplitEntry(AccountingEntry ace);
    void GenerateUsedFAInventoryAndCOGSSplitEntry(AccountingEntry ace);
    /// <summary>
    /// Charges come back as IQueryable, so the query runs only when enumerated and its data source
    /// must still be usable then. Payments come back as a List that is already materialized.
    /// </summary>
    IQueryable<AccountCharge> GetAccountChargesForPeriod(DateTime from, DateTime To);
    List<TransactionDetail> GetAccountPaymentsForPeriod(DateTime from, DateTime To);
    /// <summary>
    /// ForInvoice and ForGJE variants exist for both charges and payments, and each takes the entry
    /// the split entries are built for.
    /// </summary>
    void GenerateAccountChargesSplitEntriesForInvoice(AccountingEntry ace);
    void GenerateAccountChargesSplitEntriesForGJE(AccountingEntry ace);
    void GenerateAccountPaymentsSplitEntriesForInvoice(AccountingEntry SaleAce);
    void GenerateAccountPaymentsSplitEntriesForGJE(AccountingEntry SaleAce);
    List<AccountingEntry> GetHACChargeEntriesInPostingPeriod(AccountingEntry ace);
    List<AccountingEntry> GetHACPaymentEntriesInPostingPeriod(AccountingEntry ace);
    List<PurchaseOrder> GetPOsLinkedToVI(VendorInvoice VI);
    List<AcQbPtAccount> GetAccountsFromImsOfQbPtType(AcQbPtAccount.QbPtAcTypeEnum qbPtAcTypeEnum);
    AcQbPtAccount GetAcQbPtAccountByQbPtId(string qbptId);
    AcQbPtAccount GetAcQbPtAccountById(int AcQbPtId);
    AcQbPtAccount GetParentAccount(AcQbPtAccount.QbPtAcTypeEnum qbptAcType);
    AcQbPtAccount GetAcQbPtAccountByQbPtName(string qbptActName);
    AcQbPtAccount GetSOLiabilityAccount();
    AcQbPtAccount GetWOLiabilityAccount();
    AcQbPtAccount GetLayawayLiabilityAccount();
    AcQbPtAccount GetGiftCardLiabilityAccount();
    AcQbPtAccount GetCustomerHouseAccount();
    AcQbPtAccount GetSTPayableLiabilityAccount();
    /// <summary>
    /// The adjustment account is looked up per accounting area.
    /// </summary>
    AcQbPtAccount GetAdjustmentAccountForImbalancedEntry(AccountingArea.AccountingAreaIdEnum acAreaEnum);
    AcQbPtAccount GetEstimatedVendorLiabilityAccount();
    AcQbPtAccount GetUnappliedVendorDiscountAccount();
    void MapAcToSpecialImsType(AcQbPtAccount imsAct, AcQbPtAccount.ImsAcTypeEnum imsType);
    void AddNewAcQbPtAccounts(AcQbPtAccount ImsAcQbPtAccount);
    DateTime AcPostingPeriodCutoffDate { get; }
    int WorkWeekStartDay { get; }
    /// <summary>
    /// The last added, generated and posted entries are each looked up per AccountingArea.
    /// </summary>
    AccountingEntry GetLastAddedEntry(AccountingArea accountingArea);
    AccountingEntry GetLastGeneratedEntry(AccountingArea accountingArea);
    AccountingEntry GetLastPostedEntry(AccountingArea accountingArea);
    bool HasGenerationStarted { get; }
    bool HasPostingStarted { get; }
    AccountingAreaOption GetFirstNotSetOption();
    List<Vendor> ImsVendors { get; }
    List<VendorInvoice> GetNewVednorInvoices(long IDlastInvoiceAdded);
    bool IsVendorMappingCompleted();
    List<Customer> ImsCustomers { get; }
    List<Customer> ImsAccountCustomers { get; }
    List<TALLARIO.DataLayer.Account> ImsHouseAccounts { get; }
    Customer GetCustomerById(int ImsId);
    bool IsCustomerMappingCompleted();
    string GetCustomerNameFromIms(string p);
    Customer GetCustomerByName(string name);
    List<TaxType> GetSalesTaxTypes();
    bool AreAllSalesTaxTypesMapped();
    TaxType GetSalesTaxTypeById(int p);
    List<PaymentType> GetPaymentTypes();
    bool AreAllPaymentTypesMapped();
    PaymentType GetPaymentTypeById(int ptID);
    List<AccountingCategory> GetAcCatsMappedByAcqbPtAccountID(int acQbPtAccountId);
    string GetUserName(int? nullable);
    AccountingEntry GetReplacementEntry(int regenedEntriID);
    ObservableCollection<AccountingEntry> GetReceivingEntriesForPeriod(DateTime fromDate, DateTime toDate);
    int GetCountOfAccountsFromImsOfQbPtType(AcQbPtAccount.QbPtAcTypeEnum qbptAcType);
    void RefreshAceFromDB(AccountingEntry ace1);
    void UpdateMappedProductCountOfAcCats();
    /// <summary>
    /// termType is a byte here and in AddNewStandardTermInIms, so the same byte values apply to
    /// both.
    /// </summary>
    List<string> GetStandardTermIDs(byte termType);
    void AddNewStandardTermInIms(QbPtStandardOrDateDrivenTerm qbptStandardTerm, byte termtype);
    void UpdateStandardTermInIms(QbPtStandardOrDateDrivenTerm qbptStandardTerm, StandardTerm ImsStandardTerm);
    StandardTerm GetStandardTermFromQbPtID(string newid);
    /// <summary>
    /// This flag is get-only, like HasGenerationStarted and HasPostingStarted, so callers can read
    /// it but cannot set it through this contract.
    /// </summary>
    bool IsGenRegenVoidPostForAnyEntryInProgress { get; }
    void LoadSplitEntriesFromDB(AccountingEntry ace);
    PurchaseOrder GetPurchaseOrderFromID(long p);
    VendorInvoice GetVendorInvoiceFromID(long p);
    /// <summary>
    /// This lookup takes an int parentID, while GetEstimatedLiabilityEntryForPO takes a long POID.
    /// </summary>
    AccountingEntry GetEstimatedLiabilityReversalEntryForPO(int parentID);
    void GenerateProductStockAdjustmentSplitEntries(AccountingEntry ace);


  }
}
