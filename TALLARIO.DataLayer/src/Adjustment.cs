/*
 * Holds one accounting adjustment header: its name (the adjustment type's display text), notes,
 * the entry date, a status byte (JournalEntryPostStatus) and post date, audit fields for creation
 * and update, an Active flag and its line items. Every setter stores its value and raises
 * PropertyChanged with the property's name, and AdjustmentItem is created empty on first read so
 * items can be added to a new adjustment straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisConstantLibrary.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// An adjustment header keyed by a Guid. Its line items hang off AdjustmentItem, and the two
    /// Employee references are navigation properties.
    /// </summary>
    public class Adjustment : DataLayerBase, INotifyPropertyChanged, IBaseDortadorEntity
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// The constructor does not assign this key, so a caller must set it before the header is
        /// used as a reference.
        /// </summary>
        private Guid _AdjustmentId;
        private string _AdjustmentName = string.Empty;
        private string _Notes = string.Empty;
        /// <summary>
        /// EntryDate and PostDate are nullable, so an adjustment can exist with neither set.
        /// CreatedDate and UpdatedDate are not nullable and start at DateTime.MinValue.
        /// </summary>
        private DateTime? _EntryDate;
        /// <summary>
        /// The setter accepts any byte from 0 to 255. Reading it as JournalEntryPostStatus takes a
        /// cast, and this class does not check that the value is defined.
        /// </summary>
        private byte _PostStatus;
        private DateTime? _PostDate;
        private DateTime _CreatedDate;
        private int _CreatedEmployeeId;
        private string _CreatedMachine = string.Empty;
        private DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private string _UpdatedMachine = string.Empty;
        private bool _Active;
        /// <summary>
        /// Employee and Employee1 are set independently of the id fields. In this class, assigning
        /// either one leaves CreatedEmployeeId and UpdatedEmployeeId as they were.
        /// </summary>
        private Employee _Employee;
        private Employee _Employee1;
        private ICollection<AdjustmentItem> _AdjustmentItem;

        #endregion

        public Adjustment() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Checked on each raise, so setting properties on an adjustment with no listeners
            // raises nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public Guid AdjustmentId
        {
            get { return _AdjustmentId; }
            // Every setter raises PropertyChanged unconditionally, even for an unchanged value.
            // The event carries the property's own name.
            set { _AdjustmentId = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentId")); }
        }
        public string AdjustmentName
        {
            get { return _AdjustmentName; }
            set { _AdjustmentName = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentName")); }
        }
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; OnPropertyChanged(new PropertyChangedEventArgs("Notes")); }
        }
        public DateTime? EntryDate
        {
            get { return _EntryDate; }
            set { _EntryDate = value; OnPropertyChanged(new PropertyChangedEventArgs("EntryDate")); }
        }
        public byte PostStatus
        {
            get { return _PostStatus; }
            set { _PostStatus = value; OnPropertyChanged(new PropertyChangedEventArgs("PostStatus")); }
        }
        public DateTime? PostDate
        {
            get { return _PostDate; }
            set { _PostDate = value; OnPropertyChanged(new PropertyChangedEventArgs("PostDate")); }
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
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// Virtual so Entity Framework can override it for lazy loading. The same holds for
        /// Employee1 and AdjustmentItem.
        /// </summary>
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
        public virtual ICollection<AdjustmentItem> AdjustmentItem
        {
            get
            {
                // The set is created on first read, so items can be added to a new adjustment at
                // once. Adding or removing items raises no PropertyChanged on the adjustment.
                if (_AdjustmentItem == null)
                {
                    _AdjustmentItem = new HashSet<AdjustmentItem>();
                }
                return _AdjustmentItem;
            }
            // Assigning null is accepted. The next read replaces it with a new empty set, so items
            // of the old set are no longer reachable from this header.
            set { _AdjustmentItem = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustmentItem")); }
        }

        #endregion
    }
}
