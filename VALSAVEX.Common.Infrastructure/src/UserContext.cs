/*
 * Holds the signed-in employee's identity and role list for the WPF user interface, and answers
 * permission questions by searching that list. The name setters raise change notices for
 * themselves and for the composed EmployeeName. Roles are edited directly on the Roles list, and
 * NotifyRolesChanged then makes bindings read every permission getter again. The logout and lock
 * commands are created on first use, are enabled while IsAuthenticated is true, and only raise
 * events for subscribers to act on. Modules builds a map from role description to assembly name
 * out of the same role list. No results are cached: each permission read searches Roles again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AxisCommonModel;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using Prism.Mvvm;

namespace VALSAVEX.Common.Infrastructure
{
    /// <summary>
    /// One shared instance through MEF, so every importer of UserContext or IUserContext sees the
    /// same signed-in employee and roles.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Export(typeof(UserContext))]
    [Export(typeof(IUserContext))]
    public class UserContext : BindableBase, IUserContext
    {
        #region Constants
        /// <summary>
        /// Role descriptions for the Excel import permissions; they are compared through IsInRole,
        /// which ignores case.
        /// </summary>
        private const string ExcelImportPhysicalInventory = "ExcelImportPhysicalInventory";
        /// <summary>
        /// Each of these constants is read by exactly one permission getter further down.
        /// </summary>
        private const string ExcelImportItem = "ExcelImportItem";
        private const string ExcelLoadFirearms = "ExcelLoadFirearms";
        private const string ExcelLoadGiftCard = "ExcelLoadGiftCard";
        private const string ExcelLoadCustomers = "ExcelLoadCustomers";
        /// <summary>
        /// The value spells "PO" in capitals where the constant name uses "Po"; because IsInRole
        /// lowers both sides, only the letters of a stored role have to match.
        /// </summary>
        private const string ExcelLoadPoReceive = "ExcelLoadPOReceive";
        private const string ExcelLoadPoCreate = "ExcelLoadPOCreate";
        /// <summary>
        /// Backs IsVendorImport, and its value differs from the constant's own name.
        /// </summary>
        private const string ExcelVendorItem = "ExcelLoadVendorCreate";
        #endregion

        #region Properties
        /// <summary>
        /// Plain auto-property with no change notice, so a view already bound to it does not
        /// refresh when it is set later.
        /// </summary>
        public string UserName { get; set; }
        private string _firstName;
        public virtual string FirstName
        {
            get { return _firstName; }
            set
            {
                // The setters store the value and raise notices without comparing it to the old
                // value, so assigning the same name again still raises both notices.
                _firstName = value;
                OnPropertyChanged(() => FirstName);
                // EmployeeName is computed, so it has to be announced here; without this notice a
                // view showing it would keep the old first name.
                OnPropertyChanged(() => EmployeeName);
            }
        }
        /// <summary>
        /// Has no backing field; the FirstName, LastName and EmployeeID setters raise its change
        /// notice.
        /// </summary>
        public string EmployeeName
        {
            // String concatenation turns null into an empty string, so FirstName "Ann" with a null
            // LastName gives "Ann ", and two null names give a single space. MiddleName is not
            // included.
            get { return this.FirstName + " " + this.LastName; }
        }
        private string _lastName;
        public virtual string LastName
        {
            get { return _lastName; }
            set 
            { 
                _lastName = value; 
                OnPropertyChanged(() => LastName);
                OnPropertyChanged(() => EmployeeName);
            }
        }
        private string _middleName;
        public virtual string MiddleName
        {
            get { return _middleName; }
            set 
            { 
                _middleName = value; 
                // Only MiddleName itself is announced, because EmployeeName does not read the
                // middle name.
                OnPropertyChanged(() => MiddleName);
            }
        }
        private bool _isQuickLogin;
        public virtual bool IsQuickLogin
        {
          get { return _isQuickLogin; }
          set
          {
            _isQuickLogin = value;
            OnPropertyChanged(() => IsQuickLogin);
          }
        }
        /// <summary>
        /// Raises no change notice, so commands whose can-execute test reads it are not re-queried
        /// when it changes.
        /// </summary>
        public bool IsAuthenticated { get; set; }
        private int _employeeId;
        public virtual int EmployeeID
        {
            get { return _employeeId; }
            set
            {
                _employeeId = value;
                OnPropertyChanged(() => EmployeeID);
                OnPropertyChanged(() => EmployeeName);
            }
        }
        /// <summary>
        /// Stays null until Roles is first read.
        /// </summary>
        private List<Role> _roles;
        /// <summary>
        /// Created lazily and never null; the list is returned directly, so callers add and remove
        /// roles on it in place and then call NotifyRolesChanged.
        /// </summary>
        public virtual IList<Role> Roles
        {
            get
            {
                // Assigns and returns in one expression: the first read stores a new empty list,
                // and every later read returns that same instance.
                return _roles ?? (_roles = new List<Role>());
            }
        }

        #endregion

        #region Logout Command
        private ICommand _logoutCommand;
        public ICommand LogoutCommand
        {
            get
            {
                // Built once on first access; the can-execute test is CanLogout, which reads
                // IsAuthenticated.
                return _logoutCommand ?? (_logoutCommand = new DelegateCommand(OnLogout, CanLogout));
            }
        }
        /// <summary>
        /// The logout command uses this as its can-execute test; it stays false until
        /// IsAuthenticated is set to true.
        /// </summary>
        public bool CanLogout()
        {
            return this.IsAuthenticated;
        }
        /// <summary>
        /// Only raises LogoutEvent; handlers do the sign-out work. With no subscriber nothing
        /// happens.
        /// </summary>
        private void OnLogout()
        {
            if (LogoutEvent != null)
                LogoutEvent(this, new EventArgs());
        }
        /// <summary>
        /// Subscribers run synchronously inside OnLogout, in the order they subscribed, with this
        /// context as the sender; an exception in one of them reaches whatever executed the
        /// command.
        /// </summary>
        public event EventHandler<EventArgs> LogoutEvent;
        #endregion

        #region Lock Command
        private ICommand _lockCommand;
        public ICommand LockCommand
        {
            get
            {
                return _lockCommand ?? (_lockCommand = new DelegateCommand(Onlock, Canlock));
            }
        }
        /// <summary>
        /// Same test as CanLogout, so the lock and logout commands are enabled and disabled
        /// together.
        /// </summary>
        public bool Canlock()
        {
            return this.IsAuthenticated;
        }
        /// <summary>
        /// Only raises LockEvent; with no subscriber nothing happens.
        /// </summary>
        private void Onlock()
        {
            if (LockEvent != null)
                LockEvent(this, new EventArgs());
        }
        /// <summary>
        /// Raised synchronously by Onlock, in the same way LogoutEvent is raised.
        /// </summary>
        public event EventHandler<EventArgs> LockEvent;
        #endregion
        #region Helper Methods
        /// <summary>
        /// Match is case-insensitive; a null role argument or a role whose RoleDescription is null
        /// throws NullReferenceException.
        /// </summary>
        public bool IsInRole(string role)
        {
            // Both sides are lowered with the current culture before comparing, so "firearmedit"
            // matches a stored "FirearmEdit". An empty Roles list gives false without touching the
            // role argument.
            return Roles.Any(r => r.RoleDescription.ToLower() == role.ToLower());
        }
        /// <summary>
        /// Compares numeric RoleID, not the description.
        /// </summary>
        public bool IsInRole(int role)
        {
          // Any stops at the first role whose RoleID equals the argument; an empty list gives
          // false.
          return Roles.Any(r => r.RoleID == role);
        }
        /// <summary>
        /// An empty property name tells WPF bindings that all properties changed, so every
        /// permission getter below is read again after the roles are edited.
        /// </summary>
        public void NotifyRolesChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Goes through IsInRole, so "storemanager" also counts, unlike IsDepartmentManager and
        /// IsStoreManager, which compare case-sensitively.
        /// </summary>
        public virtual bool IsUserWithElevatedPermissions
        {
            // Each IsInRole call searches Roles separately, and the second search runs only when
            // the first finds nothing.
            get { return this.IsInRole("DepartmentManager") || this.IsInRole("StoreManager"); }
        }

        /// <summary>
        /// Exact, case-sensitive match, so it can return false where IsUserWithElevatedPermissions
        /// returns true for the same role.
        /// </summary>
        public virtual bool IsDepartmentManager
        {
            // Here a role with a null RoleDescription simply fails the == comparison, whereas
            // IsInRole throws on it.
            get { return this.Roles.Any(r => r.RoleDescription == "DepartmentManager"); }
        }

        public virtual bool IsStoreManager
        {
            get { return this.Roles.Any(r => r.RoleDescription == "StoreManager"); }
        }
        /// <summary>
        /// Virtual, so a derived class can replace this answer; most permission getters here are
        /// not virtual and always read Roles.
        /// </summary>
        public virtual bool IsFirearmEdit
        {
            // Like the getters after it, this checks one role description through IsInRole. A role
            // with a null RoleDescription that comes before any match makes it throw.
            get { return this.IsInRole("FirearmEdit"); }
        }
        public bool IsFirearmTransactions
        {
            get { return this.IsInRole("FirearmTransactions"); }
        }
        public bool IsFirearmTrxSale
        {
            get { return this.IsInRole("FirearmTrxSale"); }
        }
        public bool IsFirearmTrxPurchase
        {
            get { return this.IsInRole("FirearmTrxPurchase"); }
        }
        public bool IsFirearmTrxTrade
        {
            get { return this.IsInRole("FirearmTrxTrade"); }
        }
        public bool IsFirearmTrxReturnFromCust
        {
          get { return this.IsInRole("FirearmTrxReturnFromCust"); }
        }
        public bool IsFirearmTrxConsignment
        {
            get { return this.IsInRole("FirearmTrxConsignment"); }
        }
        public bool IsFirearmTrxTransfer
        {
            get { return this.IsInRole("FirearmTrxTransfer"); }
        }
        public bool IsFirearmTrxTheftReport
        {
          get { return this.IsInRole("FirearmTrxTheftReport"); }
        }
        public bool IsFirearmViewCost
        {
            get { return this.IsInRole("FirearmViewCost"); }
        }
        public bool IsFirearmAgingReport
        {
            get { return this.IsInRole("FirearmAgingReport"); }
        }
        public bool IsFirearmPhysicalInventory
        {
            get { return this.IsInRole("FirearmPhysicalInventory"); }
        }
        public bool IsFirearmReporting
        {
            get { return this.IsInRole("FirearmReporting"); }
        }
        public bool IsFirearmSetup
        {
            get { return this.IsInRole("FirearmSetup"); }
        }
        public bool IsFirearm4473
        {
            get { return IsInRole("Firearm4473"); }
        }
        /// <summary>
        /// The role description carries a hyphen that the property name drops.
        /// </summary>
        public bool IsFirearm33104
        {
          get { return IsInRole("Firearm3310-4"); }
        }
        public bool IsFirearm331012
        {
          get { return IsInRole("Firearm3310-12"); }
        }
        public bool IsFirearmBoundBook
        {
          get { return IsInRole("FirearmBoundBook"); }
        }
        public bool IsFirearmTrxInterstoreRcv
        {
            get { return this.IsInRole("FirearmTrxInterstoreRcv"); }
        }

        /// <summary>
        /// Each of these getters searches Roles again, so a view bound to many permissions repeats
        /// the search once per property it reads.
        /// </summary>
        public bool IsAccountingSetup
        {
            get { return this.IsInRole("AccountingSetup"); }
        }

        public bool IsAccountingPostEntries
        {
            get { return this.IsInRole("AccountingPostEntries"); }
        }

        public bool IsAccountingSynchronization
        {
            get { return this.IsInRole("AccountingSynchronization"); }
        }

        public bool IsConsignmentPayments
        {
            get { return this.IsInRole("ConsignmentPayments"); }
        }

        public bool IsConsignmentReports
        {
            get { return this.IsInRole("ConsignmentReports"); }
        }
        public bool IsCustomerHouseAccount
        {
            get { return this.IsInRole("CustomerHouseAccount"); }
        }
        public bool IsCustomerViewReports
        {
            get { return this.IsInRole("CustomerViewReports"); }
        }
        public bool IsCustomerUpdate
        {
            get { return this.IsInRole("CustomerUpdate"); }
        }
        public bool IsIMCost
        {
            get { return this.IsInRole("IMCost"); }
        }

        public bool IsReportsDashboard
        {
          get { return this.IsInRole("ReportsDashboard"); }
        }
        
        public virtual bool IsIMAddAttribute
        {
            get { return this.IsInRole("IMAddAttribute"); }
        }
        public bool IsIMBulkEdit
        {
            get { return this.IsInRole("IMBulkEdit"); }
        }
        public bool IsIMProdMaintAdjQoH
        {
            get { return this.IsInRole("IMProdMaintAdjQoH"); }
        }
        public virtual bool IsIMUpdate
        {
            get { return this.IsInRole("IMUpdate"); }
        }
        public bool IsIMProductKit
        {
            get { return this.IsInRole("IMProductKit"); }
        }
        public bool IsIMProductTaxes
        {
            get { return this.IsInRole("IMProductTaxes"); }
        }
        public bool IsIMQuickPickSetup
        {
            get { return this.IsInRole("IMQuickPickSetup"); }
        }
        public bool IsIMSeasonalMinMax
        {
            get { return this.IsInRole("IMSeasonalMinMax"); }
        }
        public bool IsIMInvStockTaking
        {
            get { return this.IsInRole("IMInvStockTaking"); }
        }
        public bool IsIMImport
        {
            get { return this.IsInRole("IMImport"); }
        }
        public bool IsIMSerialization
        {
            get { return this.IsInRole("IMSerialization"); }
        }
        public bool IsIMSerializationUpdate
        {
          get { return this.IsInRole("IMSerializationUpdate"); }
        }
        public bool IsInventoryManagement
        {
            get { return this.IsInRole("InventoryManagement"); }
        }
        public bool IsGunsmithUpdate
        {
            get { return this.IsInRole("GunsmithUpdate"); }
        }
        public bool IsWorkOrdersUpdate
        {
            get { return this.IsInRole("WorkOrdersUpdate"); }
        }
        /// <summary>
        /// Reads the "EmployeeSecurity" role, not a role named after the property.
        /// </summary>
        public bool IsPersonnelSecurity
        {
            get { return this.IsInRole("EmployeeSecurity"); }
        }
        public bool IsRangeRentalControl
        {
            get { return this.IsInRole("RangeRentalControl"); }
        }
        public bool IsRangeSetup
        {
            get { return this.IsInRole("RangeSetup"); }
        }
        /// <summary>
        /// IsInRole compares whole strings, so this matches only "Range" in any letter case, not
        /// RangeSetup or RangeRentalControl.
        /// </summary>
        public bool IsRange
        {
            get { return this.IsInRole("Range"); }
        }
        public bool IsPricingSetup
        {
            get { return this.IsInRole("PricingSetup"); }
        }
        public bool IsClassCheckin
        {
            get { return this.IsInRole("ClassCheckin"); }
        }
        public bool IsClassMaintenance
        {
            get { return this.IsInRole("ClassMaintenance"); }
        }
        public bool IsFacilityMaintenance
        {
            get { return this.IsInRole("FacilityMaintenance"); }
        }
        public bool IsMembershipDefineMembership
        {
            get { return this.IsInRole("MembershipDefineMembership"); }
        }
        public bool IsMembershipRecurringBilling
        {
            get { return this.IsInRole("MembershipRecurringBilling"); }
        }
        public bool IsPurchasing
        {
            get { return this.IsInRole("Purchasing"); }
        }
        public bool IsPurchasingAddVendor
        {
            get { return this.IsInRole("PurchasingAddVendor"); }
        }
        public bool IsPurchasingPurchaseOrders
        {
            get { return this.IsInRole("PurchasingPurchaseOrders"); }
        }
        public bool IsReceivingReceiveByPackSlip
        {
            get { return this.IsInRole("ReceivingReceiveByPackSlip"); }
        }
        public bool IsReceivingInvoicing
        {
            get { return this.IsInRole("ReceivingInvoicing"); }
        }
        public bool IsReceivingVendorReturns
        {
            get { return this.IsInRole("ReceivingVendorReturns"); }
        }
        public bool IsProductCost
        {
            get { return this.IsInRole("ProductCost"); }
        }
        public bool IsPriceOverride
        {
            get { return this.IsInRole("PriceOverride"); }
        }
        public bool IsHeadCashier
        {
            get { return this.IsInRole("HeadCashier"); }
        }
        /// <summary>
        /// Not a role of its own: true when the user holds CreditCardSetup or AuditLogView.
        /// </summary>
        public bool IsPCICompliance
        {
            // CreditCardSetup is checked first; AuditLogView is searched only when that role is
            // missing.
            get { return this.IsCreditCardSetup || this.IsAuditLogView; }
        }
        public bool IsPaidOut
        {
            get { return this.IsInRole("PaidOut"); }
        }
        public bool IsManagerOverride
        {
            get { return this.IsInRole("ManagerOverride"); }
        }
        public bool IsReceivingScreenUnlocker
        {
            get { return this.IsInRole("ReceivingScreenUnlocker"); }
        }
        public virtual bool HasNoSale
        {
            get { return this.IsInRole("NoSale"); }
        }
        public bool IsExcelImportPhysicalInventory
        {
            // The getters from here down to IsVendorImport use the constants declared at the top
            // instead of literals.
            get { return this.IsInRole(ExcelImportPhysicalInventory); }
        }
        public bool IsExcelImportItem
        {
            get { return this.IsInRole(ExcelImportItem); }
        }
        public bool IsExcelLoadFirearms
        {
            get { return this.IsInRole(ExcelLoadFirearms); }
        }
        public bool IsExcelLoadGiftCard
        {
            get { return this.IsInRole(ExcelLoadGiftCard); }
        }
        public bool IsExcelLoadCustomers
        {
            get { return this.IsInRole(ExcelLoadCustomers); }
        }
        public bool IsExcelLoadPOReceive
        {
            get { return this.IsInRole(ExcelLoadPoReceive); }
        }
        public bool IsExcelLoadPOCreate
        {
            get { return this.IsInRole(ExcelLoadPoCreate); }
        }
        public bool IsVendorImport
        {
            get { return this.IsInRole(ExcelVendorItem); }
        }
        public bool IsCreditCardSetup
        {
            get { return this.IsInRole("CreditCardSetup"); }
        }
        public bool IsAuditLogView
        {
            get { return this.IsInRole("AuditLogView"); }
        }
        public virtual bool IsMultistoreSetup
        {
            get { return this.IsInRole("MultistoreSetup"); }
        }
        public bool IsApiSetup
        {
            // The literal uses "API" in capitals; since IsInRole lowers both sides, a stored
            // "ApiSetup" also matches.
            get { return this.IsInRole("APISetup"); }
        }
        public bool IsFenveNorOrderingSetup
        {
            get { return this.IsInRole("FenveNorOrderingSetup"); }
        }

        public bool IsThirdPartyIntegrationSetup
        {
          get { return this.IsInRole("ThirdPartyIntegrationSetup"); }
        }

        public bool IsGearfireOrderingSetup
        {
          get { return IsInRole("GearfireOrderingSetup"); }
        }

        public bool IsSetupSystemAuditLog
        {
            get { return this.IsInRole("SetupSystemAuditLog"); }
        }
        /// <summary>
        /// True with either audit role; IsSetupSystemAuditLog alone is enough.
        /// </summary>
        public bool IsSetupAudit
        {
            get { return this.IsAuditLogView || this.IsSetupSystemAuditLog; }
        }
        public virtual bool IsReceivingReceiveAllButton
        {
            get { return this.IsInRole("ReceivingReceiveAllButton"); }
        }
        public bool IsManufacturing
        {
            get { return this.IsInRole("Manufacturing"); }
        }
        public bool IsManufacturingEdit
        {
            get { return this.IsInRole("ManufacturingEdit"); }
        }
        public bool IsManufacturingTransactions
        {
            get { return this.IsInRole("ManufacturingTransactions"); }
        }

        public bool IsNICsECheck
        {
            get { return this.IsInRole("NICsECheck"); }
        }
        public bool IsNICsECheckSetup
        {
            get { return this.IsInRole("NICsECheckSetup"); }
        }
        public bool IsNICsECheckLogs
        {
            get { return this.IsInRole("NICsECheckLogs"); }
        }

        public bool Is4473EStorage
        {
          get
          {
            return IsInRole("4473EStorage");
          }
        }

        public bool Is4473EStorageIOI
        {
            get { return IsInRole("4473EStorageIOI"); }
        }

        /// <summary>
        /// Whole-string match: a user who holds only FirearmEdit or other Firearm-prefixed roles
        /// gets false here unless "Firearms" itself is present.
        /// </summary>
        public bool IsFirearms
        {
            get { return IsInRole("Firearms"); }
        }

        /// <summary>
        /// Builds a new dictionary on every read, mapping role description to assembly name. Roles
        /// without an assembly are skipped; when two roles name the same assembly, only the first
        /// in list order is kept, so each assembly appears once.
        /// </summary>
        public Dictionary<string, string> Modules
        {
            get
            {
                // A role with a null RoleDescription makes ContainsKey throw ArgumentNullException
                // while the query is enumerated, even when that role has no assembly, because the
                // key test runs before the assembly test.
                var dictModules = new Dictionary<string, string>();

                // The ContainsKey test runs lazily against the dictionary as it fills, so a
                // repeated description is skipped instead of making Add throw.
                foreach (var keyPair in this.Roles.Where(role => !dictModules.ContainsKey(role.RoleDescription)
                                                                 && !string.IsNullOrEmpty(role.AssemblyName)))
                {
                    // ContainsValue looks through the values already added, so the first role that
                    // names an assembly claims it.
                    if (!dictModules.ContainsValue(keyPair.AssemblyName))
                    {
                        // Example: the roles (A,X), (B,X), (C,Y), (A,Z) give {A:X, C:Y}. B is
                        // dropped by ContainsValue, and the second A is dropped by the ContainsKey
                        // filter.
                        dictModules.Add(keyPair.RoleDescription, keyPair.AssemblyName);
                    }
                }
                // The caller receives a new dictionary, so changing it does not change Roles or
                // the result of any later read.
                return dictModules;
            }
        }
        #endregion
    }
}
