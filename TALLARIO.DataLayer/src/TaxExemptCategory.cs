/*
 * Holds one reason a customer or a sale may be exempt from tax at a company store. Every setter
 * stores its value and raises PropertyChanged with the property's name.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// A plain entity with no computed members. Its Customers and Transactions collections hold the
    /// Customer and Transaction entities linked to this category.
    /// </summary>
    public class TaxExemptCategory : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Primary key as an int; a new instance holds 0 until one is assigned.
        /// </summary>
        private int _TaxExemptCategoryID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Starts empty rather than null; the setter still stores whatever it is given, null
        /// included.
        /// </summary>
        private string _Description = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private ICollection<Customer> _Customers;
        private ICollection<Transaction> _Transactions;

        #endregion

        /// <summary>
        /// The collections stay null here and are created by their getters on first read.
        /// </summary>
        public TaxExemptCategory() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no handler attached, the setters still store their value; only the notification
            // is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int TaxExemptCategoryID
        {
            get { return _TaxExemptCategoryID; }
            set { _TaxExemptCategoryID = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxExemptCategoryID")); }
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
        public string Description
        {
            get { return _Description; }
            // Raises PropertyChanged even when the new value equals the old one, as every setter
            // here does.
            set { _Description = value; OnPropertyChanged(new PropertyChangedEventArgs("Description")); }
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
        public virtual ICollection<Customer> Customers
        {
            get
            {
                // The first read creates and keeps an empty HashSet. Later reads return that same
                // instance, and no PropertyChanged is raised for it.
                if (_Customers == null)
                {
                    _Customers = new HashSet<Customer>();
                }
                return _Customers;
            }
            // Replacing the collection notifies. Adding or removing items goes through the
            // collection itself and raises nothing on this class.
            set { _Customers = value; OnPropertyChanged(new PropertyChangedEventArgs("Customers")); }
        }
        public virtual ICollection<Transaction> Transactions
        {
            get
            {
                // Same lazy creation as Customers: reading never returns null, even after null was
                // assigned.
                if (_Transactions == null)
                {
                    _Transactions = new HashSet<Transaction>();
                }
                return _Transactions;
            }
            // Null may be assigned; the following read swaps in a new empty set.
            set { _Transactions = value; OnPropertyChanged(new PropertyChangedEventArgs("Transactions")); }
        }

        #endregion
    }
}
