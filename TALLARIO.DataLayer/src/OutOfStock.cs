/*
 * Records that one product went out of stock at a company's store, with the dates, recent sales
 * rate, average cost and retail price kept for it. Each property setter stores its value and then
 * raises PropertyChanged under its own name, so bound screens refresh. The Product navigation
 * property gives access to the related product row alongside its ProductID key.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Has no computed members; every value is set from outside and kept as given.
    /// </summary>
    public class OutOfStock : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Private fields
        private long _OutOfStockID;
        private int _CompanyID;
        private int _StoreID;
        private long _ProductID;
        private DateTime _OutOfStockDate;
        /// <summary>
        /// RestockDate and Avg8WeeksSaleUnits are nullable, so a missing value is kept apart from a
        /// real date or a zero rate.
        /// </summary>
        private DateTime? _RestockDate;
        private decimal? _Avg8WeeksSaleUnits;
        private decimal _AverageCost;
        private decimal _RetailPrice;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts as an empty string, so a new record has no null machine name until a null is
        /// assigned.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private Product _Product; 
        #endregion

        public OutOfStock()                                        // Constructor
        {
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifies only when a handler is attached, and every setter calls it even when the value
        /// is unchanged. The literal names passed must match the property names, or bindings will
        /// not update.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        
        #region Properties (database table)
        
        public long OutOfStockID
        {
            get { return _OutOfStockID; }
            set
            {
                _OutOfStockID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutOfStockID"));
            }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        /// <summary>
        /// ProductID and the Product navigation property are separate here: setting one does not
        /// change the other.
        /// </summary>
        public long ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }
        public DateTime OutOfStockDate
        {
            get { return _OutOfStockDate; }
            set
            {
                _OutOfStockDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutOfStockDate"));
            }
        }
        public DateTime? RestockDate
        {
            get { return _RestockDate; }
            set
            {
                _RestockDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RestockDate"));
            }
        }
        public decimal? Avg8WeeksSaleUnits
        {
            get { return _Avg8WeeksSaleUnits; }
            set
            {
                _Avg8WeeksSaleUnits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Avg8WeeksSaleUnits"));
            }
        }
        public decimal AverageCost
        {
            get { return _AverageCost; }
            set
            {
                _AverageCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AverageCost"));
            }
        }
        public decimal RetailPrice
        {
            get { return _RetailPrice; }
            set
            {
                _RetailPrice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RetailPrice"));
            }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        #endregion
        #region Navigation properties
        
        /// <summary>
        /// Virtual so that a derived proxy class can override it, for example to load the product
        /// lazily.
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
        
        #endregion
    }
}
