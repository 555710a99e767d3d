/*
 * Represents the return or void of a product as a record that gives transaction listings the same
 * display members as a sale, but with the sign reversed. Quantity is fixed at minus one, so the
 * extension is the negated ReturnAmount, and both descriptions are prefixed to mark the record as
 * a void or a return. Stored columns raise PropertyChanged after each assignment, while extra
 * values such as IsVoid, the purchase ID list and the outbound firearm are plain auto-properties
 * that raise no notice. Linked taxes, transaction details and kit details are created empty on
 * first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Infrastructure;
using System.Linq.Expressions;
using System.ComponentModel;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class ProductReturn : DataLayerBase, INotifyPropertyChanged, ITransactionDetailInformation, ISalesInfo, IStandardFields, ICompanyStore
    {
        private long _ProductReturnID;
        private int _CompanyID;
        private int _StoreID;
        private long _ProductID;
        private Nullable<long> _ProductPurchaseID;
        private decimal _ReturnAmount;
        private int _ReturnPaymentTypeID;
        private int _UpdateUserID;
        private System.DateTime _UpdateDateTime;
        private bool _Active;
        private decimal _COGSAmount;
        private PaymentType _PaymentType;
        private ProductPurchase _ProductPurchase;
        private ICollection<ProductReturnTax> _ProductReturnTaxes;
        private Product _Product;
        private ICollection<TransactionDetail> _TransactionDetails;
        private ICollection<ProductKitDetail> _ProductKitDetails;

        /// <summary>
        /// Like ProductPurchase, this reports the linked product's ID rather than ProductReturnID,
        /// so Product must be set first.
        /// </summary>
        public long TransDetInfoID
        {
            get { return Product.ProductID; }
        }

        private string _ReturnReason = string.Empty;
        private string _UpdateMachineName = string.Empty;

        public ProductReturn()
        {

        }

        /// <summary>
        /// The prefix is chosen from IsVoid each time the property is read. Example: a product
        /// described as Lane Rental reads VOID - Lane Rental when voided and Return - Lane Rental
        /// otherwise. Unlike ProductPurchase, there is no per-record description override.
        /// </summary>
        public string TransDetInfoDescription
        {
            get { return (IsVoid ? "VOID - " : "Return - ") + Product.ProductDescription; }
        }

        public string TransDetInfoProductUPC
        {
            get { return Product.ProductUPC; }
        }

        public string TransDetInfoShortDescription
        {
            get { return (IsVoid ? "VOID - " : "Return - ") + Product.ShortDescription; }
        }

        /// <summary>
        /// Reports the positive ReturnAmount as the price; only the extension carries the negative
        /// sign.
        /// </summary>
        public decimal TransDetInfoPriceCharged
        {
            get { return ReturnAmount; }
        }

        public int TransDetInfoQuantity
        {
            get { return -1; }
        }

        /// <summary>
        /// Example: a ReturnAmount of 15.00 times the quantity of -1 gives -15.00.
        /// </summary>
        public decimal TransDetInfoExtension
        {
            get { return (ReturnAmount) * TransDetInfoQuantity; }
        }

        /// <summary>
        /// Takes the TransactionDetailID of whichever linked transaction detail the collection
        /// enumerates first, widened to decimal. With several details, which one comes first
        /// depends on the collection's enumeration order.
        /// </summary>
        public decimal TransDetInfoPaymentID
        {
            get { return TransactionDetails.Select(td => td.TransactionDetailID).FirstOrDefault(); }
        }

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
        /// Comes from the product's current Price, not from the original purchase's RegularPrice,
        /// so it follows the product as it is now.
        /// </summary>
        public decimal TransDetInfoRegularPrice
        {
            get { return Product.Price; }
        }

        /// <summary>
        /// Adds every linked return tax amount to ReturnAmount; with no tax rows the result is
        /// ReturnAmount itself. Example: 20.00 with one tax of 1.20 gives 21.20, which is positive
        /// like ReturnAmount.
        /// </summary>
        public decimal PriceReturnedPlusTax
        {
            get { return this.ReturnAmount + this.ProductReturnTaxes.Sum(ppt => ppt.TaxAmount); }
        }

        /// <summary>
        /// These auto-properties raise no PropertyChanged notice. IsVoid is read by both
        /// description properties.
        /// </summary>
        public OutboundFirearm OutboundFirearm { get; set; }

        public long MembershipMemberID { get; set; }

        public bool IsVoid { get; set; }

        /// <summary>
        /// Stored apart from the single ProductPurchaseID column, and no code in this class keeps
        /// the two in step.
        /// </summary>
        public List<long?> ProductPurchaseIDList { get; set; }

        /// <summary>
        /// Alias that writes through COGSAmount, so the notice raised names COGSAmount.
        /// </summary>
        public decimal CostOfGoodsSold
        {
            get { return COGSAmount; }
            set { COGSAmount = value; }
        }

        public long? OriginalLayawayDetailId { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached, and every setter calls it after
        /// storing the value, even when the value is unchanged.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    
        public long ProductReturnID
        {
        	get {  return _ProductReturnID; }
	        set
            {
                _ProductReturnID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductReturnID"));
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
    
        /// <summary>
        /// Nullable, so a return need not be tied to a purchase. The ProductPurchase reference
        /// below is stored independently of this key.
        /// </summary>
        public Nullable<long> ProductPurchaseID
        {
        	get {  return _ProductPurchaseID; }
	        set
            {
                _ProductPurchaseID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));
            }
        }
    
        public decimal ReturnAmount
        {
        	get {  return _ReturnAmount; }
	        set
            {
                _ReturnAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnAmount"));
            }
        }
    
        /// <summary>
        /// Stored independently of the PaymentType reference; setting one leaves the other
        /// unchanged.
        /// </summary>
        public int ReturnPaymentTypeID
        {
        	get {  return _ReturnPaymentTypeID; }
	        set
            {
                _ReturnPaymentTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnPaymentTypeID"));
            }
        }
    
        public string ReturnReason
        {
        	get {  return _ReturnReason; }
	        set
            {
                _ReturnReason = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnReason"));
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
    
        public decimal COGSAmount
        {
        	get {  return _COGSAmount; }
	        set
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }
    
        public virtual PaymentType PaymentType
        {
        	get {  return _PaymentType; }
	        set
            {
                _PaymentType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentType"));
            }
        }
    
        public virtual ProductPurchase ProductPurchase
        {
        	get {  return _ProductPurchase; }
	        set
            {
                _ProductPurchase = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchase"));
            }
        }
    
        /// <summary>
        /// On first read, a null collection becomes an empty HashSet that later reads reuse;
        /// PriceReturnedPlusTax sums this collection.
        /// </summary>
        public virtual ICollection<ProductReturnTax> ProductReturnTaxes
        {
            get { return _ProductReturnTaxes ?? (_ProductReturnTaxes = new HashSet<ProductReturnTax>()); }
            set
            {
                _ProductReturnTaxes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductReturnTaxes"));
            }
        }
    
        public virtual Product Product
        {
        	get {  return _Product; }
	        set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }
    
        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get { return _TransactionDetails ?? (_TransactionDetails = new HashSet<TransactionDetail>()); }
            set
            {
                _TransactionDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails"));
            }
        }
    
        /// <summary>
        /// Created empty on first read, like the other collections; only replacing the whole
        /// collection raises a change notice.
        /// </summary>
        public virtual ICollection<ProductKitDetail> ProductKitDetails
        {
            get { return _ProductKitDetails ?? (_ProductKitDetails = new HashSet<ProductKitDetail>()); }
            set
            {
                _ProductKitDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetails"));
            }
        }
    

    }
}
