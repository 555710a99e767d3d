/*
 * Holds one firearm taken into stock on a firearm transaction, keyed by InboundFirearmID and
 * scoped by CompanyID and StoreID. The TransDetInfo members present it as a receipt line: they
 * read descriptions from the linked FirearmInventory and price it as a single unit with a negative
 * quantity. Every mapped property raises PropertyChanged on each assignment, and the two child
 * collections are created empty on first read. Initialize subscribes a handler to
 * OnBeforeInserting that copies Cost into OriginalCost, so RaiseBeforeInserting must run after
 * Initialize and after Cost is final for the record to carry that original cost.
 * PriceReturnedPlusTax adds the rows in InboundFirearmTaxes to ReturnAmount.
 */
using System.ComponentModel;
using AxisBaseEntityModel;
using System;
using System.Collections.Generic;
using System.Linq;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class InboundFirearm : DataLayerBase, INotifyPropertyChanged, ITransactionDetailInformation, IEntityCreateEvents, IStandardFields, ICompanyStore
    {
        public InboundFirearm()
        {
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given args to all subscribers and does nothing when none
        /// are attached. Every setter below calls it unconditionally, so handlers fire even when
        /// the new value equals the old one.
        /// </summary>
        private void OnPropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null) 
            {
                this.PropertyChanged(this, e);
            }
        }

        private long _InboundFirearmID;

        public long InboundFirearmID
        {
            get
            {
                return this._InboundFirearmID;
            }

            set
            {
                this._InboundFirearmID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("InboundFirearmID"));
            }
        }

        private int _CompanyID;

        public int CompanyID
        {
            get
            {
                return this._CompanyID;
            }

            set
            {
                this._CompanyID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("CompanyID"));
            }
        }

        private int _StoreID;

        public int StoreID
        {
            get
            {
                return this._StoreID;
            }

            set
            {
                this._StoreID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("StoreID"));
            }
        }

        private long _TransactionNumber;

        public long TransactionNumber
        {
            get
            {
                return this._TransactionNumber;
            }

            set
            {
                this._TransactionNumber = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("TransactionNumber"));
            }
        }

        private int _InventoryNumber;

        public int InventoryNumber
        {
            get
            {
                return this._InventoryNumber;
            }

            set
            {
                this._InventoryNumber = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("InventoryNumber"));
            }
        }

        private decimal _Cost;

        public decimal Cost
        {
            get
            {
                return this._Cost;
            }

            set
            {
                this._Cost = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("Cost"));
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a new record reads "" until a value is
        /// assigned; UpdateMachineName follows the same rule.
        /// </summary>
        private string _InStore = string.Empty;

        public string InStore
        {
            get
            {
                return this._InStore;
            }

            set
            {
                this._InStore = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("InStore"));
            }
        }

        private decimal _MarketValue;

        public decimal MarketValue
        {
            get
            {
                return this._MarketValue;
            }

            set
            {
                this._MarketValue = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("MarketValue"));
            }
        }

        private int _UpdateUserID;

        public int UpdateUserID
        {
            get
            {
                return this._UpdateUserID;
            }

            set
            {
                this._UpdateUserID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("UpdateUserID"));
            }
        }

        private global::System.DateTime _UpdateDateTime;

        public global::System.DateTime UpdateDateTime
        {
            get
            {
                return this._UpdateDateTime;
            }

            set
            {
                this._UpdateDateTime = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("UpdateDateTime"));
            }
        }

        private string _UpdateMachineName = string.Empty;

        public string UpdateMachineName
        {
            get
            {
                return this._UpdateMachineName;
            }

            set
            {
                this._UpdateMachineName = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("UpdateMachineName"));
            }
        }

        private bool _Active;

        public bool Active
        {
            get
            {
                return this._Active;
            }

            set
            {
                this._Active = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("Active"));
            }
        }

        /// <summary>
        /// Null means no return amount is set. TransDetInfoPriceCharged then falls back to
        /// OriginalCost, and PriceReturnedPlusTax returns zero.
        /// </summary>
        private global::System.Nullable<decimal> _ReturnAmount;

        public global::System.Nullable<decimal> ReturnAmount
        {
            get
            {
                return this._ReturnAmount;
            }

            set
            {
                this._ReturnAmount = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("ReturnAmount"));
            }
        }

        private global::System.Nullable<long> _AcquisitionAddressID;

        public global::System.Nullable<long> AcquisitionAddressID
        {
            get
            {
                return this._AcquisitionAddressID;
            }

            set
            {
                this._AcquisitionAddressID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("AcquisitionAddressID"));
            }
        }

        private global::System.Nullable<global::System.DateTime> _AcquisitionDate;

        public global::System.Nullable<global::System.DateTime> AcquisitionDate
        {
            get
            {
                return this._AcquisitionDate;
            }

            set
            {
                this._AcquisitionDate = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("AcquisitionDate"));
            }
        }

        /// <summary>
        /// Filled from Cost by the OnBeforeInserting handler wired in Initialize. It is also the
        /// price a receipt line uses whenever ReturnAmount is null.
        /// </summary>
        private decimal _OriginalCost;

        public decimal OriginalCost
        {
            get
            {
                return this._OriginalCost;
            }

            set
            {
                this._OriginalCost = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("OriginalCost"));
            }
        }

        private global::System.Nullable<long> _RelatedOutboundFirearmID;

        public global::System.Nullable<long> RelatedOutboundFirearmID
        {
            get
            {
                return this._RelatedOutboundFirearmID;
            }

            set
            {
                this._RelatedOutboundFirearmID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("RelatedOutboundFirearmID"));
            }
        }

        private AcquisitionAddress _AcquisitionAddress;

        public virtual AcquisitionAddress AcquisitionAddress
        {
            get
            {
                return this._AcquisitionAddress;
            }

            set
            {
                this._AcquisitionAddress = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("AcquisitionAddress"));
            }
        }

        private FirearmInventory _FirearmInventory;

        public virtual FirearmInventory FirearmInventory
        {
            get
            {
                return this._FirearmInventory;
            }

            set
            {
                this._FirearmInventory = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("FirearmInventory"));
            }
        }

        private FirearmTransaction _FirearmTransaction;

        public virtual FirearmTransaction FirearmTransaction
        {
            get
            {
                return this._FirearmTransaction;
            }

            set
            {
                this._FirearmTransaction = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("FirearmTransaction"));
            }
        }

        private ICollection<InboundFirearmTax> _InboundFirearmTaxes;

        /// <summary>
        /// Created as an empty HashSet on first read, so callers can add to it or sum over it
        /// without a null check. Assigning null makes the next read create a new empty set. The
        /// lazy creation raises no PropertyChanged; only the setter does.
        /// </summary>
        public virtual ICollection<InboundFirearmTax> InboundFirearmTaxes
        {
            get
            {
                if (this._InboundFirearmTaxes == null) 
                {
                    this._InboundFirearmTaxes = new global::System.Collections.Generic.HashSet<InboundFirearmTax>();
                }

                return this._InboundFirearmTaxes;
            }

            set
            {
                this._InboundFirearmTaxes = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("InboundFirearmTaxes"));
            }
        }

        private ICollection<TransactionDetail> _TransactionDetails;

        /// <summary>
        /// Follows the same lazy empty-set rule as InboundFirearmTaxes: reads never return null,
        /// and only assignment raises PropertyChanged.
        /// </summary>
        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get
            {
                if (this._TransactionDetails == null) 
                {
                    this._TransactionDetails = new global::System.Collections.Generic.HashSet<TransactionDetail>();
                }

                return this._TransactionDetails;
            }

            set
            {
                this._TransactionDetails = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("TransactionDetails"));
            }
        }

        private OutboundFirearm _OutboundFirearm;

        public virtual OutboundFirearm OutboundFirearm
        {
            get
            {
                return this._OutboundFirearm;
            }

            set
            {
                this._OutboundFirearm = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs ("OutboundFirearm"));
            }
        }
        /// <summary>
        /// Adds the handler that sets OriginalCost from Cost just before insert, then runs the base
        /// initialization. The handler reads Cost when the event fires, not when Initialize runs,
        /// so a change to Cost made before RaiseBeforeInserting is still captured. Example: Cost
        /// 450 at firing time gives OriginalCost 450. A sender that is not an InboundFirearm is
        /// ignored.
        /// </summary>
        protected override void Initialize()
        {
         OnBeforeInserting += (sender, e) =>
         {
            var inboundFirearm = sender as InboundFirearm;
            if (inboundFirearm == null) return;

            inboundFirearm.OriginalCost = this.Cost;
         };
         base.Initialize();
        }

        /// <summary>
        /// Raised only by RaiseBeforeInserting. Handlers receive this record as sender and an empty
        /// EventArgs.
        /// </summary>
        public event EventHandler<EventArgs> OnBeforeInserting;

        #region ITransactionDetailInformation implementation
        /// <summary>
        /// The receipt-line identity is the inbound firearm's own key.
        /// </summary>
        public long TransDetInfoID
        {
            get { return this.InboundFirearmID; }
        }

        /// <summary>
        /// Reads through FirearmInventory without a null check, so FirearmInventory must be loaded;
        /// a missing Product yields an empty string rather than null. The description,
        /// manufacturer, department and item getters below have the same FirearmInventory
        /// requirement.
        /// </summary>
        public string TransDetInfoProductUPC
        {
            get 
            {
                return this.FirearmInventory.Product == null ? "" : this.FirearmInventory.Product.ProductUPC;
            }
        }

        public string TransDetInfoDescription
        {
            get { return this.FirearmInventory.LongDescription; }
        }
        public string TransDetInfoShortDescription
        {
            get { return this.FirearmInventory.ShortDescription; }
        }

        /// <summary>
        /// Uses ReturnAmount when it is set and OriginalCost otherwise. Example: ReturnAmount null
        /// with OriginalCost 300 gives 300, while ReturnAmount 275 gives 275 whatever OriginalCost
        /// is.
        /// </summary>
        public decimal TransDetInfoPriceCharged
        {
            get { return this.ReturnAmount ?? this.OriginalCost; }
        }

        /// <summary>
        /// Always -1, so the line counts as one unit with a negative quantity.
        /// </summary>
        public int TransDetInfoQuantity
        {
            get { return 1 * -1; }
        }

        /// <summary>
        /// Price charged times -1, so the extension is always the negative of the price. Example: a
        /// price of 300 gives an extension of -300.
        /// </summary>
        public decimal TransDetInfoExtension
        {
            get { return this.TransDetInfoPriceCharged * this.TransDetInfoQuantity; }
        }

        /// <summary>
        /// Same as the price charged, so the regular price and the charged price never differ for
        /// this line.
        /// </summary>
        public decimal TransDetInfoRegularPrice
        {
            get { return this.TransDetInfoPriceCharged; }
        }

        public string TransDetInfoManufacturer
        {
            get
            {
                return this.FirearmInventory.Manufacturer;
            }
        }

        /// <summary>
        /// Appends " Guns" to NewUsed, so "Used" becomes "Used Guns"; a null NewUsed gives " Guns".
        /// </summary>
        public string TransDetInfoDepartment
        {
            get
            {
                return this.FirearmInventory.NewUsed + " Guns";
            }
        }

        public string TransDetInfoItem
        {
            get { return this.FirearmInventory.Model; }
        }

        /// <summary>
        /// Adds every tax row's TaxAmount to ReturnAmount, but returns zero when ReturnAmount is
        /// null even if tax rows exist. Example: ReturnAmount 200 with taxes 14 and 2 gives 216;
        /// with no tax rows the sum adds 0 and the result is 200.
        /// </summary>
        public decimal PriceReturnedPlusTax
        {
            get { return this.ReturnAmount.HasValue ? this.ReturnAmount.Value + this.InboundFirearmTaxes.Sum(iFA => iFA.TaxAmount) : Decimal.Zero; }
        }

        /// <summary>
        /// These are plain auto-properties: unlike the properties above, assigning them raises no
        /// PropertyChanged.
        /// </summary>
        public decimal TaxableAmount { get; set; }
        public int OriginalInventoryNumber { get; set; }
        public long OriginalTransactionNumber { get; set; }
        public string OriginalTransactionType { get; set; }
        public int? OriginalCustomerId { get; set; }
        public long? OriginalLayawayDetailId { get; set; }

        public bool Voided { get; set; }
        #endregion

        #region IEntityCreateEvents Implementation
        /// <summary>
        /// Fires OnBeforeInserting with this record as sender. If no handler is attached, nothing
        /// happens and OriginalCost keeps its current value.
        /// </summary>
        public void RaiseBeforeInserting()
        {
            if (this.OnBeforeInserting != null)
            {
                this.OnBeforeInserting(this, new EventArgs());
            }
        }
        #endregion
    }
}
