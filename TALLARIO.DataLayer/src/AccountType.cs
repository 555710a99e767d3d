/*
 * Defines an account-category entity whose setters each store the new value and then raise
 * PropertyChanged with the property's name, even when the value did not change. Scalar fields hold
 * a byte id, a name and creation and update stamps. Virtual navigation properties let Entity
 * Framework supply the two related Employee rows and the child collections. AccountingAccount is a
 * write-through enum view: assigning it copies its number into AccountTypeId, and that setter then
 * raises the AccountTypeId notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisConstantLibrary.Interfaces;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Represents a type of an Account. An account need to be categorized as type Asset,Income etc,. 
    /// Ref. Tables/Accounts.doc.
    /// </summary>
    public class AccountType : DataLayerBase,IAccountType, IBaseDortadorEntity
    {
        #region events
        /// <summary>
        /// Listeners attach here; the event is raised synchronously, on the thread that ran the
        /// setter, from OnPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscribers the event field is null, so this check keeps setters from
            // throwing on an entity nobody observes.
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
        /// Byte-sized, so ids range from 0 to 255; the AccountingAccount setter also writes this
        /// value.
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

        /// <summary>
        /// Starts as an empty string rather than null, though the setter still accepts null.
        /// </summary>
        private string _TypeName =string.Empty;
        public string TypeName
        {
            get { return _TypeName; }
            set
            {
                _TypeName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TypeName"));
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

        private string _UpdatedMachine = string.Empty;
        public string UpdatedMachine
        {
            get { return _UpdatedMachine; }
            set
            {
                _UpdatedMachine = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdatedMachine"));
            }
        }

        private string _CreatedMachine = string.Empty;
        public string CreatedMachine
        {
            get { return _CreatedMachine; }
            set
            {
                _CreatedMachine = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CreatedMachine"));
            }
        }

        private ICollection<AccountTypeAssociation> _AccountTypeAssociations;
        /// <summary>
        /// Virtual so Entity Framework can override it for lazy loading. The getter never returns
        /// null: the first read, or a read after null was assigned, installs an empty HashSet, and
        /// that creation raises no notification.
        /// </summary>
        public virtual ICollection<AccountTypeAssociation> AccountTypeAssociations
        {
            get
            {
                if (_AccountTypeAssociations == null)
                {
                    _AccountTypeAssociations = new HashSet<AccountTypeAssociation>();
                }
                return _AccountTypeAssociations;
            }
            set 
            { 
                _AccountTypeAssociations = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("AccountTypeAssociations")); 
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
        private ICollection<GlPostingItem> _GlPostingItems;
        /// <summary>
        /// Same lazy-create rule as AccountTypeAssociations; the HashSet keeps one entry per
        /// distinct item under its default equality comparer.
        /// </summary>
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

        #endregion

        #region methods

        /// <summary>
        /// Last value assigned through the AccountingAccount setter; the getter reads AccountTypeId
        /// instead, so the two views always agree.
        /// </summary>
        private AccountingAccountType _accountingAccount;


        public AccountingAccountType AccountingAccount
        {
            get { return (AccountingAccountType)_AccountTypeId; }
            set
            {
                // Assignments equal to the type held in AccountTypeId are skipped, so
                // AccountTypeId is not rewritten.
                if (AccountingAccount != value)
                {
                    _accountingAccount = value;
                    // The enum's number is cast to byte; in the default unchecked context a value
                    // above 255 keeps only its low byte, so 258 becomes 2. Only the AccountTypeId
                    // notification fires, never one for AccountingAccount.
                    AccountTypeId = (byte)_accountingAccount;
                }
            }
        }

        #endregion
    }
}
