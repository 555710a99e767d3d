/*
 * Links one sales transaction to the general ledger posting that carries it, with audit fields for
 * creation and update. Every setter stores its value and raises PropertyChanged with the
 * property's name.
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
    /// One row per pairing of a GlPosting and a Transaction. GlPostingId and TransactionID hold the
    /// keys and GlPosting and Transaction hold the navigations, and no setter copies between a key
    /// and its navigation.
    /// </summary>
    public class GlPostingTransaction : DataLayerBase, INotifyPropertyChanged, IBaseDortadorEntity
    {
        #region EntityFramework Code First Fields

        private Guid _GlPostingTransactionId;
        /// <summary>
        /// Not nullable, unlike GlPostingItem.GlPostingId, so every link row carries some posting
        /// id value. The constructor sets none, so it keeps its default until assigned.
        /// </summary>
        private Guid _GlPostingId;
        /// <summary>
        /// A long value matching the Transaction navigation. Changing it leaves Transaction
        /// pointing at the old record until that is set too.
        /// </summary>
        private long _TransactionID;
        /// <summary>
        /// CreatedDate and UpdatedDate start at DateTime.MinValue, and no setter fills them in, so
        /// callers stamp both themselves.
        /// </summary>
        private DateTime _CreatedDate;
        private int _CreatedEmployeeId;
        private string _CreatedMachine = string.Empty;
        private DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private string _UpdatedMachine = string.Empty;
        private GlPosting _GlPosting;
        private Transaction _Transaction;
        /// <summary>
        /// Two navigations to Employee. The class does not say which pairs with CreatedEmployeeId
        /// and which with UpdatedEmployeeId, and setting an id does not change either.
        /// </summary>
        private Employee _Employee;
        private Employee _Employee1;

        #endregion

        /// <summary>
        /// Leaves every field at its default: numeric ids are zero, machine names are empty and
        /// navigations are null.
        /// </summary>
        public GlPostingTransaction() { }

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

        public Guid GlPostingTransactionId
        {
            get { return _GlPostingTransactionId; }
            set { _GlPostingTransactionId = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPostingTransactionId")); }
        }
        public Guid GlPostingId
        {
            get { return _GlPostingId; }
            // Assigning a new posting id raises GlPostingId only; GlPosting keeps its old
            // reference and raises nothing.
            set { _GlPostingId = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPostingId")); }
        }
        public long TransactionID
        {
            get { return _TransactionID; }
            // Every assignment raises the event, even one that repeats the current value.
            set { _TransactionID = value; OnPropertyChanged(new PropertyChangedEventArgs("TransactionID")); }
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
            // Setting the navigation does not write its key into GlPostingId, so both must be set
            // for them to agree.
            set { _GlPosting = value; OnPropertyChanged(new PropertyChangedEventArgs("GlPosting")); }
        }
        public virtual Transaction Transaction
        {
            get { return _Transaction; }
            // Likewise leaves TransactionID as it was; the two are set independently.
            set { _Transaction = value; OnPropertyChanged(new PropertyChangedEventArgs("Transaction")); }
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
    }
}
