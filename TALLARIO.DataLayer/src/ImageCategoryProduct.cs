/*
 * Links one ImageCategory to one Product for a company and store. The ID properties and the
 * reference properties are stored separately: setting ImageCategory or Product does not change
 * ImageCategoryID or ProductID, and the reverse holds too. Each setter raises PropertyChanged with
 * its property name, and nothing is validated.
 */
namespace TALLARIO.DataLayer {
    /// <summary>
    /// ImageCategory holds a collection of this type, and this type points back through
    /// ImageCategory. Nothing in either class sets these back-references when a link is added to
    /// that collection.
    /// </summary>
    public class ImageCategoryProduct : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore  {
        /// <summary>
        /// Keys and flags start at zero or false. ProductID is a long, wider than the int IDs
        /// beside it, so it can hold values above int.MaxValue.
        /// </summary>
        private int _ImageCategoryProductID;
        private int _ImageCategoryID;
        private int _CompanyID;
        private int _StoreID;
        private long _ProductID;
        private int _UpdateUserID;
        private System.DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// Reference fields start null until they are assigned or loaded.
        /// </summary>
        private ImageCategory _ImageCategory;
        private Product _Product;
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string _UpdateMachineName = string.Empty;

        public ImageCategoryProduct() {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached. Each setter passes its own name as a
        /// literal string, so renaming a property needs that literal changed too.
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
        public int ImageCategoryProductID {
            get {
                return _ImageCategoryProductID;
            }
            set {
                _ImageCategoryProductID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ImageCategoryProductID"));
            }
        }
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
        public long ProductID {
            get {
                return _ProductID;
            }
            set {
                _ProductID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductID"));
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
        /// Virtual for Entity Framework proxies. Storing a reference here leaves ImageCategoryID
        /// unchanged, so the two can disagree until one is updated to match.
        /// </summary>
        public virtual ImageCategory ImageCategory {
            get {
                return _ImageCategory;
            }
            set {
                _ImageCategory = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ImageCategory"));
            }
        }
        /// <summary>
        /// Same pattern as ImageCategory: assigning a Product does not copy its key into ProductID,
        /// and clearing it to null leaves ProductID as it was.
        /// </summary>
        public virtual Product Product {
            get {
                return _Product;
            }
            set {
                _Product = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Product"));
            }
        }
    }
}
