/*
 * Holds one component of a product kit: the product, the quantity, the adjusted retail price and
 * the average cost. From these it derives the extended price and a margin fraction. Initialize
 * subscribes the object to its own PropertyChanged event. That handler corrects bad input (a
 * negative price becomes 0, a quantity of 0 or less becomes 1) and announces the two derived
 * values whenever price or quantity changes. Error and the indexer fill the IDataErrorInfo
 * contract but never report anything. Derived values are computed on every read rather than
 * stored.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using TALLARIO.DataLayer.Interfaces;
    using TALLARIO.DataLayer;

    
    public class ProductKitItem : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Joins the indexer's answer for every property. Since the indexer always returns null,
        /// this is always the empty string.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this);

                foreach (PropertyDescriptor pd in pdc)
                {
                    string prop = this[pd.Name];
                    if (!string.IsNullOrEmpty(prop))
                    {
                        sb.Append((sb.Length != 0 ? ", " : "") + prop);
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Always null, so no property of a kit item is ever reported invalid.
        /// </summary>
        public string this[string propertyName]
        {
            get { return null; }
        }

        /// <summary>
        /// Hooks the handler to this object's own event. The price and quantity corrections apply
        /// only to assignments made after Initialize has run, and each extra call would attach the
        /// handler once more.
        /// </summary>
        protected override void Initialize()
        {
            PropertyChanged += KitItem_PropertyChanged;
        }

        /// <summary>
        /// Setting AdjustedRetailPrice to -5 runs this handler, which assigns 0. That assignment
        /// re-enters the handler, which raises ExtRetailPrice and AdjustedGPPercent and returns.
        /// The outer call then raises AdjustedRetailPrice and both derived names again, so
        /// listeners can see each name more than once. Setting 12 just raises the two derived
        /// names.
        /// </summary>
        void KitItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AdjustedRetailPrice")
            {
                if (AdjustedRetailPrice < 0)
                {
                    AdjustedRetailPrice = 0;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("AdjustedRetailPrice"));
                }

                this.OnPropertyChanged(new PropertyChangedEventArgs("ExtRetailPrice"));
                this.OnPropertyChanged(new PropertyChangedEventArgs("AdjustedGPPercent"));
                return;
            }

            // A quantity of 0 or -2 becomes 1 through the same re-entering path; a positive
            // quantity is kept and only the derived names are raised. Changes to AverageCost reach
            // neither branch, so AdjustedGPPercent is not re-announced when only the cost changes.
            if (e.PropertyName == "Quantity")
            {
                if (Quantity <= 0)
                {
                    Quantity = 1;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Quantity"));
                }

                this.OnPropertyChanged(new PropertyChangedEventArgs("ExtRetailPrice"));
                this.OnPropertyChanged(new PropertyChangedEventArgs("AdjustedGPPercent"));
            }
        }

        /// <summary>
        /// Margin as a fraction of the adjusted price, not multiplied by 100: price 20 and cost 15
        /// give (20 - 15) / 20 = 0.25. A zero price returns 0 instead of dividing, since decimal
        /// division by zero throws DivideByZeroException. A cost above the price gives a negative
        /// result.
        /// </summary>
        public decimal AdjustedGPPercent
        {
            get
            {
                if (AdjustedRetailPrice != 0)
                {
                    return ((AdjustedRetailPrice - AverageCost) / AdjustedRetailPrice);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Price times quantity, for example 12.50 * 3 = 37.50; computed on each read and never
        /// stored.
        /// </summary>
        public decimal ExtRetailPrice
        {
            get
            {
                return (AdjustedRetailPrice * Quantity);
            }
        }

        /// <summary>
        /// Plain stored value that AdjustedGPPercent reads on demand.
        /// </summary>
        private decimal _AverageCost;
        public decimal AverageCost
        {
            get { return _AverageCost; }
            set
            {
                _AverageCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AverageCost"));
            }
        }


        /// <summary>
        /// Raised by every setter and, through the handler, for the derived properties; the object
        /// itself is one of its own listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, e);
            }
        }

        #region Constructors

        public ProductKitItem()
        {
            
        }

        #endregion

        private long _ProductKitItemID;
        public long ProductKitItemID
        {
            get { return _ProductKitItemID; }
            set
            {
                _ProductKitItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKitItemID"));
            }
        }

        private long _ProductKitID;
        public long ProductKitID
        {
            get { return _ProductKitID; }
            set
            {
                _ProductKitID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKitID"));
            }
        }

        private long _ProductID;
        public long ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }

        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;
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
        /// Starts at 0, so ExtRetailPrice is 0 until a quantity is set; the handler corrects only
        /// values assigned after Initialize.
        /// </summary>
        private int _Quantity;
        public int Quantity
        {
            get { return _Quantity; }
            set
            {
                _Quantity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Quantity"));
            }
        }

        private int _UpdateUserID;
        public int UpdateUserID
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
        /// Only this property and Quantity trigger the handler's corrections and the derived
        /// notifications.
        /// </summary>
        private decimal _AdjustedRetailPrice;
        public decimal AdjustedRetailPrice
        {
            get { return _AdjustedRetailPrice; }
            set
            {
                _AdjustedRetailPrice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdjustedRetailPrice"));
            }
        }

        private Product _Product;
        public virtual Product Product
        {
            get { return _Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }

        /// <summary>
        /// Also typed Product but separate from Product. Neither reference is kept in step with
        /// ProductKitID or ProductID here.
        /// </summary>
        private Product _ProductKit;
        public virtual Product ProductKit
        {
            get { return _ProductKit; }
            set
            {
                _ProductKit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKit"));
            }
        }
        
        private ICollection<ExternalProductKitItem> _ExternalProductKitItems;
        
        /// <summary>
        /// The getter creates an empty set on first read, or after null is assigned, and never
        /// returns null. Adding or removing items raises no notification.
        /// </summary>
        public virtual ICollection<ExternalProductKitItem> ExternalProductKitItems
        {
            get
            {
                if (this._ExternalProductKitItems == null)
                {
                    this._ExternalProductKitItems = new HashSet<ExternalProductKitItem>();
                }
                return this._ExternalProductKitItems;
            }
            set
            {
                this._ExternalProductKitItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalProductKitItems"));
            }
        }
    }
}
