/*
 * Declares the model side of the context: a DbSet for each mapped entity type and a wrapper for
 * each function import in the model. OnModelCreating refuses Code First, so the model has to come
 * from the metadata named in the connection string. Wrappers with arguments turn each one into an
 * ObjectParameter, sending a typed null where no value is given, and pass them in declaration
 * order to ExecuteFunction. Wrappers that map rows to a result class first load that class's
 * assembly into the metadata workspace. Wrappers returning int skip the load and return the count
 * ExecuteFunction reports.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class TALLARIOEntities
    {
        /// <summary>
        /// Throwing here makes any attempt to build the model from Code First conventions fail. The
        /// context works only with a connection string that names model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// DbContext fills each public DbSet property when the context is constructed, so other
        /// code does not normally call these setters. The sets are matched to the model by entity
        /// type rather than by property name. Renaming a property therefore leaves the mapping
        /// alone, but removing its entity type from the model makes queries through the property
        /// fail.
        /// </summary>
        public DbSet<Account> Accounts { get; set; }
        public DbSet<AccountCharge> AccountCharges { get; set; }
        public DbSet<AccountingArea> AccountingAreas { get; set; }
        public DbSet<AccountingAreaOption> AccountingAreaOptions { get; set; }
        public DbSet<AccountingCategory> AccountingCategories { get; set; }
        public DbSet<AccountingOptionChoice> AccountingOptionChoices { get; set; }
        public DbSet<AccountPayment> AccountPayments { get; set; }
        public DbSet<AcQbPtAccount> AcQbPtAccounts { get; set; }
        public DbSet<FenveNorItem> FenveNorItems { get; set; }
        public DbSet<FenveNorShipment> FenveNorShipments { get; set; }
        public DbSet<Address> Addresses { get; set; }
        public DbSet<AliasProduct> AliasProducts { get; set; }
        public DbSet<Attribute> Attributes { get; set; }
        public DbSet<Audit> Audits { get; set; }
        public DbSet<CaseQuantity> CaseQuantities { get; set; }
        public DbSet<CashDrop> CashDrops { get; set; }
        public DbSet<ClosedDay> ClosedDays { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<CompanyStoreXAddress> CompanyStoreXAddresses { get; set; }
        public DbSet<CompanyStoreXEmail> CompanyStoreXEmails { get; set; }
        public DbSet<CompanyStoreXPhone> CompanyStoreXPhones { get; set; }
        public DbSet<CompanyStoreXURL> CompanyStoreXURLs { get; set; }
        public DbSet<CompanyXAddress> CompanyXAddresses { get; set; }
        public DbSet<CompanyXContact> CompanyXContacts { get; set; }
        public DbSet<CompanyXEmail> CompanyXEmails { get; set; }
        public DbSet<CompanyXURL> CompanyXURLs { get; set; }
        public DbSet<ConsignmentPayment> ConsignmentPayments { get; set; }
        public DbSet<Contact> Contacts { get; set; }
        public DbSet<ContactXAddress> ContactXAddresses { get; set; }
        public DbSet<ContactXEmail> ContactXEmails { get; set; }
        public DbSet<ContactXPhone> ContactXPhones { get; set; }
        public DbSet<Country> Countries { get; set; }
        public DbSet<CustomerXAddress> CustomerXAddresses { get; set; }
        public DbSet<CustomerXEmail> CustomerXEmails { get; set; }
        public DbSet<CustomerXPhone> CustomerXPhones { get; set; }
        public DbSet<CustomerXURL> CustomerXURLs { get; set; }
        public DbSet<CustomReport> CustomReports { get; set; }
        public DbSet<Descriptor> Descriptors { get; set; }
        public DbSet<DrawerAssignment> DrawerAssignments { get; set; }
        public DbSet<DrawerReturn> DrawerReturns { get; set; }
        /// <summary>
        /// The property and its entity type share the name E4473, as do Form3310 and several later
        /// sets. Inside this class the bare name refers to the property.
        /// </summary>
        public DbSet<E4473> E4473 { get; set; }
        public DbSet<E4473Items> E4473Items { get; set; }
        public DbSet<Email> Emails { get; set; }
        public DbSet<EmailTemplate> EmailTemplates { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<EmployeeTimeClock> EmployeeTimeClocks { get; set; }
        public DbSet<EmployeeXAddress> EmployeeXAddresses { get; set; }
        public DbSet<EmployeeXEmail> EmployeeXEmails { get; set; }
        public DbSet<EmployeeXPhone> EmployeeXPhones { get; set; }
        public DbSet<EmployeeXRole> EmployeeXRoles { get; set; }
        public DbSet<Facility> Facilities { get; set; }
        public DbSet<FacilityReservation> FacilityReservations { get; set; }
        public DbSet<FFL> FFLs { get; set; }
        public DbSet<FirearmTax> FirearmTaxes { get; set; }
        public DbSet<FirearmTransactionGunShow> FirearmTransactionGunShows { get; set; }
        public DbSet<FirearmTransactionNote> FirearmTransactionNotes { get; set; }
        public DbSet<FirearmType> FirearmTypes { get; set; }
        public DbSet<Form3310> Form3310 { get; set; }
        public DbSet<GiftCard> GiftCards { get; set; }
        public DbSet<GrossMarginCategory> GrossMarginCategories { get; set; }
        public DbSet<GrossMarginItem> GrossMarginItems { get; set; }
        public DbSet<GunShowInfo> GunShowInfoes { get; set; }
        public DbSet<ImageCategory> ImageCategories { get; set; }
        public DbSet<ImageCategoryProduct> ImageCategoryProducts { get; set; }
        public DbSet<InboundFirearmTax> InboundFirearmTaxes { get; set; }
        public DbSet<LaneProduct> LaneProducts { get; set; }
        public DbSet<Layaway> Layaways { get; set; }
        public DbSet<LayawayDetailTax> LayawayDetailTaxes { get; set; }
        public DbSet<Membership> Memberships { get; set; }
        public DbSet<MembershipIncentive> MembershipIncentives { get; set; }
        public DbSet<MembershipIncentiveProduct> MembershipIncentiveProducts { get; set; }
        public DbSet<MembershipStat> MembershipStats { get; set; }
        public DbSet<OutboundFirearmTax> OutboundFirearmTaxes { get; set; }
        public DbSet<Package> Packages { get; set; }
        public DbSet<PaymentType> PaymentTypes { get; set; }
        public DbSet<Phone> Phones { get; set; }
        public DbSet<PhysicalMachineMapping> PhysicalMachineMappings { get; set; }
        public DbSet<PriceType> PriceTypes { get; set; }
        public DbSet<Process> Processes { get; set; }
        public DbSet<ProductAttributeDescriptor> ProductAttributeDescriptors { get; set; }
        public DbSet<ProductHold> ProductHolds { get; set; }
        public DbSet<ProductKitItem> ProductKitItems { get; set; }
        public DbSet<ProductLocation> ProductLocations { get; set; }
        public DbSet<ProductPrice> ProductPrices { get; set; }
        public DbSet<ProductPricingSeason> ProductPricingSeasons { get; set; }
        public DbSet<ProductPricingSeasonDetail> ProductPricingSeasonDetails { get; set; }
        public DbSet<ProductPurchase> ProductPurchases { get; set; }
        public DbSet<ProductPurchaseTax> ProductPurchaseTaxes { get; set; }
        public DbSet<ProductReturn> ProductReturns { get; set; }
        public DbSet<ProductReturnTax> ProductReturnTaxes { get; set; }
        public DbSet<ProductSnapShot> ProductSnapShots { get; set; }
        public DbSet<ProductStockAdjustment> ProductStockAdjustments { get; set; }
        public DbSet<ProductTax> ProductTaxes { get; set; }
        public DbSet<ProductVendor> ProductVendors { get; set; }
        public DbSet<PurchaseOrder> PurchaseOrders { get; set; }
        public DbSet<QuantityEvent> QuantityEvents { get; set; }
        public DbSet<QuantityItem> QuantityItems { get; set; }
        public DbSet<Range> Ranges { get; set; }
        public DbSet<RangeClassDefinition> RangeClassDefinitions { get; set; }
        public DbSet<RangeClassReservation> RangeClassReservations { get; set; }
        public DbSet<RangeFirearm> RangeFirearms { get; set; }
        public DbSet<RangeFirearmUse> RangeFirearmUses { get; set; }
        public DbSet<RangeLaneReservation> RangeLaneReservations { get; set; }
        public DbSet<RangeLaneUse> RangeLaneUses { get; set; }
        public DbSet<RangeParty> RangeParties { get; set; }
        public DbSet<RangePartyDetail> RangePartyDetails { get; set; }
        public DbSet<RangeWaiver> RangeWaivers { get; set; }
        public DbSet<RentalInventoryItem> RentalInventoryItems { get; set; }
        public DbSet<RentalInventoryRental> RentalInventoryRentals { get; set; }
        public DbSet<RequiredAttribute> RequiredAttributes { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<SaleEvent> SaleEvents { get; set; }
        public DbSet<SaleItem> SaleItems { get; set; }
        public DbSet<SerialTrack> SerialTracks { get; set; }
        public DbSet<SerialUPC> SerialUPCs { get; set; }
        public DbSet<Shipment> Shipments { get; set; }
        public DbSet<ShippingFedExAccount> ShippingFedExAccounts { get; set; }
        public DbSet<ShippingParty> ShippingParties { get; set; }
        public DbSet<ShippingUPSAccount> ShippingUPSAccounts { get; set; }
        public DbSet<SignaturePadData> SignaturePadDatas { get; set; }
        public DbSet<SpecialOrder> SpecialOrders { get; set; }
        public DbSet<SpecialOrderDetail> SpecialOrderDetails { get; set; }
        public DbSet<SpecialOrderDetailTax> SpecialOrderDetailTaxes { get; set; }
        public DbSet<SpecialOrderPayment> SpecialOrderPayments { get; set; }
        public DbSet<SpecialOrderReceivingNotification> SpecialOrderReceivingNotifications { get; set; }
        public DbSet<StoreLocation> StoreLocations { get; set; }
        public DbSet<TaxRate> TaxRates { get; set; }
        public DbSet<TaxType> TaxTypes { get; set; }
        public DbSet<URL> URLs { get; set; }
        public DbSet<VendorXAddress> VendorXAddresses { get; set; }
        public DbSet<VendorXContact> VendorXContacts { get; set; }
        public DbSet<VendorXEmail> VendorXEmails { get; set; }
        public DbSet<VendorXPhone> VendorXPhones { get; set; }
        public DbSet<VendorXURL> VendorXURLs { get; set; }
        public DbSet<WorkOrder> WorkOrders { get; set; }
        public DbSet<WorkOrderDetail> WorkOrderDetails { get; set; }
        public DbSet<WorkOrderDetailTax> WorkOrderDetailTaxes { get; set; }
        public DbSet<WorkOrderPayment> WorkOrderPayments { get; set; }
        public DbSet<ZipCode> ZipCodes { get; set; }
        public DbSet<ZipCodesCity> ZipCodesCities { get; set; }
        public DbSet<ZipCodesCounty> ZipCodesCounties { get; set; }
        public DbSet<ZipCodesMaster> ZipCodesMasters { get; set; }
        public DbSet<RangeLane> RangeLanes { get; set; }
        public DbSet<IdentificationType> IdentificationTypes { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<InvoicedItem> InvoicedItems { get; set; }
        public DbSet<ReceivedItem> ReceivedItems { get; set; }
        public DbSet<ReceivedSerialItem> ReceivedSerialItems { get; set; }
        public DbSet<StandardTerm> StandardTerms { get; set; }
        public DbSet<VendorInvoice> VendorInvoices { get; set; }
        public DbSet<PurchaseOrderDetail> PurchaseOrderDetails { get; set; }
        public DbSet<MembershipMember> MembershipMembers { get; set; }
        public DbSet<ReturnedItem> ReturnedItems { get; set; }
        public DbSet<VendorReturn> VendorReturns { get; set; }
        public DbSet<ReturnedFirearm> ReturnedFirearms { get; set; }
        /// <summary>
        /// Entities from this set are what LoadSplitEntries refreshes. That method loads their
        /// AccountingSplitEntries navigation by name, so renaming the navigation in the model
        /// breaks it at run time, not at compile time.
        /// </summary>
        public DbSet<AccountingEntry> AccountingEntries { get; set; }
        public DbSet<AccountingSplitEntry> AccountingSplitEntries { get; set; }
        public DbSet<TransactionDetail> TransactionDetails { get; set; }
        public DbSet<FirearmInventory> FirearmInventories { get; set; }
        public DbSet<AxisPrinter> AxisPrinters { get; set; }
        public DbSet<Distribution> Distributions { get; set; }
        public DbSet<TransactionPaymentDetail> TransactionPaymentDetails { get; set; }
        public DbSet<DistributionFirearm> DistributionFirearms { get; set; }
        public DbSet<DistributionDetail> DistributionDetails { get; set; }
        public DbSet<KeyValueStore> KeyValueStores { get; set; }
        public DbSet<PaidOut> PaidOuts { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<Transaction> Transactions { get; set; }
        public DbSet<LayawayPayment> LayawayPayments { get; set; }
        public DbSet<StockDiscrepancyReason> StockDiscrepancyReasons { get; set; }
        public DbSet<MembershipIncentiveAttributeDescriptor> MembershipIncentiveAttributeDescriptors { get; set; }
        public DbSet<FirearmCount> FirearmCounts { get; set; }
        public DbSet<CustomerNotDuplicate> CustomerNotDuplicates { get; set; }
        public DbSet<WaitingPeriod> WaitingPeriods { get; set; }
        public DbSet<WaitingPeriodExemptDay> WaitingPeriodExemptDays { get; set; }
        public DbSet<WaitingPeriodDetail> WaitingPeriodDetails { get; set; }
        public DbSet<LayawayDetail> LayawayDetails { get; set; }
        public DbSet<Vendor> Vendors { get; set; }
        public DbSet<ElectronicMethod> ElectronicMethods { get; set; }
        public DbSet<VendorCatalog> VendorCatalogs { get; set; }
        public DbSet<VendorCatalogDetail> VendorCatalogDetails { get; set; }
        public DbSet<VendorElectronicMethodTypeMap> VendorElectronicMethodTypeMaps { get; set; }
        public DbSet<CompanyStore> CompanyStores { get; set; }
        public DbSet<PaymentTypeUserDefined> PaymentTypeUserDefineds { get; set; }
        public DbSet<AccountType> AccountTypes { get; set; }
        public DbSet<AccountTypeAssociation> AccountTypeAssociations { get; set; }
        public DbSet<ApPosting> ApPostings { get; set; }
        public DbSet<ApPostingItem> ApPostingItems { get; set; }
        public DbSet<FileInformation> FileInformations { get; set; }
        public DbSet<GlPosting> GlPostings { get; set; }
        public DbSet<GlPostingItem> GlPostingItems { get; set; }
        public DbSet<GlPostingTransaction> GlPostingTransactions { get; set; }
        public DbSet<Consignment> Consignments { get; set; }
        public DbSet<AcquisitionAddress> AcquisitionAddresses { get; set; }
        public DbSet<DispositionAddress> DispositionAddresses { get; set; }
        public DbSet<FirearmTransaction> FirearmTransactions { get; set; }
        public DbSet<GunsmithFirearmInventory> GunsmithFirearmInventories { get; set; }
        public DbSet<InboundFirearm> InboundFirearms { get; set; }
        public DbSet<OutboundFirearm> OutboundFirearms { get; set; }
        public DbSet<InventoryGroupProduct> InventoryGroupProducts { get; set; }
        public DbSet<InventoryGroupProductByMachine> InventoryGroupProductByMachines { get; set; }
        public DbSet<AxisDocument> AxisDocuments { get; set; }
        public DbSet<BoundBookArchive> BoundBookArchives { get; set; }
        public DbSet<InventoryGroupFilter> InventoryGroupFilters { get; set; }
        public DbSet<BoundBookRecordGroup> BoundBookRecordGroups { get; set; }
        public DbSet<InventoryCount> InventoryCounts { get; set; }
        public DbSet<InventoryGroup> InventoryGroups { get; set; }
        public DbSet<BoundBookArchiveGunSmith> BoundBookArchiveGunSmiths { get; set; }
        public DbSet<BoundBookArchiveNFA> BoundBookArchiveNFAs { get; set; }
        public DbSet<BoundBookArchiveNonNFA> BoundBookArchiveNonNFAs { get; set; }
        public DbSet<KeyValueLookup> KeyValueLookups { get; set; }
        public DbSet<backup_inbound_cost_updates> backup_inbound_cost_updates { get; set; }
        public DbSet<backup_pod_upc_updates_2012_12_19> backup_pod_upc_updates_2012_12_19 { get; set; }
        public DbSet<customer_new> customer_new { get; set; }
        /// <summary>
        /// From here on several properties keep the singular name of their type, such as Adjustment
        /// and LoginTracking; they behave exactly like the plural-named sets.
        /// </summary>
        public DbSet<Adjustment> Adjustment { get; set; }
        public DbSet<AdjustmentItem> AdjustmentItem { get; set; }
        public DbSet<C__RefactorLog> C__RefactorLog { get; set; }
        public DbSet<AuditActionType> AuditActionType { get; set; }
        public DbSet<DailySales> DailySales { get; set; }
        public DbSet<DepartmentWeight> DepartmentWeight { get; set; }
        public DbSet<Deposits> Deposits { get; set; }
        public DbSet<LoginTracking> LoginTracking { get; set; }
        public DbSet<OutOfStock> OutOfStock { get; set; }
        public DbSet<PasswordHistory> PasswordHistory { get; set; }
        public DbSet<PaymentTerminal> PaymentTerminal { get; set; }
        /// <summary>
        /// SaveChanges adds one entity here for each audit record and writes them in its second
        /// save. That save goes through the base implementation, so these rows are not audited
        /// again.
        /// </summary>
        public DbSet<PCIAudit> PCIAudit { get; set; }
        public DbSet<ReceivingActivityLog> ReceivingActivityLog { get; set; }
        public DbSet<WeeklySales> WeeklySales { get; set; }
        public DbSet<MultiStoreDataSync> MultiStoreDataSync { get; set; }
        public DbSet<GiftCardTransaction> GiftCardTransactions { get; set; }
        public DbSet<MultiStoreDataSyncTracking> MultiStoreDataSyncTrackings { get; set; }
        public DbSet<ProductKitDetail> ProductKitDetails { get; set; }
        public DbSet<ProductKitDetailTax> ProductKitDetailTaxes { get; set; }
        public DbSet<RunOnceScriptLog> RunOnceScriptLogs { get; set; }
        public DbSet<SoftwareVersion> SoftwareVersions { get; set; }
        public DbSet<PersistentSetting> PersistentSettings { get; set; }
        public DbSet<SalesOrder> SalesOrders { get; set; }
        public DbSet<SalesOrderDetail> SalesOrderDetails { get; set; }
        public DbSet<RollupStoreDaily> RollupStoreDailies { get; set; }
        public DbSet<RollupStoreMonthly> RollupStoreMonthlies { get; set; }
        public DbSet<KPIThreshold> KPIThresholds { get; set; }
        public DbSet<RollupProductDaily> RollupProductDailies { get; set; }
        public DbSet<DacpacAudit> DacpacAudits { get; set; }
        public DbSet<SalesOrderDetailSerial> SalesOrderDetailSerials { get; set; }
        public DbSet<SalesOrderDetailTax> SalesOrderDetailTaxes { get; set; }
        public DbSet<SalesOrderTaxType> SalesOrderTaxTypes { get; set; }
        public DbSet<Department> Departments { get; set; }
        public DbSet<Item> Items { get; set; }
        public DbSet<Manufacturer> Manufacturers { get; set; }
        /// <summary>
        /// Typed by an entity class named Exceptions, which is unrelated to System.Exception;
        /// inside this class the name Exceptions refers to this property.
        /// </summary>
        public DbSet<Exceptions> Exceptions { get; set; }
        public DbSet<RangeOverage> RangeOverages { get; set; }
        public DbSet<HelpLink> HelpLinks { get; set; }
        /// <summary>
        /// The External sets that follow, up to ExternalMemberships, are plain DbSets like the
        /// rest, each typed by its own entity class.
        /// </summary>
        public DbSet<ExternalCustomer> ExternalCustomers { get; set; }
        public DbSet<ZenlaNexASN> ZenlaNexASNs { get; set; }
        public DbSet<CustomerImage> CustomerImages { get; set; }
        public DbSet<MachineCaptureDevice> MachineCaptureDevices { get; set; }
        public DbSet<WebDepositDetailType> WebDepositDetailTypes { get; set; }
        public DbSet<Bulletin> Bulletins { get; set; }
        public DbSet<CreditCardAuthorization> CreditCardAuthorizations { get; set; }
        public DbSet<SmartwaiverSetup> SmartwaiverSetups { get; set; }
        public DbSet<ApplicationSession> ApplicationSessions { get; set; }
        public DbSet<MembershipMemberRecurring> MembershipMemberRecurrings { get; set; }
        public DbSet<MembershipRecurringPayment> MembershipRecurringPayments { get; set; }
        public DbSet<RangeClassType> RangeClassTypes { get; set; }
        public DbSet<RangeBay> RangeBays { get; set; }
        public DbSet<ScheduledService> ScheduledServices { get; set; }
        public DbSet<LogSetting> LogSettings { get; set; }
        public DbSet<EmailSent> EmailSents { get; set; }
        public DbSet<DiscountDetail> DiscountDetails { get; set; }
        public DbSet<EmailSchedule> EmailSchedules { get; set; }
        public DbSet<ProductSell> ProductSells { get; set; }
        public DbSet<CustomerNote> CustomerNotes { get; set; }
        public DbSet<CentralizedPurchaseOrder> CentralizedPurchaseOrders { get; set; }
        public DbSet<CentralizedPurchaseOrderDetail> CentralizedPurchaseOrderDetails { get; set; }
        public DbSet<CentralizedPurchaseOrderDetailDistribution> CentralizedPurchaseOrderDetailDistributions { get; set; }
        public DbSet<TaxExemptCategory> TaxExemptCategories { get; set; }
        public DbSet<NicsECheckCredential> NicsECheckCredentials { get; set; }
        public DbSet<NicsECheckLog> NicsECheckLogs { get; set; }
        public DbSet<ExternalProduct> ExternalProducts { get; set; }
        public DbSet<ExternalVendor> ExternalVendors { get; set; }
        public DbSet<ZenlaNexAcknowledgement> ZenlaNexAcknowledgements { get; set; }
        public DbSet<ZenlaNexAcknowledgementDetail> ZenlaNexAcknowledgementDetails { get; set; }
        public DbSet<ExternalSerialTrack> ExternalSerialTracks { get; set; }
        public DbSet<ExternalGiftCard> ExternalGiftCards { get; set; }
        public DbSet<ExternalProductKitItem> ExternalProductKitItems { get; set; }
        public DbSet<ExternalProductVendor> ExternalProductVendors { get; set; }
        public DbSet<ExternalWorkOrder> ExternalWorkOrders { get; set; }
        public DbSet<ExternalFirearmInventory> ExternalFirearmInventories { get; set; }
        public DbSet<ExternalGunsmithFirearmInventory> ExternalGunsmithFirearmInventories { get; set; }
        public DbSet<ExternalAccount> ExternalAccounts { get; set; }
        public DbSet<ExternalLayaway> ExternalLayaways { get; set; }
        public DbSet<ExternalTransaction> ExternalTransactions { get; set; }
        public DbSet<ExternalPurchaseOrder> ExternalPurchaseOrders { get; set; }
        public DbSet<ExternalRangeClassDefinition> ExternalRangeClassDefinitions { get; set; }
        public DbSet<ExternalSalesOrder> ExternalSalesOrders { get; set; }
        public DbSet<ExternalMembership> ExternalMemberships { get; set; }
        public DbSet<E4473Attachment> E4473Attachments { get; set; }
        public DbSet<E4473Review> E4473Reviews { get; set; }
        public DbSet<E4473Audit> E4473Audits { get; set; }

        /// <summary>
        /// Runs the import GetDailyInfoReportItems, which is separate from DailyInfoReportItems in
        /// the other part of the class, although both map rows to DailyInfoReportItem. For example,
        /// (start, end, null, 5) sends CompanyID as a typed null int and StoreID as 5. The
        /// parameter strings are the import's parameter names: renaming a C# argument is harmless,
        /// but changing a string breaks the call.
        /// </summary>
        public virtual ObjectResult<DailyInfoReportItem> GetDailyInfoReportItems(DateTime? startDate, DateTime? endDate, int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(DailyInfoReportItem).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            // ExecuteFunction runs the import at once and returns an ObjectResult reading the
            // rows. That result can be enumerated only once, so callers needing a second pass must
            // copy it into a list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailyInfoReportItem>("GetDailyInfoReportItems", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Takes the same four parameters as TaxesPerAuthority in the other part of the class but
        /// runs the import GetTaxesPerAuthority. Which import executes depends only on the method
        /// the caller picks.
        /// </summary>
        public virtual ObjectResult<TaxesPerAuthorityItem> GetTaxesPerAuthority(DateTime? startDate, DateTime? endDate, int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(TaxesPerAuthorityItem).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TaxesPerAuthorityItem>("GetTaxesPerAuthority", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Unlike the daily report wrappers, the ids come first and the dates last, with lower-case
        /// parameter names. ExecuteFunction receives them in that same order.
        /// </summary>
        public virtual ObjectResult<getOutOfStockInRange_Result> getOutOfStockInRange(int? companyID, int? storeID, DateTime? startdate, DateTime? enddate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getOutOfStockInRange_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("companyID", companyID) : new ObjectParameter("companyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("storeID", storeID) : new ObjectParameter("storeID", typeof(int));
            var startdateParameter = startdate.HasValue ? new ObjectParameter("startdate", startdate) : new ObjectParameter("startdate", typeof(DateTime));
            var enddateParameter = enddate.HasValue ? new ObjectParameter("enddate", enddate) : new ObjectParameter("enddate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getOutOfStockInRange_Result>("getOutOfStockInRange", companyIDParameter, storeIDParameter, startdateParameter, enddateParameter);
        }

        /// <summary>
        /// Takes only company and store ids. Passing null for both sends two typed null ints,
        /// leaving it to the import to handle absent ids.
        /// </summary>
        public virtual ObjectResult<getProductValueOnHand_Result> getProductValueOnHand(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getProductValueOnHand_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("companyID", companyID) : new ObjectParameter("companyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("storeID", storeID) : new ObjectParameter("storeID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getProductValueOnHand_Result>("getProductValueOnHand", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// With no parameters, the call is only the metadata load and the import name. The result
        /// class fn_GetCompletedLayawayDepts_Result must stay in an assembly the workspace can
        /// load.
        /// </summary>
        public virtual ObjectResult<fn_GetCompletedLayawayDepts_Result> fn_GetCompletedLayawayDepts()
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(fn_GetCompletedLayawayDepts_Result).Assembly);
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<fn_GetCompletedLayawayDepts_Result>("fn_GetCompletedLayawayDepts");
        }

        /// <summary>
        /// Parameterless like the wrapper above. The import runs when ExecuteFunction is called,
        /// and rows arrive as fn_GetCompletedLayaways_Result.
        /// </summary>
        public virtual ObjectResult<fn_GetCompletedLayaways_Result> fn_GetCompletedLayaways()
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(fn_GetCompletedLayaways_Result).Assembly);
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<fn_GetCompletedLayaways_Result>("fn_GetCompletedLayaways");
        }

        /// <summary>
        /// Parameterless. The ObjectResult holds an open reader, so a caller should read it fully
        /// or dispose it before running another command on this context, unless the connection
        /// allows multiple active result sets.
        /// </summary>
        public virtual ObjectResult<fn_GetCompletedSpecialOrders_Result> fn_GetCompletedSpecialOrders()
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(fn_GetCompletedSpecialOrders_Result).Assembly);
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<fn_GetCompletedSpecialOrders_Result>("fn_GetCompletedSpecialOrders");
        }

        /// <summary>
        /// Parameterless import returning fn_GetCompletedSpecialOrdersDepts_Result rows. The
        /// metadata load runs on every call, before the import executes.
        /// </summary>
        public virtual ObjectResult<fn_GetCompletedSpecialOrdersDepts_Result> fn_GetCompletedSpecialOrdersDepts()
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(fn_GetCompletedSpecialOrdersDepts_Result).Assembly);
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<fn_GetCompletedSpecialOrdersDepts_Result>("fn_GetCompletedSpecialOrdersDepts");
        }

        /// <summary>
        /// Parameterless and row-returning. Compare getCompletedWorkOrder further down, which runs
        /// a different import and returns only a count.
        /// </summary>
        public virtual ObjectResult<fn_GetCompletedWorkOrders_Result> fn_GetCompletedWorkOrders()
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(fn_GetCompletedWorkOrders_Result).Assembly);
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<fn_GetCompletedWorkOrders_Result>("fn_GetCompletedWorkOrders");
        }

        /// <summary>
        /// Both storeId and transactionId are optional. For example, (start, end, 3, null) sends
        /// storeId 3 and transactionId as a typed null int.
        /// </summary>
        public virtual ObjectResult<fn_GetTransactionForDateRange_Result> fn_GetTransactionForDateRange(DateTime? startDate, DateTime? endDate, int? storeId, int? transactionId)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(fn_GetTransactionForDateRange_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            var transactionIdParameter = transactionId.HasValue ? new ObjectParameter("transactionId", transactionId) : new ObjectParameter("transactionId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<fn_GetTransactionForDateRange_Result>("fn_GetTransactionForDateRange", startDateParameter, endDateParameter, storeIdParameter, transactionIdParameter);
        }

        /// <summary>
        /// Uses the non-generic ExecuteFunction, so the result is the store's reported row count
        /// rather than rows, and no result metadata is loaded. returnSet is a nullable byte.
        /// getAPPosting1 takes the same arguments without salesOrderId and runs a separate import.
        /// </summary>
        public virtual int getAPPosting(DateTime? startDate, DateTime? endDate, int? storeId, int? vendorInvoiceId, int? salesOrderId, byte? returnSet)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("StoreId", storeId) : new ObjectParameter("StoreId", typeof(int));
            var vendorInvoiceIdParameter = vendorInvoiceId.HasValue ? new ObjectParameter("VendorInvoiceId", vendorInvoiceId) : new ObjectParameter("VendorInvoiceId", typeof(int));
            var salesOrderIdParameter = salesOrderId.HasValue ? new ObjectParameter("SalesOrderId", salesOrderId) : new ObjectParameter("SalesOrderId", typeof(int));
            var returnSetParameter = returnSet.HasValue ? new ObjectParameter("ReturnSet", returnSet) : new ObjectParameter("ReturnSet", typeof(byte));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getAPPosting", startDateParameter, endDateParameter, storeIdParameter, vendorInvoiceIdParameter, salesOrderIdParameter, returnSetParameter);
        }

        /// <summary>
        /// Takes a single optional store id, and null sends a typed null int. Only
        /// ExecuteFunction's integer comes back, so any rows the import selects do not reach the
        /// caller.
        /// </summary>
        public virtual int getCancelledLayaway(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getCancelledLayaway", storeIdParameter);
        }

        /// <summary>
        /// Same shape as getCancelledLayaway, running the import getCancelledSpecialOrder. The
        /// parameter string storeId must match the model's name for that parameter.
        /// </summary>
        public virtual int getCancelledSpecialOrder(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getCancelledSpecialOrder", storeIdParameter);
        }

        /// <summary>
        /// Same single-id shape for getCompletedLayaway. As with the other int wrappers, its value
        /// is whatever row count the store reports for the command.
        /// </summary>
        public virtual int getCompletedLayaway(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getCompletedLayaway", storeIdParameter);
        }

        /// <summary>
        /// Runs getCompletedSpecialOrder. A caller that needs the import's rows must use a wrapper
        /// with a result type, because this one returns only the count.
        /// </summary>
        public virtual int getCompletedSpecialOrder(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getCompletedSpecialOrder", storeIdParameter);
        }

        /// <summary>
        /// No parameters and no result type. The call runs getCompletedWorkOrder and returns the
        /// reported count, unlike fn_GetCompletedWorkOrders, which returns rows.
        /// </summary>
        public virtual int getCompletedWorkOrder()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getCompletedWorkOrder");
        }

        /// <summary>
        /// Takes five optional arguments. displayByDate is a nullable byte: a value such as 1 is
        /// sent with byte type, and null is sent as a typed null byte.
        /// </summary>
        public virtual ObjectResult<getDebitsCreditsByDate_Result> getDebitsCreditsByDate(DateTime? startDate, DateTime? endDate, int? storeId, int? transactionId, byte? displayByDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getDebitsCreditsByDate_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            var transactionIdParameter = transactionId.HasValue ? new ObjectParameter("transactionId", transactionId) : new ObjectParameter("transactionId", typeof(int));
            var displayByDateParameter = displayByDate.HasValue ? new ObjectParameter("displayByDate", displayByDate) : new ObjectParameter("displayByDate", typeof(byte));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getDebitsCreditsByDate_Result>("getDebitsCreditsByDate", startDateParameter, endDateParameter, storeIdParameter, transactionIdParameter, displayByDateParameter);
        }

        /// <summary>
        /// First of a run of single-store wrappers that differ only in import name. Each builds one
        /// storeId parameter and returns the reported count.
        /// </summary>
        public virtual int getGiftCardPurchased(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getGiftCardPurchased", storeIdParameter);
        }

        /// <summary>
        /// getGiftCardRedemptions follows the same shape. A null storeId still sends the parameter,
        /// so no argument is ever missing at this layer.
        /// </summary>
        public virtual int getGiftCardRedemptions(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getGiftCardRedemptions", storeIdParameter);
        }

        /// <summary>
        /// Same pattern for getHouseAccountPayments. Only the import name string differs, so a
        /// misspelled name fails at run time rather than at compile time.
        /// </summary>
        public virtual int getHouseAccountPayments(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getHouseAccountPayments", storeIdParameter);
        }

        /// <summary>
        /// getLayawayPayments builds its parameter fresh on each call; no ObjectParameter is shared
        /// between calls.
        /// </summary>
        public virtual int getLayawayPayments(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getLayawayPayments", storeIdParameter);
        }

        /// <summary>
        /// Takes a store id and returns only a count, unlike getGlPaidOut, which takes a date range
        /// and returns rows.
        /// </summary>
        public virtual int getPaidOuts(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getPaidOuts", storeIdParameter);
        }

        /// <summary>
        /// Takes only storeId, so no date is passed from this wrapper despite the import name.
        /// </summary>
        public virtual int getPaymentTypesByDate(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getPaymentTypesByDate", storeIdParameter);
        }

        /// <summary>
        /// Has no parameters; it runs getPhysicalCountAdjustment and returns the reported count.
        /// </summary>
        public virtual int getPhysicalCountAdjustment()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getPhysicalCountAdjustment");
        }

        /// <summary>
        /// The parameter string is storeID with a capital D, unlike storeId in the neighbouring
        /// wrappers, and it must match the model's name for that parameter.
        /// </summary>
        public virtual int getProductReturnsSalesByDept(int? storeID)
        {
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("storeID", storeID) : new ObjectParameter("storeID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getProductReturnsSalesByDept", storeIDParameter);
        }

        /// <summary>
        /// Takes four optional arguments for an int-returning import. For example, (start, end, 2,
        /// null) sends storeID 2 and transactionId as a typed null int.
        /// </summary>
        public virtual int getProductSalesByDept(DateTime? startDate, DateTime? endDate, int? storeID, int? transactionId)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("storeID", storeID) : new ObjectParameter("storeID", typeof(int));
            var transactionIdParameter = transactionId.HasValue ? new ObjectParameter("transactionId", transactionId) : new ObjectParameter("transactionId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getProductSalesByDept", startDateParameter, endDateParameter, storeIDParameter, transactionIdParameter);
        }

        /// <summary>
        /// Counterpart of getPaymentTypesByDate for the import getReturnPaymentTypesByDate, with
        /// the same single storeId parameter.
        /// </summary>
        public virtual int getReturnPaymentTypesByDate(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getReturnPaymentTypesByDate", storeIdParameter);
        }

        /// <summary>
        /// Paired with getTaxAmounts below. Both take one storeId and return only the reported
        /// count.
        /// </summary>
        public virtual int getReturnTaxAmounts(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getReturnTaxAmounts", storeIdParameter);
        }

        /// <summary>
        /// A store-scoped count call shaped like getLayawayPayments and getWorkOrderPayments,
        /// running getSpecialOrderPayments.
        /// </summary>
        public virtual int getSpecialOrderPayments(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getSpecialOrderPayments", storeIdParameter);
        }

        /// <summary>
        /// Same single storeId shape as getReturnTaxAmounts, running the import getTaxAmounts.
        /// </summary>
        public virtual int getTaxAmounts(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getTaxAmounts", storeIdParameter);
        }

        /// <summary>
        /// Last of the single-store count wrappers, running getWorkOrderPayments.
        /// </summary>
        public virtual int getWorkOrderPayments(int? storeId)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getWorkOrderPayments", storeIdParameter);
        }

        /// <summary>
        /// Parameterless and row-returning, mapping each row to
        /// fn_GetProductDescriptorsByAttributeValue_Result after the metadata load.
        /// </summary>
        public virtual ObjectResult<fn_GetProductDescriptorsByAttributeValue_Result> fn_GetProductDescriptorsByAttributeValue()
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(fn_GetProductDescriptorsByAttributeValue_Result).Assembly);
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<fn_GetProductDescriptorsByAttributeValue_Result>("fn_GetProductDescriptorsByAttributeValue");
        }

        /// <summary>
        /// Returns a sequence of scalar strings rather than mapped rows, so no metadata load is
        /// needed. Strings are tested for null, not emptiness: an empty delimiter is sent as an
        /// empty string, while null becomes a typed null string. The @ prefix is needed only
        /// because string is a keyword.
        /// </summary>
        public virtual ObjectResult<string> fn_StringSplitter(string @string, string delimiter)
        {
            var stringParameter = @string != null ? new ObjectParameter("String", @string) : new ObjectParameter("String", typeof(string));
            var delimiterParameter = delimiter != null ? new ObjectParameter("Delimiter", delimiter) : new ObjectParameter("Delimiter", typeof(string));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("fn_StringSplitter", stringParameter, delimiterParameter);
        }

        /// <summary>
        /// Rows come back as nullable longs, so a database null arrives as null rather than
        /// throwing. With storeId 4 and keyName null, StoreId is 4 and KeyName is sent as a typed
        /// null string.
        /// </summary>
        public virtual ObjectResult<long?> getNextLogNumber(int? storeId, string keyName)
        {
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("StoreId", storeId) : new ObjectParameter("StoreId", typeof(int));
            var keyNameParameter = keyName != null ? new ObjectParameter("KeyName", keyName) : new ObjectParameter("KeyName", typeof(string));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<long?>("getNextLogNumber", storeIdParameter, keyNameParameter);
        }

        /// <summary>
        /// Takes one optional date. getSalesByDepartment1 has the same signature but runs a
        /// different import and maps to its own result class.
        /// </summary>
        public virtual ObjectResult<getSalesByDepartment_Result> getSalesByDepartment(DateTime? date)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getSalesByDepartment_Result).Assembly);
            var dateParameter = date.HasValue ? new ObjectParameter("date", date) : new ObjectParameter("date", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getSalesByDepartment_Result>("getSalesByDepartment", dateParameter);
        }

        /// <summary>
        /// Has no parameters and returns the reported count. UpdateProductAverageCostValueOnHand1
        /// runs a separately named import.
        /// </summary>
        public virtual int UpdateProductAverageCostValueOnHand()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateProductAverageCostValueOnHand");
        }

        /// <summary>
        /// Returns an int despite its five inputs. nFADealer is a nullable bool, so null sends a
        /// typed null bool parameter.
        /// </summary>
        public virtual int usp_BoundBook(int? companyID, int? storeID, DateTime? startDate, DateTime? endDate, bool? nFADealer)
        {
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("EndDate", endDate) : new ObjectParameter("EndDate", typeof(DateTime));
            var nFADealerParameter = nFADealer.HasValue ? new ObjectParameter("NFADealer", nFADealer) : new ObjectParameter("NFADealer", typeof(bool));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_BoundBook", companyIDParameter, storeIDParameter, startDateParameter, endDateParameter, nFADealerParameter);
        }

        /// <summary>
        /// Takes a company and store id pair and returns usp_CurrentEducationalClasses_Result rows.
        /// </summary>
        public virtual ObjectResult<usp_CurrentEducationalClasses_Result> usp_CurrentEducationalClasses(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_CurrentEducationalClasses_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CurrentEducationalClasses_Result>("usp_CurrentEducationalClasses", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Uses StopDate rather than EndDate as the parameter name, as the tax summary and
        /// transaction detail wrappers do; the C# argument name follows it.
        /// </summary>
        public virtual ObjectResult<usp_DaysTransactionSummary_Result> usp_DaysTransactionSummary(int? companyID, int? storeID, DateTime? startDate, DateTime? stopDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_DaysTransactionSummary_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var stopDateParameter = stopDate.HasValue ? new ObjectParameter("StopDate", stopDate) : new ObjectParameter("StopDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_DaysTransactionSummary_Result>("usp_DaysTransactionSummary", companyIDParameter, storeIDParameter, startDateParameter, stopDateParameter);
        }

        /// <summary>
        /// Takes the same company and store pair as usp_CurrentEducationalClasses but runs a
        /// different import with its own result class.
        /// </summary>
        public virtual ObjectResult<usp_EducationalClasses_Result> usp_EducationalClasses(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_EducationalClasses_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_EducationalClasses_Result>("usp_EducationalClasses", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Adds classID as a third optional int after the company and store ids.
        /// </summary>
        public virtual ObjectResult<usp_EducationalClassRoster_Result> usp_EducationalClassRoster(int? companyID, int? storeID, int? classID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_EducationalClassRoster_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var classIDParameter = classID.HasValue ? new ObjectParameter("ClassID", classID) : new ObjectParameter("ClassID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_EducationalClassRoster_Result>("usp_EducationalClassRoster", companyIDParameter, storeIDParameter, classIDParameter);
        }

        /// <summary>
        /// A company and store pair with rows mapped to usp_FirearmInventory_Result.
        /// </summary>
        public virtual ObjectResult<usp_FirearmInventory_Result> usp_FirearmInventory(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_FirearmInventory_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_FirearmInventory_Result>("usp_FirearmInventory", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// A company and store pair with rows mapped to usp_FirearmRentalReport_Result.
        /// </summary>
        public virtual ObjectResult<usp_FirearmRentalReport_Result> usp_FirearmRentalReport(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_FirearmRentalReport_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_FirearmRentalReport_Result>("usp_FirearmRentalReport", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// The order is inventoryGroupId, companyId, storeId, with lower-case names. Because all
        /// three are ints, swapping C# arguments would send ids into the wrong parameters without
        /// any error.
        /// </summary>
        public virtual ObjectResult<usp_GetVarianceReport_Result> usp_GetVarianceReport(int? inventoryGroupId, int? companyId, int? storeId)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_GetVarianceReport_Result).Assembly);
            var inventoryGroupIdParameter = inventoryGroupId.HasValue ? new ObjectParameter("inventoryGroupId", inventoryGroupId) : new ObjectParameter("inventoryGroupId", typeof(int));
            var companyIdParameter = companyId.HasValue ? new ObjectParameter("companyId", companyId) : new ObjectParameter("companyId", typeof(int));
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("storeId", storeId) : new ObjectParameter("storeId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetVarianceReport_Result>("usp_GetVarianceReport", inventoryGroupIdParameter, companyIdParameter, storeIdParameter);
        }

        /// <summary>
        /// A company and store pair with rows mapped to usp_GunSmithBoundBook_Result.
        /// </summary>
        public virtual ObjectResult<usp_GunSmithBoundBook_Result> usp_GunSmithBoundBook(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_GunSmithBoundBook_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GunSmithBoundBook_Result>("usp_GunSmithBoundBook", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Takes no store id, only CompanyID and a StartDate and StopDate range.
        /// </summary>
        public virtual ObjectResult<usp_InventoryTurns_Result> usp_InventoryTurns(int? companyID, DateTime? startDate, DateTime? stopDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_InventoryTurns_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var stopDateParameter = stopDate.HasValue ? new ObjectParameter("StopDate", stopDate) : new ObjectParameter("StopDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_InventoryTurns_Result>("usp_InventoryTurns", companyIDParameter, startDateParameter, stopDateParameter);
        }

        /// <summary>
        /// Parameters are CompanyID, StoreID, StartDate and EndDate, named with EndDate rather than
        /// StopDate.
        /// </summary>
        public virtual ObjectResult<usp_LaneUseReport_Result> usp_LaneUseReport(int? companyID, int? storeID, DateTime? startDate, DateTime? endDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_LaneUseReport_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("EndDate", endDate) : new ObjectParameter("EndDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_LaneUseReport_Result>("usp_LaneUseReport", companyIDParameter, storeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Has no parameters; it runs usp_load_ProductVendor and returns the reported count.
        /// </summary>
        public virtual int usp_load_ProductVendor()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_load_ProductVendor");
        }

        /// <summary>
        /// A single optional VendorCatalogID, where null sends a typed null int; it returns only
        /// the count.
        /// </summary>
        public virtual int usp_load_VendorCatalogDetails(int? vendorCatalogID)
        {
            var vendorCatalogIDParameter = vendorCatalogID.HasValue ? new ObjectParameter("VendorCatalogID", vendorCatalogID) : new ObjectParameter("VendorCatalogID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_load_VendorCatalogDetails", vendorCatalogIDParameter);
        }

        /// <summary>
        /// A company and store pair with rows mapped to usp_ProductAccountingCategorySelect_Result.
        /// </summary>
        public virtual ObjectResult<usp_ProductAccountingCategorySelect_Result> usp_ProductAccountingCategorySelect(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_ProductAccountingCategorySelect_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ProductAccountingCategorySelect_Result>("usp_ProductAccountingCategorySelect", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// A company and store pair with rows mapped to usp_ProductMandatoryAttributes_Result.
        /// </summary>
        public virtual ObjectResult<usp_ProductMandatoryAttributes_Result> usp_ProductMandatoryAttributes(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_ProductMandatoryAttributes_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ProductMandatoryAttributes_Result>("usp_ProductMandatoryAttributes", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// RecCount and both dates are optional like the ids. For example, (1, 2, 10, d1, d2) sends
        /// RecCount 10. Date1 and Date2 are passed in the order given, without reordering.
        /// </summary>
        public virtual ObjectResult<usp_SelectBestCustomers_Result> usp_SelectBestCustomers(int? companyID, int? storeID, int? recCount, DateTime? date1, DateTime? date2)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_SelectBestCustomers_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var recCountParameter = recCount.HasValue ? new ObjectParameter("RecCount", recCount) : new ObjectParameter("RecCount", typeof(int));
            var date1Parameter = date1.HasValue ? new ObjectParameter("Date1", date1) : new ObjectParameter("Date1", typeof(DateTime));
            var date2Parameter = date2.HasValue ? new ObjectParameter("Date2", date2) : new ObjectParameter("Date2", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectBestCustomers_Result>("usp_SelectBestCustomers", companyIDParameter, storeIDParameter, recCountParameter, date1Parameter, date2Parameter);
        }

        /// <summary>
        /// Same five-argument shape as usp_SelectBestCustomers, running usp_SelectBestEmployees
        /// with its own result class.
        /// </summary>
        public virtual ObjectResult<usp_SelectBestEmployees_Result> usp_SelectBestEmployees(int? companyID, int? storeID, int? recCount, DateTime? date1, DateTime? date2)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_SelectBestEmployees_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var recCountParameter = recCount.HasValue ? new ObjectParameter("RecCount", recCount) : new ObjectParameter("RecCount", typeof(int));
            var date1Parameter = date1.HasValue ? new ObjectParameter("Date1", date1) : new ObjectParameter("Date1", typeof(DateTime));
            var date2Parameter = date2.HasValue ? new ObjectParameter("Date2", date2) : new ObjectParameter("Date2", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectBestEmployees_Result>("usp_SelectBestEmployees", companyIDParameter, storeIDParameter, recCountParameter, date1Parameter, date2Parameter);
        }

        /// <summary>
        /// productUPC is tested for null only: an empty string is sent as is, and null becomes a
        /// typed null string.
        /// </summary>
        public virtual ObjectResult<usp_SelectProductInfo_Result> usp_SelectProductInfo(int? companyID, int? storeID, string productUPC)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_SelectProductInfo_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var productUPCParameter = productUPC != null ? new ObjectParameter("ProductUPC", productUPC) : new ObjectParameter("ProductUPC", typeof(string));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectProductInfo_Result>("usp_SelectProductInfo", companyIDParameter, storeIDParameter, productUPCParameter);
        }

        /// <summary>
        /// Takes the same arguments as usp_SelectProductInfo but runs usp_SelectProductInfoTest and
        /// maps to its own result class.
        /// </summary>
        public virtual ObjectResult<usp_SelectProductInfoTest_Result> usp_SelectProductInfoTest(int? companyID, int? storeID, string productUPC)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_SelectProductInfoTest_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var productUPCParameter = productUPC != null ? new ObjectParameter("ProductUPC", productUPC) : new ObjectParameter("ProductUPC", typeof(string));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectProductInfoTest_Result>("usp_SelectProductInfoTest", companyIDParameter, storeIDParameter, productUPCParameter);
        }

        /// <summary>
        /// A company and store pair with rows mapped to usp_SelectRentalControl_Result.
        /// </summary>
        public virtual ObjectResult<usp_SelectRentalControl_Result> usp_SelectRentalControl(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_SelectRentalControl_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectRentalControl_Result>("usp_SelectRentalControl", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Adds an optional CustomerID after the company and store ids.
        /// </summary>
        public virtual ObjectResult<usp_SelectShooterRentals_Result> usp_SelectShooterRentals(int? companyID, int? storeID, int? customerID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_SelectShooterRentals_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var customerIDParameter = customerID.HasValue ? new ObjectParameter("CustomerID", customerID) : new ObjectParameter("CustomerID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectShooterRentals_Result>("usp_SelectShooterRentals", companyIDParameter, storeIDParameter, customerIDParameter);
        }

        /// <summary>
        /// A company and store pair with rows mapped to usp_SelectShooters_Result.
        /// </summary>
        public virtual ObjectResult<usp_SelectShooters_Result> usp_SelectShooters(int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_SelectShooters_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectShooters_Result>("usp_SelectShooters", companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// A company, store and StartDate and StopDate range with rows mapped to
        /// usp_TaxReturnSummaryForPeriod_Result.
        /// </summary>
        public virtual ObjectResult<usp_TaxReturnSummaryForPeriod_Result> usp_TaxReturnSummaryForPeriod(int? companyID, int? storeID, DateTime? startDate, DateTime? stopDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_TaxReturnSummaryForPeriod_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var stopDateParameter = stopDate.HasValue ? new ObjectParameter("StopDate", stopDate) : new ObjectParameter("StopDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_TaxReturnSummaryForPeriod_Result>("usp_TaxReturnSummaryForPeriod", companyIDParameter, storeIDParameter, startDateParameter, stopDateParameter);
        }

        /// <summary>
        /// Takes the same four parameters as usp_TaxReturnSummaryForPeriod, running
        /// usp_TaxSummaryForPeriod.
        /// </summary>
        public virtual ObjectResult<usp_TaxSummaryForPeriod_Result> usp_TaxSummaryForPeriod(int? companyID, int? storeID, DateTime? startDate, DateTime? stopDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_TaxSummaryForPeriod_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var stopDateParameter = stopDate.HasValue ? new ObjectParameter("StopDate", stopDate) : new ObjectParameter("StopDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_TaxSummaryForPeriod_Result>("usp_TaxSummaryForPeriod", companyIDParameter, storeIDParameter, startDateParameter, stopDateParameter);
        }

        /// <summary>
        /// The same four-parameter shape, running usp_TransactionDetail.
        /// </summary>
        public virtual ObjectResult<usp_TransactionDetail_Result> usp_TransactionDetail(int? companyID, int? storeID, DateTime? startDate, DateTime? stopDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(usp_TransactionDetail_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var stopDateParameter = stopDate.HasValue ? new ObjectParameter("StopDate", stopDate) : new ObjectParameter("StopDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_TransactionDetail_Result>("usp_TransactionDetail", companyIDParameter, storeIDParameter, startDateParameter, stopDateParameter);
        }

        /// <summary>
        /// Takes the same arguments as getAPPosting minus salesOrderId, running the import
        /// getAPPosting1 and returning only its count.
        /// </summary>
        public virtual int getAPPosting1(DateTime? startDate, DateTime? endDate, int? storeId, int? vendorInvoiceId, byte? returnSet)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var storeIdParameter = storeId.HasValue ? new ObjectParameter("StoreId", storeId) : new ObjectParameter("StoreId", typeof(int));
            var vendorInvoiceIdParameter = vendorInvoiceId.HasValue ? new ObjectParameter("VendorInvoiceId", vendorInvoiceId) : new ObjectParameter("VendorInvoiceId", typeof(int));
            var returnSetParameter = returnSet.HasValue ? new ObjectParameter("ReturnSet", returnSet) : new ObjectParameter("ReturnSet", typeof(byte));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getAPPosting1", startDateParameter, endDateParameter, storeIdParameter, vendorInvoiceIdParameter, returnSetParameter);
        }

        /// <summary>
        /// Takes only a date range, and either end may be null; rows map to getAtfUsedGuns_Result.
        /// </summary>
        public virtual ObjectResult<getAtfUsedGuns_Result> getAtfUsedGuns(DateTime? startDate, DateTime? endDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getAtfUsedGuns_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getAtfUsedGuns_Result>("getAtfUsedGuns", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Has no parameters; it runs getAutoOrderReportItems and returns the reported count, not
        /// report rows.
        /// </summary>
        public virtual int getAutoOrderReportItems()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getAutoOrderReportItems");
        }

        /// <summary>
        /// A date range for an int-returning import, where a null start or end is sent as a typed
        /// null date.
        /// </summary>
        public virtual int getCustomerItemTransaction(DateTime? startDate, DateTime? endDate)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getCustomerItemTransaction", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A date-range count call shaped like getCustomerItemTransaction, running
        /// getEmployeeTransactionsByDate.
        /// </summary>
        public virtual int getEmployeeTransactionsByDate(DateTime? startDate, DateTime? endDate)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getEmployeeTransactionsByDate", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A date range with rows mapped to getGlPaidOut_Result, loaded after the metadata step.
        /// </summary>
        public virtual ObjectResult<getGlPaidOut_Result> getGlPaidOut(DateTime? startDate, DateTime? endDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getGlPaidOut_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getGlPaidOut_Result>("getGlPaidOut", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A date-range count call; compare getGlPostingPaymentTypes, which returns rows for the
        /// same pair of dates.
        /// </summary>
        public virtual int getGlPosting(DateTime? startDate, DateTime? endDate)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getGlPosting", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// The same date-range count shape, running getGlPostingAccounts.
        /// </summary>
        public virtual int getGlPostingAccounts(DateTime? startDate, DateTime? endDate)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getGlPostingAccounts", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A date range with rows mapped to getGlPostingPaymentTypes_Result.
        /// </summary>
        public virtual ObjectResult<getGlPostingPaymentTypes_Result> getGlPostingPaymentTypes(DateTime? startDate, DateTime? endDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getGlPostingPaymentTypes_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getGlPostingPaymentTypes_Result>("getGlPostingPaymentTypes", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A date-range count call running getSalesBySalesAssociate.
        /// </summary>
        public virtual int getSalesBySalesAssociate(DateTime? startDate, DateTime? endDate)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getSalesBySalesAssociate", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A date-range count call running getSalesItem.
        /// </summary>
        public virtual int getSalesItem(DateTime? startDate, DateTime? endDate)
        {
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getSalesItem", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A single optional CompanyID with rows mapped to getSerialNumber_Result.
        /// </summary>
        public virtual ObjectResult<getSerialNumber_Result> getSerialNumber(int? companyID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getSerialNumber_Result).Assembly);
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getSerialNumber_Result>("getSerialNumber", companyIDParameter);
        }

        /// <summary>
        /// A date range with rows mapped to getSuspendedTransactions_Result.
        /// </summary>
        public virtual ObjectResult<getSuspendedTransactions_Result> getSuspendedTransactions(DateTime? startDate, DateTime? endDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getSuspendedTransactions_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getSuspendedTransactions_Result>("getSuspendedTransactions", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// A date range with rows mapped to getVendorPurchase_Result.
        /// </summary>
        public virtual ObjectResult<getVendorPurchase_Result> getVendorPurchase(DateTime? startDate, DateTime? endDate)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getVendorPurchase_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getVendorPurchase_Result>("getVendorPurchase", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// The import name keeps the spelling Foriegn. The method can be renamed freely, but the
        /// string must match the model.
        /// </summary>
        public virtual int DropForiegnKeys(int? objectId)
        {
            var objectIdParameter = objectId.HasValue ? new ObjectParameter("objectId", objectId) : new ObjectParameter("objectId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DropForiegnKeys", objectIdParameter);
        }

        /// <summary>
        /// tableName is tested for null only, so an empty name is sent as is.
        /// </summary>
        public virtual int DropPrimaryKeyIfDifferentName(string tableName)
        {
            var tableNameParameter = tableName != null ? new ObjectParameter("TableName", tableName) : new ObjectParameter("TableName", typeof(string));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DropPrimaryKeyIfDifferentName", tableNameParameter);
        }

        /// <summary>
        /// A single optional objectId, where null sends a typed null int; it returns only the
        /// count.
        /// </summary>
        public virtual int DropTableDefaults(int? objectId)
        {
            var objectIdParameter = objectId.HasValue ? new ObjectParameter("objectId", objectId) : new ObjectParameter("objectId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DropTableDefaults", objectIdParameter);
        }

        /// <summary>
        /// Same objectId parameter as DropForiegnKeys, but it returns rows mapped to
        /// getForiegnKeys_Result.
        /// </summary>
        public virtual ObjectResult<getForiegnKeys_Result> getForiegnKeys(int? objectId)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getForiegnKeys_Result).Assembly);
            var objectIdParameter = objectId.HasValue ? new ObjectParameter("objectId", objectId) : new ObjectParameter("objectId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getForiegnKeys_Result>("getForiegnKeys", objectIdParameter);
        }

        /// <summary>
        /// A single optional curDate, where null sends a typed null date; insDepositPaymentType1
        /// runs a separate import with the same parameter.
        /// </summary>
        public virtual int insDepositPaymentType(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("insDepositPaymentType", curDateParameter);
        }

        /// <summary>
        /// Has no parameters; it runs insInitialKeyValueStoreInfo and returns the reported count.
        /// </summary>
        public virtual int insInitialKeyValueStoreInfo()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("insInitialKeyValueStoreInfo");
        }

        /// <summary>
        /// Same curDate shape as insDepositPaymentType, running insRestockingFees.
        /// </summary>
        public virtual int insRestockingFees(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("insRestockingFees", curDateParameter);
        }

        /// <summary>
        /// Same curDate shape, running insUserDefinedType.
        /// </summary>
        public virtual int insUserDefinedType(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("insUserDefinedType", curDateParameter);
        }

        /// <summary>
        /// Same curDate shape, running mrgPrinters.
        /// </summary>
        public virtual int mrgPrinters(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("mrgPrinters", curDateParameter);
        }

        /// <summary>
        /// Same curDate shape, running mrgRoles.
        /// </summary>
        public virtual int mrgRoles(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("mrgRoles", curDateParameter);
        }

        /// <summary>
        /// Same curDate shape, running updDefaultEmptyCountryField.
        /// </summary>
        public virtual int updDefaultEmptyCountryField(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("updDefaultEmptyCountryField", curDateParameter);
        }

        /// <summary>
        /// Same curDate shape, running updFirearmTypes.
        /// </summary>
        public virtual int updFirearmTypes(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("updFirearmTypes", curDateParameter);
        }

        /// <summary>
        /// Same curDate shape, running updPqohVoh.
        /// </summary>
        public virtual int updPqohVoh(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("updPqohVoh", curDateParameter);
        }

        /// <summary>
        /// Same single date as getSalesByDepartment, but rows map to getSalesByDepartment1_Result
        /// from a separate import.
        /// </summary>
        public virtual ObjectResult<getSalesByDepartment1_Result> getSalesByDepartment1(DateTime? date)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(getSalesByDepartment1_Result).Assembly);
            var dateParameter = date.HasValue ? new ObjectParameter("date", date) : new ObjectParameter("date", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getSalesByDepartment1_Result>("getSalesByDepartment1", dateParameter);
        }

        /// <summary>
        /// Parameterless count call for a separate import named
        /// UpdateProductAverageCostValueOnHand1.
        /// </summary>
        public virtual int UpdateProductAverageCostValueOnHand1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateProductAverageCostValueOnHand1");
        }

        /// <summary>
        /// Unlike the other Daily wrappers, its date parameter strings are StartDate and EndDate
        /// with capitals, and they must match the model's names.
        /// </summary>
        public virtual ObjectResult<DailyGiftCardPurchases_Result> DailyGiftCardPurchases(DateTime? startDate, DateTime? endDate, int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(DailyGiftCardPurchases_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("StartDate", startDate) : new ObjectParameter("StartDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("EndDate", endDate) : new ObjectParameter("EndDate", typeof(DateTime));
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailyGiftCardPurchases_Result>("DailyGiftCardPurchases", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// The daily four-parameter shape with lower-case date names, with rows mapped to
        /// DailyPaidOutChecks_Result.
        /// </summary>
        public virtual ObjectResult<DailyPaidOutChecks_Result> DailyPaidOutChecks(DateTime? startDate, DateTime? endDate, int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(DailyPaidOutChecks_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailyPaidOutChecks_Result>("DailyPaidOutChecks", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// The same daily shape, with rows mapped to DailySpecialOrdersCompleted_Result.
        /// </summary>
        public virtual ObjectResult<DailySpecialOrdersCompleted_Result> DailySpecialOrdersCompleted(DateTime? startDate, DateTime? endDate, int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(DailySpecialOrdersCompleted_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailySpecialOrdersCompleted_Result>("DailySpecialOrdersCompleted", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// The same daily shape, with rows mapped to DailySpecialOrdersPayments_Result.
        /// </summary>
        public virtual ObjectResult<DailySpecialOrdersPayments_Result> DailySpecialOrdersPayments(DateTime? startDate, DateTime? endDate, int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(DailySpecialOrdersPayments_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailySpecialOrdersPayments_Result>("DailySpecialOrdersPayments", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// The same daily shape, with rows mapped to DailyUsedGunCredit_Result.
        /// </summary>
        public virtual ObjectResult<DailyUsedGunCredit_Result> DailyUsedGunCredit(DateTime? startDate, DateTime? endDate, int? companyID, int? storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(DailyUsedGunCredit_Result).Assembly);
            var startDateParameter = startDate.HasValue ? new ObjectParameter("startDate", startDate) : new ObjectParameter("startDate", typeof(DateTime));
            var endDateParameter = endDate.HasValue ? new ObjectParameter("endDate", endDate) : new ObjectParameter("endDate", typeof(DateTime));
            var companyIDParameter = companyID.HasValue ? new ObjectParameter("CompanyID", companyID) : new ObjectParameter("CompanyID", typeof(int));
            var storeIDParameter = storeID.HasValue ? new ObjectParameter("StoreID", storeID) : new ObjectParameter("StoreID", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailyUsedGunCredit_Result>("DailyUsedGunCredit", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Takes the same curDate as insDepositPaymentType but runs the separately named import
        /// insDepositPaymentType1.
        /// </summary>
        public virtual int insDepositPaymentType1(DateTime? curDate)
        {
            var curDateParameter = curDate.HasValue ? new ObjectParameter("curDate", curDate) : new ObjectParameter("curDate", typeof(DateTime));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("insDepositPaymentType1", curDateParameter);
        }
    }
}
