/*
 * Holds the editable state of one purchase order for data binding: header data such as number,
 * dates, terms, shipping and bill-to address, vendor, and receiving and invoicing status, plus its
 * line items as an observable collection of PurchaseOrderDetail. Most backed setters store the new
 * value and then raise OnPropertyChanged with the property's own name. A smaller set (number,
 * terms, order date, standard term, receiving memo and vendor order number) also or instead call
 * AutosavedPropertyChanged. The auto-properties raise neither. The constructor creates an empty
 * line-item collection, marks the PO number valid and registers the vendor order number as
 * required.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Axis.Shared.Common.Enums;

namespace UIModels
{   
    /// <summary>
    /// OnPropertyChanged, AutosavedPropertyChanged and RequiredProperties are not declared in this
    /// class, so they come from the AutoSavedUIModel&lt;long&gt; base.
    /// </summary>
    public class PurchaseOrder: AutoSavedUIModel<long>
    {
        public PurchaseOrder()
        {
            // Starts non-null so line items can be added at once without a null check; adding or
            // removing items is reported by the ObservableCollection's own CollectionChanged
            // event, while this property's setter only reports a whole new collection.
            PurchaseOrderDetails = new ObservableCollection<PurchaseOrderDetail>();
            // A new order counts as having a valid PO number until a caller sets this to false; as
            // an auto-property it raises no change notification.
            IsPONumberValid = true;
                // Each entry pairs a property name with the label to show for it, so here
                // VendorOrderNo is the only field listed as required, shown as "Vendor Order
                // Number".
                RequiredProperties = new List<string[]>
                {
                    new[] { "VendorOrderNo", "Vendor Order Number" }
                };
        }
        #region properties
        /// <summary>
        /// Starts as an empty string rather than null, as most string fields here do, so bound text
        /// and string operations see "" on a new order.
        /// </summary>
        private string _purchaseOrderNumber=string.Empty;       
        public string PurchaseOrderNumber
        {
            get { return _purchaseOrderNumber; }
            set
            {
                _purchaseOrderNumber = value;
                // Both notifications are raised after the field is stored, so any handler reading
                // the property gets the new value.
                OnPropertyChanged("PurchaseOrderNumber");
                AutosavedPropertyChanged("PurchaseOrderNumber");
            }
        }

        private string _terms = string.Empty;
        public string Terms
        {
            get { return _terms; }
            set
            {
                _terms = value;
                OnPropertyChanged("Terms");
                AutosavedPropertyChanged("Terms");
            }
        }

        private DateTime _purchaseOrderDate;
        public DateTime PurchaseOrderDate
        {
            get
            {
                // DateTime.MinValue is the unset default of the field, so the first read of a new
                // order fills in the current local time. Example: an order created and first shown
                // at 09:15 reports 09:15 from then on. The read changes the field without raising
                // a notification, and a later explicit assignment of MinValue is replaced again on
                // the next read.
                if (_purchaseOrderDate == DateTime.MinValue)
                {
                    _purchaseOrderDate = DateTime.Now;
                }
                return _purchaseOrderDate;
            }
            set
            {
                _purchaseOrderDate = value;
                OnPropertyChanged("PurchaseOrderDate");
                AutosavedPropertyChanged("PurchaseOrderDate");
            }
        }        
      
        /// <summary>
        /// Raises OnPropertyChanged only; changes to the ship-to store are not passed to
        /// AutosavedPropertyChanged.
        /// </summary>
        private int _shipToStoreId;
        public int ShipToStoreID
        {
            get { return _shipToStoreId; }
            set 
            { 
                _shipToStoreId = value;
                OnPropertyChanged("ShipToStoreID");
            }
        }
        /// <summary>
        /// Read-only, derived from IsFullyInvoiced: null gives "None", false gives "Partial", true
        /// gives "Full". IsFullyInvoiced's setter raises a notification for this property,
        /// so bound views are told it changed.
        /// </summary>
        public string InvoiceStatusDisplay
        {
            get
            {
                if (IsFullyInvoiced.HasValue)
                {
                    if (IsFullyInvoiced.Value)
                        return "Full";
                    return "Partial";
                }
                return "None";
            }
        }        
        /// <summary>
        /// Unlike InvoiceStatusDisplay this is a plain stored value and is not derived from
        /// IsFullyReceived, so whoever fills the order must set it.
        /// </summary>
        public string ReceivedStatusDisplay { get; set; }

        private string _shipVia = string.Empty;
        public string ShipVia
        {
            get { return _shipVia; }
            set
            {
                _shipVia = value;
                OnPropertyChanged("ShipVia");
            }
        }

        private string _shippingAccount = string.Empty;
        public string ShippingAccount
        {
            get { return _shippingAccount; }
            set
            {
                _shippingAccount = value;
                OnPropertyChanged("ShippingAccount");
            }
        }
        /// <summary>
        /// Auto-property: assigning it raises no change notification.
        /// </summary>
        public string EmployeeLastName { get; set; }

        /// <summary>
        /// Unlike PurchaseOrderDate there is no lazy default here, so this stays DateTime.MinValue
        /// until something assigns it.
        /// </summary>
        private DateTime _ShipDate;
        public DateTime ShipDate
        {
            get { return _ShipDate; }
            set
            {
                _ShipDate = value;
                OnPropertyChanged("ShipDate");
            }
        }
        /// <summary>
        /// Nullable, so it stays null until a time is assigned; Faxed and OtherTrx follow the same
        /// pattern.
        /// </summary>
        private DateTime? _Emailed;
        public DateTime? Emailed
        {
            get { return _Emailed; }
            set
            {
                _Emailed = value;
                OnPropertyChanged("Emailed");
            }
        }
        private DateTime? _Faxed;
        public DateTime? Faxed
        {
            get { return _Faxed; }
            set
            {
                _Faxed = value;
                OnPropertyChanged("Faxed");
            }
        }
        private DateTime? _OtherTrx;
        public DateTime? OtherTrx
        {
            get { return _OtherTrx; }
            set
            {
                _OtherTrx = value;
                OnPropertyChanged("OtherTrx");
            }
        }
                
        /// <summary>
        /// This is the field named in RequiredProperties by the constructor.
        /// </summary>
        private string _vendorOrderNo = string.Empty;
        public string VendorOrderNo
        {
            get { return _vendorOrderNo; }
            set
            {
                _vendorOrderNo = value;
                // Only AutosavedPropertyChanged is called here; OnPropertyChanged is not raised
                // for this property.
                AutosavedPropertyChanged("VendorOrderNo");
            }
        }

        #region Bill To Information
        /// <summary>
        /// Each bill-to field raises OnPropertyChanged only, and none of them is passed to
        /// AutosavedPropertyChanged.
        /// </summary>
        private string _billToName = string.Empty;
        public string BillToName
        {
            get { return _billToName; }
            set
            {
                _billToName = value;
                OnPropertyChanged("BillToName");
            }
        }
        private string _billToAddr1 = string.Empty;
        public string BillToAddr1
        {
            get { return _billToAddr1; }
            set
            {
                _billToAddr1 = value;
                OnPropertyChanged("BillToAddr1");
            }
        }
        private string _billToAddr2 = string.Empty;
        public string BillToAddr2
        {
            get { return _billToAddr2; }
            set
            {
                _billToAddr2 = value;
                OnPropertyChanged("BillToAddr2");
            }
        }
        private string _billToAddrCity = string.Empty;
        public string BillToAddrCity
        {
            get { return _billToAddrCity; }
            set
            {
                _billToAddrCity = value;
                OnPropertyChanged("BillToAddrCity");
            }
        }
        private string _billToAddrState = string.Empty;
        public string BillToAddrState
        {
            get { return _billToAddrState; }
            set
            {
                _billToAddrState = value;
                OnPropertyChanged("BillToAddrState");
            }
        }
        private string _billToAddrCountry = string.Empty;
        public string BillToAddrCountry
        {
            get { return _billToAddrCountry; }
            set
            {
                _billToAddrCountry = value;
                OnPropertyChanged("BillToAddrCountry");
            }
        }
        private string _billToAddrZip = string.Empty;
        public string BillToAddrZip
        {
            get { return _billToAddrZip; }
            set
            {
                _billToAddrZip = value;
                OnPropertyChanged("BillToAddrZip");
            }
        }
        #endregion

        #region Estimated Amount
        /// <summary>
        /// Nullable, so null stays distinct from an amount of zero; the estimated shipping amount
        /// below works the same way.
        /// </summary>
        private decimal? _estimatedUnAppliedDiscountAmount;
        public decimal? EstimatedUnAppliedDiscountAmount
        {
            get { return _estimatedUnAppliedDiscountAmount; }
            set
            {
                _estimatedUnAppliedDiscountAmount = value;
                OnPropertyChanged("EstimatedUnAppliedDiscountAmount");
            }
        }

        private decimal? _estimatedShippingAmount;
        public decimal? EstimatedShippingAmount
        {
            get { return _estimatedShippingAmount; }
            set
            {
                _estimatedShippingAmount = value;
                OnPropertyChanged("EstimatedShippingAmount");
            }
        }
        #endregion

        /// <summary>
        /// Until set, this holds the zero value of the PurchaseOrderType enum.
        /// </summary>
        private PurchaseOrderType _poType;
        public PurchaseOrderType POType
        {
            get { return _poType; }
            set
            {
                _poType = value;
                OnPropertyChanged("POType");
            }
        }

        private int? _standardTermId;
        public int? StandardTermID
        {
            get { return _standardTermId; }
            set
            {
                _standardTermId = value;
                OnPropertyChanged("StandardTermID");
                // Raised after OnPropertyChanged, like the other autosaved properties.
                AutosavedPropertyChanged("StandardTermID");
            }
        }

        /// <summary>
        /// IsFullyReceived
        /// </summary>
        private bool? _isFullyReceived;
        /// <summary>
        /// Three states: null, true or false; this class does not derive ReceivedStatusDisplay from
        /// it.
        /// </summary>
        public bool? IsFullyReceived
        {
            get { return _isFullyReceived; }
            set
            {
                _isFullyReceived = value;
                OnPropertyChanged("IsFullyReceived");
            }
        }

        /// <summary>
        /// LastDateReceived
        /// </summary>
        private DateTime? _lastDateReceived;
        public DateTime? LastDateReceived
        {
            get { return _lastDateReceived; }
            set
            {
                _lastDateReceived = value;
                OnPropertyChanged("LastDateReceived");
            }
        }

        /// <summary> 
        /// IsFullyInvoiced
        /// </summary>
        private bool? _isFullyInvoiced;
        public bool? IsFullyInvoiced
        {
            get { return _isFullyInvoiced; }
            set
            {
                _isFullyInvoiced = value;
                OnPropertyChanged("IsFullyInvoiced");
                // InvoiceStatusDisplay is computed from this field and has no setter of its own,
                // so this second notification is what makes bound views refresh the status text;
                // without it the text would stay stale.
                OnPropertyChanged("InvoiceStatusDisplay");
            }
        }

        private string _receivingMemo = string.Empty;
        public string ReceivingMemo
        {
            get { return _receivingMemo; }
            set
            {
                _receivingMemo = value;
                OnPropertyChanged("ReceivingMemo");
                AutosavedPropertyChanged("ReceivingMemo");
            }
        }


       
        /// <summary>
        /// Auto-property with no change notification.
        /// </summary>
        public bool IsLockedByAC { get; set; }

        private DateTime? _cancellationDate;
        public DateTime? CancellationDate
        {
            get { return _cancellationDate; }
            set
            {
                _cancellationDate = value;
                OnPropertyChanged("CancellationDate");
            }
        }

        private bool? _ignoreQtyOnOrder;
        public bool? IgnoreQtyOnOrder
        {
            get { return _ignoreQtyOnOrder; }
            set
            {
                _ignoreQtyOnOrder = value;
                OnPropertyChanged("IgnoreQtyOnOrder");
            }
        }
                
        /// <summary>
        /// Vendor, VendorId and VendorName are stored separately; assigning one does not update the
        /// others.
        /// </summary>
        private Vendor _vendor;
        public Vendor Vendor
        {
            get { return _vendor; }
            set
            {
                _vendor = value;
                OnPropertyChanged("Vendor");
            }
        }
        /// <summary>
        /// Unlike most string fields here, this one starts as null rather than an empty string.
        /// </summary>
        private string _zenlaNexStage;
        public string ZenlaNexStage
        {
            get { return _zenlaNexStage; }
            set
            {
                _zenlaNexStage = value;
                OnPropertyChanged("ZenlaNexStage");
            }
        }

        /// <summary>
        /// Starts as the collection created in the constructor; assigning null through the setter
        /// is not prevented.
        /// </summary>
        private ObservableCollection<PurchaseOrderDetail> _purchaseOrderDetails;
        public ObservableCollection<PurchaseOrderDetail> PurchaseOrderDetails
        {
            get
            {
                return _purchaseOrderDetails;
            }
            set
            {
                _purchaseOrderDetails = value;
                OnPropertyChanged("PurchaseOrderDetails");
            }
        }

       
        private bool _IsSelectedForReceiving;
        public bool IsSelectedForReceiving
        {
            get { return _IsSelectedForReceiving; }
            set
            {
                _IsSelectedForReceiving = value;
                OnPropertyChanged("IsSelectedForReceiving");
            }
        }

        private bool _CanUserDelete;
        public bool CanUserDelete 
        {
            get { return _CanUserDelete; }
            set
            {
                _CanUserDelete = value;
                OnPropertyChanged("CanUserDelete");
            }
        }


        /// <summary>
        /// The setter stores the value without raising OnPropertyChanged, so bound views are not
        /// told of changes.
        /// </summary>
        private int _vendorId = 0;
        public int VendorId
        {
            get { return _vendorId; }
            set
            {
                _vendorId = value;
            }
        }

        /// <summary>
        /// No change notification and no default; it stays DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _acquisitionDate;
        public DateTime AcquisitionDate
        {
            get { return _acquisitionDate; }
            set
            {
                _acquisitionDate = value;
            }
        }

        /// <summary>
        /// Stays 0 until a caller assigns an invoice id.
        /// </summary>
        public long VendorInvoiceId
        {
            get;
            set;
        }
        /// <summary>
        /// Is PO Number valid or not
        /// </summary>
        public bool IsPONumberValid
        {
            // Starts true from the constructor.
            get;
            set;
        }
        /// <summary>
        /// Is PO Number for Historic PO
        /// </summary>
        public bool IsHistorical { get; set; }

        /// <summary>
        /// Employee ID
        /// </summary>
        public int EmployeeId { get; set; }

        /// <summary>
        /// Employee UserID(Active Directory)
        /// </summary>
        public string UpdateUserID { get; set; }

        /// <summary>
        /// Employee Name
        /// </summary>
        public string UpdateUserName { get; set; }

        /// <summary>
        /// Vendor Name
        /// </summary>
        public string VendorName { get; set; }      

        /// <summary>
        /// SelectedSpecialorderCustomerId. Used for Special Order
        /// </summary>
        public long SelectedSpecialOrderCustomerId { get; set; }
        #endregion
    }
}
