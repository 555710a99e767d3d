/*
 * Contract for the current user: identity data, many boolean flags grouped by area, a Modules map,
 * and checks for logout, locking and role membership. Identity members have setters, so code
 * holding only this interface can fill them in. Every flag and EmployeeName is get-only here, so
 * through this interface they can only be read.
 */
using System.Collections.Generic;

namespace AxisCommonModel
{
    public interface IUserContext
    {
        /// <summary>
        /// UserName, FirstName, LastName, IsAuthenticated and EmployeeID are writable. EmployeeName
        /// has no setter, so it changes only through the implementing type.
        /// </summary>
        string UserName { get; set; }
        string FirstName { get; set; }
        string EmployeeName { get; }
        string LastName { get; set; }
        bool IsAuthenticated { get; set; }
        int EmployeeID { get; set; }
        bool IsUserWithElevatedPermissions { get; }
        /// <summary>
        /// These manager flags carry no group comment, unlike the flags below.
        /// </summary>
        bool IsDepartmentManager { get; }
        bool IsStoreManager { get; }

        //Firearm
        bool IsFirearmEdit { get; }
        bool IsFirearmTransactions { get; }
        bool IsFirearmTrxSale { get; }
        bool IsFirearmTrxPurchase { get; }
        bool IsFirearmTrxTrade { get; }
        bool IsFirearmTrxReturnFromCust { get; }
        bool IsFirearmTrxConsignment { get; }
        bool IsFirearmTrxTransfer { get; }
        bool IsFirearmTrxTheftReport { get; }
        bool IsFirearmViewCost { get; }
        bool IsFirearmAgingReport { get; }
        bool IsFirearmPhysicalInventory { get; }
        bool IsFirearmReporting { get; }
        bool IsFirearmSetup { get; }
        bool IsFirearm4473 { get; }
        bool Is4473EStorageIOI { get; }
        bool IsFirearm33104 { get; }
        bool IsFirearm331012 { get; }
        bool IsFirearmBoundBook { get; }
        bool IsFirearmTrxInterstoreRcv { get; }


        //Accounting
        bool IsAccountingSetup { get; }
        bool IsAccountingPostEntries { get; }
        bool IsAccountingSynchronization { get; }

        //Consignment
        bool IsConsignmentPayments { get; }
        bool IsConsignmentReports { get; }

        //Customer
        bool IsCustomerHouseAccount { get; }
        bool IsCustomerViewReports { get; }
        bool IsCustomerUpdate { get; }

        //Inventory
        bool IsIMCost { get; }
        bool IsIMProdMaintAdjQoH { get; }
        bool IsIMUpdate { get; }
        bool IsIMProductKit { get; }
        bool IsIMProductTaxes { get; }
        bool IsIMQuickPickSetup { get; }
        bool IsIMSeasonalMinMax { get; }
        bool IsIMInvStockTaking { get; }
        bool IsIMImport { get; }
        bool IsIMSerialization { get; }
        bool IsIMSerializationUpdate { get; }
        bool IsInventoryManagement { get; }

        //Gunsmith
        bool IsGunsmithUpdate { get; }

        //Work Orders
        bool IsWorkOrdersUpdate { get; }

        //HR
        bool IsPersonnelSecurity { get; }

        //Range
        bool IsRangeRentalControl { get; }
        bool IsRangeSetup { get; }

        //Pricing
        bool IsPricingSetup { get; }

        //Class
        bool IsClassCheckin { get; }
        bool IsClassMaintenance { get; }
        bool IsFacilityMaintenance { get; }

        //Membership
        bool IsMembershipDefineMembership { get; }
        bool IsMembershipRecurringBilling { get; }


        //Receiving
        bool IsPurchasing { get; }
        bool IsPurchasingAddVendor { get; }
        bool IsPurchasingPurchaseOrders { get; }
        bool IsReceivingReceiveByPackSlip { get; }
        bool IsReceivingInvoicing { get; }
        bool IsReceivingVendorReturns { get; }

        //Products
        bool IsProductCost { get; }
        bool IsPriceOverride { get; }

        //Front End Functions
        bool IsHeadCashier { get; }
        bool IsPCICompliance { get; }
        bool IsPaidOut { get; }
        bool IsManagerOverride { get; }
        
        //Loads and Imports
        bool IsExcelImportPhysicalInventory { get; }
        bool IsExcelImportItem { get; }
        bool IsExcelLoadFirearms { get; }
        bool IsExcelLoadGiftCard { get; }
        bool IsExcelLoadCustomers { get; }
        bool IsExcelLoadPOReceive { get; }
        bool IsExcelLoadPOCreate { get; }
        bool IsVendorImport { get; }

        /// <summary>
        /// This is a plain string-to-string Dictionary. Reading an absent key through the indexer
        /// throws KeyNotFoundException, so use TryGetValue or ContainsKey.
        /// </summary>
        Dictionary<string, string> Modules { get; }

        bool IsReceivingScreenUnlocker { get; }

        bool CanLogout();
        bool Canlock();
        /// <summary>
        /// There are two overloads, one by name and one by number. Nothing here ties a name to a
        /// number, so each implementation decides how they correspond.
        /// </summary>
        bool IsInRole(string role);
        bool IsInRole(int role);

        /// <summary>
        /// These flags follow the role methods and sit under no group comment.
        /// </summary>
        bool IsReceivingReceiveAllButton { get; }
        bool IsManufacturing { get; }
        bool IsManufacturingEdit { get; }
        bool IsManufacturingTransactions { get; }
        bool IsCreditCardSetup { get; }
        bool IsAuditLogView { get; }
        bool IsApiSetup { get; }
    }
}
