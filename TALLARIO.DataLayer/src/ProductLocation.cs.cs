/*
 * Ties one product to one shelf location in a store, both through the raw ProductID and
 * StoreLocationID values and through the Product and StoreLocation references, plus audit fields.
 * Each setter raises PropertyChanged on every assignment. Nothing here keeps the ids and the
 * references in step, or limits how many locations a product may have.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{    
    public class ProductLocation : DataLayerBase, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Leaves ids at 0, Active false, strings empty and references null.
        /// </summary>
        public ProductLocation()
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
        private Int64 _ProductLocationID;
        public Int64 ProductLocationID
        {
            get { return _ProductLocationID; }
            set
            {
                _ProductLocationID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductLocationID"));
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
        /// An Int64 key, while StoreLocationID is Int32; both start at 0.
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
        private Int32 _StoreLocationID;
        public Int32 StoreLocationID
        {
            get { return _StoreLocationID; }
            set
            {
                _StoreLocationID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("StoreLocationID"));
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
        /// <summary>
        /// Starts false, so a new record is inactive until Active is set.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        private StoreLocation _StoreLocation;
        /// <summary>
        /// Virtual so Entity Framework can override it for lazy loading. It is null until loaded or
        /// assigned, and setting it does not change StoreLocationID here.
        /// </summary>
        public virtual StoreLocation StoreLocation
        {
            get { return _StoreLocation; }
            set
            {
                _StoreLocation = value;
            OnPropertyChanged(new PropertyChangedEventArgs("StoreLocation"));
            }
        }
        private Product _Product;
        /// <summary>
        /// Works like StoreLocation: it starts null and is separate from ProductID in this class.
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
        #endregion Mapped Properties
    }
}
