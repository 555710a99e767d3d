/*
 * Holds one line of a general ledger posting: an amount, a post-type byte, the account type and
 * the account type association it is booked to, a local system ID and audit fields, plus
 * navigations to the parent GlPosting and to Employee records. Every stored property raises
 * PropertyChanged under its own name after assignment. PostingType presents PostType as the
 * AccountPostType enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisConstantLibrary.Interfaces;

namespace TALLARIO.DataLayer
{
    public class GlPostingItem : DataLayerBase, INotifyPropertyChanged, IGlPostingItem, IBaseDortadorEntity
    {
        #region EntityFramework Code First Fields

        private Guid _GlPostingItemId;
        /// <summary>
        /// Nullable, so a line may exist before it is tied to a posting header.
        /// </summary>
        private Guid? _GlPostingId;
        private Guid? _AccountingTypeAssociationId;
        private byte? _AccountTypeId;
        private byte _PostType;
        private decimal _Amount;
        private string _LocalSystemId = string.Empty;
        private DateTime _CreatedDate;
        private int _CreatedEmployeeId;
        private string _CreatedMachine = string.Empty;
        private DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private string _UpdatedMachine = string.Empty;
        private GlPosting _GlPosting;
        private AccountType _AccountType;
        private AccountTypeAssociation _AccountTypeAssociation;
        private Employee _Employee;
        private Employee _Employee1;

        #endregion

        public GlPostingItem() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public Guid GlPostingItemId
        {
            get { return _GlPostingItemId; }
            set { _GlPostingItemId = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPostingItemId")); }
        }
        public Guid? GlPostingId
        {
            get { return _GlPostingId; }
            set { _GlPostingId = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPostingId")); }
        }
        public Guid? AccountingTypeAssociationId
        {
            get { return _AccountingTypeAssociationId; }
            set { _AccountingTypeAssociationId = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountingTypeAssociationId")); }
        }
        public byte? AccountTypeId
        {
            get { return _AccountTypeId; }
            set { _AccountTypeId = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountTypeId")); }
        }
        public byte PostType
        {
            get { return _PostType; }
            set { _PostType = value; OnPropertyChanged(new PropertyChangedEventArgs("PostType")); }
        }
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; OnPropertyChanged(new PropertyChangedEventArgs("Amount")); }
        }
        public string LocalSystemId
        {
            get { return _LocalSystemId; }
            set { _LocalSystemId = value; OnPropertyChanged(new PropertyChangedEventArgs("LocalSystemId")); }
        }
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; OnPropertyChanged(new PropertyChangedEventArgs("CreatedDate")); }
        }
        public int CreatedEmployeeId
        {
            get { return _CreatedEmployeeId; }
            set { _CreatedEmployeeId = value; OnPropertyChanged(new PropertyChangedEventArgs("CreatedEmployeeId")); }
        }
        public string CreatedMachine
        {
            get { return _CreatedMachine; }
            set { _CreatedMachine = value; OnPropertyChanged(new PropertyChangedEventArgs("CreatedMachine")); }
        }
        public DateTime UpdatedDate
        {
            get { return _UpdatedDate; }
            set { _UpdatedDate = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdatedDate")); }
        }
        public int UpdatedEmployeeId
        {
            get { return _UpdatedEmployeeId; }
            set { _UpdatedEmployeeId = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdatedEmployeeId")); }
        }
        public string UpdatedMachine
        {
            get { return _UpdatedMachine; }
            set { _UpdatedMachine = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdatedMachine")); }
        }
        public virtual GlPosting GlPosting
        {
            get { return _GlPosting; }
            set { _GlPosting = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPosting")); }
        }
        public virtual AccountType AccountType
        {
            get { return _AccountType; }
            set { _AccountType = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountType")); }
        }
        public virtual AccountTypeAssociation AccountTypeAssociation
        {
            get { return _AccountTypeAssociation; }
            set { _AccountTypeAssociation = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountTypeAssociation")); }
        }
        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); }
        }
        public virtual Employee Employee1
        {
            get { return _Employee1; }
            set { _Employee1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee1")); }
        }

        #endregion

        /// <summary>
        /// PostType viewed as the AccountPostType enum. The getter converts the stored byte on each
        /// read, so a byte no member names still reads as that number; the setter writes through
        /// PostType only when the byte differs, so listeners see a "PostType" change.
        /// </summary>
        public AccountPostType PostingType
        {
            get { return (AccountPostType)PostType; }
            set
            {
                var enumVal = (byte)value;
                if (enumVal == PostType)
                    return;

                PostType = enumVal;
            }
        }
    }
}
