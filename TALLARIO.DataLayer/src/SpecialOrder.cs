/*
 * Holds one customer special order at a company store: the customer, the order and delivery
 * dates, whether it is completed, its lines and its payments. Every setter stores its value and
 * raises PropertyChanged with the property's name; navigation collections are created empty on
 * first read.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Setters never compare the new value with the old one, so assigning the value a property
    /// already holds still raises PropertyChanged. Each event name is a string literal, so renaming
    /// a property means changing its literal to match.
    /// </summary>
    public class SpecialOrder : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        private long _SpecialOrderID;
        private int _CompanyID;
        private int _StoreID;
        private int _CustomerID;
        private int _EmployeeID;
        private DateTime _SpecialOrderDate;
        /// <summary>
        /// Unlike SpecialOrderDate, which reads as DateTime.MinValue until set, this date can hold
        /// null, and the setter stores null as given.
        /// </summary>
        private Nullable<DateTime> _SpecialOrderDeliveredDate;
        /// <summary>
        /// Terms, Notes and UpdateMachineName start as empty strings, so reading one before it is
        /// set returns "" rather than null; their setters still accept and store null.
        /// </summary>
        private string _Terms = string.Empty;
        private string _Notes = string.Empty;
        private bool _Completed;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private Customer _Customer;
        private Employee _Employee;
        /// <summary>
        /// Both collection fields stay null until their property is first read or assigned.
        /// </summary>
        private ICollection<SpecialOrderDetail> _SpecialOrderDetails;
        private ICollection<SpecialOrderPayment> _SpecialOrderPayments;

        #endregion

        public SpecialOrder() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public long SpecialOrderID
        {
            get { return _SpecialOrderID; }
            // This setter, like the others, stores the value before raising the event, so a
            // handler that reads the property back sees the new value.
            set { _SpecialOrderID = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public int CustomerID
        {
            get { return _CustomerID; }
            // CustomerID and the Customer reference are stored in separate fields and set
            // independently; changing one does not update or check the other.
            set { _CustomerID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); }
        }
        public int EmployeeID
        {
            get { return _EmployeeID; }
            // EmployeeID and the Employee reference are independent in the same way as CustomerID
            // and Customer.
            set { _EmployeeID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID")); }
        }
        public DateTime SpecialOrderDate
        {
            get { return _SpecialOrderDate; }
            set { _SpecialOrderDate = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDate")); }
        }
        public Nullable<DateTime> SpecialOrderDeliveredDate
        {
            get { return _SpecialOrderDeliveredDate; }
            set { _SpecialOrderDeliveredDate = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDeliveredDate")); }
        }
        public string Terms
        {
            get { return _Terms; }
            set { _Terms = value; OnPropertyChanged(new PropertyChangedEventArgs("Terms")); }
        }
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; OnPropertyChanged(new PropertyChangedEventArgs("Notes")); }
        }
        public bool Completed
        {
            get { return _Completed; }
            // Completed is not tied to SpecialOrderDeliveredDate; setting it true leaves the
            // delivered date as it was, null included.
            set { _Completed = value; OnPropertyChanged(new PropertyChangedEventArgs("Completed")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// Being virtual, this property and the other navigation properties can be overridden by a
        /// derived type.
        /// </summary>
        public virtual Customer Customer
        {
            get { return _Customer; }
            set { _Customer = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer")); }
        }
        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); }
        }
        public virtual ICollection<SpecialOrderDetail> SpecialOrderDetails
        {
            get
            {
                if (_SpecialOrderDetails == null)
                {
                    // The set is created on first read and kept, so later reads return the same
                    // instance and items added through it accumulate. Because it is a HashSet, an
                    // item equal to one already present is not added again: adding the same detail
                    // twice leaves Count at 1.
                    _SpecialOrderDetails = new HashSet<SpecialOrderDetail>();
                }
                return _SpecialOrderDetails;
            }
            // Assigning null is stored as is and raises the event; the next read then puts a new
            // empty HashSet in its place without raising PropertyChanged. For example, after
            // SpecialOrderDetails = null, reading Count gives 0.
            set { _SpecialOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetails")); }
        }
        public virtual ICollection<SpecialOrderPayment> SpecialOrderPayments
        {
            get
            {
                if (_SpecialOrderPayments == null)
                {
                    // Payments are lazily created in the same way as details, with the same
                    // handling of duplicates.
                    _SpecialOrderPayments = new HashSet<SpecialOrderPayment>();
                }
                return _SpecialOrderPayments;
            }
            // A null assignment here is likewise replaced by an empty set on the next read, and
            // that replacement raises no event.
            set { _SpecialOrderPayments = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderPayments")); }
        }

        #endregion
    }
}
