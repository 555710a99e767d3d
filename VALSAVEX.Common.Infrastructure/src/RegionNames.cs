/*
 * Holds the fixed set of text keys under which screen areas are named, so that code that declares
 * an area and code that places content into it can share one field instead of repeating the
 * literal. Each field is a public static string that is neither readonly nor const. Its value is
 * therefore read at run time, and any assignment to it changes the key seen by every later reader.
 * The class has no methods and keeps no state beyond these strings.
 */
namespace VALSAVEX.Common.Infrastructure
{
    /// <summary>
    /// The value of each field is the key that gets matched, not the field's name. Renaming a field
    /// leaves the key unchanged, while editing a value changes which area the field refers to.
    /// </summary>
    public static class RegionNames
    {
        /// <summary>
        /// Most fields carry a value equal to their own name, as these first ones do. Where the two
        /// differ, the value is what counts.
        /// </summary>
        public static string RibbonRegion = "RibbonRegion";
        public static string WorkspaceRegion = "WorkspaceRegion";
        public static string CustomerAdminWorkspaceContent = "CustomerAdminWorkspaceContent";
        public static string CustomerInfoSubitems = "CustomerInfoSubitems";
        public static string PersonnelWorkspaceContent = "PersonnelWorkspaceContent";
        public static string PurchasingWorkspaceContent = "PurchasingWorkspaceContent";
        public static string GunsmithWorkspaceContent = "GunsmithWorkspaceContent";
        public static string FacilitiesWorkspaceContent = "FacilitiesWorkspaceContent";
        public static string WorkOrdersWorkspaceContent = "WorkOrdersWorkspaceContent";
        public static string ReceivingWorkspaceContent = "ReceivingWorkspaceContent";
        public static string SetupWorkspaceContent = "SetupWorkspaceContent";
        /// <summary>
        /// From here on, several fields end in Content while their values do not. For example,
        /// SalesOrderViewsContent holds "SalesOrderViews", so any place that names this area by a
        /// literal must use that value.
        /// </summary>
        public static string SalesOrderViewsContent = "SalesOrderViews";
        public static string GunsmithWorkOrderViewsContent = "GunsmithWorkOrderViews";
        public static string GunsmithWorkOrderHistoryViewsContent = "GunsmithWorkOrderHistoryViews";
        public static string ClassMaintenanceViewsContent = "ClassMaintenanceViews";
        public static string CustomerSalesOrderViewsContent = "CustomerSalesOrderViews";
        public static string SalesOrderHistoryViewsContent = "SalesOrderHistoryViews";
        public static string TransferOutViewsContent = "TransferOutViews";
        public static string TransferOutHistoryViewsContent = "TransferOutHistoryViews";
        /// <summary>
        /// These two values read "CentalizedPurchaseOrderViews" and
        /// "CentalizedPurchaseOrderHistoryViews", spelled differently from the field names. That
        /// exact text is the key.
        /// </summary>
        public static string CentralizedPurchaseOrderViewsContent = "CentalizedPurchaseOrderViews";
        public static string CentralizedPurchaseOrderHistoryViewsContent = "CentalizedPurchaseOrderHistoryViews";
        public static string EducationWorkspaceContentRegion = "EducationWorkspaceContentRegion";
        public static string MembershipWorkspaceContentRegion = "MembershipWorkspaceContentRegion";
        public static string PricingWorkspaceContentRegion = "PricingWorkspaceContentRegion";
        public static string ShippingWorkspaceContentRegion = "ShippingWorkspaceContentRegion";
        public static string ReportsWorkspaceContentRegion = "ReportsWorkspaceContentRegion";
        public static string RentalsWorkspaceContent = "RentalsWorkspaceContent";
        public static string RangeWorkspaceContentRegion = "RangeWorkspaceContentRegion";
        public static string POSManagementWorkspaceContent = "POSManagementWorkspaceContent";
        public static string MultiStoreWorkspaceContentRegion = "MultiStoreWorkspaceContentRegion";
        public static string FirearmsWorkspaceContentRegion = "FirearmsWorkspaceContentRegion";
        public static string CloudWorkspaceContentRegion = "CloudWorkspaceContentRegion";
        public static string ManufacturingBoundBookWorkspaceContentRegion = "ManufacturingBoundBookWorkspaceContentRegion";
        public static string CaseQuantitiesViewsContent = "CaseQuantitiesViews";
        public static string InventoryStocktakingViewsContent = "InventoryStocktakingViews";
        public static string List4473AllViewsContent = "List4473AllViewsContent";
        public static string List4473AuditReportViewsContent = "List4473AuditReportViewsContent";
        public static string AccountingWorkspaceContentRegion = "AccountingWorkspaceContentRegion";
        /// <summary>
        /// The AC-prefixed fields that start here, together with ACSyncTaskRegion and
        /// ACSyncOverviewRegion near the end, use values identical to their names, with one
        /// exception below.
        /// </summary>
        public static string ACSetupWizardJumpToNavRegion = "ACSetupWizardJumpToNavRegion";
        public static string ACSetupWizardStepRegion = "ACSetupWizardStepRegion";
        public static string ACSetupWizardNavButtonRegion = "ACSetupWizardNavButtonRegion";
        public static string ACOverviewRegion = "ACOverviewRegion";
        public static string ACCategoriesSetupRegion = "ACCategoriesSetupRegion";
        public static string ACPostEntriesListRegion = "ACPostEntriesListRegion";
        public static string ACFormLayoutRegion = "ACFormLayoutRegion";
        public static string ACPostEntriesFormRegion = "ACPostEntriesFormRegion";
        public static string ACPostEntriesNavButtonRegion = "ACPostEntriesNavButtonRegion";
        public static string ACPostEntriesOverviewRegion = "ACPostEntriesOverviewRegion";
        /// <summary>
        /// The value uses "Ac" in mixed case while the field name uses "AC". The key is this exact
        /// text, "AcPeriodSelectorRegion".
        /// </summary>
        public static string ACPeriodSelectorRegion = "AcPeriodSelectorRegion";
        public static string ACEntrySelectorRegion = "ACEntrySelectorRegion";
        public static string InventoryWorkspaceContentRegion = "InventoryWorkspaceContentRegion";
        public static string InventoryProductMaintenanceLeftVerticalRegion = "InventoryProductMaintenanceLeftVerticalRegion";
        public static string InventoryProductMaintenanceRightVerticalRegion = "InventoryProductMaintenanceRightVerticalRegion";
        public static string InventoryStockTakingLeftVerticalRegion = "InventoryStockTakingLeftVerticalRegion";
        public static string InventoryStockTakingRightVerticalRegion = "InventoryStockTakingRightVerticalRegion";
        /// <summary>
        /// This is a separate key from ReceivingWorkspaceContent declared earlier. The two values
        /// differ by the Region suffix.
        /// </summary>
        public static string ReceivingWorkspaceContentRegion = "ReceivingWorkspaceContentRegion";
        public static string ReceivingWSRegion = "ReceivingWSRegion";
        public static string ReceivePOTopRightRegion = "ReceivePOTopRightRegion";
        public static string ReceivePOBotRegion = "ReceivePOBotRegion";
        public static string ReceivePOTopLeftRegion = "ReceivePOTopLeftRegion";
        public static string ReceivingHistoryRegion = "ReceivingHistoryRegion";
        public static string InvoiceHistoryBotRegion = "InvoiceHistoryBotRegion";
        public static string ReceivingDetailsHistoryBotRegion = "ReceivingDetailsHistoryBotRegion";
        public static string EnterInvoiceTopRightRegion = "EnterInvoiceTopRightRegion";
        public static string EnterInvoiceBotRegion = "EnterInvoiceBotRegion";
        public static string EnterInvoiceTopLeftRegion = "EnterInvoiceTopLeftRegion";
        public static string ReceiveByInvoiceTopRightRegion = "ReceiveByInvoiceTopRightRegion";
        public static string ReceiveByInvoiceBotRegion = "ReceiveByInvoiceBotRegion";
        public static string ReceiveByInvoiceTopLeftRegion = "ReceiveByInvoiceTopLeftRegion";
        public static string VendorReturnsTopRightRegion = "VendorReturnsTopRightRegion";
        public static string VendorReturnsTopLeftRegion = "VendorReturnsTopLeftRegion";
        public static string VendorReturnsBotRegion = "VendorReturnsBotRegion";
        public static string ACSyncTaskRegion = "ACSyncTaskRegion";
        public static string ACSyncOverviewRegion = "ACSyncOverviewRegion";
        /// <summary>
        /// This key is distinct from the ReceivePOTop and ReceivePOBot keys above, which share its
        /// prefix but hold separate values.
        /// </summary>
        public static string ReceivePORegion = "ReceivePORegion";
    }
}
