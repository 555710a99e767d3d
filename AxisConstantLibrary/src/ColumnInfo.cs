/*
 * Declares one static class whose members are all public string constants holding display text for
 * column headers, with many headers followed by a partner whose name ends in Hover and holds
 * longer hover text for the same column. There are no methods, no mutable state and no required
 * call order; callers just read the values. C# copies the value of a const into every assembly
 * that uses it at compile time, so changing a value here only reaches other projects once they are
 * rebuilt. Several constants hold identical text, so a displayed string cannot be traced back to a
 * single member.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace AxisConstantLibrary
{
    #region SSRS ColumnInfo Header and Tooltip Names
    /// <summary>
    /// Stores SSRS Column Names and Hover Tooltip to reduce spelling errors
    /// </summary>
    public static class ColumnInfo
    {
        #region Grid Columns
        /// <summary>
        /// Members follow one naming pattern: the base name holds the short header and the same
        /// name plus Hover holds its hover text. Here both values are the same word, so the hover
        /// repeats the header. The pairing exists only in the names: nothing in the class links a
        /// header to its Hover partner, and some headers have no partner at all.
        /// </summary>
        public const string Active = "Active";
        public const string ActiveHover = "Active";

        /// <summary>
        /// FileName is one of the headers with no Hover partner. Code that expects a hover for
        /// every header would find none to use here.
        /// </summary>
        public const string FileName = "File Name";

        public const string AutoOrder = "Auto Order";
        public const string AutoOrderHover = "Auto Order";

        /// <summary>
        /// The member name and the displayed text differ: QtyCommitted shows only "Committed".
        /// Searching the code base for the visible text will not find the member name.
        /// </summary>
        public const string QtyCommitted = "Committed";
        public const string QtyCommittedHover = "Committed";

        /// <summary>
        /// StoreId and StoreID (further down) are distinct members, because C# identifiers are case
        /// sensitive, yet both hold "Store ID". Using both as case labels in one switch would be a
        /// compile-time duplicate-label error. Editing one leaves the other unchanged.
        /// </summary>
        public const string StoreId = "Store ID";

        public const string StoreName = "Store Name";
        public const string StoreNameHover = "Store Name";

        /// <summary>
        /// The header uses the short "#" form while the hover spells out "Number". The same
        /// short-header and full-hover pairing recurs for TRX #, MFG #, Log #, Order # and PO #.
        /// </summary>
        public const string StoreNumber = "Store #";
        public const string StoreNumberHover = "Store Number";

        public const string Store = "Store";

        public const string MachineName = "Machine Name";
        /// <summary>
        /// Unlike most pairs, this hover does not restate the header. It describes the machine from
        /// which the update originated, so the header text alone does not convey what the column
        /// holds.
        /// </summary>
        public const string MachineNameHover = "Machine Update Originated";

        public const string LogicalName = "Logical Name";

        /// <summary>
        /// This value has no space between the words, unlike "Store ID", "Customer ID" and the
        /// other ID headers. Exact-text comparisons must match it character for character.
        /// </summary>
        public const string ProductId = "ProductID";

        public const string AcquisitionDate = "Acquisition Date";
        public const string AcquisitionDateHover = "Acquisition Date";

        public const string SoldPrice = "Sold Price";
        public const string SoldPriceHover = "Price charged for the item";

        public const string Date = "Date";

        public const string DateEntered = "Date Entered";

        public const string DateCompleted = "Date Completed";
        /// <summary>
        /// The header DateCompleted is generic, but its only hover is specific to work orders. One
        /// header text can serve several screens while the hover carries the context, a pattern
        /// that repeats for DateCreated, Completed and DateDelivered further down.
        /// </summary>
        public const string WorkOrderDateCompletedHover = "Work Order Date Completed";

        public const string DateVoided = "Date Voided";

        /// <summary>
        /// These hover constants have no header of matching base name. Choosing which header (Date,
        /// Time or another) each one accompanies is left entirely to the caller.
        /// </summary>
        public const string DateOfExceptionHover = "Date of the Exception";
        public const string DateOfSaleHover = "Date of the Sale";
        public const string DateOfVoidHover = "Date of the Void";
        public const string UpdateDateHover = "Update Date";
        public const string LaneDateHover = "Date of Check In Time";

        public const string Time = "Time";

        public const string TimeVoided = "Time Voided";

        public const string TimeOfExceptionHover = "Time of the Exception";
        public const string TimeOfSaleHover = "Time of the Sale";
        public const string TimeOfVoidHover = "Time of the Void";
        public const string UpdateTimeHover = "Update Time";

        public const string Register = "Register";
        /// <summary>
        /// The hover includes a parenthetical, so it is longer than the header. Where the hover is
        /// shown has no bearing on the stored value.
        /// </summary>
        public const string RegisterHover = "Register Name (Logicial Machine Name)";

        public const string TRXNumber = "TRX #";
        public const string TRXNumberHover = "Transaction Number";

        public const string TRXSales = "TRX Sales";
        public const string TRXSalesHover = "Transaction Sales";

        public const string TRXType = "TRX Type";
        /// <summary>
        /// The "i.e." list inside the hover is literal display text. Nothing here enumerates or
        /// checks the actual transaction types, so adding a new type does not change this string.
        /// </summary>
        public const string TRXTypeHover = "Transaction Type (i.e. Sale, Return, etc.)";

        public const string ItemDescription = "Item Description";
        public const string ItemDescriptionHover = "Item Description";

        public const string ItemNumber = "Item Number";
        public const string ItemNumberHover = "Item Number";

        public const string ReceiptDescription = "Receipt Description";
        public const string ReceiptDescriptionHover = "Receipt Description";

        public const string Department = "Department";
        public const string DepartmentHover = "Department Attribute Descriptor";

        public const string Manufacturer = "Manufacturer";
        public const string ManufacturerHover = "Manufacturer Attribute Descriptor";
        /// <summary>
        /// This is a second hover for the single Manufacturer header, meant for a firearm context.
        /// The generic ManufacturerHover above stays the default partner by name.
        /// </summary>
        public const string FirearmManufacturerHover = "Firearm Manufacturer";

        public const string ManufacturerImporter = "Manufacturer/Importer";
        public const string ManufacturerImporterHover = "Manufacturer and/or Importer";

        public const string MFGNumber = "MFG #";
        public const string MFGNumberHover = "Manufacturer Reference Number";

        public const string Item = "Item";
        public const string ItemHover = "Item Attribute Descriptor";

        public const string UPC = "UPC";
        public const string UPCHover = "Product UPC";

        public const string RetailPrice = "Retail Price";
        public const string RetailPriceHover = "Current Retail Price";

        public const string RetailPriceExtended = "Ext Retail Price";
        public const string RetailPriceExtendedHover = "Extended Retail Price";

        public const string PendingRetailPrice = "Pending Retail Price";
        public const string PendingRetailPriceHover = "Pending Retail Price";

        public const string TaxAmt = "Tax Amt";
        public const string TaxAmtHover = "Tax Amount";

        public const string Discounts = "Discounts";
        /// <summary>
        /// DiscountsHover and DiscountTypeHover list nearly the same examples, but with different
        /// wording ("Sales Events" versus "Sale"). They are independent strings, so editing one
        /// does not update the other.
        /// </summary>
        public const string DiscountsHover = "Discount Amount (i.e. Manual Override, Sales Events, Membership, etc.)";

        public const string DiscountType = "Discount Type";
        public const string DiscountTypeHover = "Type of Discount (i.e. Manual Override, Sale, Membership, etc.)";

        public const string AvgCost = "Avg Cost";
        public const string AvgCostHover = "Current Average Cost";

        /// <summary>
        /// Cost holds "Cost", and FirearmCost further down holds the same text. Each has its own
        /// hover (ConsignmentCostHover and FirearmCostHover) to tell the contexts apart.
        /// </summary>
        public const string Cost = "Cost";
        public const string ConsignmentCostHover = "Cost of Consigned Firearm";

        public const string CatalogCost = "Catalog Cost";
        public const string CatalogCostHover = "Cost of Product from Vendor Catalog";

        public const string AvgCostExtended = "Ext Avg Cost";
        public const string AvgCostExtendedHover = "Extended Average Cost";

        public const string ExtCost = "Ext Cost";
        public const string ExtCostHover = "Extended Cost";

        public const string LastCost = "Last Cost";
        public const string LastCostHover = "Current Last Cost";

        public const string LastCostExtended = "Ext Last Cost";
        public const string LastCostExtendedHover = "Extended Last Cost";

        public const string PriceChargedExtended = "Ext Sale Price";
        public const string PriceChargedExtendedHover = "Extended Sale Price";

        /// <summary>
        /// COGS and COGSAmount (further down) both hold "COGS". The hovers differ: this one
        /// describes average cost at the time of sale, while SalesOrderDetailViewCOGSAmountHover
        /// just repeats "COGS".
        /// </summary>
        public const string COGS = "COGS";
        public const string COGSHover = "Avg Cost of the Goods Sold at the time of sale";

        /// <summary>
        /// The "\n" escape puts a line-feed character into the value, so the header is "Prior
        /// Month", a space, a line break, a space, then "COGS". Any exact-text comparison or lookup
        /// against this header must include the newline and both spaces.
        /// </summary>
        public const string PMCOGS = "Prior Month \n COGS";
        public const string PMCOGSHover = "Prior Month Avg Cost of Goods Sold at the time of sale";

        public const string GPDollar = "GP $";
        /// <summary>
        /// The three GP $ hovers describe different formulas for different grids. As a worked
        /// example of the transaction form, a Sold Price of 50 with COGS of 30 gives GP $ 20. The
        /// items-sold form uses Total Sales instead of Sold Price.
        /// </summary>
        public const string GPDollarTransactionHover = "GP $ = Sold Price minus COGS";
        public const string GPDollarItemsSoldHover = "GP $ = Total Sales minus COGS";
        /// <summary>
        /// In the value-on-hand form, a Retail Price of 25 with an Avg Cost of 15 gives GP $ 10.
        /// The matching GP % hover below then gives 10 divided by 25, which is 40%.
        /// </summary>
        public const string GPDollarValueOnHandHover = "GP $ = Retail Price minus Avg Cost";

        public const string PMGPDollar = "Prior Month \n GP $";
        public const string PMGPDollarHover = "Prior Month GP $ = Prior Month Total Sales minus Prior Month COGS";

        public const string GPPercent = "GP %";
        /// <summary>
        /// Following the transaction GP % hover, GP $ 20 divided by a Sold Price of 50 gives 40%.
        /// The text states the ratio only; it says nothing about rounding or about how a zero Sold
        /// Price is handled.
        /// </summary>
        public const string GPPercentTransactionHover = "GP % = GP $ divided by Sold Price";
        public const string GPPercentItemsSoldHover = "GP % = GP $ divided by Total Sales";
        public const string GPPercentValueOnHandHover = "GP % = GP $ divided by Retail Price";
        /// <summary>
        /// This variant writes the formula inline. For example, a Sale Price of 80 and an Avg Cost
        /// of 60 give (80 - 60) / 80, which is 25%.
        /// </summary>
        public const string GPPercentSalesOrderItemsHover = "GP % = (Sale Price - Avg Cost)/Sale Price";

        public const string PMGPPercent = "Prior Month \n GP %";
        /// <summary>
        /// Unlike the headers, the prior-month hovers contain no line break. As an example, Prior
        /// Month GP $ of 3,000 on Prior Month Total Sales of 12,000 gives 25%.
        /// </summary>
        public const string PMGPPercentHover = "Prior Month GP % = Prior Month GP $ divided by Prior Month Total Sales";

        /// <summary>
        /// The header breaks over two lines. The hover defines GMROI as GP$ divided by Avg VoH over
        /// the trailing twelve months: for example, GP$ of 12,000 against an Avg VoH of 40,000
        /// gives 0.3.
        /// </summary>
        public const string GMROI = "GMROI \n (TTM)";
        public const string GMROIHover = "Gross Margin Return On Investment (GMROI) = GP$ divided by Avg VoH based on Trailing Twelve Months (TTM) data";

        public const string LastSoldDate = "Last Sold Date";
        public const string LastSoldDateHover = "Date Item was Last Sold";

        public const string CustomerId = "Customer ID";
        public const string CustomerIdHover = "Customer ID from the Customer Record";

        public const string AliasId = "Alias ID";
        public const string AliasIdHover = "Customer's Alias ID";

        public const string LastName = "Last Name";

        /// <summary>
        /// CCLastName is a separate header for the name on a card, while CCCustomerLastNameHover
        /// below is a hover for the shared CustomerLastName header. Both exist, so either pairing
        /// may apply.
        /// </summary>
        public const string CCLastName = "CC Last Name";

        /// <summary>
        /// One header carries four alternative hovers, for a customer, the name on a card, an
        /// employee and a vendor contact. The caller picks the hover that fits the grid.
        /// </summary>
        public const string CustomerLastName = "Customer Last Name";
        public const string CustomerLastNameHover = "Customer's Last Name";
        public const string CCCustomerLastNameHover = "Last Name on Card";
        public const string EmployeeLastNameHover = "Employee's Last Name";
        public const string VendorContactLastNameHover = "Vendor Contact's Last Name";

         public const string CustomerBirthDateOfMonth = "Customer Birth Day of Month";

        public const string FirstName = "First Name";

        public const string CCFirstName = "CC First Name";

        public const string CustomerFirstName = "Customer First Name";
        public const string CustomerFirstNameHover = "Customer's First Name";
        public const string CCCustomerFirstNameHover = "First Name on Card";
        public const string EmployeeFirstNameHover = "Employee's First Name";
        public const string VendorContactFirstNameHover = "Vendor Contact's First Name";

        public const string MiddleName = "Middle Name";
        public const string CustomerMiddleNameHover = "Customer's Middle Name";
        public const string EmployeeMiddleNameHover = "Employee's Middle Name";

        public const string Prefix = "Prefix";
        /// <summary>
        /// CustomerPrefix, and CustomerSuffix below, hold hover-style text but do not end in Hover.
        /// Code that finds hover text by the Hover suffix in the member name would miss them.
        /// </summary>
        public const string CustomerPrefix = "Customer's Prefix";

        public const string Suffix = "Suffix";
        public const string CustomerSuffix = "Customer's Suffix";

        /// <summary>
        /// Address, Address1 and Address2 are bare headers. The entity-specific hovers that follow
        /// (customer, employee, class location, vendor, vendor contact) supply the context.
        /// </summary>
        public const string Address = "Address";

        public const string Address1 = "Address 1";

        public const string Address2 = "Address 2";

        public const string CustomerAddressHover = "Customer's Street Address";
        public const string CustomerAddress1Hover = "Customer's Street Address 1";
        public const string CustomerAddress2Hover = "Customer's Street Address 2";
        public const string EmployeeAddressHover = "Employee's Street Address";
        public const string ClassAddressHover = "Address of Class Location";
        public const string VendorAddressHover = "Vendor's Address";
        public const string VendorContactAddressHover = "Vendor Contact's Address";

        public const string City = "City";

        /// <summary>
        /// CustomerName holds the same text as CustomerLastFirst further down. Both render
        /// identically, so the header alone cannot show which one a grid used.
        /// </summary>
        public const string CustomerName = "Customer Name";

        public const string CustomerCityHover = "Customer's City";
        public const string EmployeeCityHover = "Employee's City";
        public const string ClassCityHover = "City of Class Location";
        public const string VendorCityHover = "Vendor's City";
        public const string VendorContactCityHover = "Vendor Contact's City";

        public const string State = "State";
        public const string CustomerStateHover = "Customer's State";
        public const string EmployeeStateHover = "Employee's State";
        public const string ClassStateHover = "State of Class Location";
        public const string VendorStateHover = "Vendor's State";
        public const string VendorContactStateHover = "Vendor Contact's State";

        public const string Zip = "Zip";
        public const string CustomerZipHover = "Customer's Zipcode";
        public const string EmployeeZipHover = "Employee's Zipcode";
        public const string ClassZipHover = "Zipcode of Class Location";
        public const string VendorZipHover = "Vendor's Zip";
        public const string VendorContactZipHover = "Vendor Contact's Zip";

        /// <summary>
        /// Date and time of the last web registration are separate columns, each with a hover
        /// identical to its header.
        /// </summary>
        public const string LastWebRegistrationDate = "Last Web Registration Date";
        public const string LastWebRegistrationDateHover = "Last Web Registration Date";

        public const string LastWebRegistrationTime = "Last Web Registration Time";
        public const string LastWebRegistrationTimeHover = "Last Web Registration Time";

        public const string County = "County";
        public const string CustomerCountyHover = "Customer's County";
        public const string EmployeeCountyHover = "Employee's County";

        public const string Country = "Country";
        public const string CustomerCountryHover = "Customer's Country";
        public const string EmployeeCountryHover = "Employee's Country";

        public const string Phone = "Phone";
        public const string CustomerPhoneHover = "Customer's Phone Number";
        public const string EmployeePhoneHover = "Employee's Phone Number";
        public const string ClassPhoneHover = "Phone of Class Location";
        public const string VendorPhoneHover = "Vendor's Phone Number";
        public const string VendorContactPhoneHover = "Vendor Contact's Phone Number";

        public const string Email = "Email";
        public const string CustomerEmailHover = "Customer's Email";
        public const string EmployeeEmailHover = "Employee's Email";
        /// <summary>
        /// CashReportEmployeeHover sits among the email hovers but describes the employee assigned
        /// to a drawer. Where a const appears inside the class has no effect on how it can be used.
        /// </summary>
        public const string CashReportEmployeeHover = "Employee Assigned to Drawer";
        public const string VendorEmailHover = "Vendor's Email";
        public const string VendorContactEmailHover = "Vendor Contact's Email";
        /// <summary>
        /// PreferredEmail and EmailType have no Hover partners.
        /// </summary>
        public const string PreferredEmail = "Preferred Email";
        public const string EmailType = "Email Type";

        /// <summary>
        /// CustomerMergePrimary holds "Primary", as does MergePurchaseOrderPrimary further down.
        /// The two are told apart only by their hovers.
        /// </summary>
        public const string CustomerMergePrimary = "Primary";
        public const string CustomerMergePrimaryHover = "Primary Customer";

        public const string CustomerMergeDuplicate = "Duplicate";
        public const string CustomerMergeDuplicateHover = "Duplicate Customer";

        public const string CustomerMergeNotDuplicate = "Not Duplicate";
        public const string CustomerMergeNotDuplicateHover = "Not Duplicate Customer";

        /// <summary>
        /// These merge messages are full sentences and carry no Hover suffix. The house-account and
        /// suspended-transaction messages state that a merge cannot happen, while the next two only
        /// report a condition.
        /// </summary>
        public const string CustomerMergeHouseAccountMessage = "Customers with House Account cannot be merged";
        public const string CustomerMergeSuspendedTransactionsMessage = "Customers with Suspended Transactions cannot be merged";
        /// <summary>
        /// The five-day window appears only as text, here and again in CustomerMergeWarningHover.
        /// Nothing in this class ties it to a computed value, so a change to the window must be
        /// made in both strings by hand.
        /// </summary>
        public const string CustomerMergeRecentFirearmTransactionsMessage = "Customer has Firearm Transactions within the last 5 days";
        public const string CustomerMergeRecurringMembershipsMessage = "Customer has a Recurring Membership";

        public const string CustomerMergeWarning = "Merge Warning";
        /// <summary>
        /// The warning hover combines the recurring-membership and recent-firearm conditions. The
        /// alert hover below combines the suspended-transaction and house-account conditions that
        /// the messages above describe as blocking a merge.
        /// </summary>
        public const string CustomerMergeWarningHover = "Customers may have a Recurring Membership or purchased a firearm within the last 5 days";

        public const string CustomerMergeAlert = "Merge Alert";
        public const string CustomerMergeAlertHover = "Unable to merge due to Suspended Transaction or House Account";

        public const string Company = "Company";
        public const string CompanyName = "Company Name";
        public const string CustomerCompanyHover = "Customer's Company Name";

        public const string Gender = "Gender";
        public const string CustomerGenderHover = "Customer's Gender";

        public const string LastPurchasedMembership = "Last Purchased Membership";
        public const string CustomerLastPurchasedMembershipHover = "Customer's Last Purchased Membership";

        /// <summary>
        /// The header is the single word "Salesperson", although the member name has a capital P in
        /// the middle.
        /// </summary>
        public const string SalesPerson = "Salesperson";
        public const string SalesPersonHover = "Employee Credited with the Sale";

        public const string Employee = "Employee";

        public const string VoidEmployee = "Void Employee";

        /// <summary>
        /// Employee is a bare header with three context hovers: the transaction, the void and the
        /// stock adjustment. VoidEmployee is a separate header with no hover.
        /// </summary>
        public const string EmployeeHover = "Employee Who Completed the Transaction";
        public const string EmployeeVoidHover = "Employee Who Completed the Void";
        public const string StockAdjustmentEmployeeHover = "Employee Who Completed the Stock Adjustment";

        public const string EmployeeNumber = "Employee #";
        public const string EmployeeNumberHover = "Employee Number";
        public const string EmployeeNameHover = "Employee Name";

        public const string QtySold = "Qty Sold";
        public const string QtySoldHover = "Quantity Sold";

        public const string PercentOfQtySold = "% of Qty Sold";
        public const string PercentOfQtySoldHover = "Percent of Quantity Sold";

        public const string PercentOfSales = "% of Sales";
        public const string PercentOfSalesHover = "Percent of Sales";

        public const string PercentOfGP = "% of GP $";
        public const string PercentOfGPHover = "Percent of Gross Profit Dollars";

        public const string QtySoldRank = "Qty Sold Rank";
        public const string QtySoldRankHover = "Quantity Sold Rank";

        public const string SalesRank = "Sales Rank";
        public const string SalesRankHover = "Sales Rank";

        public const string GPDollarsRank = "GP $ Rank";
        public const string GPDollarsRankHover = "Gross Profit Dollars Rank";

        /// <summary>
        /// The hover says taxes are excluded and discounts subtracted. For example, 100 before
        /// discounts with a 10 discount shows 90, with no tax added. SalesTotalHover further down
        /// describes a total that includes tax.
        /// </summary>
        public const string TotalSales = "Total Sales";
        public const string TotalSalesHover = "Total Sales before Taxes minus Any Discounts";

        /// <summary>
        /// SalesGroupHeader has no hover. The Group suffix on this and later members sets apart
        /// text that heads a group of columns rather than a single column.
        /// </summary>
        public const string SalesGroupHeader = "Sales $";

        public const string PMTotalSales = "Prior Month \n Total Sales";
        /// <summary>
        /// The hover repeats the header with its embedded line break, so the hover text also
        /// contains a newline, unlike the other prior-month hovers.
        /// </summary>
        public const string PMTotalSalesHover = "Prior Month \n Total Sales";

        public const string AvgSoldPrice = "Avg Sold Price";
        /// <summary>
        /// The hover describes total sold price divided by quantity sold, with returns excluded.
        /// For example, 300 in sold price over 4 units sold gives 75.
        /// </summary>
        public const string AvgSoldPriceHover = "Total Sold Price Divided by the Quantity Sold (excluding Returns)";

        public const string QoH = "QoH";
        public const string QoHHover = "Quantity on Hand";
        public const string StockAdjustmentQoHHover = "Quantity on Hand as of Date Counted";

        public const string MinQty = "Min Qty";
        public const string MinQtyHover = "Current Min Quantity";

        public const string MaxQty = "Max Qty";
        public const string MaxQtyHover = "Current Max Quantity";

        /// <summary>
        /// This header has "\n" with no surrounding spaces, unlike the "Prior Month \n" headers. In
        /// the hover, "\\" is an escaped backslash, so the displayed text is "Min\Max" with one
        /// backslash.
        /// </summary>
        public const string AdjustToSuggested = "Adjust to\nSuggested";
        public const string AdjustToSuggestedHover = "Adjust to Suggested Min\\Max";

        public const string SuggestedMin = "Suggested Min";
        public const string SuggestedMinHover = "Current Suggested Min";

        public const string SuggestedMax = "Suggested Max";
        public const string SuggestedMaxHover = "Current Suggested Max";

        public const string Suggested = "Suggested";
        /// <summary>
        /// Suggested, Manual and Automatic read as the names of choices, and their hovers are full
        /// sentences. The Automatic hover describes Min/Max being replaced by the suggested values
        /// when sales data is recalculated.
        /// </summary>
        public const string SuggestedHover = "This is the default for all items.";

        public const string SuggestedProduct = "Suggested\nProduct";
        public const string SuggestedProductHover = "Suggested Product";

        public const string SuggestedPriority = "Suggested\nPriority";
        public const string SuggestedPriorityHover = "Suggested Priority";

        public const string Manual = "Manual";
        public const string ManualHover = "Can be utilized for potential items that may not be necessary to monitor Suggested Min/Max levels.";

        public const string Automatic = "Automatic";
        public const string AutomaticHover = "Selecting this type will automatically change your current Min/Max to match the system Suggested Min/Max when sales data is recalculated or settings are altered for a particular item.";

        public const string OnOrder = "On Order";
        public const string OnOrderHover = "Current Quantity On Order";

        public const string ExcludedOnOrder = "Excluded On Order";
        public const string ExcludedOnOrderHover = "Current Quantity Excluded On Order";

        public const string MTDSales = "MTD Sales";
        public const string MTDSalesHover = "Month to Date Sales";

        public const string YTDSales = "YTD Sales";
        /// <summary>
        /// The year-based hovers define their windows: YTD runs from January 1 to today and PY
        /// covers the full prior calendar year. MTD and TTM give no bounds beyond their names.
        /// </summary>
        public const string YTDSalesHover = "Current Year to Date Sales (January 1 - Today)";

        public const string TTMSales = "TTM Sales";
        public const string TTMSalesHover = "Trailing Twelve Months Sales";

        public const string PYSales = "PY Sales";
        public const string PYSalesHover = "Prior Year Sales (January 1 - December 31)";

        public const string MTDQtySold = "MTD Qty Sold";
        public const string MTDQtySoldHover = "Month to Date Quantity Sold";

        public const string YTDQtySold = "YTD Qty Sold";
        public const string YTDQtySoldHover = "Current Year to Date Quantity Sold (January 1 - Today)";

        public const string TTMQtySold = "TTM Qty Sold";
        public const string TTMQtySoldHover = "Trailing Twelve Months Qty Sold";

        public const string PMQtySold = "Prior Month \n Qty Sold";
        public const string PMQtySoldHover = "Prior Month Quantity Sold";

        public const string PYQtySold = "PY Qty Sold";
        public const string PYQtySoldHover = "Prior Year Quantity Sold (January 1 - December 31)";

        public const string PYMTDQtySold = "PY MTD Qty Sold";
        /// <summary>
        /// PYMTDQtySold is the prior year's month-to-date quantity. No matching sales-amount header
        /// is declared here.
        /// </summary>
        public const string PYMTDQtySoldHover = "Prior Year Month to Date Quantity Sold";

        public const string ProductCount = "Product Count";
        public const string CustomerProductCountHover = "Count of Products Purchased";

        public const string ProductSum = "Product Sum";
        public const string CustomerProductSumHover = "Sum of Products Purchased";

        public const string LastReceivedDate = "Last Received Date";
        public const string LastReceivedDateHover = "Date Item was Last Received";

        public const string LastOrderedDate = "Last Ordered Date";
        public const string LastOrderedDateHover = "Date Item was Last Ordered";

        public const string Received = "Received";

        public const string ReceivedStatus = "Received Status";

        /// <summary>
        /// PercentageCategory, along with Received and ReceivedStatus above, has no hover.
        /// </summary>
        public const string PercentageCategory = "Percentage Category";

        public const string LastReceivedFrom = "Last Received From";
        public const string LastReceivedFromHover = "Vendor where the Item was Last Received";

        public const string LastUpdated = "Last Updated";
        public const string LastUpdatedHover = "Date Last Updated";

        public const string UserID = "User ID";
        /// <summary>
        /// The header says User ID while the hover says only "Employee".
        /// </summary>
        public const string UserIDHover = "Employee";

        public const string AutitType = "Autit Type";
        public const string AutitTypeHover = "Autit Type";

        public const string TotalTRX = "Total TRX";
        public const string TotalTRXHover = "Total Number of Transactions";

        public const string AvgItemsPerTRX = "Avg Items Per TRX";
        public const string AvgItemsPerTRXHover = "Average Number of Items Sold Per Transaction";

        public const string NumberOfItems = "# of Items";
        public const string NumberOfItemsHover = "Number of Items Sold";

        public const string FirearmSales = "Firearm Sales";
        public const string FirearmSalesHover = "Total Sales of all Firearms";

        public const string NonFirearmSales = "Non-Firearm Sales";
        public const string NonFirearmSalesHover = "Total Sales of all Non-Firearms";

        public const string PercentageOfSales = "% of Total Sales";
        /// <summary>
        /// Two hovers share this header, one for departments and one for manufacturers. For
        /// example, a department with 25,000 of Total Sales out of 100,000 overall shows 25%.
        /// </summary>
        public const string PercentageOfSalesHover = "% of Total Sales = Department Total Sales divided by the total of Total Sales";
        public const string ManufacturerPercentageOfSalesHover = "% of Total Sales = Manufacturer Total Sales divided by the total of Total Sales";

        public const string PercentageOfProfit = "% of Profit";
        /// <summary>
        /// This hover describes gross profit per employee, while PercentOfGP further up is a
        /// separate header with its own hover.
        /// </summary>
        public const string PercentageOfProfitHover = "Percentage of Gross Profit per Employee";

        public const string DayOfTheWeek = "Day of the Week";
        public const string DayOfTheWeekHover = "Day of the Week the Transaction Occurred";

        public const string FirearmPresent = "Firearm Present";
        public const string FirearmPresentHover = "Firearm Present in the Transaction";

        /// <summary>
        /// DateIn shows "Acquired Date", so the member name and the visible text do not match.
        /// </summary>
        public const string DateIn = "Acquired Date";
        public const string DateInHover = "Date Acquired";

        /// <summary>
        /// Serial number headers come in single and plural forms (Serial # and Serial Number(s)),
        /// with separate product and firearm hovers for the single form.
        /// </summary>
        public const string SerialNumber = "Serial #";
        public const string SerialNumberHover = "Serial Number of Product";
        public const string SerialNumberFirearmHover = "Serial Number of Firearm";

        public const string SerialNumbers = "Serial Number(s)";
        public const string SerialNumbersHover = "Serial Number(s) of Firearm(s)";

        public const string FirearmSerialNumber = "Firearm Serial #";

        public const string WaitingPeriodEndTime = "Waiting Period End Time";

        public const string WaitingPeriodEndDate = "Waiting Period End Date";

        public const string QtyReceived = "Qty Received";
        public const string QtyReceivedHover = "Quantity Received";

        public const string PendingQtyReceived = "Pending Qty Received";
        public const string PendingQtyReceivedHover = "Pending Quantity Received";

        public const string UnitCost = "Unit Cost";
        public const string UnitCostHover = "Unit Cost";

        public const string ExtUnitCost = "Ext Unit Cost";
        public const string ExtUnitCostHover = "Extended Unit Cost";

        public const string DateReceived = "Date Received";
        public const string DateReceivedHover = "Date Received";

        public const string TimeReceived = "Time Received";
        public const string TimeReceivedHover = "Time Received";

        public const string DateSubmitted = "Date Submitted";
        public const string DateSubmittedHover = "Date Submitted";

        public const string TimeSubmitted = "Time Submitted";
        public const string TimeSubmittedHover = "Time Submitted";

        public const string SubmittedBy = "Submitted By";
        public const string InventoryStocktakingSubmittedByHover = "Employee Who Submitted the Inventory Stocktaking";

        public const string InvoiceNumber = "Invoice #";
        public const string InvoiceNumberHover = "Invoice Number";

        /// <summary>
        /// VendorName and VendorListVendorName have identical headers and identical hovers. Because
        /// they are separate constants, changing one leaves the other unchanged.
        /// </summary>
        public const string VendorName = "Vendor";
        public const string VendorNameHover = "Vendor Name";

        public const string VendorListVendorName = "Vendor";
        public const string VendorListVendorHover = "Vendor Name";

        public const string VendorPriority = "Vendor Priority";
        public const string VendorPriorityHover = "Priority of Vendor";

        public const string CustomerLastFirst = "Customer Name";
        public const string CustomerLastFirstHover = "Customer Name";

        public const string DateSold = "Date Sold";
        public const string DateSoldHover = "Date Sold to Customer";

        /// <summary>
        /// InvNbr and LogNumber hold the same header and hover text. LogNumbers is the plural form,
        /// with a firearm-specific hover.
        /// </summary>
        public const string InvNbr = "Log #";
        public const string InvNbrHover = "Log Number";

        public const string LogNumber = "Log #";
        public const string LogNumberHover = "Log Number";

        public const string LogNumbers = "Log Number(s)";
        public const string LogNumbersHover = "Log Number(s) of Firearm(s)";

        /// <summary>
        /// ItemNmbr shows "Item #", while ItemNumber further up shows "Item Number". Both have the
        /// hover "Item Number", so two different headers share one hover text.
        /// </summary>
        public const string ItemNmbr = "Item #";
        public const string ItemNmbrHover = "Item Number";

        /// <summary>
        /// FirearmCost repeats the "Cost" text of Cost further up. Only the hover distinguishes a
        /// firearm's cost from a consigned firearm's cost.
        /// </summary>
        public const string FirearmCost = "Cost";
        public const string FirearmCostHover = "Cost of the Firearm";

        public const string NewUsed = "New/Used";
        public const string NewUsedHover = "New or Used Firearm";

        public const string Importer = "Importer";
        public const string ImporterHover = "Firearm Importer (if applicable)";

        public const string Model = "Model";
        public const string ModelHover = "Firearm Model";

        public const string BarrelLength = "Barrel Length";
        public const string BarrelLengthHover = "Barrel Length of Firearm";

        public const string GaugeCaliber = "Caliber/Gauge";
        public const string GaugeCaliberHover = "Caliber or Gauge of Firearm";

        public const string GaugeCalibers = "Caliber(s)/Gauge(s)";
        public const string GaugeCalibersHover = "Caliber(s) or Gauge(s) of Firearm(s)";

        public const string TypeOfAction = "Type Of Action";
        public const string TypeOfActionHover = "Action Type of Firearm";

        public const string FirearmType = "Firearm Type";
        public const string FirearmTypeHover = "Firearm Type";

        public const string FirearmDescription = "Firearm Description";
        public const string FirearmDescriptionHover = "Firearm Description";

        public const string IsRental = "Is Rental";
        public const string IsRentalHover = "Is Firearm a Rental";

        public const string RentalSales = "Rental Sales";
        public const string RentalCount = "Rental Count";
        public const string LastDateServiced = "Last Date Serviced";

        public const string ReservedBy = "Reserved By";
        public const string ReservedByHover = "Customer the Firearm is Reserved By (if applicable)";

        /// <summary>
        /// The member name does not describe its text: the header reads "Bound Book Location" and
        /// the hover names the bound book where the firearm is located.
        /// </summary>
        public const string nfaNonNfa = "Bound Book Location";
        public const string nfaNonNfaHover = "Bound Book where the Firearm is located";

        /// <summary>
        /// The header NumberOfUPCs pairs with a hover whose name adds "Unique", so the
        /// base-name-plus-Hover pattern does not hold for this pair.
        /// </summary>
        public const string NumberOfUPCs = "# of UPCs";
        public const string NumberOfUniqueUPCsHover = "Number of Unique UPCs Sold";

        public const string VoH = "VoH";
        /// <summary>
        /// VoHHover simply repeats the abbreviation, while CurrentVoHHover spells out "Value on
        /// Hand". Either may be paired with the VoH header.
        /// </summary>
        public const string VoHHover = "VoH";
        public const string CurrentVoHHover = "Value on Hand";

        public const string PercentOfTotalVoH = "% of Total VoH";
        /// <summary>
        /// As an example of this hover, a department VoH of 5,000 against a total VoH of 20,000
        /// shows 25%. The manufacturer variant applies the same ratio per manufacturer.
        /// </summary>
        public const string PercentOfTotalVoHHover = "% of Total VoH = Department VoH divided by Total VoH";
        public const string ManufacturerPercentOfTotalVoHHover = "% of Total VoH = Manufacturer VoH divided by Total VoH";

        public const string AvgValueonHand = "Avg Value on Hand";
        public const string AvgValueonHandHover = "Avg Value on Hand for the date range selected";

        public const string Turns = "Turns";
        /// <summary>
        /// The hover gives COGS divided by average value on hand. For example, COGS of 60,000 over
        /// an average value on hand of 20,000 gives 3 turns.
        /// </summary>
        public const string TurnsHover = "COGS / Avg Value on Hand";

        public const string DaysOfLogs = "Days of Logs";

        /// <summary>
        /// The log-retention and log-area hovers describe settings, not report measures, yet they
        /// share this class with the report headers.
        /// </summary>
        public const string DaysOfLogsHover = "Max number of days to store log files";

        public const string LogArea = "Log Area";

        public const string LogAreaHover = "The name of the area that will be logged";

        public const string DaysOfStock = "Days of Stock";
        /// <summary>
        /// As an example of the hover's formula, a QoH of 30 with average sales of 2 per day gives
        /// 15 days of stock. The text does not say what happens when nothing sold.
        /// </summary>
        public const string DaysOfStockHover = "Days of Stock = QoH divided by Avg Qty Sold per day";

        public const string SafetyStock = "Safety Stock";

        public const string InventoryTurns = "Inventory Turns \n (TTM)";
        /// <summary>
        /// This header breaks over two lines with spaces around the newline. The hover defines
        /// turns as COGS divided by the trailing-twelve-month average VoH, the same idea as Turns
        /// above but over a fixed window.
        /// </summary>
        public const string InventoryTurnsHover = "Inventory Turns (TTM) = COGS divided by Avg VoH based on Trailing Twelve Months (TTM) data";

        public const string SellThruPercent = "Sell Thru %";
        /// <summary>
        /// As a worked case of this hover, 20 sold with 80 still on hand gives 20 / (80 + 20),
        /// which is 20%.
        /// </summary>
        public const string SellThruPercentHover = "Sell Thru % = Qty Sold divided by (QoH plus Qty Sold)";

        public const string ClassTitle = "Class Title";
        public const string ClassTitleHover = "Title of Class";

        public const string ClassDescription = "Class Description";
        public const string ClassDescriptionHover = "Description of Class";

        /// <summary>
        /// A member named DateTime inside this class hides System.DateTime for any code written
        /// inside ColumnInfo, where the simple name would refer to this string. The same holds for
        /// Type and Environment further down; code in this class would have to write
        /// System.DateTime to reach the type.
        /// </summary>
        public const string DateTime = "Date Time";
        public const string ClassDateTimeHover = "Date and Time of Class";

        public const string ContactName = "Contact Name";
        public const string ClassContactNameHover = "Name of Contact/Instructor";

        public const string ContactPhone = "Contact Phone";

        public const string MaxParticipants = "Max Participants";
        public const string ClassMaxParticipantsHover = "Max Participants of Class";

        public const string RemainingSeats = "Seats Left";
        public const string RemainingSeatsHover = "Seats Left in Class";

        public const string ClassPrice = "Class Price";
        public const string ClassPriceHover = "Price of Class";

        public const string ClassDate = "Class Date";
        public const string ClassDateHover = "Date of the Class";

        public const string ClassTime = "Class Time";
        public const string ClassTimeHover = "Time of the Class";

        public const string Type = "Type";
        public const string TypeHover = "Type";
        public const string WaitingPeriodTypeHover = "Waiting Period Type";

        public const string LaneType = "Range Type";

        public const string GroupName = "Group Name";
        public const string InventoryGroupNameHover = "Inventory Group Name";

        public const string BayName = "Bay Name";
        public const string RangeBayNameHover = "Bay Name";

        /// <summary>
        /// This header states its unit (hours) in the text, while RangeOverageDuration further down
        /// is plain "Duration" with no unit.
        /// </summary>
        public const string Duration = "Duration (Hours)";
        public const string WaitingPeriodDurationHover = "Waiting Period Duration";

        /// <summary>
        /// EndDate and EndTime are generic headers with waiting-period hovers. WaitingPeriodEndDate
        /// and WaitingPeriodEndTime further up are specific headers with the same wording, so both
        /// routes to the same display exist.
        /// </summary>
        public const string EndDate = "End Date";

        public const string WaitingPeriodEndDateHover = "Waiting Period End Date";

        public const string EndTime = "End Time";

        public const string WaitingPeriodEndTimeHover = "Waiting Period End Time";

        public const string RentalCost = "Rental Cost";
        public const string RentalCostHover = "Cost of Rental";

        /// <summary>
        /// CheckIn ("Check In") and CheckedIn ("Checked In") are different strings. CheckedIn and
        /// CheckedOut each have separate lane and rental hovers.
        /// </summary>
        public const string CheckIn = "Check In";
        public const string CheckInHover = "Check In to Class";

        public const string CheckedIn = "Checked In";

        public const string LaneCheckedInHover = "Check In Time of Lane";

        public const string RentalCheckedInHover = "Check In Time of Rental";

        public const string CheckedOut = "Checked Out";

        public const string LaneCheckedOutHover = "Check Out Time of Lane";

        public const string RentalCheckedOutHover = "Check Out Time of Rental";

        public const string LossGainReason = "Loss/Gain Reason";
        /// <summary>
        /// The hover ties the reason to the count and QoH disagreeing, the same pair QtyVariance
        /// compares below.
        /// </summary>
        public const string LossGainReasonHover = "Reason Count and QoH Differ";

        /// <summary>
        /// Current, Correction and Reason have no hovers. The text "Current" also appears as
        /// FieldContents further down.
        /// </summary>
        public const string Current = "Current";

        public const string Correction = "Correction";

        public const string Reason = "Reason";


        public const string Count = "Count";
        public const string CountHover = "Count Quantity";

        public const string Counted = "Counted";

        public const string LastCount = "Last Count";
        public const string LastCountHover = "Last Count Quantity";

        public const string TotalCount = "Total Count";
        public const string TotalCountHover = "Total Count Quantity";

        public const string CostVariance = "Cost Variance";
        public const string CostVarianceHover = "Cost Variance";

        public const string QtyVariance = "Qty Variance";
        /// <summary>
        /// The hover names the two quantities but not the direction of subtraction. A QoH of 10 and
        /// a count of 8 differ by 2, and the sign is not set by this text.
        /// </summary>
        public const string QtyVarianceHover = "Variance between QoH and Count";

        public const string DateCounted = "Date Counted";
        public const string DateCountedHover = "Date of Product Stock Adjustment";

        public const string TimeCounted = "Time Counted";
        public const string TimeCountedHover = "Time of Product Stock Adjustment";

        /// <summary>
        /// Case UPC and Unit UPC each come with UPC, description and MFG # columns; UnitsPerCase
        /// relates the two.
        /// </summary>
        public const string CaseUPC = "Case UPC";
        public const string CaseUPCHover = "Case UPC";

        public const string CaseUPCDescription = "Case UPC Item Description";
        public const string CaseUPCDescriptionHover = "Case UPC Item Description";

        public const string CaseUPCMfgNumber = "Case UPC MFG #";
        public const string CaseUPCMfgNumberHover = "Case UPC Manufacturer Reference Number";

        public const string UnitUPC = "Unit UPC";
        public const string UnitUPCHover = "Unit UPC";

        public const string UnitUPCDescription = "Unit UPC Item Description";
        public const string UnitUPCDescriptionHover = "Unit UPC Item Description";

        public const string UnitUPCMfgNumber = "Unit UPC MFG #";
        public const string UnitUPCMfgNumberHover = "Unit UPC Manufacturer Reference Number";

        public const string UnitsPerCase = "Units per Case";
        public const string UnitsPerCaseHover = "Units per Case";

        /// <summary>
        /// Each payment-type header below pairs with a hover that adds "Amount" to the same words,
        /// except UserDefined1 to UserDefined5, which keep their number inside the hover.
        /// </summary>
        public const string MediaTotal = "Media Total";
        public const string MediaTotalHover = "Media Total Amount";

        public const string PaymentType = "Payment Type";
        public const string PaymentTypeHover = "Payment Type";

        public const string Cash = "Cash";
        public const string CashHover = "Cash Amount";

        public const string Check = "Check";
        public const string CheckHover = "Check Amount";

        public const string Visa = "Visa";
        public const string VisaHover = "Visa Amount";

        public const string MasterCard = "MasterCard";
        public const string MasterCardHover = "MasterCard Amount";

        public const string Amex = "Amex";
        public const string AmexHover = "Amex Amount";

        public const string Discover = "Discover";
        public const string DiscoverHover = "Discover Amount";

        public const string OtherCards = "Other Cards";
        public const string OtherCardsHover = "Other Cards Amount";

        public const string Debit = "Debit";
        public const string DebitHover = "Debit Amount";

        public const string Gift = "Gift";
        public const string GiftHover = "Gift Amount";

        public const string HouseAccount = "House Account";
        public const string HouseAccountHover = "House Account Amount";

        public const string PaidOutCash = "Paid Out Cash";
        public const string PaidOutCashHover = "Paid Out Cash Amount";

        public const string PrePaid = "Prepaid";
        public const string PrePaidHover = "Prepaid Amount";

        public const string UsedGunCredit = "Used Gun Credit";
        public const string UsedGunCreditHover = "Used Gun Credit Amount";

        public const string UserDefined = "User Defined";
        public const string UserDefinedHover = "User Defined Amount";

        public const string UserDefined1 = "User Defined 1";
        public const string UserDefined1Hover = "User Defined 1 Amount";

        public const string UserDefined2 = "User Defined 2";
        public const string UserDefined2Hover = "User Defined 2 Amount";

        public const string UserDefined3 = "User Defined 3";
        public const string UserDefined3Hover = "User Defined 3 Amount";

        public const string UserDefined4 = "User Defined 4";
        public const string UserDefined4Hover = "User Defined 4 Amount";

        public const string UserDefined5 = "User Defined 5";
        public const string UserDefined5Hover = "User Defined 5 Amount";

        public const string MembershipName = "Membership Name";
        public const string MembershipNameHover = "Membership Name";

        public const string StartDate = "Start Date";
        public const string MembershipStartDateHover = "Membership Start Date";

        public const string DateStarted = "Date Started";

        public const string Expiration = "Expiration";

        public const string SuspendStartDate = "Suspend Start Date";
        public const string MembershipSuspendStartDateHover = "Membership Suspend Start Date";

        public const string SuspendEndDate = "Suspend End Date";
        public const string MembershipSuspendEndDateHover = "Membership Suspend End Date";

        public const string MembershipExpiration = "Membership Expiration";
        public const string MembershipExpirationHover = "Membership Expiration Date";

        /// <summary>
        /// Status has two hovers, for membership status and for payment, where the payment hover
        /// says "Transaction Status". ConsignmentStatus further down also holds "Status".
        /// </summary>
        public const string Status = "Status";
        public const string MembershipStatusHover = "Membership Status";
        public const string MembershipPaymentStatusHover = "Transaction Status";

        /// <summary>
        /// AmountDue is the short "Amt Due" header with a membership hover. SpecialOrderAmountDue
        /// is a separately worded header with no hover.
        /// </summary>
        public const string AmountDue = "Amt Due";

        public const string SpecialOrderAmountDue = "Special Order Amount Due";

        public const string MembershipAmountDueHover = "Membership Amount Due";

        public const string CCLastFour = "CC Last Four";
        public const string CCLastFourHover = "Last Four Digits of the Credit Card Number";

        public const string CCExpiration = "CC Expiration";
        public const string CCExpirationHover = "Credit Card Expiration Date";

        public const string CCProcessDate = "CC Process Date";
        public const string CCProcessDateHover = "Date of Credit Card Process";

        public const string CreditCardDeclineCount = "CC Decline Count";

        public const string ApprovalCode = "Approval Code";
        public const string ApprovalCodeHover = "Approval Code from Credit Card Payment";

        public const string DenialCode = "Denial Code";
        public const string DenialCodeHover = "Denial Code from Credit Card Payment";

        public const string AmountPaid = "Amount Paid";
        public const string AmountPaidHover = "Amount Paid";

        public const string MembershipFees = "Membership Fees";
        public const string MembershipFeesHover = "Membership Fees";

        public const string NumberOfTransactions = "# of TRX";
        public const string NumberOfTransactionsHover = "Number of Transactions";

        public const string MembershipsGained = "Memberships Gained";
        public const string MembershipsGainedHover = "Memberships gained in the date range";

        public const string MembershipsLost = "Memberships Lost";
        public const string MembershipsLostHover = "Memberships lost in the date range";

        public const string NumberNetGainedLost = "# Net Gained/Lost";
        /// <summary>
        /// For example, 15 memberships gained and 5 lost give a net of 10. The percent hover below
        /// divides that by # of Memberships, which NumberOfMembershipsHover defines as the count at
        /// the start of the range: with 200 at the start, 10 / 200 gives 5%.
        /// </summary>
        public const string MembershipNumberNetGainedLostHover = "Net number of Memberships gained or lost in date range";

        public const string PercentNetGainedLost = "% Net Gained/Lost";
        public const string MembershipPercentNetGainedLostHover = "# Net Gained/Lost divided by # of Memberships";

        /// <summary>
        /// The unit (months) is part of the header text. BillingCycle next to it has no unit and no
        /// hover.
        /// </summary>
        public const string RecurringBillingCycle = "Recurring Billing Cycle (In Months)";

        public const string BillingCycle = "Billing Cycle";

        public const string MembershipRecurringPrice = "Membership Recurring Price";

        public const string MembershipPrice = "Membership Price";

        public const string MembershipLength = "Membership Length";

        /// <summary>
        /// This hover holds "\r\n", a carriage return then a line feed, so it renders on two lines.
        /// The text states that 0 means Non-Recurring.
        /// </summary>
        public const string MembershipRecurringBillingCycleHover = "Recurring Billing Cycle \r\nNote: 0 = Non-Recurring";

        public const string NumberOfDenials = "# of Denials";
        public const string MembershipNumberOfDenialsHover = "Number of Memberships Denied";

        public const string NumberOfMemberships = "# of Memberships";
        public const string NumberOfActiveMemberships = "# of Active Memberships";
        public const string NumberOfMembershipsHover = "Number of Memberships at the start of the date range";
        public const string NumberOfActiveMembershipsHover = "Current active Memberships";

        public const string ExpiredMemberships = "Expired Memberships";
        public const string ExpiredMembershipsHover = "Current expired Memberships";

        public const string SuspendedMemberships = "Suspended Memberships";
        public const string SuspendedMembershipsHover = "Current suspended Memberships";

        /// <summary>
        /// These Group headers head sets of columns and have no hovers.
        /// </summary>
        public const string MembershipDetailsGroup = "Membership Details";

        public const string MembershipsGroup = "Memberships";

        public const string CurrentMembershipDetailsGroup = "Current Membership Details";

        public const string MembershipType = "Membership Type";
        /// <summary>
        /// The hover lists the two values held by RecurringMembership and NonrecurringMembership
        /// just below. These are separate strings, so renaming a type means editing both places.
        /// </summary>
        public const string MembershipTypeHover = "Nonrecurring or Recurring";

        public const string RecurringMembership = "Recurring";
        public const string NonrecurringMembership = "Nonrecurring";

        public const string POSPosition = "POS Position";
        public const string POSPositionHover = "POS Position";

        public const string DrawerNumber = "Drawer Number";
        public const string DrawerNumberHover = "Drawer Number";

        public const string CashInDrawer = "Cash in Drawer";
        public const string CashInDrawerHover = "Cash in Drawer";

        public const string CashDrops = "Cash Drops";
        public const string CashDropsHover = "Cash Drops";

        public const string TotalCashCollected = "Total Cash Collected";
        public const string TotalCashCollectedHover = "Total Cash Collected";

        /// <summary>
        /// The payment-terminal headers (terminal name, IP, ports, EMV and POS flags) have no
        /// hovers.
        /// </summary>
        public const string TerminalName = "Payment Terminal Name";
        public const string IpAddress = "IP Address";
        public const string Port = "Port";
        public const string SecondaryPort = "Secondary Port";
        public const string IsEMV = "Is EMV";
        public const string IsPos = "Is POS";

        /// <summary>
        /// AccountType shows only "Account", and the transfer, adjustment and lock headers that
        /// follow have no hovers.
        /// </summary>
        public const string AccountType = "Account";
        public const string AdjustmentType = "Adjustment Type";
        public const string Credit = "Credit";
        public const string LockReason = "Lock Reason";
        public const string TransferType = "Transfer Type";

        /// <summary>
        /// StoreID here holds the same text as StoreId further up, as noted there.
        /// </summary>
        public const string SalesOrderID = "Sales Order ID";
        public const string CompanyID = "Company ID";
        public const string StoreID = "Store ID";

        public const string OrderNumber = "Order #";
        public const string OrderNumberHover = "Order Number";

        /// <summary>
        /// Order Number has three hovers of its own: the generic one, a sales-order one and, for
        /// the date, separate sales-order and purchase-order variants.
        /// </summary>
        public const string SalesOrderOrderNumberHover = "Sales Order Number";

        public const string VendorOrderNumber = "Vendor Order #";
        public const string VendorOrderNumberHover = "Vendor Order Number";

        public const string OrderDate = "Order Date";
        public const string OrderDateHover = "Order Date";

        public const string SalesOrderOrderDateHover = "Sales Order Date";

        public const string PurchaseOrderOrderDateHover = "Purchase Order Date";

        public const string PODate = "PO Date";
        public const string PODateHover = "Purchase Order Date";

        public const string OrderTime = "Order Time";

        public const string SalesOrderOrderTimeHover = "Sales Order Time";

        public const string PurchaseOrderOrderTimeHover = "Purchase Order Date";

        public const string OrderType = "Order Type";
        public const string SalesOrderTypeHover = "Sales Order Type";

        public const string SalesOrderStatus = "Sales Order Status";
        public const string SalesOrderStatusHover = "Sales Order Status";

        /// <summary>
        /// The member name says DateTime but the visible header is "Order Closed Date". Two hovers
        /// cover sales orders and centralized purchase orders.
        /// </summary>
        public const string CompletedDateTime = "Order Closed Date";          
        public const string SalesOrderCompletedDateTimeHover = "Date the Sales Order was Closed";       
        public const string CentralizedPurchaseOrderCompletedDateTimeHover = "Date the Centralized Purchase Order was Closed";     

        public const string CentralizedPurchaseOrderID = "Centralized Purchase Order ID";
        /// <summary>
        /// The header reads "Distribution Remaining" while the hover spells out the quantity left
        /// to distribute.
        /// </summary>
        public const string CentralizedPurchaseOrderRemainingQtyToDistribute = "Distribution Remaining";
        public const string CentralizedPurchaseOrderRemainingQtyToDistributeHover = "Quantity Remaining to Distribute";

        public const string EmployeeID = "Employee ID";

        /// <summary>
        /// Of the bill-to and ship-to address headers below, only the last-name fields have Hover
        /// partners.
        /// </summary>
        public const string BillToFirstName = "Bill To First Name";

        public const string BillToMiddleName = "Bill To Middle Name";

        public const string BillToLastName = "Bill To Last Name";
        public const string BillToLastNameHover = "Bill To Last Name";

        public const string BillToAddr1 = "Bill To Address1";

        public const string BillToAddr2 = "Bill To Address 2";

        public const string BillToAddrCity = "Bill To City";

        public const string BillToAddrState = "Bill To State";

        public const string BillToAddrCountry = "Bill To Country";

        public const string BillToAddrZip = "Bill To Zip";

        public const string BillToTaxID = "Bill To Tax ID";

        public const string BillToEmailAddr = "Bill To Email";

        public const string BillToPhoneNumber = "Bill To Phone Number";

        public const string ShipToFirstName = "Ship To First Name";

        public const string ShipToMiddleName = "Ship To Middle Name";

        public const string ShipToLastName = "Ship To Last Name";
        public const string ShipToLastNameHover = "Ship To Last Name";

        public const string ShipToAddr1 = "Ship To Address 1";

        public const string ShipToAddr2 = "Ship To Address 2";

        public const string ShipToAddrCity = "Ship To City";

        public const string ShipToAddrState = "Ship To State";

        public const string ShipToAddrCountry = "Ship To Country";

        public const string ShipToAddrZip = "Ship To Zip";

        /// <summary>
        /// ShipToTransferAgent and ShipToFFL extend the ship-to set beyond a plain address.
        /// </summary>
        public const string ShipToTransferAgent = "Ship To Transfer Agent";

        public const string ShipToFFL = "Ship To FFL";

        public const string ShipToEmailAddr = "Ship To Email";

        public const string ShipToPhoneNumber = "Ship To Phone Number";

        public const string ShipDate = "Ship Date";
        public const string PurchaseOrderShipDateHover = "Date the Shipment Is Schedulded to Ship";

        public const string TrackingNumber = "Tracking #";
        /// <summary>
        /// TrackingNumberDescription holds the spelled-out text but uses the suffix Description
        /// instead of Hover, so a lookup by the Hover suffix would not find it.
        /// </summary>
        public const string TrackingNumberDescription = "Tracking Number";

        public const string ShipVia = "Ship Via";
        public const string ShipViaHover = "Ship Via";
        /// <summary>
        /// Ship Via has a generic hover and a purchase-order hover that speaks of mode of
        /// transportation.
        /// </summary>
        public const string PurchaseOrderShipViaHover = "Mode of Transportation";

        public const string Freight = "Freight";

        public const string TaxAmount = "Tax Amount";

        public const string Notes = "Notes";

        public const string SerialNotes = "Serial Notes";
        public const string SpecialOrderNotesHover = "Special Order Notes";

        public const string UpdateUserID = "Update User ID";

        public const string UpdateDateTime = "Update Date Time";

        public const string UpdateMachineName = "Update Machine Name";

        public const string User = "User";
        /// <summary>
        /// The hover covers both employees and the system as the party that made a change.
        /// </summary>
        public const string UserHover = "Employee or System that made the change";

        public const string SalesOrderDetailViewSerialNumberHover = "Serial Number";

        public const string QtyOrdered = "Qty Ordered";
        public const string QtyOrderedHover = "Quantity Ordered";

        /// <summary>
        /// The member name says QtyShipped, but the header reads "Ship Qty".
        /// </summary>
        public const string QtyShipped = "Ship Qty";
        public const string QtyShippedHover = "Ship Quantity";

        /// <summary>
        /// PriceCharged shows "Sale Price", and PriceChargedExtended further up shows "Ext Sale
        /// Price". The consigned-firearm hover is another option for the same header.
        /// </summary>
        public const string PriceCharged = "Sale Price";
        public const string SalesOrderDetailViewPriceChargedHover = "Sale Price";
        public const string ConsignedPriceChargedHover = "Sale Price of Consigned Firearm";

        public const string OrderQty = "Order Qty";
        public const string OrderQtyHover = "Order Quantitiy";

        /// <summary>
        /// COGSAmount holds the same header text as COGS further up, with a hover that repeats the
        /// header.
        /// </summary>
        public const string COGSAmount = "COGS";
        public const string SalesOrderDetailViewCOGSAmountHover = "COGS";

        /// <summary>
        /// DiscountReason displays "Discount Type", the same text as DiscountType further up, so a
        /// column called Discount Type may come from either member.
        /// </summary>
        public const string DiscountReason = "Discount Type";
        public const string SalesOrderDetailViewDiscountReasonHover = "Discount Type";

        public const string EmployeeViewLastNameHover = "Employee Last Name";

        public const string EmployeeViewFirstNameHover = "Employee First Name";

        public const string EmployeeViewMiddleNameHover = "Employee Middle Name";

        /// <summary>
        /// Title has employee hovers here and a vendor-contact hover further down. LayawayTitle is
        /// its own header.
        /// </summary>
        public const string Title = "Title";
        public const string EmployeeTitleHover = "Employee Title";
        public const string EmployeeViewTitleHover = "Employee Title";
        public const string LayawayTitle = "Layaway Title";
        public const string LayawayTitleHover = "Layaway Title";

        public const string LayawayId = "Layaway ID";
        public const string LayawayIdHover = "Layaway ID";

        public const string DateOfHire = "Hire Date";
        public const string EmployeeViewDateOfHireHover = "Employee Date Of Hire";

        public const string VendorContactTitleHover = "Vendor Contact's Title";

        /// <summary>
        /// "Birth Date" is held by both DateOfBirth and BirthDate further down, and DOB further
        /// down is a third header for the same idea.
        /// </summary>
        public const string DateOfBirth = "Birth Date"; 
        public const string EmployeeViewDateOfBirthHover = "Employee Date of Birth";
        public const string CustomerDateOfBirthHover = "Customer's Date of Birth";

        public const string BirthMonth = "Birth Month";
        /// <summary>
        /// CustomerBirthMonth, CustomerBirthDay and CustomerBirthYear hold hover-style text without
        /// the Hover suffix.
        /// </summary>
        public const string CustomerBirthMonth = "Customer's Month of Birth";

        public const string BirthDay = "Birth Day";
        public const string CustomerBirthDay = "Customer's Day of Birth";

        public const string BirthYear = "Birth Year";
        public const string CustomerBirthYear = "Customer's Year of Birth";

        public const string Select = "Select";
        /// <summary>
        /// The Select header pairs here with a hover specific to serialized non-firearms, with no
        /// generic SelectHover.
        /// </summary>
        public const string SerialTrackLookupSelectHover = "Select Serialized Non-Firearm";

        public const string SalesTotal = "Sales Total";
        /// <summary>
        /// This hover includes tax, unlike TotalSalesHover. For example, 90 of sales with 7.20 tax
        /// shows 97.20 here but 90 under Total Sales.
        /// </summary>
        public const string SalesTotalHover = "Sales Total w/ Tax";

        /// <summary>
        /// These two hovers explain in full sentences why the ship quantity cannot be edited for
        /// serialized non-firearms and firearms, and point to the tab to use instead.
        /// </summary>
        public const string SalesOrderDetailViewQtyShippedSerializedNonFirearmHover = "Unable to modify ship quantity for Serialized Non-Firearm. Use Serialized Non-firearm tab to select serials";
        public const string SalesOrderDetailViewQtyShippedFirearmHover = "Unable to modify ship quantity for firearm. Use firearm tab to select firearms";

        /// <summary>
        /// The header text "ID Age" is shorter than its member name; the hover gives the meaning.
        /// </summary>
        public const string AgeVerification = "ID Age";
        public const string AgeVerificationHover = "Age verification to purchase this product";

        /// <summary>
        /// One DateCreated header has six context hovers, and TimeCreated below mirrors the same
        /// six contexts.
        /// </summary>
        public const string DateCreated = "Date Created";
        public const string HouseAccountDateCreatedHover = "Date House Account was Created";
        public const string WorkOrderDateCreatedHover = "Date Work Order was Created";
        public const string SpecialOrderDateCreatedHover = "Date Special Order was Created";
        public const string ProductHoldDateCreatedHover = "Date Product Hold was Created";
        public const string LayawayDateCreatedHover = "Date Layaway was Created";
        public const string InventoryStocktakingDateCreatedHover = "Date Stocktaking was Created";

        public const string TimeCreated = "Time Created";
        public const string HouseAccountTimeCreatedHover = "Time House Account was Created";
        public const string WorkOrderTimeCreatedHover = "Time Work Order was Created";
        public const string SpecialOrderTimeCreatedHover = "Time Special Order was Created";
        public const string ProductHoldTimeCreatedHover = "Time Product Hold was Created";
        public const string LayawayTimeCreatedHover = "Time Layaway was Created";
        public const string InventoryStocktakingTimeCreatedHover = "Time Stocktaking was Created";

        public const string CreditLimit = "Credit Limit";
        public const string CreditLimitHover = "Credit Limit of House Account";

        public const string GiftCardNumber = "Gift Card Number";

        public const string GiftCardPurchases = "Gift Card Purchases";

        public const string GiftCardUses = "Gift Card Uses";

        /// <summary>
        /// Amount has two hovers, for money added to and spent from a gift card. CurrentBalance
        /// further down instead defaults to a house-account hover.
        /// </summary>
        public const string Amount = "Amount";
        public const string GiftCardPurchaseAmountHover = "Amount Added to Card";
        public const string GiftCardRedemptionAmountHover = "Amount Spent from Card";

        public const string CurrentBalance = "Current Balance";
        public const string CurrentBalanceHover = "Current Balance of House Account";

        /// <summary>
        /// CurrentBalanceGiftCard is a full header for gift cards and has no hover of its own.
        /// </summary>
        public const string CurrentBalanceGiftCard = "Current Balance of Gift Card";

        public const string HouseAccountBalance = "House Acct Balance";
        public const string HouseAccountBalanceHover = "House Account Balance";

        public const string PayHouseAccountBalance = "Pay House Acct Balance";
        public const string MembershipPayHouseAccountBalanceHover = "Check If Account Balance Is to Be Submitted for Processing";

        public const string CurrentRate = "Current Rate";
        public const string CurrentRateHover = "Current Rate";

        public const string LastPaymentAmount = "Last Payment Amount";
        public const string LastPaymentAmountHover = "Amount of Last House Account Payment";

        public const string PaymentAmount = "Payment Amount";
        public const string MembershipPaymentAmountHover = "Membership Payment Amount";

        public const string CurrentPaymentAmount = "Current Payment Amt";
        public const string MembershipCurrentPaymentAmountHover = "Membership Current Payment Amount";

        public const string CurrentTaxAmount = "Current Tax Amt";
        public const string MembershipCurrentTaxAmountHover = "Taxes Due on the Payment";

        public const string PastDueAmount = "Past Due Amt";
        /// <summary>
        /// The hover excludes the current payment and current tax from the past-due amount, which
        /// keeps the total below from counting them twice.
        /// </summary>
        public const string MembershipPastDueAmountHover = "Total Past Due Amount, excluding Current Payment and Current Tax Amounts";

        public const string Total = "Total";
        public const string TotalHover = "Total";

        public const string ProcessTotal = "Process Total";

        public const string SpecialOrderTotal = "Special Order Total";

        public const string LayawayTotalHover = "Layaway Total";
        /// <summary>
        /// The membership total hover sums four amounts. For example, a current payment of 50, tax
        /// of 4, past due of 100 and a house account balance of 20 gives 174.
        /// </summary>
        public const string MembershipTotalHover = "Sum of Current Payment Amount, Current Tax Amount, Past Due Amount, and House Account Balance";

        public const string PaymentDate = "Payment Date";
        /// <summary>
        /// MembershipPaymentDate is hover-style text without the Hover suffix, paired by meaning
        /// with PaymentDate.
        /// </summary>
        public const string MembershipPaymentDate = "Date of Membership Payment";

        public const string LastPaymentDate = "Last Payment Date";
        public const string LastPaymentDateHover = "Date of Last House Account Payment";
        public const string MembershipLastPaymentDateHover = "Date of Last Membership Payment";

        public const string PayFees = "Pay Fee(s)";
        public const string PayFeesHover = "Pay Fee(s)";

        public const string Delete = "Delete";
        public const string DeleteHover = "Delete";

        public const string DueDate = "Due Date";
        public const string DueDateHover = "Due Date";

        public const string DaysSinceLastPayment = "Days Since Last Payment";
        public const string DaysSinceLastPaymentHover = "Number of Days Since the Last Payment was Made";

        public const string LastStatementDate = "Last Statement Date";
        public const string LastStatementDateHover = "Date the House Account Statement was Printed or Exported to PDF";

        public const string ExceptionType = "Exception Type";
        public const string ExceptionTypeHover = "Exception Type";

        public const string ManagerOverride = "Manager Override";

        public const string ManagerOverrideHover = "Manager who made the approval";

        /// <summary>
        /// The 4473 list hovers use lower-case wording ("Buyer's last name") unlike most hovers in
        /// this class.
        /// </summary>
        public const string List4473LastNameHover = "Buyer's last name";

        public const string List4473FirstNameHover = "Buyer's first name";

        public const string List4473MiddleNameHover = "Buyer's middle name";

        /// <summary>
        /// The member names start with a letter because C# identifiers cannot begin with a digit;
        /// the displayed value keeps the bare form number.
        /// </summary>
        public const string E4473Id = "4473 ID";
        public const string E4473IdHover = "4473 ID";

        public const string ElectronicallySubmittedBy = "Electronically Submitted by";

        public const string ElectronicallySubmittedTime = "Submitted Time";

        public const string ElectronicallySubmittedDate = "Submitted Date";

        public const string BirthDate = "Birth Date";

        /// <summary>
        /// The 4473 list uses generic headers (BirthDate, Disposition and its date and time) with
        /// hovers describing the buyer or the current disposition.
        /// </summary>
        public const string List4473BirthdateHover = "Buyer's date of birth";

        public const string Disposition = "Disposition";

        public const string List4473DispositionHover = "Current disposition of 4473";

        public const string DispositionDate = "Disposition Date";

        public const string List4473DispositionDateHover = "Date of current disposition";

        public const string DispositionTime = "Disposition Time";

        public const string List4473DispositionTimeHover = "Time of current disposition";

        public const string TransactionSerialNumber = "TRX Serial #";

        /// <summary>
        /// The hover ties this serial number to a 4473 transaction, unlike the product and firearm
        /// Serial # headers further up.
        /// </summary>
        public const string TransactionSerialNumberHover = "4473 Transaction Serial Number";

        public const string PriceType = "Price Type";
        public const string PriceTypeHover = "Price Type";

        /// <summary>
        /// Taxable, TaxId, TaxExemptCategory and Description have no hovers.
        /// </summary>
        public const string Taxable = "Taxable";

        public const string TaxType = "Tax Type";
        public const string TaxTypeHover = "Tax Type";

        public const string TaxId = "Tax ID";

        public const string TaxExemptCategory = "Tax Exempt Category";

        public const string TaxRate = "Tax Rate";
        public const string TaxRateHover = "Tax Rate";

        public const string Description = "Description";

        public const string DateSigned = "Date Signed";

        public const string WaiverType = "Waiver Type";
        
        public const string WaiverSigned = "Waiver Signed";
        public const string WaiverSignedHover = "Waiver Signed";

        public const string PriceDescription = "Price Description";
        public const string PriceDescriptionHover = "Price Description";

        public const string TaxDescription = "Tax Description";
        public const string TaxDescriptionHover = "Tax Description";

        public const string WorkOrderNumber = "Work Order Number";

        public const string WorkOrderDescription = "Work Order Description";
        public const string WorkOrderDescriptionHover = "Work Order Description";

        /// <summary>
        /// Round Up and Mid Rounding have hovers identical to their headers.
        /// </summary>
        public const string RoundUp = "Round Up";
        public const string RoundUpHover = "Round Up";

        public const string MidRounding = "Mid Rounding";
        public const string MidRoundingHover = "Mid Rounding";

        public const string Qty = "Qty";
        public const string QtyHover = "Quantity";

        public const string ID = "ID";
        /// <summary>
        /// ID, Table, Field, Event, Previous Value and New Value form one audit-style set; the
        /// hovers for Table and Field say "Edited".
        /// </summary>
        public const string RecordIDHover = "Record ID of Table";

        /// <summary>
        /// The member name is TableName but the header shows only "Table".
        /// </summary>
        public const string TableName = "Table";
        public const string TableNameHover = "Edited Table";

        public const string Field = "Field";
        public const string FieldHover = "Edited Field";

        public const string Event = "Event";
        public const string EventHover = "Event";

        public const string PreviousValue = "Previous Value";
        public const string PreviousValueHover = "Previous Value";

        public const string NewValue = "New Value";
        public const string NewValueHover = "New Value";

        public const string DateRented = "Date Rented";
        public const string DateRentedHover = "Date Firearm was Rented";

        public const string TimeRented = "Time Rented";
        public const string TimeRentedHover = "Time Firearm was Rented";

        /// <summary>
        /// RoundsFired and TotalRoundsFired are related counts for one firearm, per the hovers.
        /// </summary>
        public const string RoundsFired = "Rounds Fired";
        public const string RoundsFiredHover = "Rounds Used in Firearm";

        public const string TotalRoundsFired = "Total Rounds Fired";
        public const string TotalRoundsFiredHover = "Total Rounds Used in Firearm";

        /// <summary>
        /// The rental usage headers (current rental, first use, last use) split date and time into
        /// separate columns.
        /// </summary>
        public const string IsCurrentRental = "Is Current Rental";
        public const string IsCurrentRentalHover = "Is Current Rental";

        public const string FirstUseDate = "First Use Date";
        public const string FirstUseDateHover = "Date of First Use";

        public const string FirstUseTime = "First Use Time";
        public const string FirstUseTimeHover = "Time of First Use";

        public const string LastUseDate = "Last Use Date";
        public const string LastUseDateHover = "Date of Last Use";

        public const string LastUseTime = "Last Use Time";
        public const string LastUseTimeHover = "Time of Last Use";

        /// <summary>
        /// The header text reads as a toggle label for selecting and deselecting every row.
        /// </summary>
        public const string SelectAll = "Select/Deselect All";

        public const string EmptyString = "";

        public const string ForceResign = "Force Resign";

        /// <summary>
        /// The range overage headers reuse plain words such as "Description", "Price" and
        /// "Duration", which other constants also hold, so these values alone do not identify range
        /// overage columns.
        /// </summary>
        public const string RangeOverageDescription = "Description";
        public const string RangeOverageDescriptionHover = "Description";

        public const string RangeOverageGracePeriod = "Grace Period";
        public const string RangeOverageGracePeriodHover = "Grace Period";

        public const string RangeOveragePrice = "Price";
        public const string RangeOveragePriceHover = "Price";

        public const string RangeOverageDuration = "Duration";
        public const string RangeOverageDurationHover = "Duration";

        public const string IsContinual = "Is Continual";
        public const string IsContinualHover = "Is Continual";

        /// <summary>
        /// The range reservation, start and stop headers have no hovers.
        /// </summary>
        public const string RangeReservationDate = "Range Reservation Date";

        public const string RangeReservationTime = "Range Reservation Time";

        public const string RangeStartTime = "Range Start Time";

        public const string RangeStopTime = "Range Stop Time";

        public const string Visits = "Visits";
        /// <summary>
        /// RangeVisits is hover-style text without the Hover suffix, paired by meaning with Visits.
        /// </summary>
        public const string RangeVisits = "Number of times the customer has visited the range";

        public const string LaneNumber = "Lane #";
        public const string LaneNumberHover = "Lane Number";

        public const string LaneName = "Lane Name";
        public const string LaneNameHover = "Lane Name";

        /// <summary>
        /// Open and Reservable are generic words given lane-specific hovers.
        /// </summary>
        public const string Open = "Open";
        public const string LaneOpenHover = "Lane Open";


        public const string Reservable = "Reservable";
        public const string LaneReservableHover = "Lane Reservable";

        public const string LastCleaned = "Last Cleaned";
        public const string LaneLastCleanedHover = "Lane Last Cleaned";

        public const string OnLane = "On Lane";
        /// <summary>
        /// The lane timing hovers fit together: with check-in at 10:00, on lane at 10:15, off lane
        /// at 11:15 and check-out at 11:20, Wait Time is 15 minutes, On Range is 60, Delay is 5 and
        /// In Store is 80.
        /// </summary>
        public const string OnLaneHover = "Start Time on Lane";

        public const string OnRange = "On Range";
        public const string OnRangeHover = "Minutes on Range";

        public const string OffLane = "Off Lane";
        public const string OffLaneHover = "End Time of Lane";

        public const string InStore = "In Store";
        public const string InStoreHover = "Total Minutes from Check In to Check Out";

        public const string WaitTime = "Wait Time";
        public const string WaitTimeHover = "Minutes Waited to Go on Lane from Check in Time";

        public const string Delay = "Delay";
        public const string DelayHover = "Minutes from Leaving Lane to Checking Out";

        public const string Shooters = "Shooters";
        /// <summary>
        /// Shooters counts people on the range. Hour and Day below are both measured from the
        /// check-in time.
        /// </summary>
        public const string ShootersHover = "Number of People on Range";

        public const string Hour = "Hour";
        public const string HourHover = "Hour of Check In Time";

        public const string Day = "Day";
        public const string DayHover = "Day of Check In Time";

        /// <summary>
        /// These eight relative-week headers are fixed labels; they hold no dates, so what each
        /// week covers depends on the caller.
        /// </summary>
        public const string LastWeek = "Last Week";

        public const string TwoWeeksAgo = "2 Weeks Ago";

        public const string ThreeWeeksAgo = "3 Weeks Ago";

        public const string FourWeeksAgo = "4 Weeks Ago";

        public const string FiveWeeksAgo = "5 Weeks Ago";

        public const string SixWeeksAgo = "6 Weeks Ago";

        public const string SevenWeeksAgo = "7 Weeks Ago";

        public const string EightWeeksAgo = "8 Weeks Ago";

        public const string PONumber = "PO #";
        public const string PONumberHover = "Purchase Order Number";

        public const string CustomerPONumber = "Customer PO #";

        public const string OrderTotal = "Order Total";

        public const string POStatus = "PO Status";
        /// <summary>
        /// The hover does not describe the status itself but the PO submission warnings.
        /// </summary>
        public const string POStatusHover = "PO Submission Warnings";

        public const string ItemCount = "Item Count";
        /// <summary>
        /// Item Count has a purchase-order hover and a separate stocktaking hover counting the
        /// items in a group.
        /// </summary>
        public const string ItemCountHover = "Total Number of Items Ordered";
        public const string InventoryStocktakingItemCountHover = "Total Number of Items in Group";

        public const string EstimatedCost = "Estimated Cost";
        /// <summary>
        /// Estimated Cost has a per-product header, an extended one and a total, each with its own
        /// hover.
        /// </summary>
        public const string EstimatedCostHover = "Estimated Cost of Products Ordered";

        public const string EstimatedCostExtended = "Ext Estimated Cost";
        public const string EstimatedCostExtendedHover = "Extended Estimated Cost";

        public const string TotalEstimatedCost = "Total Estimated Cost";
        public const string TotalEstimatedCostHover = "Total Estimated Cost of Products Ordered";

        /// <summary>
        /// Qty Short and Qty Over both have hovers identical to their headers.
        /// </summary>
        public const string QtyShort = "Qty Short";
        public const string QtyShortHover = "Qty Short";

        public const string QtyOver = "Qty Over";
        public const string QtyOverHover = "Qty Over"; 

        public const string Terms = "Terms";
        public const string PurchaseOrderTermsHover = "Purchase Order Terms";
        public const string SpecialOrderTermsHover = "Special Order Terms";

        public const string CancelDate = "Cancel Date";
        public const string PurchaseOrderCancelDateHover = "Date to Cancel This Purchase Order";

        public const string ShippingAccount = "Shipping Account";
        public const string ShippingAccountHover = "Shipping Account Number to Bill To";

        public const string ConsiderOnOrder = "Consider as On Order";
        /// <summary>
        /// The hover says the quantities on this PO will be treated as on order, linking it to the
        /// On Order column.
        /// </summary>
        public const string ConsiderOnOrderHover = "Item Quantities for This PO Will Be Regarded as on Order";

        public const string SpecialOrderNumber = "Special Order #";
        public const string SpecialOrderNumberHover = "Special Order #";

        public const string LastOrderedFrom = "Last Ordered From";

        public const string FFLExpirationDate = "FFL Expiration Date";
        public const string FFLExpirationDateHover = "Federal Firearms License Expiration Date";

        /// <summary>
        /// Completed is shared by work orders and special orders through two hovers, and Delivered
        /// below has only a work-order hover.
        /// </summary>
        public const string Completed = "Completed";
        public const string WorkOrderCompletedHover = "Work Order Completed";
        public const string SpecialOrderCompletedHover = "Special Order Completed";

        public const string Delivered = "Delivered";
        public const string WorkOrderDeliveredHover = "Work Order Delivered";

        public const string ExternalRepair = "Ext. Repair";
        public const string WorkOrderExternalRepairHover = "External Repair";

        public const string DateDue = "Date Due";
        public const string WorkOrderDateDueHover = "Work Order Date Due";
        public const string MembershipDateDueHover = "Membership Date Due";

        public const string DateDelivered = "Date Delivered";
        /// <summary>
        /// Date Delivered has layaway, special order and work order hovers.
        /// </summary>
        public const string LayawayDateDeliveredHover = "Layaway Date Delivered";
        public const string SpecialOrderDateDeliveredHover = "Special Order Date Delivered";
        public const string WorkOrderDateDeliveredHover = "Work Order Date Delivered";

        /// <summary>
        /// The department review groups (Inventory, Sales, Current KPIs, KPIs) have no hovers.
        /// </summary>
        public const string DepartmentReviewInventoryGroup = "Inventory";
        public const string DepartmentReviewSalesGroup = "Sales";
        public const string DepartmentReviewCurrentKPIs = "Current KPIs";
        public const string DepartmentReviewKPIs = "KPIs";

        /// <summary>
        /// The PY Monthly headers use "\n" with no spaces, so they break cleanly onto two lines,
        /// unlike the "Prior Month \n" forms.
        /// </summary>
        public const string DepartmentYearlyReviewReportPYQtySold = "PY Monthly\nQty Sold";
        public const string DepartmentYearlyReviewReportPYQtySoldHover = "Prior Year Monthly Quantity Sold";

        public const string PYTotalSales = "PY Monthly\nTotal Sales";
        public const string PYTotalSalesHover = "Prior Year Monthly Total Sales";

        public const string PYCOGS = "PY Monthly\nCOGS";
        public const string PYCOGSHover = "Prior Year Monthly Avg Cost of Goods Sold at the time of sale";
        
        public const string PYGPDollar = "PY Monthly\nGP $";
        /// <summary>
        /// As an example of the prior-year formula, Prior Year Total Sales of 10,000 minus Prior
        /// Year COGS of 6,500 gives GP $ 3,500, and the GP % hover then gives 35%.
        /// </summary>
        public const string PYGPDollarHover = "Prior Year Monthly GP $ = Prior Year Total Sales minus Prior Year COGS";

        public const string PYGPPercent = "PY Monthly\nGP %";
        public const string PYGPPercentHover = "Prior Year Monthly GP % = Prior Year GP $ divided by Prior Year Total Sales";

        public const string QtyReorder = "Reorder Qty";
        public const string QtyReorderHover = "Quantity to be Reordered";

        public const string VendorPartNumber = "Vendor Part #";
        public const string VendorPartNumberHover = "Vendor Part Number";

        public const string ClassType = "Class Type";
        public const string ClassTypeHover = "Class Type";

        public const string DaysOld = "Days Old";
        public const string ConsignmentDaysOldHover = "Days Since Firearm Acquired";

        public const string MinPrice = "Minimum Price";
        public const string MinPriceHover = "Minimum Price for Consigned Firearm";

        public const string ConsignmentFee = "Fee";
        /// <summary>
        /// The hover says the consignment fee may be a percent or a fixed amount. The header alone
        /// does not say which.
        /// </summary>
        public const string ConsignmentFeeHover = "Consignment Fee (Percent or Fixed Amount)";

        /// <summary>
        /// IsSold and IsPaid carry an Is prefix in their names while their headers read just "Sold"
        /// and "Paid".
        /// </summary>
        public const string IsSold = "Sold";
        public const string ConsignmentIsSoldHover = "Consignment Firearm Sold";

        public const string IsPaid = "Paid";
        public const string ConsignmentIsPaidHover = "Paid Consignment Fee";

        public const string PaidDate = "Paid Date";
        public const string ConsignmentPaidDateHover = "Paid Date of Consignment Fee";

        public const string CheckNumber = "Check Number";
        public const string ConsignmentCheckNumberHover = "Check Number Assigned to Consignment Fee";

        /// <summary>
        /// ConsignmentStatus holds "Status", the same as Status further up, and differs only by its
        /// hover.
        /// </summary>
        public const string ConsignmentStatus = "Status";
        public const string ConsignmentStatusHover = "Current status of consigned firearm";

        public const string ServiceName = "Service Name";
        public const string ServiceNameHover = "The name of the service that will run";

        public const string CronSchedule = "Cron Schedule";
        /// <summary>
        /// The cron hover points users to the edit view for details. The schedule value itself is
        /// not held here.
        /// </summary>
        public const string CronScheduleHover = "The schedule used to trigger services. Click edit to see the details.";

        /// <summary>
        /// The email log headers mostly drop the word Email (Date Sent, Time Sent) while their
        /// hovers add it back.
        /// </summary>
        public const string DateSent = "Date Sent";
        public const string EmailDateSentHover = "Date Email Sent";
        
        public const string TimeSent = "Time Sent";
        public const string EmailTimeSentHover = "Time Email Sent";

        public const string EmailName = "Email Name";
        public const string EmailNameHover = "Email Name";

        public const string EmailSubject = "Email Subject";
        public const string EmailSubjectHover = "Email Subject";
        
        public const string EmailToAddress = "To Address";
        public const string EmailToAddressHover = "Email To Address";
        
        public const string FromAddress = "From Address";
        public const string EmailFromAddressHover = "Email From Address";
        
        public const string ReplyToAddress = "Reply To Address";
        public const string EmailReplyToAddressHover = "Email Reply To Address";
        
        public const string ExceptionReason = "Exception Reason";
        public const string EmailExceptionReasonHover = "Email Exception Reason";
        
        public const string Details = "Details";
        public const string EmailDetailsHover = "Email Details";

        public const string EmailStatus = "Email Status";
        public const string EmailStatusHover = "Email Status";
        
        /// <summary>
        /// Alert has a matching hover; Progress has none.
        /// </summary>
        public const string Alert = "Alert";
        public const string AlertHover = "Alert";

        public const string Progress = "Progress";

        /// <summary>
        /// Each form number gets a flag header, a view header and two hovers. Is331012 below adds a
        /// question-style hover for whether a firearm requires the form.
        /// </summary>
        public const string Form33104 = "3310-4";
        public const string Form33104Hover = "Attached to a Form 3310-4";
        public const string Form33104View = "View 3310-4";
        public const string Form33104ViewHover = "View 3310-4 Forms";

        public const string Form331012 = "3310-12";
        public const string Form331012Hover = "Attached to a Form 3310-12";
        public const string Form331012View = "View 3310-12";
        public const string Form331012ViewHover = "View 3310-12 Forms";

        public const string Is331012 = "Is 3310-12";
        public const string Is331012Hover = "Does Firearm Require 3310-12?";

        /// <summary>
        /// The Acq. and Disp. headers abbreviate Acquisition and Disposition, and each hover gives
        /// the full word.
        /// </summary>
        public const string AcquisitionVendorName = "Acq. Vendor Name";
        public const string AcquisitionVendorNameHover = "Acquisition Vendor Name";

        public const string AcquisitionFirstName = "Acq. First Name";
        public const string AcquisitionFirstNameHover = "Acquisition First Name";

        public const string AcquisitionMiddleName = "Acq. Middle Name";
        public const string AcquisitionMiddleNameHover = "Acquisition Middle Name";

        public const string AcquisitionLastName = "Acq. Last Name";
        public const string AcquisitionLastNameHover = "Acquisition Last Name";

        public const string AcquisitionAddress = "Acq. Address";
        public const string AcquisitionAddressHover = "Acquisition Address";

        public const string AcquisitionCity = "Acq. City";
        public const string AcquisitionCityHover = "Acquisition City";

        public const string AcquisitionState = "Acq. State";
        public const string AcquisitionStateHover = "Acquisition State";

        public const string AcquisitionZip = "Acq. Zip";
        public const string AcquisitionZipHover = "Acquisition Zip";

        public const string AcquisitionFFL = "Acq. FFL";
        public const string AcquisitionFFLHover = "Acquisition FFL";

        public const string AcquisitionID = "Acq. ID";
        public const string AcquisitionIDHover = "Acquisition ID";

        public const string AcquisitionIDType = "Acq. ID Type";
        public const string AcquisitionIDTypeHover = "Acquisition ID Type";

        public const string DispositionVendorName = "Disp. Vendor Name";
        public const string DispositionVendorNameHover = "Disposition Vendor Name";

        public const string DispositionFirstName = "Disp. First Name";
        public const string DispositionFirstNameHover = "Disposition First Name";

        public const string DispositionMiddleName = "Disp. Middle Name";
        public const string DispositionMiddleNameHover = "Disposition Middle Name";

        public const string DispositionLastName = "Disp. Last Name";
        public const string DispositionLastNameHover = "Disposition Last Name";

        public const string DispositionAddress = "Disp. Address";
        public const string DispositionAddressHover = "Disposition Address";

        public const string DispositionCity = "Disp. City";
        public const string DispositionCityHover = "Disposition City";

        public const string DispositionState = "Disp. State";
        public const string DispositionStateHover = "Disposition State";

        public const string DispositionZip = "Disp. Zip";
        public const string DispositionZipHover = "Disposition Zip";


        public const string DispositionPhone = "Disp.  Phone";
        public const string DispositionPhoneHover = "Disposition Phone";

        public const string DispositionFFL = "Disp. FFL";
        public const string DispositionFFLHover = "Disposition FFL";

        public const string DispositionID = "Disp. ID";
        public const string DispositionIDHover = "Disposition ID";

        public const string DispositionIDType = "Disp. ID Type";
        public const string DispositionIDTypeHover = "Disposition ID Type";

        /// <summary>
        /// NICS has a hover identical to its header.
        /// </summary>
        public const string NICS = "NICS";
        public const string NICSHover = "NICS";


        public const string IsInvalid = "Invalid Record";
        /// <summary>
        /// The hover marks a record as invalid for import, so this column belongs to an import
        /// review rather than a report.
        /// </summary>
        public const string IsInvalidHover = "Record is invalid for import.";

        /// <summary>
        /// The four record-group headers (firearm, acquisition, disposition, incoming and outgoing
        /// record) head column groups and have no hovers.
        /// </summary>
        public const string FirearmInformationGroup = "Firearm Information";

        public const string AcquisitionInformationGroup = "Acquisition Information";

        public const string DispositionInformationGroup = "Disposition Information";

        public const string IncomingRecordGroup = "Incoming Record";

        public const string OutgoingRecordGroup = "Outgoing Record";

        public const string BoundBook = "Bound Book #";
        public const string BoundBookHover = "Bound Book Number";

        /// <summary>
        /// Name, Primary ID and Primary ID Source each take separate acquisition and disposition
        /// hovers.
        /// </summary>
        public const string Name = "Name";
        public const string AcquisitionNameHover = "Acquisition Name";
        public const string DispositionNameHover = "Disposition Name";

        public const string PrimaryID = "Primary ID";
        public const string AcquisitionPrimaryIDHover = "Acquisition Primary ID";
        public const string DispositionPrimaryIDHover = "Disposition Primary ID";

        public const string PrimaryIDSource = "Primary ID Source";
        public const string AcquisitionPrimaryIDSourceHover = "Acquisition Primary ID Source";
        public const string DispositionPrimaryIDSourceHover = "Disposition Primary ID Source";

        public const string PrimaryIdExpiration = "Primary ID Expiration";
        public const string PrimaryIdExpirationHover = "Primary ID Expiration Date";
        
        /// <summary>
        /// FFLNumber has no hover, unlike AcquisitionFFL and DispositionFFL.
        /// </summary>
        public const string FFLNumber = "FFL #";

        public const string Disposition4773TransactionSerialNumber = "4473 TRX Serial #";

        public const string DOB = "DOB";
        public const string PrivateTransfer = "Private Transfer";
        /// <summary>
        /// The hover says the disposition was a private transfer, so this header reads as a yes/no
        /// column.
        /// </summary>
        public const string PrivateTransferHover = "Disposition of Firearm was a Private Transfer";

        public const string OutgoingNotes = "Outgoing Notes";

        public const string AdditionalInfo = "Additional Information";

        public const string AutoAdd = "Auto Add";
        /// <summary>
        /// The hover describes a product added to a sale automatically.
        /// </summary>
        public const string AutoAddHover = "Product Automatically Added to Sale";

        /// <summary>
        /// The "{0}" in this value is a composite format placeholder, so the text is meant to go
        /// through string.Format with one argument: an argument of "last count" gives "Inventory
        /// (as of last count)". Shown without formatting, the braces appear literally. Passing no
        /// argument to string.Format raises a FormatException, and any literal brace added later
        /// must be doubled.
        /// </summary>
        public const string CurrentInformation = "Inventory (as of {0})";

        public const string MatchedProduct = "Matched Product";
        /// <summary>
        /// The hover says the product was matched with a vendor product. The vendor catalog fields
        /// that follow each have product hovers.
        /// </summary>
        public const string MatchedProductHover = "Matched with Vendor Product";

        public const string Color = "Color";
        public const string ColorHover = "Product's Color";

        public const string Size = "Size";
        public const string SizeHover = "Product's Size";

        public const string Weight = "Weight";
        public const string WeightHover = "Product's Weight";

        public const string CatalogPage = "Catalog Pg";
        public const string CatalogPageHover = "Vendor Catalog's page containing product";

        public const string UnitOfMeasure = "Unit Of Measure";
        public const string UnitOfMeasureHover = "Product's Unit Of Measure";

        public const string Class = "Class";
        /// <summary>
        /// This hover refers to a product's fine line class. It is unrelated to the ClassTitle,
        /// ClassDate and other Class-prefixed constants, whose hovers refer to scheduled classes
        /// with locations and seats.
        /// </summary>
        public const string ClassHover = "Product's Fine Line Class";

        public const string SellPack = "Sell Pack";
        public const string SellPackHover = "Product's Sell Pack";

        public const string MSRP = "MSRP";
        /// <summary>
        /// MSRP has its expansion in the hover.
        /// </summary>
        public const string MSRPHover = "Manufacturer's Suggested Retail Price";

        public const string CaseLinks = "Case Links";
        public const string CaseLinksHover = "Number of links to cases";

        public const string Request = "Request";
        /// <summary>
        /// The request, response, transaction number and result headers belong to the NICS E-Check
        /// exchange.
        /// </summary>
        public const string RequestHover = "Request to NICs E-Check";

        public const string Response = "Response";
        public const string ResponseHover = "Response of NICs E-Check Request";

        public const string NtN = "NICs Transaction #";
        public const string NtNHover = "NICs Transaction # for NICs E-Check";

        public const string Result = "Result";
        public const string ResultHover = "Result of NICs E-Check Request";

        public const string MergePurchaseOrderPrimary = "Primary";
        /// <summary>
        /// The merge hover asks the user to pick the primary purchase order, sharing the header
        /// text "Primary" with customer merges.
        /// </summary>
        public const string MergePurchaseOrderPrimaryHover = "Select Primary Purchase Order";

        public const string ExternalSourceId = "External Source ID";
        /// <summary>
        /// The external source ID and name hovers repeat their headers.
        /// </summary>
        public const string ExternalSourceIdHover = "External Source ID";

        public const string ExternalSource = "External Source";
        public const string ExternalSourceHover = "External Source";

        /// <summary>
        /// The vendor code, parent vendor code and warehouse headers have no hovers.
        /// </summary>
        public const string VendorCode = "Vendor Code";

        public const string ParentVendorCode = "Parent Vendor Code";

        public const string WarehouseCode = "Warehouse";

        public const string AttachmentCount = "Doc Count";
        /// <summary>
        /// The header is the short "Doc Count", and the hover counts documents attached to a 4473.
        /// </summary>
        public const string AttachmentCountHover = "Number of Documents Attached to 4473";

        public const string E4473Field = "4473 Field";
        public const string E4473FieldHover = "4473 Field Under Review";

        /// <summary>
        /// FieldContents shows "Current", the same text as Current further up, while its hover is
        /// about a 4473 field under review.
        /// </summary>
        public const string FieldContents = "Current";

        public const string E4473Value = "4473 Value";

        public const string FieldContentsHover = "Current Contents of the Field Under Review";

        public const string AuditorName = "Auditor's Name";
        public const string AuditorNameHover = "Name of Reviewing Auditor";

        public const string E4473ReviewNotesHover = "Note Regarding the Field Under Review";

        /// <summary>
        /// The ATF Review and Complete headers pair with hovers stating the review state of a 4473.
        /// </summary>
        public const string E4473AtfReview = "ATF Review";

        public const string E4473AtfReviewHover = "4473 has been marked for ATF Review";

        public const string E4473ReviewComplete = "Complete";
        public const string E4473ReviewCompleteHover = "This 4473 Review Is Complete";

        /// <summary>
        /// The review date, audit date and auditor name headers have no hovers.
        /// </summary>
        public const string E4473ReviewDate = "Review Date";

        public const string E4473AuditDate = "Audit Date";

        public const string E4473AuditorName = "Auditor Name";

        public const string E4473ReviewSectionGroup = "IOI Review Section";

        public const string E4473AuditView = "4473 Audit View";
        /// <summary>
        /// The audit view header names a command, and the hover describes opening the view.
        /// </summary>
        public const string E4473AuditViewHover = "Open 4473 Audit View";

        public const string E4473DocumentsGroup = "Documents";

        public const string E4473AddDocumentsCommandHover = "Add Additional Documents";

        /// <summary>
        /// The command text "Add Docs" is shorter than its hover.
        /// </summary>
        public const string E4473AddDocumentsCommand = "Add Docs";

        /// <summary>
        /// Edit and Edit4473 have no hovers.
        /// </summary>
        public const string Edit = "Edit";

        public const string Edit4473 = "Edit 4473";

        /// <summary>
        /// The hover names the two E-NICS environments, Sandbox and Operational.
        /// </summary>
        public const string EnvironmentHover = "E-NICS Environment (Sandbox or Operational)";
        /// <summary>
        /// A member named Environment hides System.Environment for code written inside this class,
        /// just as the DateTime and Type members hide their System types.
        /// </summary>
        public const string Environment =  "E-NICS Environment";

        #endregion
    }
    #endregion
}
