/*
 * Holds one line of an accounting adjustment: an amount, a post-type byte (1 for a debit, 0 for a
 * credit), an optional account type association, the local system ID it was booked for, an Active
 * flag and audit fields, plus navigations to the parent Adjustment and to Employee records. Every
 * stored property raises PropertyChanged under its own name after assignment. PostingType presents
 * PostType as the AccountPostType enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisConstantLibrary.Interfaces;

namespace TALLARIO.DataLayer
{
    public class AdjustmentItem : DataLayerBase, INotifyPropertyChanged, IAdjustmentPostingItem
    {
        #region EntityFramework Code First Fields

        private Guid _AdjustmentItemId;
        private Guid _AdjustmentId;
        private Guid? _AccountingTypeAssociationId;
        private byte _PostType;
        private decimal _Amount;
        private string _LocalSystemId = string.Empty;
        private bool _Active;
        /// <summary>
        /// Named CreateDate in this table, not CreatedDate as on the posting headers, so this class
        /// does not present IBaseDortadorEntity.
        /// </summary>
        private DateTime _CreateDate;
        private int _CreatedEmployeeId;
        private string _CreatedMachine = string.Empty;
        private DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private string _UpdatedMachine = string.Empty;
        private Adjustment _Adjustment;
        private AccountTypeAssociation _AccountTypeAssociation;
        private Employee _Employee;
        private Employee _Employee1;

        #endregion

        public AdjustmentItem() { }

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

        public Guid AdjustmentItemId
        {
            get { return _AdjustmentItemId; }
            set { _AdjustmentItemId = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentItemId")); }
        }
        public Guid AdjustmentId
        {
            get { return _AdjustmentId; }
            set { _AdjustmentId = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentId")); }
        }
        public Guid? AccountingTypeAssociationId
        {
            get { return _AccountingTypeAssociationId; }
            set { _AccountingTypeAssociationId = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountingTypeAssociationId")); }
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
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; OnPropertyChanged(new PropertyChangedEventArgs("CreateDate")); }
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
        public virtual Adjustment Adjustment
        {
            get { return _Adjustment; }
            set { _Adjustment = value; OnPropertyChanged(new PropertyChangedEventArgs("Adjustment")); }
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
