/*
 * Holds one vendor catalog line: part numbers, UPC, descriptions, packaging, cost and price
 * values, and the owning VendorCatalog reference. Every setter stores the value as given and then
 * raises PropertyChanged with the property's name, even when the value is unchanged. String fields
 * start as string.Empty, so a new instance reads empty text rather than null. The price, weight
 * and minimum fields are nullable, which keeps a value that was never given apart from zero. The
 * VendorCatalogID key and the VendorCatalog reference are separate fields that this code does not
 * keep in step.
 */
using System.ComponentModel;


namespace TALLARIO.DataLayer
{
    public class VendorCatalogDetail : DataLayerBase
    {
        public VendorCatalogDetail()
        {
        }
        #region Component Model
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks for subscribers before invoking, so a setter on an instance nobody listens to
        /// costs only the event-args allocation.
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
        int _VendorCatalogDetailID;
        public int VendorCatalogDetailID
        {
            get 
            {
                return _VendorCatalogDetailID;
            }
            set 
            {
                _VendorCatalogDetailID = value;
                // Each event name is a literal matching the property name; a rename must change
                // both, or bound listeners stop receiving updates for that property.
                OnPropertyChanged(new PropertyChangedEventArgs("VendorCatalogDetailID"));
            }
        }
        /// <summary>
        /// Holds the parent key as a plain int. It starts at zero on a new instance and is never
        /// derived from the VendorCatalog reference below.
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("VendorCatalogID"));
            }
        }
        /// <summary>
        /// Initialized to string.Empty, but the setter accepts null. Code reading any of these text
        /// properties after an assignment therefore cannot assume a non-null value.
        /// </summary>
        string _ManufacturerPartNumber = string.Empty;
        public string ManufacturerPartNumber
        {
            get 
            {
                return _ManufacturerPartNumber;
            }
            set 
            {
                _ManufacturerPartNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerPartNumber"));
            }
        }
        string _VendorPartNumber = string.Empty;
        public string VendorPartNumber
        {
            get 
            {
                return _VendorPartNumber;
            }
            set 
            {
                _VendorPartNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorPartNumber"));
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
        /// <summary>
        /// Stored as text with no format or length validation in this class.
        /// </summary>
        string _UPC = string.Empty;
        public string UPC
        {
            get 
            {
                return _UPC;
            }
            set 
            {
                _UPC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UPC"));
            }
        }
        string _UnitOfMeasure = string.Empty;
        public string UnitOfMeasure
        {
            get 
            {
                return _UnitOfMeasure;
            }
            set 
            {
                _UnitOfMeasure = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnitOfMeasure"));
            }
        }
        string _CatalogPage = string.Empty;
        public string CatalogPage
        {
            get 
            {
                return _CatalogPage;
            }
            set 
            {
                _CatalogPage = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CatalogPage"));
            }
        }
        string _ManufacturerName = string.Empty;
        public string ManufacturerName
        {
            get 
            {
                return _ManufacturerName;
            }
            set 
            {
                _ManufacturerName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerName"));
            }
        }
        /// <summary>
        /// Nullable, so null means no cost was given and differs from an explicit zero. Nothing
        /// here relates Cost to SuggestedRetailPrice.
        /// </summary>
        decimal? _Cost;
        public decimal? Cost
        {
            get 
            {
                return _Cost;
            }
            set 
            {
                _Cost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
            }
        }
        /// <summary>
        /// Like Cost, null means the value was not given. No margin or markup is computed from
        /// these two fields anywhere in this class.
        /// </summary>
        decimal? _SuggestedRetailPrice;
        public decimal? SuggestedRetailPrice
        {
            get 
            {
                return _SuggestedRetailPrice;
            }
            set 
            {
                _SuggestedRetailPrice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SuggestedRetailPrice"));
            }
        }
        /// <summary>
        /// The non-nullable counts default to zero. PackageMinimum below is nullable and can stay
        /// null when no value is supplied.
        /// </summary>
        int _PackageQuantity;
        public int PackageQuantity
        {
            get 
            {
                return _PackageQuantity;
            }
            set 
            {
                _PackageQuantity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PackageQuantity"));
            }
        }
        int _PackageUnits;
        public int PackageUnits
        {
            get 
            {
                return _PackageUnits;
            }
            set 
            {
                _PackageUnits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PackageUnits"));
            }
        }
        int? _PackageMinimum;
        public int? PackageMinimum
        {
            get 
            {
                return _PackageMinimum;
            }
            set 
            {
                _PackageMinimum = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PackageMinimum"));
            }
        }
        /// <summary>
        /// Nullable, so an unknown weight stays distinct from zero. The unit is not fixed by this
        /// class.
        /// </summary>
        decimal? _Weight;
        public decimal? Weight
        {
            get 
            {
                return _Weight;
            }
            set 
            {
                _Weight = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Weight"));
            }
        }
        string _Size = string.Empty;
        public string Size
        {
            get 
            {
                return _Size;
            }
            set 
            {
                _Size = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Size"));
            }
        }
        string _Color = string.Empty;
        public string Color
        {
            get 
            {
                return _Color;
            }
            set 
            {
                _Color = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Color"));
            }
        }
        /// <summary>
        /// Set independently of UPC; no setter derives one value from the other or compares them,
        /// so the two can disagree.
        /// </summary>
        string _UPCCheck = string.Empty;
        public string UPCCheck
        {
            get 
            {
                return _UPCCheck;
            }
            set 
            {
                _UPCCheck = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UPCCheck"));
            }
        }
        string _Class = string.Empty;
        public string Class
        {
            get 
            {
                return _Class;
            }
            set 
            {
                _Class = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Class"));
            }
        }
        string _LongDescription = string.Empty;
        public string LongDescription
        {
            get 
            {
                return _LongDescription;
            }
            set 
            {
                _LongDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LongDescription"));
            }
        }
        string _ShortDescription = string.Empty;
        public string ShortDescription
        {
            get 
            {
                return _ShortDescription;
            }
            set 
            {
                _ShortDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShortDescription"));
            }
        }
        VendorCatalog _VendorCatalog;
        /// <summary>
        /// Virtual so a derived type can override it. Assigning a catalog neither updates
        /// VendorCatalogID nor adds this line to that catalog's VendorCatalogDetails set, so
        /// callers must keep both sides consistent themselves.
        /// </summary>
        public virtual VendorCatalog VendorCatalog
        {
            get 
            {
                return _VendorCatalog;
            }
            set 
            {
                _VendorCatalog = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorCatalog"));
            }
        }
        #endregion
    }
}
