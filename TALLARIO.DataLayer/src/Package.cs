/*
 * Describes one parcel within a shipment: its box dimensions and weight, label reference texts,
 * packaging choice for either of two carriers, declared value, status, tracking number, label
 * file, charge, and any error or warning text. Each property setter stores the new value and then
 * raises PropertyChanged under its own name, so bound screens refresh. ShipmentID and the Shipment
 * navigation property link the parcel to its parent. Nothing here validates or converts the
 * values; they are kept as given.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// A plain mutable record with no computed members.
    /// </summary>
    public class Package : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Private fields
        private long _PackageID;
        private int _CompanyID;
        private int _StoreID;
        private long _ShipmentID;
        /// <summary>
        /// Every string field starts as an empty string, so a new package shows blank text rather
        /// than null until a null is assigned.
        /// </summary>
        private string _Description = string.Empty;
        /// <summary>
        /// Dimensions are whole numbers only, so any fraction is lost unless the caller rounds it
        /// before storing.
        /// </summary>
        private int _Length;
        private int _Width;
        private int _Height;
        /// <summary>
        /// Weight is held as separate pounds and ounces, so 3 lb 4 oz is stored as 3 and 4; nothing
        /// here carries ounces of 16 or more into pounds.
        /// </summary>
        private int _WeightPounds;
        private int _WeightOunces;
        private string _LabelPONumber = string.Empty;
        private string _LabelInvoiceNumber = string.Empty;
        private string _LabelCustomerReference = string.Empty;
        /// <summary>
        /// The two packaging fields differ in type: an int code for one carrier and a string code
        /// for the other. Each is stored independently of the other.
        /// </summary>
        private int _PackagingFedEx;
        private string _PackagingUPS = string.Empty;
        /// <summary>
        /// DeclaredValue and TotalCharge are nullable, so an unset amount stays apart from a real
        /// zero.
        /// </summary>
        private decimal? _DeclaredValue;
        /// <summary>
        /// Status is a bare int; this class gives its values no meaning and accepts any number.
        /// </summary>
        private int _Status;
        private string _TrackingNumber = string.Empty;
        /// <summary>
        /// Nullable, so a package can be stored without this type being set.
        /// </summary>
        private int? _FedExTrackingIdType;
        private decimal? _TotalCharge;
        private string _LabelFilename = string.Empty;
        /// <summary>
        /// Error and Warning are free text beside the numeric Status; nothing here keeps them in
        /// step with it.
        /// </summary>
        private string _Error = string.Empty;
        private string _Warning = string.Empty;
        private string _Note = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private Shipment _Shipment; 
        #endregion

        /// <summary>
        /// Leaves all fields at their initializers or defaults; the Shipment reference starts null.
        /// </summary>
        public Package()                                        // Constructor
        {
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. Setters call it even for an
        /// unchanged value, and the literal names passed must match the property names.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        
        #region Properties (database table)
        
        public long PackageID
        {
            get { return _PackageID; }
            set
            {
                _PackageID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PackageID"));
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
        /// ShipmentID and Shipment are independent here: assigning one does not update the other.
        /// </summary>
        public long ShipmentID
        {
            get { return _ShipmentID; }
            set
            {
                _ShipmentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipmentID"));
            }
        }
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }
        public int Length
        {
            get { return _Length; }
            set
            {
                _Length = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Length"));
            }
        }
        public int Width
        {
            get { return _Width; }
            set
            {
                _Width = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Width"));
            }
        }
        public int Height
        {
            get { return _Height; }
            set
            {
                _Height = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Height"));
            }
        }
        public int WeightPounds
        {
            get { return _WeightPounds; }
            set
            {
                _WeightPounds = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WeightPounds"));
            }
        }
        public int WeightOunces
        {
            get { return _WeightOunces; }
            set
            {
                _WeightOunces = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WeightOunces"));
            }
        }
        public string LabelPONumber
        {
            get { return _LabelPONumber; }
            set
            {
                _LabelPONumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LabelPONumber"));
            }
        }
        public string LabelInvoiceNumber
        {
            get { return _LabelInvoiceNumber; }
            set
            {
                _LabelInvoiceNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LabelInvoiceNumber"));
            }
        }
        public string LabelCustomerReference
        {
            get { return _LabelCustomerReference; }
            set
            {
                _LabelCustomerReference = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LabelCustomerReference"));
            }
        }
        public int PackagingFedEx
        {
            get { return _PackagingFedEx; }
            set
            {
                _PackagingFedEx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PackagingFedEx"));
            }
        }
        public string PackagingUPS
        {
            get { return _PackagingUPS; }
            set
            {
                _PackagingUPS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PackagingUPS"));
            }
        }
        public decimal? DeclaredValue
        {
            get { return _DeclaredValue; }
            set
            {
                _DeclaredValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DeclaredValue"));
            }
        }
        public int Status
        {
            get { return _Status; }
            set
            {
                _Status = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Status"));
            }
        }
        /// <summary>
        /// An empty tracking number looks the same whether it was never set or was cleared.
        /// </summary>
        public string TrackingNumber
        {
            get { return _TrackingNumber; }
            set
            {
                _TrackingNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrackingNumber"));
            }
        }
        public int? FedExTrackingIdType
        {
            get { return _FedExTrackingIdType; }
            set
            {
                _FedExTrackingIdType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FedExTrackingIdType"));
            }
        }
        public decimal? TotalCharge
        {
            get { return _TotalCharge; }
            set
            {
                _TotalCharge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalCharge"));
            }
        }
        /// <summary>
        /// Stores only the file name as text; this class neither reads nor checks the file.
        /// </summary>
        public string LabelFilename
        {
            get { return _LabelFilename; }
            set
            {
                _LabelFilename = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LabelFilename"));
            }
        }
        public string Error
        {
            get { return _Error; }
            set
            {
                _Error = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Error"));
            }
        }
        public string Warning
        {
            get { return _Warning; }
            set
            {
                _Warning = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Warning"));
            }
        }
        public string Note
        {
            get { return _Note; }
            set
            {
                _Note = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Note"));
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
        /// <summary>
        /// A plain flag; nothing in this class filters or hides inactive packages.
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

        #endregion
        #region Navigation properties
        
        /// <summary>
        /// Virtual so that a derived proxy class can override it, for example to load the shipment
        /// lazily.
        /// </summary>
        public virtual Shipment Shipment
        {
            get { return _Shipment; }
            set
            {
                _Shipment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Shipment"));
            }
        }
        
        #endregion
    }
}
