/*
 * Holds one general ledger posting header: the day it covers (EntryDate), a status byte (0 until
 * posted, 1 once posted), the post date, audit fields for creation and update, and its line items
 * and linked sales transactions. Every setter stores its value and raises PropertyChanged with the
 * property's name, and the collections are created empty on first read.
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
    /// Creation and update data are each kept as three separate fields: date, employee id and
    /// machine name. No setter stamps them, so a caller saving a change sets UpdatedDate,
    /// UpdatedEmployeeId and UpdatedMachine itself.
    /// </summary>
    public class GlPosting : DataLayerBase, INotifyPropertyChanged, IBaseDortadorEntity
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// The constructor assigns no id. GlPostingItem and GlPostingTransaction each hold their
        /// own GlPostingId value, and changing this one later does not update theirs.
        /// </summary>
        private Guid _GlPostingId;
        /// <summary>
        /// Stored as a raw byte: 0 for a posting not yet sent to the accounting package, 1 once
        /// posted.
        /// </summary>
        private byte _PostStatus;
        /// <summary>
        /// Nullable, so a posting may exist with no day recorded. The setter keeps any time of day
        /// given, so a caller comparing days should not assume midnight.
        /// </summary>
        private DateTime? _EntryDate;
        /// <summary>
        /// Also nullable, and the setter does not tie it to PostStatus. A status of 1 with a null
        /// PostDate, or the reverse, is stored as given.
        /// </summary>
        private DateTime? _PostDate;
        private DateTime _CreatedDate;
        /// <summary>
        /// Employee and Employee1 are two navigations to the same type. Nothing in this class pairs
        /// either one with CreatedEmployeeId or UpdatedEmployeeId, and setting an id leaves both
        /// navigations unchanged.
        /// </summary>
        private int _CreatedEmployeeId;
        private string _CreatedMachine = string.Empty;
        private DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private string _UpdatedMachine = string.Empty;
        private Employee _Employee;
        private Employee _Employee1;
        private ICollection<GlPostingItem> _GlPostingItems;
        private ICollection<GlPostingTransaction> _GlPostingTransactions;

        #endregion

        /// <summary>
        /// Leaves both nullable dates null, PostStatus at 0, the machine names empty and both
        /// collections null until first read.
        /// </summary>
        public GlPosting() { }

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

        public Guid GlPostingId
        {
            get { return _GlPostingId; }
            set { _GlPostingId = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPostingId")); }
        }
        public byte PostStatus
        {
            get { return _PostStatus; }
            // Any byte is accepted; values other than 0 and 1 are stored and raised unchanged.
            set { _PostStatus = value; OnPropertyChanged(new PropertyChangedEventArgs("PostStatus")); }
        }
        public DateTime? EntryDate
        {
            get { return _EntryDate; }
            set { _EntryDate = value; OnPropertyChanged(new PropertyChangedEventArgs("EntryDate")); }
        }
        public DateTime? PostDate
        {
            get { return _PostDate; }
            set { _PostDate = value; OnPropertyChanged(new PropertyChangedEventArgs("PostDate")); }
        }
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            // Raises the event even when the same date is assigned again.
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
        public virtual ICollection<GlPostingItem> GlPostingItems
        {
            get
            {
                if (_GlPostingItems == null)
                {
                    // Created on first read without raising PropertyChanged, and adding items
                    // later raises nothing on the posting itself.
                    _GlPostingItems = new HashSet<GlPostingItem>();
                }
                return _GlPostingItems;
            }
            // Assigning null is allowed. The next read of GlPostingItems replaces it with a new
            // empty set, so the getter never returns null.
            set { _GlPostingItems = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPostingItems")); }
        }
        public virtual ICollection<GlPostingTransaction> GlPostingTransactions
        {
            get
            {
                if (_GlPostingTransactions == null)
                {
                    // A HashSet keeps one copy of items that are equal under the element type's
                    // Equals and GetHashCode, so adding the same link twice leaves the count
                    // unchanged.
                    _GlPostingTransactions = new HashSet<GlPostingTransaction>();
                }
                return _GlPostingTransactions;
            }
            set { _GlPostingTransactions = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPostingTransactions")); }
        }

        #endregion
    }
}
