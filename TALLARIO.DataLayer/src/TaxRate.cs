/*
 * Holds one rate of a tax type at a company store, with the dates it is valid between. Every setter
 * stores its value and raises PropertyChanged with the property's name; the tax lines that used the
 * rate are reached through navigation collections created empty on first read.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// A null StartDate or EndDate leaves that end of the validity window open.
    /// </summary>
    public class TaxRate : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Primary key as an int; it is 0 on a new instance until a key is assigned.
        /// </summary>
        private int _TaxRateID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Foreign key to the tax type. It is stored apart from the TaxType reference, so setting
        /// one does not update the other.
        /// </summary>
        private int _TaxTypeID;
        /// <summary>
        /// TaxRateValue and TaxRatePercent are separate fields; nothing in this class derives one
        /// from the other or keeps them in step.
        /// </summary>
        private decimal _TaxRateValue;
        private decimal _TaxRatePercent;
        /// <summary>
        /// Nullable, so a new instance holds null for both dates rather than DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _StartDate;
        private Nullable<DateTime> _EndDate;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts empty instead of null; a null passed to the setter is still stored.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private TaxType _TaxType;
        /// <summary>
        /// This and the eight collections below start null, and each is created on the first read
        /// of its property.
        /// </summary>
        private ICollection<LayawayDetailTax> _LayawayDetailTaxes;
        private ICollection<ProductPurchaseTax> _ProductPurchaseTaxes;
        private ICollection<SalesOrderDetailTax> _SalesOrderDetailTaxes;
        private ICollection<SpecialOrderDetailTax> _SpecialOrderDetailTaxes;
        private ICollection<WorkOrderDetailTax> _WorkOrderDetailTaxes;
        private ICollection<InboundFirearmTax> _InboundFirearmTaxes;
        private ICollection<OutboundFirearmTax> _OutboundFirearmTaxes;
        private ICollection<ProductKitDetailTax> _ProductKitDetailTaxes;
        private ICollection<ProductReturnTax> _ProductReturnTaxes;

        #endregion

        /// <summary>
        /// Leaves keys and amounts at 0, the dates null, UpdateDateTime at DateTime.MinValue and
        /// Active false.
        /// </summary>
        public TaxRate() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // When no handler is attached, the setter still stores the value; only the event call
            // is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int TaxRateID
        {
            get { return _TaxRateID; }
            // There is no equality check, so writing the value already held still raises
            // PropertyChanged; every setter in the class behaves this way.
            set { _TaxRateID = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxRateID")); }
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
        public int TaxTypeID
        {
            get { return _TaxTypeID; }
            set { _TaxTypeID = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxTypeID")); }
        }
        public decimal TaxRateValue
        {
            get { return _TaxRateValue; }
            // Stores the decimal as given, with no rounding or range check, so negative and zero
            // values pass through.
            set { _TaxRateValue = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxRateValue")); }
        }
        public decimal TaxRatePercent
        {
            get { return _TaxRatePercent; }
            set { _TaxRatePercent = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxRatePercent")); }
        }
        public Nullable<DateTime> StartDate
        {
            get { return _StartDate; }
            // Any pair of dates is accepted, including an EndDate earlier than StartDate.
            set { _StartDate = value; OnPropertyChanged(new PropertyChangedEventArgs("StartDate")); }
        }
        public Nullable<DateTime> EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; OnPropertyChanged(new PropertyChangedEventArgs("EndDate")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            // Stored as given. This class never stamps it itself, and the same goes for
            // UpdateUserID and UpdateMachineName.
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
            // A plain bool stored as given; nothing in this class filters on it or acts on a
            // change.
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// Left null by the constructor. Unlike the collection properties below, reading it never
        /// creates an instance.
        /// </summary>
        public virtual TaxType TaxType
        {
            get { return _TaxType; }
            set { _TaxType = value; OnPropertyChanged(new PropertyChangedEventArgs("TaxType")); }
        }
        public virtual ICollection<LayawayDetailTax> LayawayDetailTaxes
        {
            get
            {
                // The first read creates and stores an empty HashSet, so the property never
                // returns null and later reads share that instance. The creation raises no
                // PropertyChanged.
                if (_LayawayDetailTaxes == null)
                {
                    _LayawayDetailTaxes = new HashSet<LayawayDetailTax>();
                }
                return _LayawayDetailTaxes;
            }
            // A null assigned here is replaced by a new empty set on the next read.
            set { _LayawayDetailTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetailTaxes")); }
        }
        public virtual ICollection<ProductPurchaseTax> ProductPurchaseTaxes
        {
            get
            {
                if (_ProductPurchaseTaxes == null)
                {
                    // Each collection is created on its own read, so reading one leaves the others
                    // null.
                    _ProductPurchaseTaxes = new HashSet<ProductPurchaseTax>();
                }
                return _ProductPurchaseTaxes;
            }
            set { _ProductPurchaseTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseTaxes")); }
        }
        public virtual ICollection<SalesOrderDetailTax> SalesOrderDetailTaxes
        {
            get
            {
                if (_SalesOrderDetailTaxes == null)
                {
                    _SalesOrderDetailTaxes = new HashSet<SalesOrderDetailTax>();
                }
                return _SalesOrderDetailTaxes;
            }
            // Replacing the whole collection notifies; adding or removing tax lines in it raises
            // nothing on this class.
            set { _SalesOrderDetailTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailTaxes")); }
        }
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
        public virtual ICollection<WorkOrderDetailTax> WorkOrderDetailTaxes
        {
            get
            {
                if (_WorkOrderDetailTaxes == null)
                {
                    _WorkOrderDetailTaxes = new HashSet<WorkOrderDetailTax>();
                }
                return _WorkOrderDetailTaxes;
            }
            set { _WorkOrderDetailTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetailTaxes")); }
        }
        public virtual ICollection<InboundFirearmTax> InboundFirearmTaxes
        {
            get
            {
                if (_InboundFirearmTaxes == null)
                {
                    // The collection is a HashSet, so adding the same object twice keeps one
                    // entry.
                    _InboundFirearmTaxes = new HashSet<InboundFirearmTax>();
                }
                return _InboundFirearmTaxes;
            }
            set { _InboundFirearmTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearmTaxes")); }
        }
        public virtual ICollection<OutboundFirearmTax> OutboundFirearmTaxes
        {
            get
            {
                if (_OutboundFirearmTaxes == null)
                {
                    _OutboundFirearmTaxes = new HashSet<OutboundFirearmTax>();
                }
                return _OutboundFirearmTaxes;
            }
            set { _OutboundFirearmTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearmTaxes")); }
        }
        public virtual ICollection<ProductKitDetailTax> ProductKitDetailTaxes
        {
            get
            {
                if (_ProductKitDetailTaxes == null)
                {
                    // Created only when read, so a rate whose kit tax lines are never read keeps
                    // this field null.
                    _ProductKitDetailTaxes = new HashSet<ProductKitDetailTax>();
                }
                return _ProductKitDetailTaxes;
            }
            set { _ProductKitDetailTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetailTaxes")); }
        }
        public virtual ICollection<ProductReturnTax> ProductReturnTaxes
        {
            get
            {
                if (_ProductReturnTaxes == null)
                {
                    // The last of the nine lazily created collections; like the others, it never
                    // reads as null.
                    _ProductReturnTaxes = new HashSet<ProductReturnTax>();
                }
                return _ProductReturnTaxes;
            }
            // A set of any type that implements ICollection is accepted; only a null is swapped
            // for a HashSet on read.
            set { _ProductReturnTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductReturnTaxes")); }
        }

        #endregion
    }
}
