/*
 * Holds one catalog header's values in private fields behind public properties, and raises
 * PropertyChanged with the property's name every time a setter runs, even when the value is
 * unchanged. The header points to one Vendor and to a lazily created set of VendorCatalogDetail
 * lines. The scalar VendorID and the Vendor reference are stored separately, and this code never
 * synchronizes them. No setter validates or compares values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class VendorCatalog : DataLayerBase
    {
        public VendorCatalog()
        {
        }
        #region Component Model
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; with no subscribers
        /// the call does nothing. Every setter in this class routes through here.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Properties
        int _VendorCatalogID;
        public int VendorCatalogID
        {
            get 
            {
                return _VendorCatalogID;
            }
            set 
            {
                _VendorCatalogID = value;
                // The name is a string literal, so renaming the property without editing this text
                // leaves listeners keyed on the old name silent.
                OnPropertyChanged(new PropertyChangedEventArgs("VendorCatalogID"));
            }
        }
        int _CompanyID;
        public int CompanyID
        {
            get 
            {
                return _CompanyID;
            }
            set 
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        int _StoreID;
        public int StoreID
        {
            get 
            {
                return _StoreID;
            }
            set 
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        int _VendorID;
        public int VendorID
        {
            get 
            {
                return _VendorID;
            }
            set 
            {
                _VendorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
            }
        }
        /// <summary>
        /// Stays DateTime.MinValue on a new instance until it is assigned; nothing here stamps it
        /// automatically.
        /// </summary>
        DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get 
            {
                return _UpdateDateTime;
            }
            set 
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        bool _Active;
        public bool Active
        {
            get 
            {
                return _Active;
            }
            set 
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        Vendor _Vendor;
        /// <summary>
        /// Virtual so a derived type can override the accessors. Assigning it does not change
        /// VendorID, and setting VendorID does not load or replace this reference.
        /// </summary>
        public virtual Vendor Vendor
        {
            get 
            {
                return _Vendor;
            }
            set 
            {
                _Vendor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
            }
        }
        ICollection<VendorCatalogDetail> _VendorCatalogDetails;
        public virtual ICollection<VendorCatalogDetail> VendorCatalogDetails
        {
            // The first read of a null backing field creates an empty HashSet without raising
            // PropertyChanged, so callers can add lines without a null check. If null is assigned
            // later, the next read replaces it the same way.
            get 
            {
                if (_VendorCatalogDetails == null)
                    _VendorCatalogDetails = new HashSet<VendorCatalogDetail>();
                return _VendorCatalogDetails;
            }
            set 
            {
                _VendorCatalogDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorCatalogDetails"));
            }
        }
        #endregion
    }
}
