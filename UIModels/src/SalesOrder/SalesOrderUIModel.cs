/*
 * Holds one sales order for a screen as a binding model. Each setter stores a new value only when
 * it differs from the current one, raises a change notification through the base class's
 * OnPropertyChanged, and for most order fields sets the public IsDirty flag. Read-only properties
 * compute totals, order-kind flags, enabled and visible states, and label wording from the stored
 * fields, and some setters re-notify the derived names they feed. ToUiModel copies a
 * business-layer SalesOrderModel in through those setters and then clears IsDirty. ToModel copies
 * the editable fields back out, and the column indexer combines base validation with an error text
 * for the order number that is set from outside.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;

namespace UIModels.SalesOrder
{
    /// <summary>
    /// Editable and listable form of one sales order. Setters raise change notifications and mark
    /// the order dirty, so a screen can bind to it and know when there are unsaved edits.
    /// </summary>
    public class SalesOrderUIModel : BaseUIModel<long>
    {
        /// <summary>
        /// Plain auto-properties such as this one raise no notification and never set IsDirty.
        /// ToUiModel fills it from model.Id, and ToModel writes it back to Id.
        /// </summary>
        [Display(Name = "Sales Order ID", AutoGenerateField = false)]
        public long SalesOrderID { get; set; }

        /// <summary>
        /// Neither ToUiModel nor ToModel assigns CompanyID or StoreID, so both keep only what a
        /// caller sets directly.
        /// </summary>
        [Display(Name = "Company ID", AutoGenerateField = false)]
        public int CompanyID { get; set; }

        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        /// <summary>
        /// ToUiModel fills this from the business model. As an auto-property, later edits raise no
        /// notification and leave IsDirty alone.
        /// </summary>
        [Display(Name = "Store #", Description = "Store Number")]
        public string StoreNumber { get; set; }

        /// <summary>
        /// The store name shown in listings is read from ShipToTransferAgent.
        /// </summary>
        [Display(Name = "Store Name", Description = "Store Name")]
        public string StoreName
        {
            // The ShipToTransferAgent setter notifies only its own name, so bindings on StoreName
            // get no change event of their own when that text changes.
            get { return ShipToTransferAgent; }
        }

        /// <summary>
        /// Nullable, and copied unchanged by both ToUiModel and ToModel, with no notification or
        /// dirty tracking.
        /// </summary>
        [Display(Name = "TRX #", Description = "Transaction Number")]
        public long? TransactionID { get; set; }

        /// <summary>
        /// The field starts null. If ToUiModel passes a null number it stays null rather than
        /// becoming empty, because the setter's guard compares null with null and skips the
        /// normalizing branch.
        /// </summary>
        private string _salesOrderNumber;
        [Display(Name = "Order #", Description = "Order Number")]
        [ColumnGeneration(AggregateType = "Count")]
        public string SalesOrderNumber
        {
            get => _salesOrderNumber;
            // The comparison uses the raw value, but the stored value is normalized: null or
            // whitespace becomes an empty string, and anything else is trimmed.
            set
            {
                // Example: with 'SO-12' stored, assigning ' SO-12 ' differs in raw form. It stores
                // 'SO-12' again, raises a notification and marks the order dirty, although the
                // visible text is unchanged. Assigning '   ' over null stores an empty string.
                if (value != _salesOrderNumber)
                {
                    _salesOrderNumber = string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
                    // Here the notification fires before IsDirty is set, so a handler that reads
                    // IsDirty during it sees the earlier value. OrderStatus, OrderType and TaxType
                    // set IsDirty before they notify.
                    OnPropertyChanged(() => SalesOrderNumber);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Error text is assigned from outside this class and surfaced through the column indexer
        /// for SalesOrderNumber.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string SalesOrderNumberError { get; set; }

        /// <summary>
        /// The text comes from EnumDescriptionHelper for the current OrderType on every read. The
        /// OrderType setter does not raise a notification under this name.
        /// </summary>
        [Display(Name = "Order Type", Description = "Sales Order Type", AutoGenerateField = true)]
        public string OrderTypeDescription
        {
            get { return EnumDescriptionHelper.GetEnumDescription(OrderType); }
        }

        /// <summary>
        /// Read fresh from OrderStatus on each access. The OrderStatus setter notifies OrderStatus
        /// and IsOpen, but not this description.
        /// </summary>
        [Display(Name = "Sales Order Status", Description = "Sales Order Status", AutoGenerateField = false)]
        public string OrderStatusDescription
        {
            get { return EnumDescriptionHelper.GetEnumDescription(OrderStatus); }
        }

        private SalesOrderEnums.EnumSalesOrderStatus _orderStatus;
        [Display(AutoGenerateField = false)]
        public SalesOrderEnums.EnumSalesOrderStatus OrderStatus
        {
            get => _orderStatus;
            set
            {
                // Enum values compare by their underlying number, so assigning the current status
                // again does nothing at all.
                if (_orderStatus != value)
                {
                    _orderStatus = value;
                    IsDirty = true;
                    OnPropertyChanged(() => OrderStatus);
                    // IsOpen is derived from OrderStatus, so bindings on it are notified here.
                    OnPropertyChanged(() => IsOpen);
                }
            }
        }

        private SalesOrderEnums.EnumSalesOrderType _orderType;
        [Display(AutoGenerateField = false)]
        public SalesOrderEnums.EnumSalesOrderType OrderType
        {
            get => _orderType;
            set
            {
                if (value != _orderType)
                {
                    // IsTransferOut, and the label and visibility properties that read it such as
                    // ShipTabHeader and CustomerNameVisible, are not among the names notified
                    // below. SalesTaxTotal, which depends on IsWebOrder, is not notified either.
                    _orderType = value;
                    IsDirty = true;
                    // IsQuote, IsManualOrder and IsWebOrder are derived from OrderType, so they
                    // are re-notified whenever the type changes.
                    OnPropertyChanged(() => OrderType);
                    OnPropertyChanged(() => IsQuote);
                    OnPropertyChanged(() => IsManualOrder);
                    OnPropertyChanged(() => IsWebOrder);
                }
            }
        }

        /// <summary>
        /// Copied in and out unchanged by both conversions. ToModel passes OrderStatus and
        /// OrderType through EnumParse but assigns this one directly.
        /// </summary>
        private SalesOrderEnums.EnumSalesOrderTaxType _taxType;
        [Display(AutoGenerateField = false)]
        public SalesOrderEnums.EnumSalesOrderTaxType TaxType
        {
            get => _taxType;
            set
            {
                if (value != _taxType)
                {
                    _taxType = value;
                    IsDirty = true;
                    OnPropertyChanged(() => TaxType);
                }
            }
        }

        private int? _paymentTypeId;
        [Display(AutoGenerateField = false)]
        public int? PaymentTypeID
        {
            get => _paymentTypeId;
            set
            {
                // Nullable IDs compare with the lifted != operator. Null to null is no change,
                // while null to a value or a value to null is a change that notifies and marks the
                // order dirty.
                if (value != _paymentTypeId)
                {
                    _paymentTypeId = value;
                    OnPropertyChanged(() => PaymentTypeID);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// An auto-property, so unlike PaymentTypeID beside it, a change here neither notifies nor
        /// marks the order dirty.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int? MembershipID { get; set; }

        private DateTime? _completedDateTime;
        /// <summary>
        /// The format string hides the time only when the value is displayed. The stored value
        /// keeps the full DateTime, and ToModel passes it on unchanged.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        [Display(Name = "Order Closed Date", Description = "Date the Sales Order was Closed")]
        public DateTime? CompletedDateTime
        {
            get => _completedDateTime;
            set
            {
                if (value != _completedDateTime)
                {
                    _completedDateTime = value;
                    OnPropertyChanged(() => CompletedDateTime);
                    IsDirty = true;
                }
            }
        }

        private int? _customerId;
        [Display(AutoGenerateField = false)]
        public int? CustomerID
        {
            get => _customerId;
            set
            {
                if (value != _customerId)
                {
                    _customerId = value;
                    OnPropertyChanged(() => CustomerID);
                    IsDirty = true;
                }

                // Runs on every assignment, changed or not, because it sits outside the guard. A
                // value turns CustomerEnabled on and null turns it off. CustomerEnabled's own
                // setter notifies only on a real change and never sets IsDirty.
                CustomerEnabled = value.HasValue;
            }
        }

        private string _customerLastName;
        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string CustomerLastName
        {
            get => _customerLastName;
            set
            {
                // Strings compare by content with !=, so assigning an equal text held in another
                // instance causes no notification and no dirty mark.
                if (value != _customerLastName)
                {
                    _customerLastName = value;
                    OnPropertyChanged(() => CustomerLastName);
                    IsDirty = true;
                }
            }
        }

        private string _customerFirstName;
        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string CustomerFirstName
        {
            get => _customerFirstName;
            set
            {
                if (value != _customerFirstName)
                {
                    _customerFirstName = value;
                    OnPropertyChanged(() => CustomerFirstName);
                    IsDirty = true;
                }
            }
        }

        private string _customerMiddleName;
        [Display(AutoGenerateField = false)]
        public string CustomerMiddleName
        {
            get => _customerMiddleName;
            set
            {
                if (value != _customerMiddleName)
                {
                    _customerMiddleName = value;
                    OnPropertyChanged(() => CustomerMiddleName);
                    IsDirty = true;
                }
            }
        }

        private string _customerEmailAddr;
        [Display(AutoGenerateField = false)]
        public string CustomerEmailAddr
        {
            get => _customerEmailAddr;
            set
            {
                if (value != _customerEmailAddr)
                {
                    _customerEmailAddr = value;
                    OnPropertyChanged(() => CustomerEmailAddr);
                    IsDirty = true;
                }
            }
        }

        private string _customerPhoneNumber;
        [Display(AutoGenerateField = false)]
        public string CustomerPhoneNumber
        {
            get => _customerPhoneNumber;
            set
            {
                if (value != _customerPhoneNumber)
                {
                    _customerPhoneNumber = value;
                    OnPropertyChanged(() => CustomerPhoneNumber);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// ClearBillToEnabled reads this ID, but this setter notifies only BillToCustomerID.
        /// Bindings on ClearBillToEnabled get no event of their own.
        /// </summary>
        private int? _billToCustomerId;
        [Display(AutoGenerateField = false)]
        public int? BillToCustomerID
        {
            get => _billToCustomerId;
            set
            {
                if (value != _billToCustomerId)
                {
                    _billToCustomerId = value;
                    OnPropertyChanged(() => BillToCustomerID);
                    IsDirty = true;
                }
            }
        }

        private string _billToLastName;
        [Display(Name = "Bill To Last Name", Description = "Bill To Last Name")]
        public string BillToLastName
        {
            get => _billToLastName;
            set
            {
                if (value != _billToLastName)
                {
                    _billToLastName = value;
                    OnPropertyChanged(() => BillToLastName);
                    IsDirty = true;
                }
            }
        }

        private string _billToFirstName;
        [Display(Name = "Bill To First Name")]
        public string BillToFirstName
        {
            get => _billToFirstName;
            set
            {
                if (value != _billToFirstName)
                {
                    _billToFirstName = value;
                    OnPropertyChanged(() => BillToFirstName);
                    IsDirty = true;
                }
            }
        }

        private string _billToMiddleName;
        [Display(Name = "Bill To Middle Name", AutoGenerateField = false)]
        public string BillToMiddleName
        {
            get => _billToMiddleName;
            set
            {
                if (value != _billToMiddleName)
                {
                    _billToMiddleName = value;
                    OnPropertyChanged(() => BillToMiddleName);
                    IsDirty = true;
                }
            }
        }

        private string _billToAddr1;
        [Display(Name = "Bill To Address1", AutoGenerateField = false)]
        public string BillToAddr1
        {
            get => _billToAddr1;
            set
            {
                if (value != _billToAddr1)
                {
                    _billToAddr1 = value;
                    OnPropertyChanged(() => BillToAddr1);
                    IsDirty = true;
                }
            }
        }

        private string _billToAddr2;
        [Display(Name = "Bill To Address 2", AutoGenerateField = false)]
        public string BillToAddr2
        {
            get => _billToAddr2;
            set
            {
                if (value != _billToAddr2)
                {
                    _billToAddr2 = value;
                    OnPropertyChanged(() => BillToAddr2);
                    IsDirty = true;
                }
            }
        }

        private string _billToAddrCity;
        [Display(Name = "Bill To City", AutoGenerateField = false)]
        public string BillToAddrCity
        {
            get => _billToAddrCity;
            set
            {
                if (value != _billToAddrCity)
                {
                    _billToAddrCity = value;
                    OnPropertyChanged(() => BillToAddrCity);
                    IsDirty = true;
                }
            }
        }

        private string _billToAddrState;
        [Display(Name = "Bill To State", AutoGenerateField = false)]
        public string BillToAddrState
        {
            get => _billToAddrState;
            set
            {
                if (value != _billToAddrState)
                {
                    _billToAddrState = value;
                    OnPropertyChanged(() => BillToAddrState);
                    IsDirty = true;
                }
            }
        }

        private string _billToAddrCountry;
        [Display(Name = "Bill To Country", AutoGenerateField = false)]
        public string BillToAddrCountry
        {
            get => _billToAddrCountry;
            set
            {
                // The comparison uses the normalized form. Once 'us ' is stored as 'US', a later
                // 'US' or ' us' counts as no change. ToUpper follows the current culture, and a
                // null value stays null rather than becoming empty.
                if (value?.ToUpper().Trim() != _billToAddrCountry)
                {
                    _billToAddrCountry = value?.ToUpper().Trim();
                    OnPropertyChanged(() => BillToAddrCountry);
                    IsDirty = true;
                }
            }
        }

        private string _billToAddrZip;
        [Display(Name = "Bill To Zip", AutoGenerateField = false)]
        public string BillToAddrZip
        {
            get => _billToAddrZip;
            set
            {
                if (value != _billToAddrZip)
                {
                    _billToAddrZip = value;
                    OnPropertyChanged(() => BillToAddrZip);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// TaxExemptTypeEnabled reads this value, but only BillToTaxID is notified here.
        /// </summary>
        private string _billToTaxId;
        [Display(Name = "Bill To Tax ID", AutoGenerateField = false)]
        public string BillToTaxID
        {
            get => _billToTaxId;
            set
            {
                if (value != _billToTaxId)
                {
                    _billToTaxId = value;
                    OnPropertyChanged(() => BillToTaxID);
                    IsDirty = true;
                }
            }
        }

        private string _billToEmailAddr;
        [Display(Name = "Bill To Email", AutoGenerateField = false)]
        public string BillToEmailAddr
        {
            get => _billToEmailAddr;
            set
            {
                if (value != _billToEmailAddr)
                {
                    _billToEmailAddr = value;
                    OnPropertyChanged(() => BillToEmailAddr);
                    IsDirty = true;
                }
            }
        }

        private string _billToPhoneNumber;
        [Display(Name = "Bill To Phone Number", AutoGenerateField = false)]
        public string BillToPhoneNumber
        {
            get => _billToPhoneNumber;
            set
            {
                if (value != _billToPhoneNumber)
                {
                    _billToPhoneNumber = value;
                    OnPropertyChanged(() => BillToPhoneNumber);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// CustomerNameVisible reads this ID together with IsTransferOut. The setter notifies only
        /// ShipToCustomerID.
        /// </summary>
        private int? _shipToCustomerId;
        [Display(AutoGenerateField = false)]
        public int? ShipToCustomerID
        {
            get => _shipToCustomerId;
            set
            {
                if (value != _shipToCustomerId)
                {
                    _shipToCustomerId = value;
                    OnPropertyChanged(() => ShipToCustomerID);
                    IsDirty = true;
                }
            }
        }

        private string _shipToLastName;
        [Display(Name = "Ship To Last Name", Description = "Ship To Last Name")]
        public string ShipToLastName
        {
            get => _shipToLastName;
            set
            {
                if (value != _shipToLastName)
                {
                    _shipToLastName = value;
                    OnPropertyChanged(() => ShipToLastName);
                    IsDirty = true;
                }
            }
        }

        private string _shipToMiddleName;
        [Display(Name = "Ship To Middle Name", AutoGenerateField = false)]
        public string ShipToMiddleName
        {
            get => _shipToMiddleName;
            set
            {
                if (value != _shipToMiddleName)
                {
                    _shipToMiddleName = value;
                    OnPropertyChanged(() => ShipToMiddleName);
                    IsDirty = true;
                }
            }
        }

        private string _shipToFirstName;
        [Display(Name = "Ship To First Name")]
        public string ShipToFirstName
        {
            get => _shipToFirstName;
            set
            {
                if (value != _shipToFirstName)
                {
                    _shipToFirstName = value;
                    OnPropertyChanged(() => ShipToFirstName);
                    IsDirty = true;
                }
            }
        }

        private string _shipToAddr1;
        [Display(Name = "Ship To Address 1", AutoGenerateField = false)]
        public string ShipToAddr1
        {
            get => _shipToAddr1;
            set
            {
                if (value != _shipToAddr1)
                {
                    _shipToAddr1 = value;
                    OnPropertyChanged(() => ShipToAddr1);
                    IsDirty = true;
                }
            }
        }

        private string _shipToAddr2;
        [Display(Name = "Ship To Address 2", AutoGenerateField = false)]
        public string ShipToAddr2
        {
            get => _shipToAddr2;
            set
            {
                if (value != _shipToAddr2)
                {
                    _shipToAddr2 = value;
                    OnPropertyChanged(() => ShipToAddr2);
                    IsDirty = true;
                }
            }
        }

        private string _shipToAddrCity;
        [Display(Name = "Ship To City", AutoGenerateField = false)]
        public string ShipToAddrCity
        {
            get => _shipToAddrCity;
            set
            {
                if (value != _shipToAddrCity)
                {
                    _shipToAddrCity = value;
                    OnPropertyChanged(() => ShipToAddrCity);
                    IsDirty = true;
                }
            }
        }

        private string _shipToAddrState;
        [Display(Name = "Ship To State", AutoGenerateField = false)]
        public string ShipToAddrState
        {
            get => _shipToAddrState;
            set
            {
                if (value != _shipToAddrState)
                {
                    _shipToAddrState = value;
                    OnPropertyChanged(() => ShipToAddrState);
                    IsDirty = true;
                }
            }
        }

        private string _shipToAddrCountry;
        [Display(Name = "Ship To Country", AutoGenerateField = false)]
        public string ShipToAddrCountry
        {
            get => _shipToAddrCountry;
            set
            {
                // Normalized the same way as BillToAddrCountry. The value is trimmed and
                // upper-cased by the current culture, compared after normalizing, and a null is
                // kept as null.
                if (value?.ToUpper().Trim() != _shipToAddrCountry)
                {
                    _shipToAddrCountry = value?.ToUpper().Trim();
                    OnPropertyChanged(() => ShipToAddrCountry);
                    IsDirty = true;
                }
            }
        }

        private string _shipToAddrZip;
        [Display(Name = "Ship To Zip", AutoGenerateField = false)]
        public string ShipToAddrZip
        {
            get => _shipToAddrZip;
            set
            {
                if (value != _shipToAddrZip)
                {
                    _shipToAddrZip = value;
                    OnPropertyChanged(() => ShipToAddrZip);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// TransferAgentVisible reads this ID along with ShipToTransferAgent and ShipToFFL. None of
        /// the three setters notifies it.
        /// </summary>
        private int? _shipToTransferAgentId;
        [Display(AutoGenerateField = false)]
        public int? ShipToTransferAgentID
        {
            get => _shipToTransferAgentId;
            set
            {
                if (value != _shipToTransferAgentId)
                {
                    _shipToTransferAgentId = value;
                    OnPropertyChanged(() => ShipToTransferAgentID);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Besides its own binding, this text is what StoreName returns in listings.
        /// </summary>
        private string _shipToTransferAgent;
        [Display(Name = "Ship To Transfer Agent", AutoGenerateField = false)]
        public string ShipToTransferAgent
        {
            get => _shipToTransferAgent;
            set
            {
                if (value != _shipToTransferAgent)
                {
                    _shipToTransferAgent = value;
                    OnPropertyChanged(() => ShipToTransferAgent);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Counted by TransferAgentVisible whenever it is non-empty, even when it holds only
        /// spaces.
        /// </summary>
        private string _shipToFfl;
        [Display(Name = "Ship To FFL", AutoGenerateField = false)]
        public string ShipToFFL
        {
            get => _shipToFfl;
            set
            {
                if (value != _shipToFfl)
                {
                    _shipToFfl = value;
                    OnPropertyChanged(() => ShipToFFL);
                    IsDirty = true;
                }
            }
        }

        private string _shipToEmailAddr;
        [Display(Name = "Ship To Email", AutoGenerateField = false)]
        public string ShipToEmailAddr
        {
            get => _shipToEmailAddr;
            set
            {
                if (value != _shipToEmailAddr)
                {
                    _shipToEmailAddr = value;
                    OnPropertyChanged(() => ShipToEmailAddr);
                    IsDirty = true;
                }
            }
        }

        private string _shipToPhoneNumber;
        [Display(Name = "Ship To Phone Number", AutoGenerateField = false)]
        public string ShipToPhoneNumber
        {
            get => _shipToPhoneNumber;
            set
            {
                if (value != _shipToPhoneNumber)
                {
                    _shipToPhoneNumber = value;
                    OnPropertyChanged(() => ShipToPhoneNumber);
                    IsDirty = true;
                }
            }
        }

        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        [Display(Name = "Order Date", Description = "Order Date")]
        public DateTime DisplayOrderDate
        {
            // Drops the time of day so the order-date column shows and groups by calendar day
            // only.
            get { return SalesOrderDate.Date; }
        }

        /// <summary>
        /// DisplayOrderDate is built from this value, but only SalesOrderDate is notified here. The
        /// stored value keeps its time of day, and ToModel passes it on unchanged.
        /// </summary>
        private DateTime _salesOrderDate;
        [Display(AutoGenerateField = false)]
        public DateTime SalesOrderDate
        {
            get => _salesOrderDate;
            set
            {
                if (value != _salesOrderDate)
                {
                    _salesOrderDate = value;
                    OnPropertyChanged(() => SalesOrderDate);
                    IsDirty = true;
                }
            }
        }

        private DateTime? _shipDate;
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        [Display(Name = "Ship Date", Description = "Ship Date")]
        public DateTime? ShipDate
        {
            get => _shipDate;
            set
            {
                // Nullable dates compare with lifted !=. Clearing a set ship date to null counts
                // as a change and marks the order dirty.
                if (value != _shipDate)
                {
                    _shipDate = value;
                    OnPropertyChanged(() => ShipDate);
                    IsDirty = true;
                }
            }
        }

        private string _trackingNumber;
        [Display(Name = "Tracking #", Description = "Tracking #")]
        public string TrackingNumber
        {
            get => _trackingNumber;
            set
            {
                if (value != _trackingNumber)
                {
                    _trackingNumber = value;
                    OnPropertyChanged(() => TrackingNumber);
                    IsDirty = true;
                }
            }
        }

        private string _shipVia;
        [Display(Name = "Ship Via", Description = "Ship Via")]
        public string ShipVia
        {
            get => _shipVia;
            set
            {
                if (value != _shipVia)
                {
                    _shipVia = value;
                    OnPropertyChanged(() => ShipVia);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Changing this total re-notifies SalesTotal but does not set IsDirty.
        /// </summary>
        private decimal _productTotal;
        [Display(Name = "Ext Sale Price", Description = "Extended Sale Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal ProductTotal
        {
            get { return _productTotal; }
            set
            {
                // SalesTaxTotal does not read ProductTotal, so only ProductTotal and SalesTotal
                // need notifying here.
                if (value != _productTotal)
                {
                    _productTotal = value;
                    OnPropertyChanged(() => ProductTotal);
                    OnPropertyChanged(() => SalesTotal);
                }
            }
        }

        /// <summary>
        /// For web orders this value feeds SalesTaxTotal directly, with null read as 0. That is why
        /// TotalTax, SalesTotal and SalesTaxTotal are all notified below.
        /// </summary>
        private decimal? _totalTax;
        [Display(Name = "Tax Amount", AutoGenerateField = false)]
        public decimal? TotalTax
        {
            get => _totalTax;
            set
            {
                if (value != _totalTax)
                {
                    _totalTax = value;
                    OnPropertyChanged(() => TotalTax);
                    OnPropertyChanged(() => SalesTotal);
                    OnPropertyChanged(() => SalesTaxTotal);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Computed only. TotalTax and ProductTaxTotal raise its change notification. OrderType
        /// does not, so a type change alone does not re-notify this value.
        /// </summary>
        [Display(Name = "Tax Amount", Description = "Tax Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal SalesTaxTotal
        {
            // Web orders take tax from the stored TotalTax, and a null TotalTax counts as 0. All
            // other order types use the per-product ProductTaxTotal.
            get { return !IsWebOrder ? ProductTaxTotal : TotalTax ?? 0M; }
        }

        /// <summary>
        /// A null freight is stored as null here, and only inside SalesTotal is it read as 0.
        /// </summary>
        private decimal? _shippingCost;
        [Display(Name = "Freight", Description = "Freight")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? ShippingCost
        {
            get { return _shippingCost; }
            set
            {
                if (value != _shippingCost)
                {
                    _shippingCost = value;
                    OnPropertyChanged(() => ShippingCost);
                    OnPropertyChanged(() => SalesTotal);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Computed only. Setters of ProductTotal, TotalTax, ShippingCost and ProductTaxTotal raise
        /// its change notification, so any new input to this sum must do the same.
        /// </summary>
        [Display(Name = "Sales Total", Description = "Sales Total w/ Tax")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal SalesTotal
        {
            // Tax, freight and products are added, and a null freight counts as 0. For example,
            // product 100.00, tax 8.25 and no freight give 108.25.
            get { return SalesTaxTotal + (ShippingCost ?? 0M) + ProductTotal; }
        }

        /// <summary>
        /// Like ProductTotal, this value re-notifies the derived totals but does not mark the order
        /// dirty.
        /// </summary>
        private decimal _productTaxTotal;
        /// <summary>
        /// Used as the tax amount for every order type except web orders, as chosen in
        /// SalesTaxTotal.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal ProductTaxTotal
        {
            get => _productTaxTotal;
            set
            {
                if (value != _productTaxTotal)
                {
                    _productTaxTotal = value;
                    OnPropertyChanged(() => ProductTaxTotal);
                    OnPropertyChanged(() => SalesTaxTotal);
                    OnPropertyChanged(() => SalesTotal);
                }
            }
        }

        private string _notes;
        [Display(Name = "Notes", AutoGenerateField = false)]
        public string Notes
        {
            get => _notes;
            set
            {
                if (value != _notes)
                {
                    _notes = value;
                    OnPropertyChanged(() => Notes);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The update audit fields are plain auto-properties. Neither ToUiModel nor ToModel sets
        /// them.
        /// </summary>
        [Display(Name = "Update User ID", AutoGenerateField = false)]
        public int UpdateUserID { get; set; }

        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        [Display(Name = "Update Date Time", AutoGenerateField = false)]
        public DateTime UpdateDateTime { get; set; }

        [Display(Name = "Update Machine Name", AutoGenerateField = false)]
        public string UpdateMachineName { get; set; }

        /// <summary>
        /// Overrides Active with its own backing field, so a change notifies and marks the order
        /// dirty like the other order fields. The base member is not called from here.
        /// </summary>
        private bool _active;
        [Display(Name = "Active", AutoGenerateField = false)]
        public override bool Active
        {
            get => _active;
            set
            {
                if (value != _active)
                {
                    _active = value;
                    OnPropertyChanged(() => Active);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// An auto-property, so replacing the employee raises no notification for EmployeeName,
        /// which is built from it. EmployeeID is stored separately, and neither property updates
        /// the other.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public EmployeeUIModel SelectedEmployee { get; set; }

        [Display(Name = "Employee", Description = "Employee Name")]
        public string EmployeeName
        {
            // Example: LastName 'Last' and FirstName 'First' give 'Last, First'. A null
            // SelectedEmployee or a null FirstName gives an empty string. An empty FirstName still
            // passes the null check and gives 'Last, '.
            get
            {
                // Both last and first name must be non-null. Otherwise an empty string is shown
                // rather than a partial name.
                return SelectedEmployee?.LastName != null && SelectedEmployee.FirstName != null
                    ? $"{SelectedEmployee.LastName}, {SelectedEmployee.FirstName}"
                    : "";
            }
        }

        /// <summary>
        /// Held as long? here. ToModel casts it to int? when building the business model.
        /// </summary>
        private long? _employeeId;
        [Display(AutoGenerateField = false)]
        public long? EmployeeID
        {
            get => _employeeId;
            set
            {
                if (value != _employeeId)
                {
                    _employeeId = value;
                    OnPropertyChanged(() => EmployeeID);
                    IsDirty = true;
                }
            }
        }

        private string _customerPo;
        [Display(AutoGenerateField = false)]
        public string CustomerPO
        {
            get => _customerPo;
            set
            {
                if (value != _customerPo)
                {
                    _customerPo = value;
                    OnPropertyChanged(() => CustomerPO);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// A public field rather than a property, so it raises no change notification.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsDirty;

        /// <summary>
        /// Builds a screen model from a business-layer order. Every setter in the initializer
        /// raises change notifications and sets IsDirty, so IsDirty is cleared at the end.
        /// </summary>
        public static SalesOrderUIModel ToUiModel(SalesOrderModel model)
        {
            // model must be non-null, since its members are read directly in the initializer.
            // Setters run in the listed order, each comparing against the new object's default
            // field values. A source value equal to that default, such as null, 0, false or the
            // zero enum, raises no notification for its property. The CustomerID setter also sets
            // CustomerEnabled from whether an ID is present.
            var orderModel = new SalesOrderUIModel
            {
                SalesOrderID = model.Id,
                SalesOrderNumber = model.SalesOrderNumber,
                SalesOrderDate = model.SalesOrderDate,
                CustomerID = model.CustomerID,
                CustomerFirstName = model.CustomerFirstName,
                CustomerMiddleName = model.CustomerMiddleName,
                CustomerLastName = model.CustomerLastName,
                CustomerEmailAddr = model.CustomerEmailAddr,
                CustomerPhoneNumber = model.CustomerPhoneNumber,
                BillToCustomerID = model.BillToCustomerID,
                BillToFirstName = model.BillToFirstName,
                BillToMiddleName = model.BillToMiddleName,
                BillToLastName = model.BillToLastName,
                BillToAddr1 = model.BillToAddr1,
                BillToAddr2 = model.BillToAddr2,
                BillToAddrCity = model.BillToAddrCity,
                BillToAddrState = model.BillToAddrState,
                BillToAddrCountry = model.BillToAddrCountry,
                BillToAddrZip = model.BillToAddrZip,
                BillToTaxID = model.BillToTaxID,
                BillToEmailAddr = model.BillToEmailAddr,
                BillToPhoneNumber = model.BillToPhoneNumber,
                ShipToCustomerID = model.ShipToCustomerID,
                ShipToFirstName = model.ShipToFirstName,
                ShipToMiddleName = model.ShipToMiddleName,
                ShipToLastName = model.ShipToLastName,
                ShipToAddr1 = model.ShipToAddr1,
                ShipToAddr2 = model.ShipToAddr2,
                ShipToAddrCity = model.ShipToAddrCity,
                ShipToAddrState = model.ShipToAddrState,
                ShipToAddrCountry = model.ShipToAddrCountry,
                ShipToAddrZip = model.ShipToAddrZip,
                ShipToTransferAgentID = model.ShipToTransferAgentID,
                ShipToTransferAgent = model.ShipToTransferAgent,
                ShipToFFL = model.ShipToFFL,
                ShipToEmailAddr = model.ShipToEmailAddr,
                ShipToPhoneNumber = model.ShipToPhoneNumber,
                ShipDate = model.ShipDate,
                TrackingNumber = model.TrackingNumber,
                ShipVia = model.ShipVia,
                ShippingCost = model.ShippingCost,
                TotalTax = model.TotalTax,
                Notes = model.Notes,
                OrderStatus = model.OrderStatus,
                OrderType = model.OrderType,
                CompletedDateTime = model.CompletedDateTime,
                Active = model.Active,
                EmployeeID = model.EmployeeID ?? (long?)null,
                SelectedEmployee = EmployeeUIModel.ToUIModel(model.Employee),
                CustomerPO = model.CustomerPO,
                TaxType = model.TaxType,
                ProductTotal = model.ProductTotal,
                ProductTaxTotal = model.ProductTaxTotal,
                PaymentTypeID = model.PaymentTypeID,
                MembershipID = model.MembershipID,
                LockedBy = model.LockedBy,
                LockTime = model.LockTime,
                LockKey = model.LockKey,
                TransactionID = model.TransactionID,
                StoreNumber = model.StoreNumber,
                Prepaid = model.Prepaid
            };

            // The initializer above set IsDirty through almost every setter. Clearing it here
            // makes a freshly loaded order start clean. Any assignment moved after this line would
            // mark the order dirty again.
            orderModel.IsDirty = false;

            // The returned object has IsDirty false, and derived values such as SalesTotal read
            // the fields just assigned.
            return orderModel;
        }

        /// <summary>
        /// Builds the business-layer order from this screen model. Only the fields listed here are
        /// written back. ProductTotal, ProductTaxTotal, StoreNumber, CompanyID, StoreID and the
        /// lock fields are not copied.
        /// </summary>
        public static SalesOrderModel ToModel(SalesOrderUIModel model)
        {
            // model must be non-null. IsDirty is not checked, so every listed field is copied
            // whether or not anything was edited. SalesOrderNumber arrives already trimmed by its
            // setter, and both country fields arrive trimmed and upper-cased. OrderStatus and
            // OrderType go through EnumParse, and EmployeeID is cast to int?.
            return new SalesOrderModel
            {
                Id = model.SalesOrderID,
                SalesOrderNumber = model.SalesOrderNumber,
                SalesOrderDate = model.SalesOrderDate,
                CustomerID = model.CustomerID,
                CustomerFirstName = model.CustomerFirstName,
                CustomerMiddleName = model.CustomerMiddleName,
                CustomerLastName = model.CustomerLastName,
                CustomerEmailAddr = model.CustomerEmailAddr,
                CustomerPhoneNumber = model.CustomerPhoneNumber,
                BillToCustomerID = model.BillToCustomerID,
                BillToFirstName = model.BillToFirstName,
                BillToMiddleName = model.BillToMiddleName,
                BillToLastName = model.BillToLastName,
                BillToAddr1 = model.BillToAddr1,
                BillToAddr2 = model.BillToAddr2,
                BillToAddrCity = model.BillToAddrCity,
                BillToAddrState = model.BillToAddrState,
                BillToAddrCountry = model.BillToAddrCountry,
                BillToAddrZip = model.BillToAddrZip,
                BillToTaxID = model.BillToTaxID,
                BillToEmailAddr = model.BillToEmailAddr,
                BillToPhoneNumber = model.BillToPhoneNumber,
                ShipToCustomerID = model.ShipToCustomerID,
                ShipToFirstName = model.ShipToFirstName,
                ShipToMiddleName = model.ShipToMiddleName,
                ShipToLastName = model.ShipToLastName,
                ShipToAddr1 = model.ShipToAddr1,
                ShipToAddr2 = model.ShipToAddr2,
                ShipToAddrCity = model.ShipToAddrCity,
                ShipToAddrState = model.ShipToAddrState,
                ShipToAddrCountry = model.ShipToAddrCountry,
                ShipToAddrZip = model.ShipToAddrZip,
                ShipToTransferAgentID = model.ShipToTransferAgentID,
                ShipToTransferAgent = model.ShipToTransferAgent,
                ShipToFFL = model.ShipToFFL,
                ShipToEmailAddr = model.ShipToEmailAddr,
                ShipToPhoneNumber = model.ShipToPhoneNumber,
                ShipDate = model.ShipDate,
                TrackingNumber = model.TrackingNumber,
                ShipVia = model.ShipVia,
                ShippingCost = model.ShippingCost,
                TotalTax = model.TotalTax,
                Notes = model.Notes,
                OrderStatus = model.OrderStatus.EnumParse<SalesOrderEnums.EnumSalesOrderStatus>(),
                OrderType = model.OrderType.EnumParse<SalesOrderEnums.EnumSalesOrderType>(),
                CompletedDateTime = model.CompletedDateTime,
                Active = model.Active,
                EmployeeID = (int?)model.EmployeeID ?? null,
                CustomerPO = model.CustomerPO,
                TaxType = model.TaxType,
                PaymentTypeID = model.PaymentTypeID,
                MembershipID = model.MembershipID,
                TransactionID = model.TransactionID,
                Prepaid = model.Prepaid,
            };
        }

        /// <summary>
        /// Transfer-out orders count as manual orders as well.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsManualOrder => OrderType == SalesOrderEnums.EnumSalesOrderType.ManualOrder || IsTransferOut;

        /// <summary>
        /// The order-kind flags below read OrderType or OrderStatus on each access and hold no
        /// state of their own.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsQuote => OrderType == SalesOrderEnums.EnumSalesOrderType.Quote;

        /// <summary>
        /// Besides the display flags, this choice decides whether SalesTaxTotal uses TotalTax or
        /// ProductTaxTotal.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsWebOrder => OrderType == SalesOrderEnums.EnumSalesOrderType.WebOrder;

        /// <summary>
        /// Several labels and visibility rules read this flag, but the OrderType setter does not
        /// notify it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsTransferOut => OrderType == SalesOrderEnums.EnumSalesOrderType.TransferOut;

        /// <summary>
        /// True only for a transfer out whose status is Closed. An open transfer out, or a closed
        /// order of any other type, gives false.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsTransferOutHistory => IsTransferOut && OrderStatus == SalesOrderEnums.EnumSalesOrderStatus.Closed;

        /// <summary>
        /// The OrderStatus setter notifies this flag, so bindings on IsOpen follow status changes.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsOpen => OrderStatus == SalesOrderEnums.EnumSalesOrderStatus.Open;

        /// <summary>
        /// Only open orders that are not transfers out can be viewed as quotes.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool CanViewQuote => IsTransferOut == false && IsOpen;

        /// <summary>
        /// Transfers out can always show a packing list. Other orders can show one only when they
        /// are open.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool CanViewPackingList => IsTransferOut || CanViewQuote;

        private bool _customerEnabled;
        [Display(AutoGenerateField = false)]
        public bool CustomerEnabled
        {
            get => _customerEnabled;
            set
            {
                // Set on every CustomerID assignment, so this guard is what keeps repeated
                // assignments from raising duplicate notifications. It never touches IsDirty.
                if (value != _customerEnabled)
                {
                    _customerEnabled = value;
                    OnPropertyChanged(() => CustomerEnabled);
                }
            }
        }

        /// <summary>
        /// ToUiModel sets LockedBy, LockTime and LockKey from the business model. Only LockedBy
        /// notifies the screen.
        /// </summary>
        private string _lockedBy;
        [Display(AutoGenerateField = false)]
        public string LockedBy
        {
            get => _lockedBy;
            // Lock owner changes notify the screen but do not mark the order dirty.
            set { if (_lockedBy != value) { _lockedBy = value; OnPropertyChanged(() => LockedBy); } }
        }

        private string _lockKey;
        [Display(AutoGenerateField = false)]
        public string LockKey
        {
            get => _lockKey;
            // LockKey and LockTime are stored silently, with no notification and no dirty flag.
            set { _lockKey = value; }
        }

        /// <summary>
        /// Stored silently like LockKey, so bindings on LockTime see a new value only when they
        /// read again for another reason.
        /// </summary>
        private DateTime? _lockTime;
        [Display(AutoGenerateField = false)]
        public DateTime? LockTime
        {
            get => _lockTime;
            set { _lockTime = value; }
        }

        /// <summary>
        /// Example: a BillToTaxID of '   ' gives false, while 'A1' gives true. The BillToTaxID
        /// setter does not notify this property.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool TaxExemptTypeEnabled
        {
            get
            {
                // Tax-exempt options apply only once a bill-to tax ID with non-blank text is
                // present.
                return !string.IsNullOrWhiteSpace(this.BillToTaxID);
            }
        }

        /// <summary>
        /// Enabled only while a bill-to customer ID is set. Bill-to names or addresses typed in
        /// without an ID leave it false.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool ClearBillToEnabled
        {
            get
            {
                return this.BillToCustomerID.HasValue;
            }
        }

        /// <summary>
        /// Always true, so its use inside CustomerNameVisible never changes that result.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool ClearShipToEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Example: ShipToFFL of ' ' shows the section, because IsNullOrEmpty treats a space as
        /// text. TaxExemptTypeEnabled uses IsNullOrWhiteSpace and would treat the same space as
        /// blank.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool TransferAgentVisible
        {
            get
            {
                // Shown if any transfer-agent detail is set: the ID, the name, or the FFL text.
                return this.ShipToTransferAgentID.HasValue
                    || !string.IsNullOrEmpty(this.ShipToTransferAgent)
                    || !string.IsNullOrEmpty(this.ShipToFFL);
            }
        }

        /// <summary>
        /// True only for an order that is not a transfer out and has a ship-to customer ID. The
        /// ClearShipToEnabled term is always true.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool CustomerNameVisible
        {
            get
            {
                // Hidden for transfers out, whose ship-to side is a store rather than a customer.
                return !IsTransferOut && this.ShipToCustomerID.HasValue && this.ClearShipToEnabled;
            }
        }

        /// <summary>
        /// Transfers out ship to a store, so several labels below switch wording on IsTransferOut.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string ShipTabHeader
        {
            // Re-read on each access. Because the OrderType setter does not notify this name, a
            // bound header updates only when the binding reads again.
            get
            {
                return IsTransferOut ? "Store" : "Ship To";
            }
        }

        /// <summary>
        /// Follows the same transfer-out switch as ShipTabHeader, and is not notified by the
        /// OrderType setter either.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string VendorButtonText
        {
            get
            {
                return IsTransferOut ? "Store" : "Transfer Agent";
            }
        }

        /// <summary>
        /// Follows the same transfer-out switch, so its wording matches ShipTabHeader for the same
        /// order.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string ClearShipToButtonText
        {
            get
            {
                return IsTransferOut ? "Clear Store" : "Clear Ship To";
            }
        }

        /// <summary>
        /// Both texts end with a space, which is kept in the returned label.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string CustomerPoLabelText
        {
            get
            {
                return IsTransferOut ? "Memo " : "Customer PO # ";
            }
        }

        /// <summary>
        /// Validation errors from the base class take priority. Only when the base reports nothing
        /// is the externally set SalesOrderNumberError returned for that column, and other columns
        /// return null.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                // The base indexer runs first. A non-empty message from it is returned as is, and
                // SalesOrderNumberError is then not consulted.
                var result = base[columnName];
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
                // nameof ties this case to the property name, so renaming SalesOrderNumber keeps
                // the match intact.
                switch (columnName)
                {
                    case nameof(SalesOrderNumber):
                        // May be null or empty, in which case no error is reported for the order
                        // number.
                        result = SalesOrderNumberError; break;
                    default:
                        // Every other column returns null once the base indexer has reported
                        // nothing.
                        result = null; break;
                }
                return result;
            }
        }
        /// <summary>
        /// An auto-property copied both ways by ToUiModel and ToModel. Changes raise no
        /// notification and leave IsDirty alone.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool Prepaid { get; set; }
    }
}
