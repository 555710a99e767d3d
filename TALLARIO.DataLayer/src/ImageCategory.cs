/*
 * Names a category of images for a company and store and holds the product links filed under it.
 * Setters store values and raise PropertyChanged with the property name. The ImageCategoryProducts
 * collection is created empty on first read, so callers can add links without a null check.
 * Nothing is validated here, so an empty CategoryName is accepted.
 */
namespace TALLARIO.DataLayer {
    using System.Collections.Generic;
    
    public class ImageCategory : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore  {
        /// <summary>
        /// Numeric and flag fields start at zero or false, and UpdateDateTime starts at
        /// DateTime.MinValue.
        /// </summary>
        private int _ImageCategoryID;
        private int _CompanyID;
        private int _StoreID;
        private int _UpdateUserID;
        private System.DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// Starts null and is replaced by an empty HashSet on the first read of
        /// ImageCategoryProducts.
        /// </summary>
        private ICollection<ImageCategoryProduct> _ImageCategoryProducts;
        /// <summary>
        /// String fields start empty rather than null.
        /// </summary>
        private string _CategoryName = string.Empty;
        private string _UpdateMachineName = string.Empty;

        public ImageCategory() {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached. Each setter passes its own property
        /// name as a literal string, so renaming a property means changing that literal too.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e) {
            if (PropertyChanged != null) {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Setters never compare against the current value, so assigning an unchanged value still
        /// raises PropertyChanged.
        /// </summary>
        public int ImageCategoryID {
            get {
                return _ImageCategoryID;
            }
            set {
                _ImageCategoryID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ImageCategoryID"));
            }
        }
        public int CompanyID {
            get {
                return _CompanyID;
            }
            set {
                _CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }
        public int StoreID {
            get {
                return _StoreID;
            }
            set {
                _StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }
        public string CategoryName {
            get {
                return _CategoryName;
            }
            set {
                _CategoryName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CategoryName"));
            }
        }
        public int UpdateUserID {
            get {
                return _UpdateUserID;
            }
            set {
                _UpdateUserID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        public System.DateTime UpdateDateTime {
            get {
                return _UpdateDateTime;
            }
            set {
                _UpdateDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName {
            get {
                return _UpdateMachineName;
            }
            set {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active {
            get {
                return _Active;
            }
            set {
                _Active = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
            }
        }
        /// <summary>
        /// Virtual so Entity Framework can override it in a proxy. Adding a link here does not set
        /// that link's ImageCategory or ImageCategoryID.
        /// </summary>
        public virtual ICollection<ImageCategoryProduct> ImageCategoryProducts {
            get {
                if (_ImageCategoryProducts == null) {
                    // Creating the set here does not raise PropertyChanged; only the setter does.
                    _ImageCategoryProducts = new HashSet<ImageCategoryProduct>();
                }
                return _ImageCategoryProducts;
            }
            // Assigning null is stored as is. The next read then creates a new empty set, and the
            // earlier set is no longer reachable through this property.
            set {
                _ImageCategoryProducts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ImageCategoryProducts"));
            }
        }
    }
}
