/*
 * Records a customer deposit: an amount, a description, customer and transaction numbers, an
 * active flag and update-audit fields, plus a Customer reference and a lazily created Consignments
 * collection. Besides deriving from DataLayerBase, it implements IStandardFields and
 * ICompanyStore. Each setter writes its field and then raises PropertyChanged with the property's
 * name. The Consignments getter creates an empty HashSet on first read, so it never returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class Deposits : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region IStandardFields Members

        /// <summary>
        /// DepositID is a long, wider than the int CompanyID, StoreID and CustomerID.
        /// </summary>
        private long _DepositID;
        public long DepositID
        {
            get { return _DepositID; }
            set
            {
                _DepositID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DepositID"));
            }
        }

        #endregion

        #region ICompanyField Members

        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        #endregion

        #region IStoreField Members

        private int _StoreID;
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        #endregion

        private int _CustomerID;
        public int CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }

        /// <summary>
        /// Amount is decimal and accepts any value; zero and negatives are not rejected here.
        /// </summary>
        private decimal _Amount;
        public decimal Amount
        {
            get { return _Amount; }
            set
            {
                _Amount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Amount"));
            }
        }

        private string _Description = string.Empty;
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }

        private int _UpdateUserID;
        public int UpdateUserID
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
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        /// <summary>
        /// TransactionID is a separate long, and nothing in this class ties it to DepositID or
        /// CustomerID.
        /// </summary>
        private long _TransactionID;
        public long TransactionID
        {
            get { return _TransactionID; }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }

        /// <summary>
        /// Defaults to false, so a newly created Deposits object is inactive until Active is set.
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

        private ICollection<Consignment> _Consignments;
        public virtual ICollection<Consignment> Consignments
        {
            get
            {
                // A null field, on a new object or after Consignments was set to null, is replaced
                // by an empty HashSet that later reads return. Creating it raises no notification,
                // and neither do changes made through Add or Remove.
                if (_Consignments == null)
                {
                    _Consignments = new HashSet<Consignment>();
                }
                return _Consignments;
            }
            set
            {
                _Consignments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Consignments"));
            }
        }

        private Customer _Customer;
        /// <summary>
        /// virtual lets Entity Framework substitute a lazy-loading proxy. Assigning Customer raises
        /// "Customer" but does not change CustomerID here, and setting CustomerID doesn't touch
        /// this reference.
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



        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for null because the event field is null when there are no subscribers. A handler
        /// that throws makes the calling setter throw after its field is already set.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}
