/*
 * Records one part of a kit as sold. It holds the product, its regular price, the price charged,
 * its cost of goods sold, a discount reason and its tax lines. It also holds optional links to a
 * purchase, return, layaway, work order, sales order or discount line. Alias members read and
 * write these same fields under other names, and the tax collection and product key are wrapped in
 * the forms its interfaces use. Aliases forward to the real setters, so a change made through an
 * alias is announced under the real property's name. A kit detail reports no nested details of its
 * own.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    using AxisConstantLibrary;
    using AxisConstantLibrary.Interfaces;
    using TALLARIO.DataLayer.Interfaces;
    using TALLARIO.DataLayer;

    
    public class ProductKitDetail : DataLayerBase, INotifyPropertyChanged, ISalesInfo, IDetail, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// A second name for COGSAmount with no field of its own. Assigning it raises
        /// PropertyChanged for "COGSAmount", not "CostOfGoodsSold".
        /// </summary>
        public decimal CostOfGoodsSold
        {
            get { return COGSAmount; }
            set { COGSAmount = value; }
        }

        /// <summary>
        /// Maps to PriceCharged, not to COGSAmount: setting Cost to 9.99 sets PriceCharged to 9.99
        /// and announces "PriceCharged".
        /// </summary>
        public decimal Cost
        {
            get { return PriceCharged; }
            set { PriceCharged = value; }
        }

        /// <summary>
        /// Auto-property that, unlike the other values, raises no PropertyChanged when set; it is
        /// null until assigned.
        /// </summary>
        public int? InventoryNumber { get; set; }

        /// <summary>
        /// Reading returns the same tax set, seen as IDetailTax through IEnumerable covariance, and
        /// never null. Writing keeps the value only if it already is an
        /// ICollection&lt;ProductKitDetailTax&gt;, such as a List or array of ProductKitDetailTax.
        /// Anything else, such as a LINQ query, casts to null, and the next read replaces that with
        /// a new empty set.
        /// </summary>
        public IEnumerable<IDetailTax> DetailTaxs
        {
            get { return ProductKitDetailTaxes; }
            set { ProductKitDetailTaxes = value as ICollection<ProductKitDetailTax>; }
        }

        #region Constructors

        public ProductKitDetail()
        {
			
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes only when a handler is attached, since the event field is null without
        /// subscribers.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, e);
            }
        }

        #endregion

        private long _ProductKitDetailID;
        public long ProductKitDetailID
        {
            get { return _ProductKitDetailID; }
            set
            {
                _ProductKitDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetailID"));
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
        /// Explicit IDetail view of ProductID as long?. Reads always return a value, and assigning
        /// null stores 0, so null and 0 cannot be told apart afterwards.
        /// </summary>
        long? IDetail.ProductID
        {
            get { return ProductID; }
            set { ProductID = value.HasValue ? value.Value : 0L; }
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

        private decimal _RegularPrice;
        public decimal RegularPrice
        {
            get { return _RegularPrice; }
            set
            {
                _RegularPrice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RegularPrice"));
            }
        }

        /// <summary>
        /// The field behind both PriceCharged and Cost, so either name changes the same value.
        /// </summary>
        private decimal _PriceCharged;
        public decimal PriceCharged
        {
            get { return _PriceCharged; }
            set
            {
                _PriceCharged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriceCharged"));
            }
        }

        /// <summary>
        /// The field behind CostOfGoodsSold as well.
        /// </summary>
        private decimal _COGSAmount;
        public decimal COGSAmount
        {
            get { return _COGSAmount; }
            set
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }

        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string _DiscountReason = string.Empty;
        public string DiscountReason
        {
            get { return _DiscountReason; }
            set
            {
                _DiscountReason = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountReason"));
            }
        }

        /// <summary>
        /// ProductPurchaseID, ProductReturnID, LayawayDetailID, WorkOrderDetailID,
        /// SalesOrderDetailID and DiscountDetailID are nullable keys. Setting one does not set or
        /// clear its matching navigation property or any other key.
        /// </summary>
        private long? _ProductPurchaseID;
        public long? ProductPurchaseID
        {
            get { return _ProductPurchaseID; }
            set
            {
                _ProductPurchaseID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));
            }
        }

        private long? _ProductReturnID;
        public long? ProductReturnID
        {
            get { return _ProductReturnID; }
            set
            {
                _ProductReturnID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductReturnID"));
            }
        }

        private long? _LayawayDetailID;
        public long? LayawayDetailID
        {
            get { return _LayawayDetailID; }
            set
            {
                _LayawayDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetailID"));
            }
        }

        private long? _WorkOrderDetailID;
        public long? WorkOrderDetailID
        {
            get { return _WorkOrderDetailID; }
            set
            {
                _WorkOrderDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetailID"));
            }
        }

        /// <summary>
        /// Audit fields, changed only when assigned; UpdateDateTime stays DateTime.MinValue until
        /// then.
        /// </summary>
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

        /// <summary>
        /// Defaults to false.
        /// </summary>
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

        private long? _SalesOrderDetailID;
        public long? SalesOrderDetailID
        {
            get { return _SalesOrderDetailID; }
            set
            {
                _SalesOrderDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailID"));
            }
        }

        /// <summary>
        /// An int? while the other link keys are long?.
        /// </summary>
        private int? _DiscountDetailID;
        public int? DiscountDetailID
        {
            get { return _DiscountDetailID; }
            set
            {
                _DiscountDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID"));
            }
        }

        /// <summary>
        /// Builds a new empty list on every read, so a kit detail always reports no nested details
        /// and anything added to the returned list is lost.
        /// </summary>
        public IEnumerable<IDetail> KitDetails
        {
            get { return new List<ProductKitDetail>(); }
        }

        /// <summary>
        /// Navigation properties are virtual, which lets Entity Framework proxies override them.
        /// Each setter stores the reference and notifies without touching the matching key.
        /// </summary>
        private LayawayDetail _LayawayDetail;
        public virtual LayawayDetail LayawayDetail
        {
            get { return _LayawayDetail; }
            set
            {
                _LayawayDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetail"));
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

        private ProductPurchase _ProductPurchase;
        public virtual ProductPurchase ProductPurchase
        {
            get { return _ProductPurchase; }
            set
            {
                _ProductPurchase = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchase"));
            }
        }

        private ProductReturn _ProductReturn;
        public virtual ProductReturn ProductReturn
        {
            get { return _ProductReturn; }
            set
            {
                _ProductReturn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductReturn"));
            }
        }

        private WorkOrderDetail _WorkOrderDetail;
        public virtual WorkOrderDetail WorkOrderDetail
        {
            get { return _WorkOrderDetail; }
            set
            {
                _WorkOrderDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetail"));
            }
        }
		private ICollection<ProductKitDetailTax> _ProductKitDetailTaxes;
        
        /// <summary>
        /// The getter never returns null: on first read, or after null was stored, it creates and
        /// keeps an empty HashSet without raising PropertyChanged. DetailTaxs reads through this
        /// getter, so both always show the same set.
        /// </summary>
        public virtual ICollection<ProductKitDetailTax> ProductKitDetailTaxes
        {
            get
            {
                if (this._ProductKitDetailTaxes == null)
                {
                    this._ProductKitDetailTaxes = new HashSet<ProductKitDetailTax>();
                }
                return this._ProductKitDetailTaxes;
            }
            set
            {
                this._ProductKitDetailTaxes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetailTaxes"));
            }
        }


        /// <summary>
        /// Pairs with SalesOrderDetailID; the reference and the key are set separately.
        /// </summary>
        private SalesOrderDetail _SalesOrderDetail;
        public virtual SalesOrderDetail SalesOrderDetail
        {
            get { return _SalesOrderDetail; }
            set
            {
                _SalesOrderDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetail"));
            }
        }


        /// <summary>
        /// Pairs with DiscountDetailID and is set independently of it.
        /// </summary>
        private DiscountDetail _DiscountDetail;
        public virtual DiscountDetail DiscountDetail
        {
            get { return _DiscountDetail; }
            set
            {
                _DiscountDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetail"));
            }
        }
    }
}
