/*
 * Holds the minimum and maximum levels for one product within one pricing season at a company and
 * store, plus audit fields. The raw ProductPricingSeasonID and ProductID values sit beside the
 * ProductPricingSeason and Product references, and setting one does not change the other here.
 * Each setter raises PropertyChanged on every assignment. Nothing here checks that Min is at most
 * Max, or that either value is zero or more.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{    
    public class ProductPricingSeasonDetail : DataLayerBase, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Leaves ids, Min and Max at 0, Active false and references null.
        /// </summary>
        public ProductPricingSeasonDetail()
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
        private Int64 _ProductPricingSeasonDetailID;
        public Int64 ProductPricingSeasonDetailID
        {
            get { return _ProductPricingSeasonDetailID; }
            set
            {
                _ProductPricingSeasonDetailID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductPricingSeasonDetailID"));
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
        private Int64 _ProductPricingSeasonID;
        /// <summary>
        /// The season key is an Int64; it starts at 0 and is not changed by assigning
        /// ProductPricingSeason.
        /// </summary>
        public Int64 ProductPricingSeasonID
        {
            get { return _ProductPricingSeasonID; }
            set
            {
                _ProductPricingSeasonID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductPricingSeasonID"));
            }
        }
        private Int64 _ProductID;
        public Int64 ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }
        private Int32 _Min;
        /// <summary>
        /// A plain Int32 with no checks. It starts at 0, so a new detail has 0 for both limits
        /// until they are set.
        /// </summary>
        public Int32 Min
        {
            get { return _Min; }
            set
            {
                _Min = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Min"));
            }
        }
        private Int32 _Max;
        /// <summary>
        /// Set independently of Min, so a pair such as Min 10 and Max 5 is stored as given.
        /// </summary>
        public Int32 Max
        {
            get { return _Max; }
            set
            {
                _Max = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Max"));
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
        /// <summary>
        /// Starts at DateTime.MinValue until it is set.
        /// </summary>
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
        private bool _Active;
        /// <summary>
        /// Starts false, so a new detail is inactive until Active is set.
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
        private ProductPricingSeason _ProductPricingSeason;
        /// <summary>
        /// Virtual so Entity Framework can override it for lazy loading. It is null until loaded or
        /// assigned.
        /// </summary>
        public virtual ProductPricingSeason ProductPricingSeason
        {
            get { return _ProductPricingSeason; }
            set
            {
                _ProductPricingSeason = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductPricingSeason"));
            }
        }
        private Product _Product;
        /// <summary>
        /// Works like ProductPricingSeason: it starts null and is not kept in step with ProductID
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
        #endregion Mapped Properties
    }
}
