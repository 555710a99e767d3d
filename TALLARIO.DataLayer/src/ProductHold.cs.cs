/*
 * Records a hold of some quantity of one product for one customer, placed by one employee on a
 * given date, with audit fields. The raw ProductID, CustomerID and EmployeeID values sit beside
 * the Product, Customer and Employee references, and setting one side does not update the other in
 * this class. Each setter raises PropertyChanged on every assignment. Nothing here checks the
 * quantity or the date.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{    
    public class ProductHold : DataLayerBase, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Leaves all values at their defaults: ids and Quantity 0, Active false, dates at
        /// DateTime.MinValue and references null.
        /// </summary>
        public ProductHold()
        {
            
        }
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. Assigning an equal value still
        /// notifies.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Mapped Properties
        private Int64 _ProductHoldID;
        public Int64 ProductHoldID
        {
            get { return _ProductHoldID; }
            set
            {
                _ProductHoldID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductHoldID"));
            }
        }
        private Int32 _CompanyID;
        public Int32 CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        private Int32 _StoreID;
        public Int32 StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        private Int64 _ProductID;
        /// <summary>
        /// An Int64 key, while CustomerID and EmployeeID are Int32; all three start at 0.
        /// </summary>
        public Int64 ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }
        private Int32 _CustomerID;
        public Int32 CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }
        private Int32 _EmployeeID;
        public Int32 EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }
        private DateTime _ProductHoldDate;
        /// <summary>
        /// Starts at DateTime.MinValue; nothing here sets it when a hold is created.
        /// </summary>
        public DateTime ProductHoldDate
        {
            get { return _ProductHoldDate; }
            set
            {
                _ProductHoldDate = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductHoldDate"));
            }
        }
        private Int32 _Quantity;
        /// <summary>
        /// No range check, so a zero or negative quantity is stored as given.
        /// </summary>
        public Int32 Quantity
        {
            get { return _Quantity; }
            set
            {
                _Quantity = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Quantity"));
            }
        }
        private Int32 _UpdateUserID;
        public Int32 UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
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
        private Employee _Employee;
        /// <summary>
        /// Virtual so Entity Framework can override it for lazy loading. It is null until loaded or
        /// assigned, so check it before reading its members.
        /// </summary>
        public virtual Employee Employee
        {
            get { return _Employee; }
            set
            {
                _Employee = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }
        private Product _Product;
        /// <summary>
        /// Works like Employee: it is virtual, starts null, and is not kept in step with ProductID
        /// here.
        /// </summary>
        public virtual Product Product
        {
            get { return _Product; }
            set
            {
                _Product = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }
        private Customer _Customer;
        /// <summary>
        /// Starts null. CustomerID keeps its own value whether or not this reference is set.
        /// </summary>
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
        #endregion Mapped Properties
        #region Additional Properties
        #endregion
    }
}
