/*
 * Defines a per-store mapping entity that ties a byte account-type id and a store id to identifier
 * strings for accounting systems, along with an active flag and creation and update stamps. As in
 * AccountType, every setter stores its value and then raises PropertyChanged unconditionally.
 * Virtual navigation properties let Entity Framework supply the related AccountType, CompanyStore,
 * FileInformation and two Employee rows, and three child collections are created lazily. The class
 * is also reachable through IAccountTypeAssociation. That interface's FileInformation and
 * AccountType members share backing fields with the public navigation properties but raise no
 * notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisConstantLibrary.Interfaces;
using System.ComponentModel;


namespace  TALLARIO.DataLayer
{
    /// <summary>
    /// Different stores may have different representation for an account (debit,credit etc.)
    /// This class represent that fact for a particular store. This is a store specific 
    /// implementation of an Account.
    /// Ref. Tables/Accounts.doc.
    /// </summary>
    public class AccountTypeAssociation : DataLayerBase, IAccountTypeAssociation, IEntityActive, IBaseDortadorEntity
    {
        #region events
        /// <summary>
        /// Raised synchronously from OnPropertyChanged after each setter has stored its value, so a
        /// handler that reads the property sees the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Guards against invoking a null delegate when nothing has subscribed, which would
            // throw NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion

        #region constructors
        #endregion

        #region attributes & properties
        /// <summary>
        /// Guid key; a new instance holds Guid.Empty until one is assigned, since nothing in this
        /// class generates it.
        /// </summary>
        private Guid _AccountingTypeAssociationId;
        public Guid AccountingTypeAssociationId
        {
            get { return _AccountingTypeAssociationId; }
            set
            {
                _AccountingTypeAssociationId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingTypeAssociationId"));
            }
        }

        /// <summary>
        /// Byte id matching AccountType.AccountTypeId. Nothing in this class copies between this id
        /// and the AccountType navigation, so setting one leaves the other as it was.
        /// </summary>
        private byte _AccountTypeId;
        public byte AccountTypeId
        {
            get { return _AccountTypeId; }
            set
            {
                _AccountTypeId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountTypeId"));
            }
        }

        private int _CompanyStoreId;
        public int CompanyStoreId
        {
            get { return _CompanyStoreId; }
            set
            {
                _CompanyStoreId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreId"));
            }
        }
        /// <summary>
        /// Guid.Empty by default; like the other foreign keys, this class keeps it apart from its
        /// navigation property.
        /// </summary>
        private Guid _FileInformationId;
        public Guid FileInformationId
        {
            get { return _FileInformationId; }
            set
            {
                _FileInformationId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FileInformationId"));
            }
        }

        /// <summary>
        /// The three identifier strings start empty rather than null, so readers of a new instance
        /// can compare or concatenate them without a null check; assigning null is still allowed.
        /// </summary>
        private string _AccountingSystemId =string.Empty;
        public string AccountingSystemId
        {
            get { return _AccountingSystemId; }
            set
            {
                _AccountingSystemId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingSystemId"));
            }
        }

        private string _SecondaryAccountingSystemId =string.Empty;
        public string SecondaryAccountingSystemId
        {
            get { return _SecondaryAccountingSystemId; }
            set
            {
                _SecondaryAccountingSystemId = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("SecondaryAccountingSystemId"));
            }
        }

        private string _LocalSystemId =string.Empty;
        public string LocalSystemId
        {
            get { return _LocalSystemId; }
            set
            {
                _LocalSystemId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LocalSystemId"));
            }
        }
        /// <summary>
        /// Defaults to false, so a newly constructed mapping is inactive until Active is set.
        /// </summary>
        private bool _Active;
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        private DateTime _CreatedDate;
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                _CreatedDate = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("CreatedDate"));
            }
        }
        private int _CreatedEmployeeId;
        public int CreatedEmployeeId
        {
            get { return _CreatedEmployeeId; }
            set
            {
                _CreatedEmployeeId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CreatedEmployeeId"));
            }
        }

        private string _CreatedMachine =string.Empty;
        public string CreatedMachine
        {
            get { return _CreatedMachine; }
            set
            {
                _CreatedMachine = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("CreatedMachine"));
            }
        }

        private DateTime _UpdatedDate;
        public DateTime UpdatedDate
        {
            get { return _UpdatedDate; }
            set
            {
                _UpdatedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdatedDate"));
            }
        }
        private int _UpdatedEmployeeId;
        public int UpdatedEmployeeId
        {
            get { return _UpdatedEmployeeId; }
            set
            {
                _UpdatedEmployeeId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdatedEmployeeId"));
            }
        }
        private string _UpdatedMachine =string.Empty;
        public string UpdatedMachine
        {
            get { return _UpdatedMachine; }
            set
            {
                _UpdatedMachine = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("UpdatedMachine"));
            }
        }
        private AccountType _AccountType;
        /// <summary>
        /// Assigning here raises PropertyChanged, while the explicit
        /// IAccountTypeAssociation.AccountType setter writes the same field silently.
        /// </summary>
        public virtual AccountType AccountType
        {
            get { return _AccountType; }
            set 
            { 
                _AccountType = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("AccountType")); 
            }
        }
        private CompanyStore _CompanyStore;
        public virtual CompanyStore CompanyStore
        {
            get { return _CompanyStore; }
            set 
            { 
                _CompanyStore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStore"));
            }
        }
        private FileInformation _FileInformation;
        /// <summary>
        /// Shares its field with the IAccountTypeAssociation.FileInformation implementation below,
        /// so both paths read the same object.
        /// </summary>
        public virtual FileInformation FileInformation
        {
            get { return _FileInformation; }
            set
            {
                _FileInformation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FileInformation"));
            }
        }

        private Employee _Employee;
        public virtual Employee Employee
        {
            get { return _Employee; }
            set
            {
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }

        private Employee _Employee1;
        public virtual Employee Employee1
        {
            get { return _Employee1; }
            set
            {
                _Employee1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee1"));
            }
        }

        private ICollection<ApPostingItem> _ApPostingItems;
        /// <summary>
        /// The getter substitutes a fresh empty HashSet whenever the field is null, so callers can
        /// add items without checking; that substitution raises no PropertyChanged.
        /// </summary>
        public virtual ICollection<ApPostingItem> ApPostingItems
        {
            get
            {
                if (_ApPostingItems == null)
                {
                    _ApPostingItems = new HashSet<ApPostingItem>();
                }
                return _ApPostingItems;
            }
            set 
            { 
                _ApPostingItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ApPostingItems"));
            }
        }
        private ICollection<GlPostingItem> _GlPostingItems;
        public virtual ICollection<GlPostingItem> GlPostingItems
        {
            get
            {
                if (_GlPostingItems == null)
                {
                    _GlPostingItems = new HashSet<GlPostingItem>();
                }
                return _GlPostingItems;
            }
            set 
            { 
                _GlPostingItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GlPostingItems"));
            }
        }

        private ICollection<AdjustmentItem> _AdjustmentItem;
        /// <summary>
        /// Follows the same lazy rule as ApPostingItems: assigning null only makes the next read
        /// return a new empty set.
        /// </summary>
        public virtual ICollection<AdjustmentItem> AdjustmentItem
        {
            get
            {
                if (_AdjustmentItem == null)
                {
                    _AdjustmentItem = new HashSet<AdjustmentItem>();
                }
                return _AdjustmentItem;
            }
            set 
            { 
                _AdjustmentItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentItem"));
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Holds the last enum assigned through AccountingAccount; it starts at value zero and does
        /// not follow later direct writes to AccountTypeId.
        /// </summary>
        private AccountingAccountType _accountingAccount;


        public AccountingAccountType AccountingAccount
        {
            get { return (AccountingAccountType)AccountTypeId; }
            set
            {
                // Skipping equal values means that re-assigning the current enum leaves
                // AccountTypeId untouched; because the default is zero, assigning a zero-valued
                // member to a fresh instance writes nothing.
                if (AccountingAccount != value)
                {
                    _accountingAccount = value;
                    // The cast narrows the enum to byte; in the default unchecked context a value
                    // of 300 would be stored as 44. Only the AccountTypeId notification fires.
                    AccountTypeId = (byte)_accountingAccount;
                }
            }
        }


        /// <summary>
        /// Explicit implementation, visible only through an IAccountTypeAssociation reference; it
        /// reads and writes the same field as the public FileInformation property.
        /// </summary>
        IFileInformation IAccountTypeAssociation.FileInformation
        {
            get
            {
                return _FileInformation;
            }
            set
            {
                // The 'as' cast turns any IFileInformation that is not this library's
                // FileInformation into null, so such an assignment clears the navigation; no
                // PropertyChanged is raised.
                _FileInformation = value as FileInformation;
            }
        }

        IAccountType IAccountTypeAssociation.AccountType
        {
            get
            {
                // Returns the concrete AccountType, which the IAccountType return type accepts
                // through an implicit reference conversion.
                return _AccountType;
            }
            set
            {
                // Same 'as' rule: an IAccountType of any other class stores null, and the setter
                // neither notifies listeners nor updates AccountTypeId.
                _AccountType = value as AccountType;
            }
        }


        #endregion
    }
}
