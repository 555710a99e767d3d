/*
 * Represents one sold product line as a record that exposes both its stored columns and the
 * display values that transaction listings and receipts read. Each stored column's setter writes
 * the field and then raises PropertyChanged with the property's name, so bound views refresh after
 * every assignment. The TransDetInfo members read from this record and its linked Product.
 * Description prefers the purchase's own text over the product's, quantity is fixed at one, and
 * extension is price times that quantity. Collections of linked taxes, returns, reservations,
 * memberships and other details are created empty on first read, so callers can add to them or sum
 * them without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.Entity.Infrastructure;
using System.Linq.Expressions;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Each sale belongs to one company and store through CompanyID and StoreID, and carries the
    /// members that the listed interfaces expose to receipts and sales views.
    /// </summary>
    public class ProductPurchase : DataLayerBase, INotifyPropertyChanged, ITransactionDetailInformation, ISalesInfo, IStandardFields, ICompanyStore
    {
        private long _ProductPurchaseID;
        private int _CompanyID;
        private int _StoreID;
        private long _ProductID;
        private decimal _RegularPrice;
        private decimal _PriceCharged;
        private decimal _COGSAmount;
        private int _UpdateUserID;
        private System.DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// Nullable, so a sale may have no discount detail; the DiscountDetail property holds the
        /// linked object and is stored separately from this key.
        /// </summary>
        private Nullable<int> _DiscountDetailID;
        private byte _ProductSellType;
        /// <summary>
        /// Nullable, so a sale need not be linked to a firearm use; the RangeFirearmUse property
        /// holds the linked object separately.
        /// </summary>
        private Nullable<int> _RangeFirearmUseID;
        private ICollection<ProductPurchaseTax> _ProductPurchaseTaxes;
        private ICollection<ProductReturn> _ProductReturns;
        private ICollection<RangeClassReservation> _RangeClassReservations;
        private ICollection<RangeLaneReservation> _RangeLaneReservations;
        private ICollection<RangeLaneUse> _RangeLaneUses;
        private Product _Product;
        private ICollection<MembershipMember> _MembershipMembers;
        private ICollection<PurchaseOrderDetail> _PurchaseOrderDetails;
        private ICollection<TransactionDetail> _TransactionDetails;
        private ICollection<ProductKitDetail> _ProductKitDetails;
        private DiscountDetail _DiscountDetail;
        private RangeFirearmUse _RangeFirearmUse;

        /// <summary>
        /// Reports the linked product's ID rather than ProductPurchaseID, so two sales of the same
        /// product give the same value; it reads through Product, which must be set first.
        /// </summary>
        public long TransDetInfoID
        {
            get { return Product.ProductID; }
        }

        public string TransDetInfoProductUPC
        {
            get { return Product.ProductUPC; }
        }

        /// <summary>
        /// Uses the purchase's own ProductDescription when it holds visible text, and falls back to
        /// the linked product's description when it is null, empty or whitespace only. Example: a
        /// purchase whose ProductDescription is three spaces shows the product's description
        /// instead.
        /// </summary>
        public string TransDetInfoDescription
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ProductDescription))
                {
                    return Product.ProductDescription;
                }
                else
                {
                    return ProductDescription;
                }
                
            }
        }

        public string TransDetInfoShortDescription
        {
            get { return Product.ShortDescription; }
        }

        public decimal TransDetInfoPriceCharged
        {
            get { return PriceCharged; }
        }

        public decimal TransDetInfoRegularPrice
        {
            get { return RegularPrice; }
        }

        public int TransDetInfoQuantity
        {
            get { return 1; }  //OneToOne relationship, quantity always = 1
        }

        /// <summary>
        /// Price times the fixed quantity of one, so a purchase charged 24.99 extends to 24.99.
        /// ProductReturn uses the same formula with a quantity of -1, so a return of 24.99 extends
        /// to -24.99.
        /// </summary>
        public decimal TransDetInfoExtension
        {
            get { return PriceCharged * TransDetInfoQuantity; }
        }

        /// <summary>
        /// Adds the TaxAmount of every linked ProductPurchaseTax to the charged price. With no tax
        /// rows the sum is zero, so the result equals PriceCharged. Example: 10.00 charged with
        /// taxes of 0.60 and 0.25 gives 10.85.
        /// </summary>
        public decimal PriceChargedPlusStax
        {
            get { return this.PriceCharged + this.ProductPurchaseTaxes.Sum(ppt => ppt.TaxAmount); }
        }

        /// <summary>
        /// Item, manufacturer and department names come from attribute objects on the linked
        /// Product, so Product and each of those attributes must be loaded before these are read.
        /// </summary>
        public string TransDetInfoItem
        {
            get { return Product.ItemAttribute.Name; }
        }

        public string TransDetInfoManufacturer
        {
            get { return Product.ManufacturerAttribute.Name; }
        }

        public string TransDetInfoDepartment
        {
            get { return Product.DepartmentAttribute.Name; }
        }

        /// <summary>
        /// Alias for COGSAmount that routes writes through the COGSAmount setter, so the change
        /// notice that is raised names COGSAmount, not CostOfGoodsSold.
        /// </summary>
        public decimal CostOfGoodsSold
        {
            get { return COGSAmount; }
            set { COGSAmount = value; }
        }

        /// <summary>
        /// Unlike the column properties below, these auto-properties raise no PropertyChanged
        /// notice when set.
        /// </summary>
        public long? OriginalLayawayDetailId { get; set; }

        public bool IsVoid { get; set; }

        /// <summary>
        /// These string fields start as empty strings rather than null, so a new record reads empty
        /// text until it is assigned; TransDetInfoDescription treats the empty description as
        /// absent.
        /// </summary>
        private string _SerialNumber = string.Empty;
        private string _DiscountReason = string.Empty;
        private string _UpdateMachineName = string.Empty;
        private string _ProductDescription = string.Empty;
        
        public ProductPurchase()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached. Every setter calls it
        /// after storing the new value, so handlers read the updated value, and it fires even when
        /// the value assigned equals the old one.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs  e) 
        {
            if(PropertyChanged != null)
                PropertyChanged(this, e);
        }
    
        public long ProductPurchaseID
        {
        	get {  return _ProductPurchaseID; }
	        set
            {
                _ProductPurchaseID = value;
                // The string must match the property name exactly, because listeners match on it;
                // renaming a property means changing this literal as well.
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));
            }
        }
    
        public int CompanyID
        {
        	get {  return _CompanyID; }
	        set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
    
        public int StoreID
        {
        	get {  return _StoreID; }
	        set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
    
        public long ProductID
        {
        	get {  return _ProductID; }
	        set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }
    
        public string SerialNumber
        {
        	get {  return _SerialNumber; }
	        set
            {
                _SerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }
    
        /// <summary>
        /// RegularPrice is what TransDetInfoRegularPrice reports, while PriceCharged drives the
        /// extension and the taxed total. The two may differ, for example 30.00 regular and 25.00
        /// charged.
        /// </summary>
        public decimal RegularPrice
        {
        	get {  return _RegularPrice; }
	        set
            {
                _RegularPrice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RegularPrice"));
            }
        }
    
        public decimal PriceCharged
        {
        	get {  return _PriceCharged; }
	        set
            {
                _PriceCharged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriceCharged"));
            }
        }
    
        public decimal COGSAmount
        {
        	get {  return _COGSAmount; }
	        set
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }
    
        public string DiscountReason
        {
        	get {  return _DiscountReason; }
	        set
            {
                _DiscountReason = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountReason"));
            }
        }
    
        public int UpdateUserID
        {
        	get {  return _UpdateUserID; }
	        set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
    
        public System.DateTime UpdateDateTime
        {
        	get {  return _UpdateDateTime; }
	        set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
    
        public string UpdateMachineName
        {
        	get {  return _UpdateMachineName; }
	        set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
    
        public bool Active
        {
        	get {  return _Active; }
	        set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
    
        /// <summary>
        /// When this is empty or whitespace, listings show the product's own description instead;
        /// see TransDetInfoDescription.
        /// </summary>
        public string ProductDescription
        {
        	get {  return _ProductDescription; }
	        set
            {
                _ProductDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductDescription"));
            }
        }
    
        public Nullable<int> DiscountDetailID
        {
        	get {  return _DiscountDetailID; }
	        set
            {
                _DiscountDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID"));
            }
        }
    
        public byte ProductSellType
        {
        	get {  return _ProductSellType; }
	        set
            {
                _ProductSellType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductSellType"));
            }
        }
    
        public Nullable<int> RangeFirearmUseID
        {
        	get {  return _RangeFirearmUseID; }
	        set
            {
                _RangeFirearmUseID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeFirearmUseID"));
            }
        }
    
        /// <summary>
        /// On first read, a null collection is replaced with an empty HashSet and stored, so later
        /// reads return the same instance. Only the setter raises PropertyChanged; adding or
        /// removing items raises no notice.
        /// </summary>
        public virtual ICollection<ProductPurchaseTax> ProductPurchaseTaxes
        {
            get { return _ProductPurchaseTaxes ?? (_ProductPurchaseTaxes = new HashSet<ProductPurchaseTax>()); }
            set
            {
                _ProductPurchaseTaxes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseTaxes"));
            }
        }

        /// <summary>
        /// Returns recorded against this sale; each ProductReturn can point back here through its
        /// ProductPurchase reference and ProductPurchaseID.
        /// </summary>
        public virtual ICollection<ProductReturn> ProductReturns
        {
            get { return _ProductReturns ?? (_ProductReturns = new HashSet<ProductReturn>()); }
            set
            {
                _ProductReturns = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductReturns"));
            }
        }

        public virtual ICollection<RangeClassReservation> RangeClassReservations
        {
            get { return _RangeClassReservations ?? (_RangeClassReservations = new HashSet<RangeClassReservation>()); }
            set
            {
                _RangeClassReservations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassReservations"));
            }
        }

        public virtual ICollection<RangeLaneReservation> RangeLaneReservations
        {
            get { return _RangeLaneReservations ?? (_RangeLaneReservations = new HashSet<RangeLaneReservation>()); }
            set
            {
                _RangeLaneReservations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneReservations"));
            }
        }

        public virtual ICollection<RangeLaneUse> RangeLaneUses
        {
            get { return _RangeLaneUses ?? (_RangeLaneUses = new HashSet<RangeLaneUse>()); }
            set
            {
                _RangeLaneUses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneUses"));
            }
        }
    
        /// <summary>
        /// Most TransDetInfo members dereference this reference, so it must be assigned or loaded
        /// before they are read. ProductID holds the key separately, and setting one does not
        /// update the other.
        /// </summary>
        public virtual Product Product
        {
        	get {  return _Product; }
	        set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }
    
        public virtual ICollection<MembershipMember> MembershipMembers
        {
            get { return _MembershipMembers ?? (_MembershipMembers = new HashSet<MembershipMember>()); }
            set
            {
                _MembershipMembers = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMembers"));
            }
        }
    
        public virtual ICollection<PurchaseOrderDetail> PurchaseOrderDetails
        {
            get { return _PurchaseOrderDetails ?? (_PurchaseOrderDetails = new HashSet<PurchaseOrderDetail>()); }
            set
            {
                _PurchaseOrderDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetails"));
            }
        }
    
        /// <summary>
        /// Created empty on first read, like the other collections; the change notice fires only
        /// when the whole collection is replaced.
        /// </summary>
        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get { return _TransactionDetails ?? (_TransactionDetails = new HashSet<TransactionDetail>()); }
            set
            {
                _TransactionDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails"));
            }
        }
    
        public virtual ICollection<ProductKitDetail> ProductKitDetails
        {
            get { return _ProductKitDetails ?? (_ProductKitDetails = new HashSet<ProductKitDetail>()); }
            set
            {
                _ProductKitDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetails"));
            }
        }
    
        /// <summary>
        /// Setting DiscountDetail does not change DiscountDetailID, because each setter writes only
        /// its own field.
        /// </summary>
        public virtual DiscountDetail DiscountDetail
        {
        	get {  return _DiscountDetail; }
	        set
            {
                _DiscountDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetail"));
            }
        }
    
        /// <summary>
        /// Stored independently of RangeFirearmUseID; assigning one leaves the other unchanged.
        /// </summary>
        public virtual RangeFirearmUse RangeFirearmUse
        {
        	get {  return _RangeFirearmUse; }
	        set
            {
                _RangeFirearmUse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeFirearmUse"));
            }
        }
    

    }
}
