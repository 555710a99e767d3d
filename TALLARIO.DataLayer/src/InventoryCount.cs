/*
 * Records one counted quantity of a product for a company and store on a given date, along with an
 * employee key and a Reconciled flag. The class has no behaviour beyond storage and change
 * notification: each setter raises PropertyChanged with its property's name on every assignment,
 * even when the value does not change.
 */
using System.ComponentModel;
using System;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
   public class InventoryCount : DataLayerBase, ICompanyStore
    {
        public InventoryCount()
        {
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies subscribers with the given args and does nothing when none are attached.
        /// </summary>
        private void OnPropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        private long _InventoryCountID;

        public long InventoryCountID
        {
            get
            {
                return this._InventoryCountID;
            }

            set
            {
                this._InventoryCountID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryCountID"));
            }
        }

        private int _CompanyID;

        public int CompanyID
        {
            get
            {
                return this._CompanyID;
            }

            set
            {
                this._CompanyID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;

        public int StoreID
        {
            get
            {
                return this._StoreID;
            }

            set
            {
                this._StoreID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }

        /// <summary>
        /// ProductID and the Product navigation are separate fields, and setting one does not
        /// update the other, because each setter stores only its own value.
        /// </summary>
        private long _ProductID;

        public long ProductID
        {
            get
            {
                return this._ProductID;
            }

            set
            {
                this._ProductID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ProductID"));
            }
        }

        /// <summary>
        /// A plain int with no range check, so any value, including zero or a negative number, is
        /// stored and announced as given.
        /// </summary>
        private int _ProductCount;

        public int ProductCount
        {
            get
            {
                return this._ProductCount;
            }

            set
            {
                this._ProductCount = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ProductCount"));
            }
        }

        /// <summary>
        /// A non-nullable DateTime, so a new record holds DateTime.MinValue until a date is
        /// assigned.
        /// </summary>
        private global::System.DateTime _InventoryDate;

        public global::System.DateTime InventoryDate
        {
            get
            {
                return this._InventoryDate;
            }

            set
            {
                this._InventoryDate = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryDate"));
            }
        }

        /// <summary>
        /// InvEmployeeID and the Employee navigation are stored independently, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private int _InvEmployeeID;

        public int InvEmployeeID
        {
            get
            {
                return this._InvEmployeeID;
            }

            set
            {
                this._InvEmployeeID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InvEmployeeID"));
            }
        }

        /// <summary>
        /// Defaults to false for a new record; nothing in this class sets it.
        /// </summary>
        private bool _Reconciled;

        public bool Reconciled
        {
            get
            {
                return this._Reconciled;
            }

            set
            {
                this._Reconciled = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Reconciled"));
            }
        }

        private Employee _Employee;

        public virtual Employee Employee
        {
            get
            {
                return this._Employee;
            }

            set
            {
                this._Employee = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Employee"));
            }
        }

        private Product _Product;

        public virtual Product Product
        {
            get
            {
                return this._Product;
            }

            set
            {
                this._Product = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Product"));
            }
        }
    }
}
