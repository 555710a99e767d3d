/*
 * Holds one shipment record for a company and store: carrier, service, tracking, label, charge and
 * outcome text, plus its packages and shipping parties. Every setter stores the value and then
 * raises PropertyChanged with the property's name as a string literal, even when the value does
 * not change. Text fields start as empty strings, and both collections are created empty on first
 * read. A new instance therefore returns no null text or collection until a caller assigns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Entity with no conversion or business methods. It exposes only stored columns and two
    /// collection navigations.
    /// </summary>
    public class Shipment : 
        DataLayerBase,
        IStandardFields,
        ICompanyStore
    {

        /// <summary>
        /// Raised after a setter has stored its value, so handlers read the new state from the
        /// sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes the event only when a handler is attached, because invoking a null delegate
        /// would throw.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }


        /// <summary>
        /// The text columns default to empty strings. The setters apply no null check, so a caller
        /// can still set null explicitly.
        /// </summary>
        private string _ServiceType = String.Empty;
        private string _TrackingNumber = String.Empty;
        private string _LabelFilename = String.Empty;
        private string _Error = String.Empty;
        private string _Warning = String.Empty;
        private string _Note = String.Empty;
        private string _UpdateMachineName = String.Empty;

        private long _ShipmentID;
        private int _CompanyID;
        private int _StoreID;
        private DateTime _ShipDate;
        /// <summary>
        /// Carrier and Status are plain ints, and no setter range-checks them, so any int value is
        /// stored.
        /// </summary>
        private int _Carrier;
        private int _Status;
        /// <summary>
        /// FedExTrackingIdType is null when no type has been recorded.
        /// </summary>
        private Nullable<int> _FedExTrackingIdType;
        /// <summary>
        /// Nullable, so an unknown total charge stays distinct from a charge of 0.
        /// </summary>
        private Nullable<decimal> _TotalCharge;
        private int _UpdateUserID;
        /// <summary>
        /// Until assigned, UpdateDateTime holds DateTime's default value, DateTime.MinValue.
        /// </summary>
        private DateTime _UpdateDateTime;
        private bool _Active;
        private ICollection<Package> _Packages;
        private ICollection<ShippingParty> _ShippingParties;


        public long ShipmentID
        {
            get
            {
                return _ShipmentID;
            }
            // Every setter below follows this pattern: store, then notify with a literal name.
            // Renaming a property also means changing its string.
            set
            {
                _ShipmentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipmentID"));
            }
        }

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


        public DateTime ShipDate
        {
            get
            {
                return _ShipDate;
            }
            set
            {
                _ShipDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipDate"));
            }
        }


        public int Carrier
        {
            get
            {
                return _Carrier;
            }
            // Takes any int without validation or conversion.
            set
            {
                _Carrier = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Carrier"));
            }
        }


        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Status"));
            }
        }


        public string ServiceType
        {
            get
            {
                return _ServiceType;
            }
            set
            {
                _ServiceType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ServiceType"));
            }
        }


        public string TrackingNumber
        {
            get
            {
                return _TrackingNumber;
            }
            set
            {
                _TrackingNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrackingNumber"));
            }
        }


        public Nullable<int> FedExTrackingIdType
        {
            get
            {
                return _FedExTrackingIdType;
            }
            set
            {
                _FedExTrackingIdType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FedExTrackingIdType"));
            }
        }


        public Nullable<decimal> TotalCharge
        {
            get
            {
                return _TotalCharge;
            }
            set
            {
                _TotalCharge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalCharge"));
            }
        }


        public string LabelFilename
        {
            get
            {
                return _LabelFilename;
            }
            set
            {
                _LabelFilename = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LabelFilename"));
            }
        }


        /// <summary>
        /// Error, Warning and Note are independent free-text fields, and nothing here clears one
        /// when another is set.
        /// </summary>
        public string Error
        {
            get
            {
                return _Error;
            }
            set
            {
                _Error = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Error"));
            }
        }


        public string Warning
        {
            get
            {
                return _Warning;
            }
            set
            {
                _Warning = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Warning"));
            }
        }


        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Note"));
            }
        }


        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }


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


        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }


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


        /// <summary>
        /// The getter creates an empty HashSet on first read, so callers can add packages without a
        /// null check. That lazy creation raises no PropertyChanged.
        /// </summary>
        public virtual ICollection<Package> Packages
        {
            get
            {
                if (_Packages == null)
                {
                    _Packages = new HashSet<Package>();
                }
                return _Packages;
            }
            set
            {
                _Packages = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Packages"));
            }
        }

        /// <summary>
        /// Created lazily in the same way as Packages. Only assigning a new collection raises
        /// PropertyChanged.
        /// </summary>
        public virtual ICollection<ShippingParty> ShippingParties
        {
            get
            {
                if (_ShippingParties == null)
                {
                    _ShippingParties = new HashSet<ShippingParty>();
                }
                return _ShippingParties;
            }
            set
            {
                _ShippingParties = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShippingParties"));
            }
        }
    }
}
