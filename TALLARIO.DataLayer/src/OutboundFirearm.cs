/*
 * Holds one firearm leaving the store's inventory, both as a database row and as values computed
 * from its loaded relations. Every writable table and navigation property stores its backing field
 * and then raises PropertyChanged with its own name, so bound WPF views refresh. The calculated
 * region reads the related FirearmInventory, FirearmTransaction, taxes and waiting periods to
 * answer the transaction-detail and sales interfaces. Those answers include margin,
 * consignment-aware profit, price plus tax, receipt text and the waiting-period state shown as a
 * button colour. These getters expect the related objects to be loaded before they are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using TALLARIO.DataLayer.Interfaces;
using System.Windows.Media;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Each instance stands for a single gun: TransDetInfoQuantity is fixed at 1 and the extension
    /// always equals the price.
    /// </summary>
    public class OutboundFirearm : DataLayerBase, INotifyPropertyChanged, ITransactionDetailInformation, ISalesInfo, IStandardFields, ICompanyStore
    {
        #region Private fields
        private long _OutboundFirearmID;
        private int _CompanyID;
        private int _StoreID;
        private long _TransactionNumber;
        private int _InventoryNumber;
        private decimal _Cost;
        private decimal _Price;
        private decimal _COGSAmount;
        private DateTime? _DispositionDate;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// String fields start as empty strings rather than null, so a new record shows blank text;
        /// a setter can still store null.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Returned and Voided are nullable, so an unset flag (null) is kept apart from an explicit
        /// false.
        /// </summary>
        private bool? _Returned;
        private bool? _Voided;
        private string _NICSApprovalCode = string.Empty;
        private string _TransactionSerialNumber = string.Empty;
        private long? _DispositionAddressID;
        private long? _E4473ID;
        private int? _DiscountDetailID;
        private DispositionAddress _DispositionAddress;
        private E4473 _E4473;
        private FirearmInventory _FirearmInventory;
        private FirearmTransaction _FirearmTransaction;
        /// <summary>
        /// The four collection fields stay null until their property getter first runs, which then
        /// creates an empty HashSet.
        /// </summary>
        private ICollection<OutboundFirearmTax> _OutboundFirearmTaxes;
        private ICollection<TransactionDetail> _TransactionDetails;
        private ICollection<WaitingPeriodDetail> _WaitingPeriodDetails;
        private ICollection<InboundFirearm> _InboundFirearms;
        private DiscountDetail _DiscountDetail; 
        #endregion

        /// <summary>
        /// Leaves every field at its initializer or default value; the collections are created
        /// lazily on first read.
        /// </summary>
        public OutboundFirearm()                                        // Constructor
        {
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. Setters call it unconditionally,
        /// so assigning an unchanged value still notifies. The literal names passed in must match
        /// the property names exactly, or bindings will not update.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        
        #region Properties (database table)
        
        public long OutboundFirearmID
        {
            get { return _OutboundFirearmID; }
            set
            {
                _OutboundFirearmID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearmID"));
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
        public long TransactionNumber
        {
            get { return _TransactionNumber; }
            set
            {
                _TransactionNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionNumber"));
            }
        }
        public int InventoryNumber
        {
            get { return _InventoryNumber; }
            set
            {
                _InventoryNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
            }
        }
        public decimal Cost
        {
            get { return _Cost; }
            set
            {
                _Cost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
            }
        }
        public decimal Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Price"));
            }
        }
        public decimal COGSAmount
        {
            get { return _COGSAmount; }
            set
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }
        public DateTime? DispositionDate
        {
            get { return _DispositionDate; }
            set
            {
                _DispositionDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DispositionDate"));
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
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        public bool? Returned
        {
            get { return _Returned; }
            set
            {
                _Returned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Returned"));
            }
        }
        public bool? Voided
        {
            get { return _Voided; }
            set
            {
                _Voided = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Voided"));
            }
        }
        public long? DispositionAddressID
        {
            get { return _DispositionAddressID; }
            set
            {
                _DispositionAddressID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DispositionAddressID"));
            }
        }
        public long? E4473ID
        {
            get { return _E4473ID; }
            set
            {
                _E4473ID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("E4473ID"));
            }
        }
        public string NICSApprovalCode
        {
            get { return _NICSApprovalCode; }
            set
            {
                _NICSApprovalCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NICSApprovalCode"));
            }
        }
        public string TransactionSerialNumber
        {
            get { return _TransactionSerialNumber; }
            set
            {
                _TransactionSerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionSerialNumber"));
            }
        }
        public int? DiscountDetailID
        {
            get { return _DiscountDetailID; }
            set
            {
                _DiscountDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID"));
            }
        }

        #endregion
        #region Navigation properties
        
        /// <summary>
        /// Navigation properties are virtual so that a derived proxy, such as one Entity Framework
        /// builds for lazy loading, can override them.
        /// </summary>
        public virtual DispositionAddress DispositionAddress
        {
            get { return _DispositionAddress; }
            set
            {
                _DispositionAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DispositionAddress"));
            }
        }
        public virtual E4473 E4473
        {
            get { return _E4473; }
            set
            {
                _E4473 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("E4473"));
            }
        }
        public virtual FirearmInventory FirearmInventory
        {
            get { return _FirearmInventory; }
            set
            {
                _FirearmInventory = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory"));
            }
        }
        public virtual FirearmTransaction FirearmTransaction
        {
            get { return _FirearmTransaction; }
            set
            {
                _FirearmTransaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransaction"));
            }
        }
        public virtual ICollection<OutboundFirearmTax> OutboundFirearmTaxes
        {
            get {
                // Creating an empty set on first read lets callers add items or Sum taxes without
                // null checks. This creation raises no PropertyChanged, and assigning null makes
                // the next read build a fresh empty set.
                if(_OutboundFirearmTaxes == null)
                    _OutboundFirearmTaxes = new HashSet<OutboundFirearmTax>();
                return _OutboundFirearmTaxes; 
            }
            // Replacing the whole collection notifies, but adding or removing items does not,
            // because HashSet raises no change events.
            set { _OutboundFirearmTaxes = value;
            OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearmTaxes"));

            }
        }
        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get { 
                if(_TransactionDetails == null)
                    _TransactionDetails = new HashSet<TransactionDetail>();
                return _TransactionDetails; 
            }
            set { _TransactionDetails = value;
            OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails"));
            }
        }
        public virtual ICollection<WaitingPeriodDetail> WaitingPeriodDetails
        {
            get { 
                if(_WaitingPeriodDetails == null)
                    _WaitingPeriodDetails = new HashSet<WaitingPeriodDetail>();
                return _WaitingPeriodDetails; }
            set { _WaitingPeriodDetails = value;
            OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodDetails"));
            }
        }
        public virtual ICollection<InboundFirearm> InboundFirearms
        {
            get
            {
                if(_InboundFirearms == null)
                    _InboundFirearms = new HashSet<InboundFirearm>();
                return _InboundFirearms;
            }
            set { _InboundFirearms = value;
            OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearms"));
            }
        }

        public virtual DiscountDetail DiscountDetail
        {
            get { return _DiscountDetail; }
            set
            {
                _DiscountDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetail"));
            }
        }


        #endregion
        #region Calculated (not persisted) properties

        // F\ ITransactionDetailInformation  --------------------------------------

        public decimal PctGain 
        { 
            get {
                // Returns the markup as a fraction of cost, not a percentage: Price 600 and Cost
                // 400 give (600 - 400) / 400 = 0.5. A zero cost returns 0 instead of throwing
                // DivideByZeroException.
                return Cost != 0 ? (Price - Cost) / Cost : 0;
            }
        }
        /// <summary>
        /// Alias for COGSAmount. Writes go through that setter, so the notification carries the
        /// name COGSAmount, not CostOfGoodsSold.
        /// </summary>
        public decimal CostOfGoodsSold
        {
            get { return COGSAmount; }
            set { COGSAmount = value; }
        }
        public decimal Profit
        {
            get
            {
                // Looks up the first active consignment on the inventory item. Any exception while
                // doing so, such as from an unloaded FirearmInventory, is passed on to the caller.
                Consignment cinv = null;
                try
                {
                    cinv = FirearmInventory.Consignments.FirstOrDefault(c => c.Active == true);
                }
                catch
                {
                    throw;
                }
                // The default profit is the plain margin, kept when there is no active consignment
                // or when its type is neither F nor P.
                decimal ret = Price - Cost;

                if(cinv != null)
                {
                    if (cinv.ConsignmentType == "F" ||cinv.ConsignmentType=="P")
                    {
                        // For a consignment, the profit is the store's fee instead of the margin.
                        // Type F returns FeePctAmt as a flat amount; type P multiplies it by
                        // Price. Example: Price 500 with type P and FeePctAmt 0.1 gives 50, while
                        // type F with FeePctAmt 25 gives 25 whatever the price or cost.
                        ret = (cinv.ConsignmentType == "F") ? cinv.FeePctAmt : 
                            (cinv.ConsignmentType == "P") ? cinv.FeePctAmt * Price : 0;
                    }
                }
                
                return ret;
            }
        } 

        /// <summary>
        /// The members below map this gun onto ITransactionDetailInformation; the ID reuses the row
        /// key.
        /// </summary>
        public long TransDetInfoID
        {
            get { return OutboundFirearmID; }
        }
        public string TransDetInfoDescription
        {
            // This getter and the other FirearmInventory-based getters dereference it directly. It
            // must be set or loaded first, or a NullReferenceException is thrown.
            get { return FirearmInventory.LongDescription; }
        }
        public string TransDetInfoProductUPC
        {
            // Returns an empty string when the inventory has no linked Product, so only
            // FirearmInventory itself must be present.
            get { return FirearmInventory.Product == null ? "" : FirearmInventory.Product.ProductUPC; }
        }
        public string TransDetInfoShortDescription
        {
            get { return FirearmInventory.ShortDescription; }
        }
        public decimal TransDetInfoPriceCharged
        {
            get { return this.Price; }
        }
        public int TransDetInfoQuantity
        {
            // Fixed at 1 because each record is one firearm, which is why the extension below
            // equals the price.
            get { return 1; }
        }
        public decimal TransDetInfoExtension
        {
            get { return this.Price; }
        }
        public decimal PriceChargedPlusSTax
        {
            // Adds all tax lines to the price; with no taxes, the lazily created empty set sums to
            // 0. Example: Price 500 with taxes of 30 and 5 gives 535.
            get { return this.Price + this.OutboundFirearmTaxes.Sum(oft => oft.TaxAmount); }
        }

        public decimal TransDetInfoRegularPrice
        {
            // Takes MarketValue from whichever inbound record the collection enumerates first;
            // with no inbound records it returns 0.
            get { return FirearmInventory.InboundFirearms.Select(ifi => ifi.MarketValue).FirstOrDefault(); }
        }
        public string TransDetInfoManufacturer
        {
            get { return FirearmInventory.Manufacturer; }
        }
        public string TransDetInfoDepartment
        {
            // Builds the department label from the NewUsed text, so a value of Used gives "Used
            // Guns"; a null NewUsed gives just " Guns".
            get { return FirearmInventory.NewUsed + " Guns"; }
        }
        public string TransDetInfoItem
        {
            get { return FirearmInventory.Model; }
        }

        // L/ ITransactionDetailInformation  -----------------------------------

        public decimal TaxableAmount { get; set; }

        /// <summary>
        /// This auto-property and the ones around it have no notification, so changing them raises
        /// no PropertyChanged; they only hold what calling code assigns.
        /// </summary>
        public int OriginalInventoryNumber { get; set; }

        public long RelatedInboundFirearmID { get; set; }

        public long OriginalTransactionNumber { get; set; }

        public string OriginalTransactionType { get; set; }

        public int? OriginalCustomerId { get; set; }

        public long? OriginalLayawayDetailId { get; set; }

        public DateTime TransferPeriodDate {
            get
            {
                // Uses the end date of whichever waiting period the collection yields first. With
                // none, it returns new DateTime(), which is DateTime.MinValue and so always lies
                // in the past.
                return WaitingPeriodDetails.Any() ? WaitingPeriodDetails.First().EndDate : new DateTime();
            }
        }

        public string TransactionNote
        {
            get
            {
                // Returns the text of the first note, or an empty string when there are none;
                // FirearmTransaction itself must be loaded.
                return FirearmTransaction.FirearmTransactionNotes.Any() ? FirearmTransaction.FirearmTransactionNotes.First().TransactionNote : "";
            }
        }        

        public SolidColorBrush TransferButtonColor
        {
            get
            {
                // Red while the waiting period's end is still after the local current time; white
                // once it has passed or when there is no waiting period (MinValue). A new brush is
                // made on every read, and no PropertyChanged is raised when the time passes, so a
                // bound button keeps its colour until the binding is read again.
                return (TransferPeriodDate > DateTime.Now) ?
                    new SolidColorBrush(Colors.Red) : new SolidColorBrush(Colors.White);
            }
        } 


        #endregion
    }
}
