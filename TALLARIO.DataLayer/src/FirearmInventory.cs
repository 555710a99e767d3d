/*
 * Holds one firearm's inventory row as a change-notifying record. It has scalar fields for store
 * identity, description, bound-book placement and audit stamps, plus navigation properties that
 * link the firearm to sales, layaways, range use, transfers and counts. Every setter stores its
 * value and then raises PropertyChanged with the property name. Collection navigations are created
 * empty on first read, so callers can add to them without a null check. ConvertToModel and
 * ConvertToEntity copy a fixed subset of fields to and from FirearmInventoryModel. RentalCost
 * queries a fresh database context on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// InventoryNumber, CompanyID and StoreID together pick this firearm's row in the RentalCost
    /// query, so all three need to be set before that property is read.
    /// </summary>
    public class FirearmInventory : DataLayerBase, INotifyPropertyChanged, IComparable<FirearmInventory>, IStandardFields, ICompanyStore
    {
        #region Private Variables
        /// <summary>
        /// The inventory number is the key that CompareTo sorts on, that the RentalCost query
        /// matches, and that ConvertToModel writes into both Id and InventoryNumber.
        /// </summary>
        private int _InventoryNumber;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// String backing fields start as string.Empty, so an unset text field reads as empty
        /// rather than null, and the description properties print nothing for it.
        /// </summary>
        private string _Manufacturer = string.Empty;
        private string _Model = string.Empty;
        private string _SerialNumber = string.Empty;
        /// <summary>
        /// Nullable backing fields stay null until set, and the conversions pass a null through
        /// unchanged.
        /// </summary>
        private decimal? _BarrelLength;
        private string _GaugeCaliber = string.Empty;
        private string _TypeOfAction = string.Empty;
        private string _Description = string.Empty;
        private string _Condition = string.Empty;
        private string _Status = string.Empty;
        private string _Location = string.Empty;
        /// <summary>
        /// These three flags are nullable, so each can be true, false or unset; of the three, only
        /// HideRetail is left out by both conversions.
        /// </summary>
        private bool? _PublicDisplay;
        private bool? _Antique;
        private bool? _HideRetail;
        private string _Importer = string.Empty;
        private long _ProductID;
        private string _UPC = string.Empty;
        private string _ManufacturerNbr = string.Empty;
        private long? _InvNbr;
        private string _NewUsed = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private DateTime? _LastScanDateTime;
        private int _FFLID;
        /// <summary>
        /// The bound-book fields are plain stored values: nothing in this class reads them and
        /// neither conversion copies them.
        /// </summary>
        private long _BoundBookNumber;
        private int _RevisionNumber;
        private bool _IsLatestRevision;
        private int? _BoundBookRecordGroupID;
        private string _AdditionalInformation = string.Empty;
        private bool _IsForm331012Firearm;
        private decimal? _ReceivedCost;
        /// <summary>
        /// Navigation backing fields start null. The collection getters replace a null with an
        /// empty HashSet, while the single references (Product, FFL, BoundBookRecordGroup) stay
        /// null until they are assigned.
        /// </summary>
        private ICollection<E4473Items> _E4473Items;
        private Product _Product;
        private ICollection<RangeFirearm> _RangeFirearms;
        private ICollection<RangeFirearmUse> _RangeFirearmUses;
        private ICollection<ReceivedSerialItem> _ReceivedSerialItems;
        private ICollection<ReturnedFirearm> _ReturnedFirearms;
        private ICollection<SpecialOrderDetail> _SpecialOrderDetails;
        private ICollection<FirearmCount> _FirearmCounts;
        private ICollection<LayawayDetail> _LayawayDetails;
        private FFL _FFL;
        private ICollection<Consignment> _Consignments;
        private ICollection<InboundFirearm> _InboundFirearms;
        private ICollection<OutboundFirearm> _OutboundFirearms;
        private BoundBookRecordGroup _BoundBookRecordGroup;
        private ICollection<SalesOrderDetailSerial> _SalesOrderDetailSerials;
        private ICollection<ExternalFirearmInventory> _ExternalFirearmInventories;

        #endregion

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Raised after every property assignment, carrying that property's name; the field is null
        /// while no one has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoking the event while no handler is attached would throw, because the delegate field
        /// is null then; the check makes raising a no-op in that case.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Leaves every field at its initializer or default: text fields are empty, keys are 0,
        /// navigations are null and Active is false.
        /// </summary>
        public FirearmInventory()
        {
        }
        
        #region Public Properties
    
        public int InventoryNumber
        {
            get { return _InventoryNumber; }
            // Like every setter here, it stores the value and raises PropertyChanged even when the
            // new value equals the old one.
            set
            {
                _InventoryNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
            }
        }
    
        /// <summary>
        /// CompanyID and StoreID, together with InventoryNumber, are the values RentalCost filters
        /// on; neither conversion copies them.
        /// </summary>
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
    
        public string Manufacturer
        {
            get { return _Manufacturer; }
            set
            {
                _Manufacturer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Manufacturer"));
            }
        }
    
        public string Model
        {
            get { return _Model; }
            set
            {
                _Model = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Model"));
            }
        }
    
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                _SerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }
    
        /// <summary>
        /// Nullable&lt;decimal&gt; is the same type as decimal?; a null barrel length passes
        /// through both conversions as null.
        /// </summary>
        public Nullable<decimal> BarrelLength
        {
            get { return _BarrelLength; }
            set
            {
                _BarrelLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BarrelLength"));
            }
        }
    
        public string GaugeCaliber
        {
            get { return _GaugeCaliber; }
            set
            {
                _GaugeCaliber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GaugeCaliber"));
            }
        }
    
        public string TypeOfAction
        {
            get { return _TypeOfAction; }
            set
            {
                _TypeOfAction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TypeOfAction"));
            }
        }
    
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }
    
        public string Condition
        {
            get { return _Condition; }
            set
            {
                _Condition = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Condition"));
            }
        }
    
        public string Status
        {
            get { return _Status; }
            set
            {
                _Status = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Status"));
            }
        }
    
        public string Location
        {
            get { return _Location; }
            set
            {
                _Location = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Location"));
            }
        }
    
        public Nullable<bool> PublicDisplay
        {
            get { return _PublicDisplay; }
            set
            {
                _PublicDisplay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PublicDisplay"));
            }
        }
    
        public Nullable<bool> Antique
        {
            get { return _Antique; }
            set
            {
                _Antique = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Antique"));
            }
        }
    
        public Nullable<bool> HideRetail
        {
            get { return _HideRetail; }
            set
            {
                _HideRetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HideRetail"));
            }
        }
    
        public string Importer
        {
            get { return _Importer; }
            set
            {
                _Importer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Importer"));
            }
        }
    
        /// <summary>
        /// Foreign key stored next to the Product navigation; this class never syncs the two, so
        /// setting one leaves the other as it was.
        /// </summary>
        public long ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }
    
        public string UPC
        {
            get { return _UPC; }
            set
            {
                _UPC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UPC"));
            }
        }
    
        public string ManufacturerNbr
        {
            get { return _ManufacturerNbr; }
            set
            {
                _ManufacturerNbr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerNbr"));
            }
        }
    
        /// <summary>
        /// This nullable long is copied under the same name by both conversions.
        /// </summary>
        public Nullable<long> InvNbr
        {
            get { return _InvNbr; }
            set
            {
                _InvNbr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvNbr"));
            }
        }
    
        public string NewUsed
        {
            get { return _NewUsed; }
            set
            {
                _NewUsed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NewUsed"));
            }
        }
    
        /// <summary>
        /// The audit fields (user, time, machine, Active) are not copied by ConvertToEntity. A
        /// converted entity therefore has UpdateUserID 0, UpdateDateTime equal to DateTime.MinValue
        /// and Active false until the caller sets them.
        /// </summary>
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
    
        /// <summary>
        /// This class never filters on its own Active flag; RentalCost checks only the range
        /// entry's Active.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
    
        public Nullable<System.DateTime> LastScanDateTime
        {
            get { return _LastScanDateTime; }
            set
            {
                _LastScanDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastScanDateTime"));
            }
        }
    
        /// <summary>
        /// Key for the FFL navigation; as with ProductID, the key and the reference are set
        /// independently.
        /// </summary>
        public int FFLID
        {
            get { return _FFLID; }
            set
            {
                _FFLID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLID"));
            }
        }
    
        public long BoundBookNumber
        {
            get { return _BoundBookNumber; }
            set
            {
                _BoundBookNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BoundBookNumber"));
            }
        }
    
        public int RevisionNumber
        {
            get { return _RevisionNumber; }
            set
            {
                _RevisionNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RevisionNumber"));
            }
        }
    
        public bool IsLatestRevision
        {
            get { return _IsLatestRevision; }
            set
            {
                _IsLatestRevision = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsLatestRevision"));
            }
        }
    
        public Nullable<int> BoundBookRecordGroupID
        {
            get { return _BoundBookRecordGroupID; }
            set
            {
                _BoundBookRecordGroupID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BoundBookRecordGroupID"));
            }
        }
    
        public string AdditionalInformation
        {
            get { return _AdditionalInformation; }
            set
            {
                _AdditionalInformation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdditionalInformation"));
            }
        }
    
        /// <summary>
        /// Copied in both directions by the conversions, unlike the bound-book fields above it.
        /// </summary>
        public bool IsForm331012Firearm
        {
            get { return _IsForm331012Firearm; }
            set
            {
                _IsForm331012Firearm = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsForm331012Firearm"));
            }
        }
    
        /// <summary>
        /// ReceivedCost is nullable and neither conversion copies it, unlike IsForm331012Firearm
        /// just above.
        /// </summary>
        public Nullable<decimal> ReceivedCost
        {
            get { return _ReceivedCost; }
            set
            {
                _ReceivedCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedCost"));
            }
        }
    
        /// <summary>
        /// Lazy getter: the first read on a null field creates an empty HashSet and returns it
        /// without raising PropertyChanged. Assigning null makes the next read create a fresh empty
        /// set.
        /// </summary>
        public virtual ICollection<E4473Items> E4473Items
        {
            get
            {
                if (_E4473Items == null)
                {
                    _E4473Items = new HashSet<E4473Items>();
                }
                return _E4473Items;
            }

            // Replacing the whole collection raises PropertyChanged; adding items to or removing
            // items from the returned set raises nothing, because HashSet sends no notifications.
            set
            {
                _E4473Items = value;
                OnPropertyChanged(new PropertyChangedEventArgs("E4473Items"));
            }
        }
    
        /// <summary>
        /// Single navigations get no lazy default, so they return null until assigned or loaded;
        /// being virtual lets Entity Framework override them in a proxy for lazy loading.
        /// </summary>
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
        /// Same lazy-empty pattern as E4473Items. RentalCost does not read this collection; it
        /// queries range firearms through a new context instead.
        /// </summary>
        public virtual ICollection<RangeFirearm> RangeFirearms
        {
            get
            {
                if (_RangeFirearms == null)
                {
                    _RangeFirearms = new HashSet<RangeFirearm>();
                }
                return _RangeFirearms;
            }

            set
            {
                _RangeFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeFirearms"));
            }
        }
    
        public virtual ICollection<RangeFirearmUse> RangeFirearmUses
        {
            get
            {
                if (_RangeFirearmUses == null)
                {
                    _RangeFirearmUses = new HashSet<RangeFirearmUse>();
                }
                return _RangeFirearmUses;
            }

            set
            {
                _RangeFirearmUses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeFirearmUses"));
            }
        }
    
        /// <summary>
        /// Same lazy-empty pattern; adding an element the set already holds leaves the count
        /// unchanged.
        /// </summary>
        public virtual ICollection<ReceivedSerialItem> ReceivedSerialItems
        {
            get
            {
                if (_ReceivedSerialItems == null)
                {
                    _ReceivedSerialItems = new HashSet<ReceivedSerialItem>();
                }
                return _ReceivedSerialItems;
            }

            set
            {
                _ReceivedSerialItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedSerialItems"));
            }
        }
    
        public virtual ICollection<ReturnedFirearm> ReturnedFirearms
        {
            get
            {
                if (_ReturnedFirearms == null)
                {
                    _ReturnedFirearms = new HashSet<ReturnedFirearm>();
                }
                return _ReturnedFirearms;
            }

            set
            {
                _ReturnedFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnedFirearms"));
            }
        }
    
        public virtual ICollection<SpecialOrderDetail> SpecialOrderDetails
        {
            get
            {
                if (_SpecialOrderDetails == null)
                {
                    _SpecialOrderDetails = new HashSet<SpecialOrderDetail>();
                }
                return _SpecialOrderDetails;
            }

            set
            {
                _SpecialOrderDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetails"));
            }
        }
    
        public virtual ICollection<FirearmCount> FirearmCounts
        {
            get
            {
                if (_FirearmCounts == null)
                {
                    _FirearmCounts = new HashSet<FirearmCount>();
                }
                return _FirearmCounts;
            }

            set
            {
                _FirearmCounts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmCounts"));
            }
        }
    
        /// <summary>
        /// LayawayDetails, Consignments and the other collections below work the same way: the
        /// getter returns the live set, so changes made to it are changes to this entity's
        /// navigation.
        /// </summary>
        public virtual ICollection<LayawayDetail> LayawayDetails
        {
            get
            {
                if (_LayawayDetails == null)
                {
                    _LayawayDetails = new HashSet<LayawayDetail>();
                }
                return _LayawayDetails;
            }

            set
            {
                _LayawayDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetails"));
            }
        }
    
        /// <summary>
        /// Navigation for FFLID; like Product, it stays null until assigned or loaded.
        /// </summary>
        public virtual FFL FFL
        {
            get { return _FFL; }

            set
            {
                _FFL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFL"));
            }
        }
    
        public virtual ICollection<Consignment> Consignments
        {
            get
            {
                if (_Consignments == null)
                {
                    _Consignments = new HashSet<Consignment>();
                }
                return _Consignments;
            }

            set
            {
                _Consignments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Consignments"));
            }
        }
    
        public virtual ICollection<InboundFirearm> InboundFirearms
        {
            get
            {
                if (_InboundFirearms == null)
                {
                    _InboundFirearms = new HashSet<InboundFirearm>();
                }
                return _InboundFirearms;
            }

            set
            {
                _InboundFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearms"));
            }
        }
    
        public virtual ICollection<OutboundFirearm> OutboundFirearms
        {
            get
            {
                if (_OutboundFirearms == null)
                {
                    _OutboundFirearms = new HashSet<OutboundFirearm>();
                }
                return _OutboundFirearms;
            }

            set
            {
                _OutboundFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearms"));
            }
        }
    
        /// <summary>
        /// Stays null until assigned or loaded, whether or not BoundBookRecordGroupID has a value.
        /// </summary>
        public virtual BoundBookRecordGroup BoundBookRecordGroup
        {
            get { return _BoundBookRecordGroup; }

            set
            {
                _BoundBookRecordGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BoundBookRecordGroup"));
            }
        }
    
        public virtual ICollection<SalesOrderDetailSerial> SalesOrderDetailSerials
        {
            get
            {
                if (_SalesOrderDetailSerials == null)
                {
                    _SalesOrderDetailSerials = new HashSet<SalesOrderDetailSerial>();
                }
                return _SalesOrderDetailSerials;
            }

            set
            {
                _SalesOrderDetailSerials = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailSerials"));
            }
        }
    
        /// <summary>
        /// The last of the lazy-empty collections; the conversions touch none of them.
        /// </summary>
        public virtual ICollection<ExternalFirearmInventory> ExternalFirearmInventories
        {
            get
            {
                if (_ExternalFirearmInventories == null)
                {
                    _ExternalFirearmInventories = new HashSet<ExternalFirearmInventory>();
                }
                return _ExternalFirearmInventories;
            }

            set
            {
                _ExternalFirearmInventories = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalFirearmInventories"));
            }
        }
        /// <summary>
        /// Computed, read-only and never announced. Changing Manufacturer, Model or SerialNumber
        /// raises events under those names only, so a view bound here does not refresh by itself.
        /// Example: Manufacturer "Maker", Model "M1" and SerialNumber "A100" give "Maker M1, S/N:
        /// A100".
        /// </summary>
        public string LongDescription
        {
            get { return string.Format("{0} {1}, S/N: {2}", Manufacturer, Model, SerialNumber); }
        }

        #region Added Fields

        /// <summary>
        /// Fields in this region live only on the object; neither conversion copies them.
        /// </summary>
        private bool _IsSelectedForPrint;
        public bool IsSelectedForPrint
        {
            get { return _IsSelectedForPrint; }
            set
            {
                _IsSelectedForPrint = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSelectedForPrint"));
            }
        }

        /// <summary>
        /// Non-nullable decimals that default to 0, unlike ReceivedCost, which is nullable.
        /// </summary>
        private decimal _MarketValue;
        public decimal MarketValue
        {
            get { return _MarketValue; }
            set
            {
                _MarketValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MarketValue"));
            }
        }

        private decimal _Cost;
        public decimal Cost
        {
            get { return _Cost; }
            set
            {
                _Cost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
            }
        }

        /// <summary>
        /// Computed by a database query on every read rather than stored, so the result is never
        /// cached, and reading it for many firearms runs one query per firearm.
        /// </summary>
        public decimal RentalCost
        {
            get
            {
                // The context is created and disposed inside the getter, so the value returned
                // does not depend on any context the caller already holds.
                using (var storeContext = new TALLARIOEntities())
                {
                    // Matches on inventory number, company and store, and keeps only active range
                    // entries. SingleOrDefault returns null when nothing matches and throws
                    // InvalidOperationException when more than one active entry matches.
                    var rangeFirearm = storeContext.RangeFirearms.Where(r => r.InventoryNumber == InventoryNumber && r.CompanyID == CompanyID && r.StoreID == StoreID && r.Active).SingleOrDefault();
                    // With no active range entry the result is 0, so callers cannot tell that case
                    // apart from a price of zero.
                    if (rangeFirearm != null)
                    {
                        return rangeFirearm.RentalCost;
                    }
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// A flag stored by callers; it is not derived from RentalCost or RangeFirearms.
        /// </summary>
        private bool _IsRental;
        public bool IsRental
        {
            get { return _IsRental; }
            set
            {
                _IsRental = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsRental"));
            }
        }

        /// <summary>
        /// Unlike the string fields declared at the top, these start null rather than empty.
        /// </summary>
        private string _ItemNmbr;
        public string ItemNmbr
        {
            get { return _ItemNmbr; }
            set
            {
                _ItemNmbr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ItemNmbr"));
            }
        }

        private string _ManufacturerReference;
        public string ManufacturerReference
        {
            get { return _ManufacturerReference; }
            set
            {
                _ManufacturerReference = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerReference"));
            }
        }

        private string _ReservedPersonName;
        public string ReservedPersonName
        {
            get { return _ReservedPersonName; }
            set
            {
                _ReservedPersonName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReservedPersonName"));
            }
        }

        /// <summary>
        /// Produces the same text as LongDescription. With an empty Model, "Maker" and "A100" give
        /// "Maker , S/N: A100".
        /// </summary>
        public string ShortDescription
        {
            get
            { 
                return string.Format("{0} {1}, S/N: {2}", Manufacturer, Model, SerialNumber);
            }
        }
        #endregion
        #endregion
        #region IComparable<FirearmInventory> implementation
        /// <summary>
        /// Orders by InventoryNumber alone, ascending: 5 compared with 12 returns a negative
        /// number, so a sort puts 5 first. Firearms from different stores with the same number
        /// compare as equal.
        /// </summary>
        public int CompareTo(FirearmInventory other)
        {
            return this.InventoryNumber.CompareTo(other.InventoryNumber);
        }
        #endregion

        /// <summary>
        /// Copies the descriptive and classification fields into a new model, with the inventory
        /// number filling both Id and InventoryNumber. It leaves out company, store, FFL,
        /// bound-book, audit, cost and navigation data, as well as HideRetail and the added fields.
        /// </summary>
        public FirearmInventoryModel ConvertToModel()
        {
            return new FirearmInventoryModel()
            {
                Id = InventoryNumber,
                Manufacturer = Manufacturer,
                Importer = Importer,
                Model = Model,
                SerialNumber = SerialNumber,
                BarrelLength = BarrelLength,
                GaugeCaliber = GaugeCaliber,
                TypeOfAction = TypeOfAction,
                Description = Description,
                Condition = Condition,
                Status = Status,
                Location = Location,
                PublicDisplay = PublicDisplay,
                Antique = Antique,
                UPC = UPC,
                ProductId = ProductID,
                ManufacturerNbr = ManufacturerNbr,
                InvNbr = InvNbr,
                NewUsed = NewUsed,
                IsForm331012Firearm = IsForm331012Firearm,
                InventoryNumber = InventoryNumber
            };
        }

        /// <summary>
        /// Builds a fresh entity from the model's descriptive fields. It never reads model.Id or
        /// model.InventoryNumber, so the result has InventoryNumber, CompanyID, StoreID and FFLID
        /// all 0, and a round trip through ConvertToModel loses the number. The caller has to set
        /// these before reading RentalCost.
        /// </summary>
        public static FirearmInventory ConvertToEntity(FirearmInventoryModel model)
        {
            return new FirearmInventory()
            {
                Manufacturer = model.Manufacturer,
                Importer = model.Importer,
                Model = model.Model,
                SerialNumber = model.SerialNumber,
                BarrelLength = model.BarrelLength,
                GaugeCaliber = model.GaugeCaliber,
                TypeOfAction = model.TypeOfAction,
                Description = model.Description,
                Condition = model.Condition,
                Status = model.Status,
                Location = model.Location,
                PublicDisplay = model.PublicDisplay,
                Antique = model.Antique,
                UPC = model.UPC,
                ProductID = model.ProductId,
                ManufacturerNbr = model.ManufacturerNbr,
                InvNbr = model.InvNbr,
                NewUsed = model.NewUsed,
                IsForm331012Firearm = model.IsForm331012Firearm

            };
        }
        


    }
}
