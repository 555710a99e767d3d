/*
 * Holds one line of a customer special order as an observable entity. It has stored fields,
 * navigation properties to the order, product, firearm, purchase order lines, discount and sent
 * email, and a few extra members that present the line to shared sales and detail interfaces.
 * Every setter raises PropertyChanged through the private OnPropertyChanged. CostOfGoodsSold and
 * DetailTaxs are aliases over COGSAmount and SpecialOrderDetailTaxes, so writing either changes
 * the underlying stored value. ToString reads through SpecialOrder to its date and customer name,
 * and KitDetails always reports no kit lines.
 */
using AxisConstantLibrary.Interfaces;

namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    /// <summary>
    /// CostOfGoodsSold, DetailTaxs and KitDetails present this line to shared sales and detail code
    /// without holding any state of their own.
    /// </summary>
    public class SpecialOrderDetail : DataLayerBase, INotifyPropertyChanged, ISalesInfo, IDetail, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// _InvNbr (long?) and _InventoryNumber (int?) are separate values with separate
        /// properties; neither is derived from the other in this class.
        /// </summary>
        private Nullable<long> _InvNbr;
        private long _SpecialOrderDetailID;
        private long _SpecialOrderID;
        private int _CompanyID;
        private int _StoreID;
        private Nullable<long> _ProductID;
        /// <summary>
        /// Ordered, Received and Delivered are independent flags, and nothing here enforces an
        /// order between them, so any combination can be set.
        /// </summary>
        private bool _Ordered;
        private bool _Received;
        private bool _Delivered;
        /// <summary>
        /// _Cost and _COGSAmount are kept apart; only _COGSAmount can be reached through the
        /// CostOfGoodsSold alias.
        /// </summary>
        private decimal _Cost;
        private decimal _COGSAmount;
        private int _ShipToStoreID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        private Nullable<int> _InventoryNumber;
        private Nullable<long> _PurchaseOrderDetailID;
        /// <summary>
        /// Nullable, so null is a third state besides true and false, and callers testing for a
        /// voided line must decide how to treat it.
        /// </summary>
        private Nullable<bool> _Voided;
        /// <summary>
        /// Null until assigned; nothing in this class sets it.
        /// </summary>
        private Nullable<DateTime> _CompletedDateTime;
        private decimal _RegularPrice;
        private Nullable<int> _DiscountDetailID;
        private Nullable<long> _OriginalPurchaseOrderDetailID;
        private Nullable<int> _EmailSentID;

        public Nullable<long> InvNbr
        {
            get { return _InvNbr; }
            set { _InvNbr = value; OnPropertyChanged(new PropertyChangedEventArgs("InvNbr")); }
        }
        public long SpecialOrderDetailID
        {
            get { return _SpecialOrderDetailID; }
            set { _SpecialOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetailID")); }
        }
        public long SpecialOrderID
        {
            get { return _SpecialOrderID; }
            set { _SpecialOrderID = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        /// <summary>
        /// Backed by _UPC, which starts as an empty string rather than null.
        /// </summary>
        public string UPC
        {
            get { return _UPC; }
            set { _UPC = value; OnPropertyChanged(new PropertyChangedEventArgs("UPC")); }
        }
        public Nullable<long> ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductID")); }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; OnPropertyChanged(new PropertyChangedEventArgs("Description")); }
        }
        public bool Ordered
        {
            get { return _Ordered; }
            set { _Ordered = value; OnPropertyChanged(new PropertyChangedEventArgs("Ordered")); }
        }
        public bool Received
        {
            get { return _Received; }
            set { _Received = value; OnPropertyChanged(new PropertyChangedEventArgs("Received")); }
        }
        public bool Delivered
        {
            get { return _Delivered; }
            set { _Delivered = value; OnPropertyChanged(new PropertyChangedEventArgs("Delivered")); }
        }
        public decimal Cost
        {
            get { return _Cost; }
            set { _Cost = value; OnPropertyChanged(new PropertyChangedEventArgs("Cost")); }
        }
        public decimal COGSAmount
        {
            get { return _COGSAmount; }
            set { _COGSAmount = value; OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount")); }
        }
        public int ShipToStoreID
        {
            get { return _ShipToStoreID; }
            set { _ShipToStoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("ShipToStoreID")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public Nullable<int> InventoryNumber
        {
            get { return _InventoryNumber; }
            set { _InventoryNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber")); }
        }
        public Nullable<long> PurchaseOrderDetailID
        {
            get { return _PurchaseOrderDetailID; }
            set { _PurchaseOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetailID")); }
        }
        public Nullable<bool> Voided
        {
            get { return _Voided; }
            set { _Voided = value; OnPropertyChanged(new PropertyChangedEventArgs("Voided")); }
        }
        public Nullable<DateTime> CompletedDateTime
        {
            get { return _CompletedDateTime; }
            set { _CompletedDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("CompletedDateTime")); }
        }
        public decimal RegularPrice
        {
            get { return _RegularPrice; }
            set { _RegularPrice = value; OnPropertyChanged(new PropertyChangedEventArgs("RegularPrice")); }
        }
        public string DiscountReason
        {
            get { return _DiscountReason; }
            set { _DiscountReason = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountReason")); }
        }
        public Nullable<int> DiscountDetailID
        {
            get { return _DiscountDetailID; }
            set { _DiscountDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID")); }
        }
        public Nullable<long> OriginalPurchaseOrderDetailID
        {
            get { return _OriginalPurchaseOrderDetailID; }
            set { _OriginalPurchaseOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("OriginalPurchaseOrderDetailID")); }
        }
        public Nullable<int> EmailSentID
        {
            get { return _EmailSentID; }
            set { _EmailSentID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID")); }
        }


        private SpecialOrder _SpecialOrder;
        private ICollection<SpecialOrderDetailTax> _SpecialOrderDetailTaxes;
        private ICollection<SpecialOrderReceivingNotification> _SpecialOrderReceivingNotifications;
        private Product _Product;
        private FirearmInventory _FirearmInventory;
        /// <summary>
        /// The four string fields start empty, so a new line's text properties read as "" until
        /// assigned.
        /// </summary>
        private string _UPC = String.Empty;
        private string _Description = String.Empty;
        private string _UpdateMachineName = String.Empty;
        private string _DiscountReason = String.Empty;
        private PurchaseOrderDetail _PurchaseOrderDetail;
        private DiscountDetail _DiscountDetail;
        /// <summary>
        /// A second PurchaseOrderDetail reference beside _PurchaseOrderDetail; the two are set and
        /// read independently.
        /// </summary>
        private PurchaseOrderDetail _PurchaseOrderDetail1;
        private EmailSent _EmailSent;

        #endregion

        #region Properties

        #region Constructors

        /// <summary>
        /// Leaves every field at its default; the two collections are created by their getters on
        /// first read.
        /// </summary>
        public SpecialOrderDetail()
        {
        }
    
        #endregion

        #region Methods
    
        #endregion

        #region Navigational
        public virtual SpecialOrder SpecialOrder
        {
            get { return _SpecialOrder; }
            set { _SpecialOrder = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrder")); }
        }
        /// <summary>
        /// Creates an empty HashSet on first read when unset, without raising a change event.
        /// DetailTaxs reads through this getter, so it never returns null either.
        /// </summary>
        public virtual ICollection<SpecialOrderDetailTax> SpecialOrderDetailTaxes
        {
            get
            {
                if (_SpecialOrderDetailTaxes == null)
                {
                    _SpecialOrderDetailTaxes = new HashSet<SpecialOrderDetailTax>();
                }
                return _SpecialOrderDetailTaxes;
            }
            set { _SpecialOrderDetailTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetailTaxes")); }
        }
        /// <summary>
        /// Same lazy creation as SpecialOrderDetailTaxes: the first read returns a new empty
        /// HashSet and raises no event.
        /// </summary>
        public virtual ICollection<SpecialOrderReceivingNotification> SpecialOrderReceivingNotifications
        {
            get
            {
                if (_SpecialOrderReceivingNotifications == null)
                {
                    _SpecialOrderReceivingNotifications = new HashSet<SpecialOrderReceivingNotification>();
                }
                return _SpecialOrderReceivingNotifications;
            }
            set { _SpecialOrderReceivingNotifications = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderReceivingNotifications")); }
        }
        /// <summary>
        /// ProductID is nullable, so this navigation can be null for a line with no product.
        /// </summary>
        public virtual Product Product
        {
            get { return _Product; }
            set { _Product = value; OnPropertyChanged(new PropertyChangedEventArgs("Product")); }
        }
        /// <summary>
        /// May be null; ToString substitutes a new FirearmInventory when it is.
        /// </summary>
        public virtual FirearmInventory FirearmInventory
        {
            get { return _FirearmInventory; }
            set { _FirearmInventory = value; OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory")); }
        }
        public virtual PurchaseOrderDetail PurchaseOrderDetail
        {
            get { return _PurchaseOrderDetail; }
            set { _PurchaseOrderDetail = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetail")); }
        }
        public virtual DiscountDetail DiscountDetail
        {
            get { return _DiscountDetail; }
            set { _DiscountDetail = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetail")); }
        }
        public virtual PurchaseOrderDetail PurchaseOrderDetail1
        {
            get { return _PurchaseOrderDetail1; }
            set { _PurchaseOrderDetail1 = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetail1")); }
        }
        public virtual EmailSent EmailSent
        {
            get { return _EmailSent; }
            set { _EmailSent = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSent")); }
        }

        #endregion

        #region Non EF Fields

        /// <summary>
        /// Raised only by OnPropertyChanged below.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        //not mapped properties

        public decimal CostOfGoodsSold
        {
            // Reads straight from COGSAmount, so the alias and the stored field never differ.
            get
            {
                return COGSAmount;
            }
            // Writes through the COGSAmount setter, so the notification raised carries the name
            // COGSAmount and not CostOfGoodsSold.
            set
            {
                COGSAmount = value;
            }
        }

        /// <summary>
        /// Exposes the tax collection under the shared IDetailTax interface; reads return the
        /// lazily created set.
        /// </summary>
        public IEnumerable<IDetailTax> DetailTaxs
        {
            get { return SpecialOrderDetailTaxes; }
            // The as-cast yields null for any sequence that is not an
            // ICollection<SpecialOrderDetailTax>. The field then holds null, and the next read of
            // SpecialOrderDetailTaxes replaces it with an empty set, so such input ends up as no
            // taxes.
            set { SpecialOrderDetailTaxes = value as ICollection<SpecialOrderDetailTax>; }
        }

        /// <summary>
        /// Fills the three placeholders with the order date in the current culture's short date
        /// pattern ("d"), the firearm serial number and the customer's full name.
        /// </summary>
        public override string ToString()
        {
            var desc = "Special Order Dated {0} Serial # {1}  Name {2}";
            // A missing firearm is replaced by a new FirearmInventory, so whatever that fresh
            // instance holds as SerialNumber is printed and no exception is thrown.
            var serialNbr = (FirearmInventory ?? new FirearmInventory()).SerialNumber;
            // Reads SpecialOrder and its Customer without null checks, so both must be loaded
            // before this is called.
            return String.Format(desc, SpecialOrder.SpecialOrderDate.ToString("d"), serialNbr, SpecialOrder.Customer.FullName);
        }

        /// <summary>
        /// Returns a new empty list on every read, so code walking this line's kit components finds
        /// none. Interface covariance lets a List&lt;ProductKitDetail&gt; be returned as
        /// IEnumerable&lt;IDetail&gt;.
        /// </summary>
        public IEnumerable<IDetail> KitDetails
        {
            get { return new List<ProductKitDetail>(); }
        }
        #endregion
        
        #endregion
    }
}
