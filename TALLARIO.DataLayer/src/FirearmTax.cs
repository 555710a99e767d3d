/*
 * Holds one store's firearm tax setting: the company and store it belongs to, the tax type it
 * applies, audit stamps and an Active flag, plus a TaxType navigation. Every setter stores its
 * value and then raises PropertyChanged with that property's name.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    
    /// <summary>
    /// CompanyID and StoreID scope the row to a single store, and TaxTypeID points it at one tax
    /// type.
    /// </summary>
    public class FirearmTax : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Private Variables
        private int _FirearmTaxID;
        private int _CompanyID;
        private int _StoreID;
        private int _TaxTypeID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// The machine name is the only field with an initializer, so it reads as empty rather than
        /// null before it is set.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private TaxType _TaxType;

        #endregion

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Null while no one has subscribed; every setter raises it, even when the value does not
        /// change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check makes raising a no-op when no handler is attached, instead of throwing.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        public FirearmTax()
        {
        }
        
        #region Public Properties
    
        /// <summary>
        /// Like the other int fields, FirearmTaxID is 0 until it is assigned.
        /// </summary>
        public int FirearmTaxID
        {
            get { return _FirearmTaxID; }
            set
            {
                _FirearmTaxID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTaxID"));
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
        /// Foreign key for the TaxType navigation; this class never syncs the two, so each must be
        /// set on its own.
        /// </summary>
        public int TaxTypeID
        {
            get { return _TaxTypeID; }
            set
            {
                _TaxTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TaxTypeID"));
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
    
        /// <summary>
        /// Virtual so Entity Framework can override it for lazy loading; it stays null until
        /// assigned or loaded.
        /// </summary>
        public virtual TaxType TaxType
        {
            get { return _TaxType; }

            set
            {
                _TaxType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TaxType"));
            }
        }
        #endregion
    }
}
