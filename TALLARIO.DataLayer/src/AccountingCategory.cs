/*
 * Holds one accounting category, along with the state an editing screen needs while linking it to
 * sale, inventory and cost-of-goods-sold accounts, and raises PropertyChanged so bound views
 * refresh. The stored properties raise a notification on every assignment. The mapping properties
 * raise one only when the value actually changes. Assigning AcBeingMapped drives the main path:
 * SetMappedToSelectedAc reads that account's type, sets IsMappedToSelectedAc when the matching
 * slot (SaleAccountID, InventoryAccountID or COGSAccountID) holds its ID and records the ID in
 * AccountIDCatMappedTo. SetMappedAc and UnMap change a slot and then run the same routine.
 * Derived getters such as QbPtAccountName, AcCatMapping and AccountMappingIsNotCompleted
 * recompute from those slots and accounts on every read.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Acts as both a stored record and a screen row, so the stored columns and the transient
    /// mapping flags share one PropertyChanged event.
    /// </summary>
    public class AccountingCategory : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        public AccountingCategory()
        {
        }

        /// <summary>
        /// Stored as a raw byte in AccountingCategoryType; AcCatType converts between the byte and
        /// this enum in both directions.
        /// </summary>
        public enum AcCatTypeEnum : byte
        {
            SingleDummy = 0,
            Auto = 1,
            Manual = 2,
            UsedFirearm = 3
        }

        #region Private Fields

        private int _AccountingCategoryID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// The string fields start as empty strings rather than null, so getters return "" until a
        /// value is assigned.
        /// </summary>
        private string _AccountingCategoryName = String.Empty;
        private byte _AccountingCategoryType;
        /// <summary>
        /// In the nullable account IDs, null means no account is linked for that purpose;
        /// IsMappedToAnyQbPtAccount and AccountMappingIsNotCompleted test only HasValue.
        /// </summary>
        private int? _DepartmentIDBasedOn;
        private int? _SaleAccountID;
        private string _SaleAccountDescription = String.Empty;
        private int? _InventoryAccountID;
        private string _InventoryAccountDescription = String.Empty;
        private int? _COGSAccountID;
        private string _COGSAccountDescription = String.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = String.Empty;
        private bool _Active;
        private ICollection<Product> _Products;

        /// <summary>
        /// Editing-screen state: the account currently being mapped and the account this category
        /// is shown as mapped to.
        /// </summary>
        private AcQbPtAccount _acBeingMapped;
        private AcQbPtAccount _acMappedTo;
        private bool _isMappedToSelectedAc;
        private bool _IsMappedToAnotherAc;
        private bool _IsAvailableForMapping;//not being mapped and not mapped to any ac
        private bool _IsMapped;
        private bool _CanBeInActive = false;
        /// <summary>
        /// Stays 0 until SetMappedToSelectedAc runs with a non-null AcBeingMapped, which then
        /// overwrites it with that account's ID.
        /// </summary>
        private int _AccountIDCatMappedTo = 0;
        private bool _IsMappedToAnyProduct;
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when no view has subscribed.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        #endregion

        #region DB Properties

        public int AccountingCategoryID
        {
            get { return _AccountingCategoryID; }
            // Notifies even when the new value equals the old one, as do all the stored properties
            // in this region.
            set
            {
                _AccountingCategoryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingCategoryID"));
            }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        public string AccountingCategoryName
        {
            get { return _AccountingCategoryName; }
            set
            {
                _AccountingCategoryName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingCategoryName"));
            }
        }
        public byte AccountingCategoryType
        {
            get { return _AccountingCategoryType; }
            set
            {
                _AccountingCategoryType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingCategoryType"));
            }
        }
        public int? DepartmentIDBasedOn
        {
            get { return _DepartmentIDBasedOn; }
            set
            {
                _DepartmentIDBasedOn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DepartmentIDBasedOn"));
            }
        }
        public int? SaleAccountID
        {
            get { return _SaleAccountID; }
            set
            {
                _SaleAccountID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SaleAccountID"));
            }
        }
        public string SaleAccountDescription
        {
            get { return _SaleAccountDescription; }
            set
            {
                _SaleAccountDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SaleAccountDescription"));
            }
        }
        public int? InventoryAccountID
        {
            get { return _InventoryAccountID; }
            set
            {
                _InventoryAccountID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryAccountID"));
            }
        }
        public string InventoryAccountDescription
        {
            get { return _InventoryAccountDescription; }
            set
            {
                _InventoryAccountDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryAccountDescription"));
            }
        }
        public int? COGSAccountID
        {
            get { return _COGSAccountID; }
            set
            {
                _COGSAccountID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAccountID"));
            }
        }
        public string COGSAccountDescription
        {
            get { return _COGSAccountDescription; }
            set
            {
                _COGSAccountDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAccountDescription"));
            }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        /// <summary>
        /// Marked virtual so Entity Framework can override it in a proxy for lazy loading.
        /// </summary>
        public virtual ICollection<Product> Products
        {
            get
            {
                // The getter creates an empty HashSet on first read, so callers can add products
                // without checking for null. That creation raises no PropertyChanged. After null
                // is assigned, the next read returns a fresh empty set.
                if (_Products == null)
                {
                    _Products = new HashSet<Product>();
                }
                return _Products;
            }
            set
            {
                _Products = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Products"));
            }
        }
        #endregion

        #region Other Properties
        //ac being mapped
        public AcQbPtAccount AcBeingMapped
        {
            get { return _acBeingMapped; }
            set
            {
                // Acts only when the reference changes. It then checks the slot for the new
                // account's type. For example, an INCOME account with ID 7 sets
                // IsMappedToSelectedAc when SaleAccountID is 7, and AccountIDCatMappedTo to 7. It
                // notifies QbPtAccountName but not AcBeingMapped itself. Assigning null leaves
                // every slot, IsMappedToSelectedAc and AccountIDCatMappedTo as they were.
                if (_acBeingMapped != value)
                {
                    _acBeingMapped = value;
                    SetMappedToSelectedAc();
                    OnPropertyChanged(new PropertyChangedEventArgs("QbPtAccountName"));
                }
            }
        }
        /// <summary>
        /// The account being mapped takes priority over the mapped-to account. When neither is set,
        /// the result is an empty string.
        /// </summary>
        public string QbPtAccountName
        {
            get
            {
                if (AcBeingMapped != null)
                {
                    return _acBeingMapped.QbPtAccountName;
                }
                if (AcMappedTo != null)
                {
                    return AcMappedTo.QbPtAccountName;
                }
                return string.Empty;
            }
        }

        //ac mapped to
        public AcQbPtAccount AcMappedTo
        {
            get { return _acMappedTo; }
            set
            {
                // Raises the notification for AcCatMapping, the display text derived from this
                // account, rather than for AcMappedTo.
                if (_acMappedTo != value)
                {
                    _acMappedTo = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("AcCatMapping"));
                }
            }
        }

        /// <summary>
        /// Returns the plain category name while unmapped. Otherwise it builds text with a leading
        /// space, e.g. number 4000 and name Sales give " mapped To 4000:Sales".
        /// </summary>
        public string AcCatMapping
        {
            get
            {
                if (AcMappedTo == null)
                {
                    return AccountingCategoryName;
                }
                return " mapped To " + AcMappedTo.QbPtAccountNumber + ":" + AcMappedTo.QbPtAccountName;

            }
        }



        public bool IsMappedToSelectedAc
        {
            get { return _isMappedToSelectedAc; }
            set
            {
                // Turning the flag on copies AcBeingMapped into AcMappedTo, which may copy null.
                // Turning it off leaves AcMappedTo unchanged. The copy happens before the
                // notification, so listeners see the updated AcCatMapping first.
                if (_isMappedToSelectedAc != value)
                {
                    _isMappedToSelectedAc = value;
                    if(_isMappedToSelectedAc)
                    {
                        AcMappedTo = AcBeingMapped;
                    }
                    OnPropertyChanged(new PropertyChangedEventArgs("IsMappedToSelectedAc"));
                }
            }
        }

        public bool IsMappedToAnotherAc
        {
            get { return _IsMappedToAnotherAc; }
            set
            {
                // Like the other screen flags here, it compares first, so assigning the same value
                // raises nothing.
                if (_IsMappedToAnotherAc != value)
                {
                    _IsMappedToAnotherAc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsMappedToAnotherAc"));
                }
            }
        }

        public bool IsAvailableForMapping//not being mapped and not mapped to any ac
        {
            get { return _IsAvailableForMapping; }
            set
            {
                if (_IsAvailableForMapping != value)
                {
                    // SetMappedAc reads this flag to decide whether unchecking a category clears
                    // the slot.
                    _IsAvailableForMapping = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsAvailableForMapping"));
                }
            }
        }

        public bool IsMapped
        {
            get { return _IsMapped; }
            set
            {
                // Set from outside; nothing in this class derives it from the account slots.
                if (_IsMapped != value)
                {
                    _IsMapped = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsMapped"));
                }
            }
        }

        /// <summary>
        /// Starts false; this class only stores and reports it.
        /// </summary>
        public bool CanBeInActive
        {
            get { return _CanBeInActive; }
            set
            {
                if (_CanBeInActive != value)
                {
                    _CanBeInActive = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CanBeInActive"));
                }
            }
        }

        public int AccountIDCatMappedTo
        {
            get { return _AccountIDCatMappedTo; }
            set
            {
                // Written by SetMappedToSelectedAc; outside code can also set it directly.
                if (_AccountIDCatMappedTo != value)
                {
                    _AccountIDCatMappedTo = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("AccountIDCatMappedTo"));
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns without effect when no account is being mapped. For INCOME, OTHERCURRENTASSET
        /// and COSTOFGOODSSOLD it sets IsMappedToSelectedAc to whether the slot for that type holds
        /// the account's ID; other types leave the flag. It writes no slot, and always updates
        /// AccountIDCatMappedTo.
        /// </summary>
        private void SetMappedToSelectedAc()
        {
            if (AcBeingMapped != null)
            {
                switch (AcBeingMapped.QbPtAccountType)
                {
                    case AcQbPtAccount.QbPtAcTypeEnum.INCOME:
                        IsMappedToSelectedAc = SaleAccountID == AcBeingMapped.AcQbPtAccountID;
                        break;
                    case AcQbPtAccount.QbPtAcTypeEnum.OTHERCURRENTASSET:
                        IsMappedToSelectedAc = InventoryAccountID == AcBeingMapped.AcQbPtAccountID;
                        break;
                    case AcQbPtAccount.QbPtAcTypeEnum.COSTOFGOODSSOLD:
                        IsMappedToSelectedAc = COGSAccountID == AcBeingMapped.AcQbPtAccountID;
                        break;
                    default:
                        break;
                }

                AccountIDCatMappedTo = AcBeingMapped.AcQbPtAccountID;
            }
        }

        /// <summary>
        /// Reads AcBeingMapped without a null check, so callers must assign it first.
        /// </summary>
        public void SetMappedAc(bool isCategoryChecked)
        {
            switch (AcBeingMapped.QbPtAccountType)
            {
                case AcQbPtAccount.QbPtAcTypeEnum.INCOME:
                    // When checked, the slot for the account's type is set to that account's ID.
                    // When unchecked, the slot is cleared only if IsAvailableForMapping is true;
                    // otherwise it keeps its current ID.
                    if (isCategoryChecked)
                    {
                        SaleAccountID = AcBeingMapped.AcQbPtAccountID;
                    }
                    else if (IsAvailableForMapping)
                    {
                        SaleAccountID = null;
                    }

                    break;
                case AcQbPtAccount.QbPtAcTypeEnum.OTHERCURRENTASSET:
                    if (isCategoryChecked)
                    {
                        InventoryAccountID = AcBeingMapped.AcQbPtAccountID;
                    }
                    else if (IsAvailableForMapping)
                    {
                        InventoryAccountID = null;
                    }
                    break;
                case AcQbPtAccount.QbPtAcTypeEnum.COSTOFGOODSSOLD:
                    if (isCategoryChecked)
                    {
                        COGSAccountID = AcBeingMapped.AcQbPtAccountID;
                    }
                    else if (IsAvailableForMapping)
                    {
                        COGSAccountID = null;
                    }
                    break;
                default:
                    break;
            }

            // Runs the shared step last, which sets IsMappedToSelectedAc from the slot just written
            // and updates AccountIDCatMappedTo.
            SetMappedToSelectedAc();
        }

        public void UnMap()
        {
            // Acts only when an account is being mapped and IsMappedToSelectedAc is true;
            // otherwise the call does nothing.
            if (AcBeingMapped != null && IsMappedToSelectedAc)
            {
                // Clears only the slot that matches the account's type; other account types clear
                // nothing.
                switch (AcBeingMapped.QbPtAccountType)
                {
                    case AcQbPtAccount.QbPtAcTypeEnum.INCOME:
                        SaleAccountID = null;
                        break;
                    case AcQbPtAccount.QbPtAcTypeEnum.OTHERCURRENTASSET:
                        InventoryAccountID = null;
                        break;
                    case AcQbPtAccount.QbPtAcTypeEnum.COSTOFGOODSSOLD:
                        COGSAccountID = null;
                        break;
                    default:
                        break;
                }

                SetMappedToSelectedAc();
            }
        }

        public bool IsMappedToAnyProduct
        {
            get { return _IsMappedToAnyProduct; }
            set
            {
                    // Unlike the other screen flags, this setter raises the notification even when
                    // the value has not changed.
                    _IsMappedToAnyProduct = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsMappedToAnyProduct"));
            }
        }

        public bool IsMappedToAnyQbPtAccount
        {
            get
            {
                // True when at least one of the three account slots holds an ID.
                return SaleAccountID.HasValue ||
                InventoryAccountID.HasValue ||
                COGSAccountID.HasValue;
            }
        }

        /// <summary>
        /// Null until assigned; the indexer below returns it for every column.
        /// </summary>
        public string Error
        {
            get; set;
        }

        public string this[string columnName]
        {
            // Ignores columnName, so every column reports the same message.
            get { return Error; }
        }

        public bool AccountMappingIsNotCompleted
        {
            get
            {
                // True unless all three slots are filled. For example, Sale 5, Inventory 8 and
                // COGS null give true; filling COGS makes it false.
                return (SaleAccountID.HasValue
                                                                && InventoryAccountID.HasValue
                                                                && COGSAccountID.HasValue) == false;
            }
        }

        /// <summary>
        /// Plain auto-property; changing it raises no notification.
        /// </summary>
        public bool IsAddNewRow
        {
            get; set;
        }

        public AcCatTypeEnum AcCatType
        {
            // A byte outside the enum's defined values still converts and comes back as an unnamed
            // enum value. Setting this property raises the notification for
            // AccountingCategoryType, not AcCatType.
            get { return (AcCatTypeEnum)this.AccountingCategoryType; }
            set { this.AccountingCategoryType = (byte)value; }
        }

        /// <summary>
        /// Plain auto-property with no notification; nothing in this class keeps it in step with
        /// SaleAccountID.
        /// </summary>
        public String qbptSaleAccountId { get; set; }

        public string QbPtAccountingCategoryName
        {
            get
            {
                // Cuts the name to its first 30 characters. A 35-character name yields characters
                // 0 to 29, and a name of 30 or fewer is returned unchanged.
                if (this.AccountingCategoryName.Length > 30)
                    return this.AccountingCategoryName.Substring(0,30);
                else
                    return AccountingCategoryName;
            }
        }
    }
}
