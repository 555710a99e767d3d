/*
 * Holds one sales order row as an Entity Framework entity that raises PropertyChanged on every
 * property set, so bound views see each edit. Clone and CreateBackOrder build new, unsaved orders
 * from selected fields of this one. ConvertToModel and ConvertToEntity map to and from
 * SalesOrderModel, and ConvertToModel also derives product and tax totals from the detail lines
 * and a store number from the Vendor navigation. SalesOrderTaxRates narrows the linked tax types
 * down to the rates valid right now. The IDataErrorInfo members report validation messages, and
 * IsValid folds them into one flag. A navigation collection that was never set reads as an empty
 * set, so values derived from it come out as zero or empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FenveNor.Services.Core;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using Axis.Shared.Common.Helpers;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// ICloneable is met by Clone, IDataErrorInfo by the string indexer and Error, and
    /// INotifyPropertyChanged by the event that every setter raises through OnPropertyChanged.
    /// </summary>
    public class SalesOrder : DataLayerBase, INotifyPropertyChanged, ICloneable, IDataErrorInfo, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        #region Backing Fields

        /// <summary>
        /// Entity key. Clone and CreateBackOrder do not copy it, so their copies start with the
        /// default value of long.
        /// </summary>
        private long _SalesOrderID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// String backing fields start non-null, so a fresh instance never reads null.
        /// ConvertToEntity can still assign whatever the model holds, null included.
        /// </summary>
        private string _SalesOrderNumber = string.Empty;
        private DateTime _SalesOrderDate;
        private Nullable<int> _EmployeeID;
        private string _BillToFirstName = string.Empty;
        private string _BillToLastName = string.Empty;
        private string _BillToAddr1 = string.Empty;
        private string _BillToAddr2 = string.Empty;
        private string _BillToAddrCity = string.Empty;
        private string _BillToAddrState = string.Empty;
        private string _BillToAddrCountry = string.Empty;
        private string _BillToAddrZip = string.Empty;
        private string _BillToTaxID = string.Empty;
        private string _BillToEmailAddr = string.Empty;
        private string _BillToPhoneNumber = string.Empty;
        private string _ShipToFirstName = string.Empty;
        private string _ShipToLastName = string.Empty;
        private string _ShipToAddr1 = string.Empty;
        private string _ShipToAddr2 = string.Empty;
        private string _ShipToAddrCity = string.Empty;
        private string _ShipToAddrState = string.Empty;
        private string _ShipToAddrCountry = string.Empty;
        private string _ShipToAddrZip = string.Empty;
        private string _ShipToFFL = string.Empty;
        private string _ShipToEmailAddr = string.Empty;
        private string _ShipToPhoneNumber = string.Empty;
        private Nullable<DateTime> _ShipDate;
        private string _TrackingNumber = string.Empty;
        private string _ShipVia = string.Empty;
        private Nullable<decimal> _ShippingCost;
        private string _Notes = string.Empty;
        private int _UpdateUserID;
        private string _UpdateMachineName = string.Empty;
        private DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// Stored as a raw byte. ConvertToModel turns it into a SalesOrderEnums value with
        /// EnumParse, and ConvertToEntity casts the model's enum back to byte.
        /// </summary>
        private byte _OrderStatus;
        private byte _OrderType;
        private Nullable<DateTime> _CompletedDateTime;
        private Nullable<int> _CustomerID;
        private string _BillToMiddleName = string.Empty;
        private string _ShipToMiddleName = string.Empty;
        private Nullable<decimal> _TotalTax;
        private string _CustomerFirstName = string.Empty;
        private string _CustomerMiddleName = string.Empty;
        private string _CustomerLastName = string.Empty;
        private string _CustomerEmailAddr = string.Empty;
        private string _CustomerPhoneNumber = string.Empty;
        private string _ShipToTransferAgent = string.Empty;
        private string _CustomerPO = string.Empty;
        /// <summary>
        /// Nullable byte form of the tax type. It is parsed and cast the same way as OrderStatus
        /// and OrderType.
        /// </summary>
        private Nullable<byte> _TaxType;
        private Nullable<long> _TransactionID;
        private Nullable<int> _BillToCustomerID;
        private Nullable<int> _ShipToCustomerID;
        private Nullable<int> _ShipToTransferAgentID;
        private Nullable<int> _PaymentTypeID;
        /// <summary>
        /// ConvertToModel passes the three lock fields to the model. ConvertToEntity, Clone and
        /// CreateBackOrder never set them, so every copy starts with no lock values.
        /// </summary>
        private string _LockedBy = string.Empty;
        private Nullable<DateTime> _LockTime;
        private string _LockKey = string.Empty;
        private Nullable<long> _ExternalCustomerID;
        /// <summary>
        /// Sent to the model by ConvertToModel, but never copied by Clone, CreateBackOrder or
        /// ConvertToEntity.
        /// </summary>
        private Guid _DataSyncKey;
        private Nullable<int> _MembershipID;
        private Nullable<int> _EmailSentID;
        private bool _Prepaid;
        /// <summary>
        /// Backs CanUserDelete. It takes no part in any copy or model conversion.
        /// </summary>
        private bool _canUserDelete;
        
        
        #endregion
    
    
        #region Ctor
        
        public SalesOrder()
        {
        }
        
        #endregion
    
    
        #region INotifyPropertyChanged Implementation
    
        /// <summary>
        /// Raised after each property assignment below, with the property name passed as a string
        /// literal that must match the property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Notifies without comparing old and new values, so assigning the same value still raises
        /// the event. With no subscribers, the null check turns the call into a no-op.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    
        #endregion
    
    
        #region Clone Constructor
    
        /// <summary>
        /// Returns an unsaved copy typed as object, so callers cast it. The copy carries the order,
        /// customer, bill-to, ship-to, shipping, tax and payment fields. SalesOrderID,
        /// SalesOrderNumber, CompletedDateTime, the lock and update-audit fields, DataSyncKey,
        /// MembershipID, EmailSentID, CanUserDelete and every navigation keep their defaults. The
        /// copy therefore has no detail lines, and IsValid stays false until a SalesOrderNumber is
        /// assigned.
        /// </summary>
        public object Clone()
        {
            return new SalesOrder { CompanyID = CompanyID, StoreID = StoreID, SalesOrderDate = SalesOrderDate, EmployeeID = EmployeeID, ExternalCustomerID = ExternalCustomerID, CustomerID = CustomerID, CustomerFirstName = CustomerFirstName, CustomerMiddleName = CustomerMiddleName, CustomerLastName = CustomerLastName, CustomerEmailAddr = CustomerEmailAddr, CustomerPhoneNumber = CustomerPhoneNumber, BillToCustomerID = BillToCustomerID, BillToFirstName = BillToFirstName, BillToMiddleName = BillToMiddleName, BillToLastName = BillToLastName, BillToAddr1 = BillToAddr1, BillToAddr2 = BillToAddr2, BillToAddrCity = BillToAddrCity, BillToAddrState = BillToAddrState, BillToAddrCountry = BillToAddrCountry, BillToAddrZip = BillToAddrZip, BillToTaxID = BillToTaxID, BillToEmailAddr = BillToEmailAddr, BillToPhoneNumber = BillToPhoneNumber, ShipToCustomerID = ShipToCustomerID, ShipToFirstName = ShipToFirstName, ShipToMiddleName = ShipToMiddleName, ShipToLastName = ShipToLastName, ShipToAddr1 = ShipToAddr1, ShipToAddr2 = ShipToAddr2, ShipToAddrCity = ShipToAddrCity, ShipToAddrState = ShipToAddrState, ShipToAddrCountry = ShipToAddrCountry, ShipToAddrZip = ShipToAddrZip, ShipToTransferAgentID = ShipToTransferAgentID, ShipToTransferAgent = ShipToTransferAgent, ShipToFFL = ShipToFFL, ShipToEmailAddr = ShipToEmailAddr, ShipToPhoneNumber = ShipToPhoneNumber, ShipDate = ShipDate, TrackingNumber = TrackingNumber, ShipVia = ShipVia, ShippingCost = ShippingCost, TotalTax = TotalTax, Notes = Notes, Active = Active, OrderType = OrderType, OrderStatus = OrderStatus, CustomerPO = CustomerPO, TaxType = this.TaxType, PaymentTypeID = PaymentTypeID, TransactionID = TransactionID, Prepaid = Prepaid };
        }
        
        #endregion
    
    
        #region Backorder Constructor
        
        /// <summary>
        /// Starts a follow-up order for the same customer, bill-to and ship-to addresses, type and
        /// notes, with OrderStatus reset to 0. Unlike Clone, it leaves CompanyID, StoreID,
        /// ShipDate, TrackingNumber, ShipVia, ShippingCost, TotalTax, TransactionID and Active
        /// unset. The back order is therefore inactive, with CompanyID and StoreID at 0, until the
        /// caller fills them in.
        /// </summary>
        public SalesOrder CreateBackOrder()
        {
            var newOrder = new SalesOrder { SalesOrderDate = SalesOrderDate, EmployeeID = EmployeeID, CustomerID = CustomerID, ExternalCustomerID = ExternalCustomerID, CustomerFirstName = CustomerFirstName, CustomerMiddleName = CustomerMiddleName, CustomerLastName = CustomerLastName, CustomerEmailAddr = CustomerEmailAddr, CustomerPhoneNumber = CustomerPhoneNumber, BillToCustomerID = BillToCustomerID, BillToFirstName = BillToFirstName, BillToMiddleName = BillToMiddleName, BillToLastName = BillToLastName, BillToAddr1 = BillToAddr1, BillToAddr2 = BillToAddr2, BillToAddrCity = BillToAddrCity, BillToAddrState = BillToAddrState, BillToAddrCountry = BillToAddrCountry, BillToAddrZip = BillToAddrZip, BillToTaxID = BillToTaxID, BillToEmailAddr = BillToEmailAddr, BillToPhoneNumber = BillToPhoneNumber, ShipToCustomerID = ShipToCustomerID, ShipToFirstName = ShipToFirstName, ShipToMiddleName = ShipToMiddleName, ShipToLastName = ShipToLastName, ShipToAddr1 = ShipToAddr1, ShipToAddr2 = ShipToAddr2, ShipToAddrCity = ShipToAddrCity, ShipToAddrState = ShipToAddrState, ShipToAddrCountry = ShipToAddrCountry, ShipToAddrZip = ShipToAddrZip, ShipToTransferAgentID = ShipToTransferAgentID, ShipToTransferAgent = ShipToTransferAgent, ShipToFFL = ShipToFFL, ShipToEmailAddr = ShipToEmailAddr, ShipToPhoneNumber = ShipToPhoneNumber, Notes = Notes, OrderType = OrderType, OrderStatus = (byte)SalesOrderEnums.EnumSalesOrderStatus.Open, CustomerPO = CustomerPO, TaxType = this.TaxType };
            // PaymentTypeID carries over only when OrderType equals the Gun or Vendor value of
            // EnumSalesOrderType. Example: a Vendor order with PaymentTypeID 4 gives a back order
            // with 4, and an order of any other type gives null.
            newOrder.PaymentTypeID = (OrderType == (int)SalesOrderEnums.EnumSalesOrderType.Gun || OrderType == (int)SalesOrderEnums.EnumSalesOrderType.Vendor) ? PaymentTypeID : null;
            // Prepaid is copied whatever the order type.
            newOrder.Prepaid = this.Prepaid;
            return newOrder;
        }

        #endregion


        #region Model Conversion

        /// <summary>
        /// Builds the business model from this entity and its navigations. Employee falls back to a
        /// new EmployeeModel when the navigation is null. StoreNumber is the StoreNumber of the
        /// first Vendor.CompanyStores entry whose VendorID equals ShipToTransferAgentID. It is
        /// empty when Vendor, its CompanyStores or ShipToTransferAgentID is null, and null when no
        /// store matches. StoreID, the update-audit fields, MembershipID and EmailSentID are not
        /// mapped.
        /// </summary>
        public SalesOrderModel ConvertToModel()
        {
            // ProductTotal adds PriceCharged times a quantity over active details only, and a
            // detail whose SalesOrder back-reference is null adds zero. ProductTaxTotal adds every
            // TaxAmount of the active details: taxes of 0.50 and 0.25 on an active line plus 1.00
            // on an inactive line give 0.75. A null PaymentTypeID becomes House unless OrderStatus
            // parses to Quote, in which case it stays null. A set PaymentTypeID passes through
            // unchanged.
            var newSalesOrderModel = new SalesOrderModel { Id = SalesOrderID, CompanyId = CompanyID, SalesOrderNumber = SalesOrderNumber, SalesOrderDate = SalesOrderDate, EmployeeID = EmployeeID, ExternalCustomerID = ExternalCustomerID, CustomerID = CustomerID, CustomerFirstName = CustomerFirstName, CustomerMiddleName = CustomerMiddleName, CustomerLastName = CustomerLastName, CustomerEmailAddr = CustomerEmailAddr, CustomerPhoneNumber = CustomerPhoneNumber, BillToCustomerID = BillToCustomerID, BillToFirstName = BillToFirstName, BillToMiddleName = BillToMiddleName, BillToLastName = BillToLastName, BillToAddr1 = BillToAddr1, BillToAddr2 = BillToAddr2, BillToAddrCity = BillToAddrCity, BillToAddrState = BillToAddrState, BillToAddrCountry = BillToAddrCountry, BillToAddrZip = BillToAddrZip, BillToTaxID = BillToTaxID, BillToEmailAddr = BillToEmailAddr, BillToPhoneNumber = BillToPhoneNumber, ShipToCustomerID = ShipToCustomerID, ShipToFirstName = ShipToFirstName, ShipToMiddleName = ShipToMiddleName, ShipToLastName = ShipToLastName, ShipToAddr1 = ShipToAddr1, ShipToAddr2 = ShipToAddr2, ShipToAddrCity = ShipToAddrCity, ShipToAddrState = ShipToAddrState, ShipToAddrCountry = ShipToAddrCountry, ShipToAddrZip = ShipToAddrZip, ShipToTransferAgentID = ShipToTransferAgentID, ShipToTransferAgent = ShipToTransferAgent, ShipToFFL = ShipToFFL, ShipToEmailAddr = ShipToEmailAddr, ShipToPhoneNumber = ShipToPhoneNumber, ShipDate = ShipDate, TrackingNumber = TrackingNumber, ShipVia = ShipVia, ShippingCost = ShippingCost, TotalTax = TotalTax, Notes = Notes, Active = Active, OrderStatus = OrderStatus.EnumParse<SalesOrderEnums.EnumSalesOrderStatus>(), OrderType = OrderType.EnumParse<SalesOrderEnums.EnumSalesOrderType>(), CompletedDateTime = CompletedDateTime, Employee = (Employee == null) ? new EmployeeModel() : Employee.ConvertToModel(Employee), CustomerPO = CustomerPO, TaxType = TaxType.EnumParse<SalesOrderEnums.EnumSalesOrderTaxType>(), ProductTotal = SalesOrderDetails.Where(sod => sod.Active).Sum(sod => sod.PriceCharged * (sod.SalesOrder == null ? 0 : sod.SalesOrder.OrderType == (int)SalesOrderEnums.EnumSalesOrderType.Vendor ? sod.QtyOrdered : sod.QtyShipped)), ProductTaxTotal = SalesOrderDetails.Where(sod => sod.Active).Sum(sod => sod.SalesOrderDetailTaxes.Sum(sodt => sodt.TaxAmount)), PaymentTypeID = (PaymentTypeID == null && OrderStatus.EnumParse<SalesOrderEnums.EnumSalesOrderStatus>() != SalesOrderEnums.EnumSalesOrderStatus.Quote) ? (int)(SalesOrderEnums.EnumPaymentType.House) : PaymentTypeID, LockedBy = LockedBy, LockTime = LockTime, LockKey = LockKey, TransactionID = TransactionID, DataSyncKey = DataSyncKey, StoreNumber = Vendor?.CompanyStores == null || ShipToTransferAgentID == null ? string.Empty : Vendor.CompanyStores.Where(x => x.VendorID == ShipToTransferAgentID).Select(x => x.StoreNumber).FirstOrDefault(), Prepaid = this.Prepaid };

            // Maps every detail line, inactive ones included, even though the totals above count
            // only active lines.
            newSalesOrderModel.SalesOrderDetails = SalesOrderDetails.Select(sod => sod.ConvertToModel()).ToList();

            return newSalesOrderModel;
        }

        /// <summary>
        /// Returns null for a null model. Otherwise it builds a detached entity from the model's
        /// scalar fields. CompanyID, StoreID, the lock fields, DataSyncKey, the audit fields and
        /// all navigations, detail lines included, are not read from the model, even though
        /// ConvertToModel writes CompanyId.
        /// </summary>
        public static SalesOrder ConvertToEntity(SalesOrderModel model)
        {
            if(model == null) return null;

            // Enum-valued model fields are cast straight to byte for the byte-typed entity
            // columns.
            return new SalesOrder
            {
                SalesOrderID = model.Id,
                SalesOrderNumber = model.SalesOrderNumber,
                SalesOrderDate = model.SalesOrderDate,
                EmployeeID = model.EmployeeID,
                ExternalCustomerID = model.ExternalCustomerID,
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
                Active = model.Active,
                OrderStatus = (byte)model.OrderStatus,
                OrderType = (byte)model.OrderType,
                CompletedDateTime = model.CompletedDateTime,
                CustomerPO = model.CustomerPO,
                TaxType = (byte)model.TaxType,
                PaymentTypeID = model.PaymentTypeID,
                TransactionID = model.TransactionID,
                Prepaid = model.Prepaid
            };
        }

        /// <summary>
        /// Used to make sure correct entities are updated from model
        /// </summary>
        /// <param name="newSalesOrderModel"></param>
        public void UpdateEntity(SalesOrderModel newSalesOrderModel)
        {
            // Only the Active flag is taken from the model. Every other field of this entity keeps
            // its current value, whatever the model holds.
            Active = newSalesOrderModel.Active; 
        }

        #endregion


        #region Saved Settings

        /// <summary>
        /// Notifies like the mapped properties, but Clone does not copy it and it is not sent to
        /// the model.
        /// </summary>
        public bool CanUserDelete { get { return _canUserDelete; } set { _canUserDelete = value; OnPropertyChanged(new PropertyChangedEventArgs("CanUserDelete")); } }

        #endregion


        #region SalesOrderTaxRates

        /// <summary>
        /// Builds a new list on every read, so edits to a returned list are not kept and each read
        /// reflects the current clock.
        /// </summary>
        public List<TaxRate> SalesOrderTaxRates
        {
            get
            {
                // Reading the clock once means every rate is compared against the same instant.
                // The instant is local time from DateTime.Now.
                var now = DateTime.Now;
                // Keeps the rates of active tax types, and of those only active rates whose window
                // contains now. A null StartDate counts as open in the past and a null EndDate as
                // open in the future. StartDate is inclusive and EndDate exclusive. Example:
                // StartDate yesterday with EndDate null is kept, but EndDate equal to now is
                // dropped. Two SalesOrderTaxTypes entries for the same tax type list its rates
                // twice, because nothing removes duplicates.
                return SalesOrderTaxTypes.Where(t => t.TaxType.Active).SelectMany(t => t.TaxType.TaxRates).Where(tr => tr.Active && (tr.StartDate ?? DateTime.MinValue) <= now && (tr.EndDate ?? DateTime.MaxValue) > now).ToList();
            }
        }

        #endregion


        #region IDataErrorInfo Stuff

        /// <summary>
        /// Plain auto property with no change notification. It plays no part in validation, copies
        /// or conversions.
        /// </summary>
        public bool IsLockedByAC { get; set; }

        /// <summary>
        /// Per-property validation for IDataErrorInfo. Only SalesOrderNumber is checked, and it
        /// fails when null, empty or whitespace. Every other name, unknown names included, returns
        /// null.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                if (columnName == "SalesOrderNumber" && String.IsNullOrWhiteSpace(SalesOrderNumber))
                    return "Sales Order Number required.";

                return result;
            }
        }

        /// <summary>
        /// Auto property with no notification. No setter here changes it, so it does not track
        /// edits on its own.
        /// </summary>
        public bool IsDirty { get; set; }
        
        /// <summary>
        /// Runs the indexer for every property that TypeDescriptor reports on this instance and
        /// joins the non-empty messages. With the single rule in the indexer, the result is either
        /// empty or the SalesOrderNumber message.
        /// </summary>
        public string Error
        {
            get
            {
                var error = new StringBuilder();
                // Evaluated lazily, so the indexer runs only as the foreach below walks the
                // sequence.
                var error2 = TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                                                               .Select(prop => this[prop.Name])
                                                               .Where(propertyError => !String.IsNullOrEmpty(propertyError));

                foreach (var e in error2)
                {
                    // The separator goes in only after the first message, so messages A and B give
                    // "A, B" with no leading comma.
                    error.Append((error.Length != 0 ? ", " : "") + e);
                }

                return error.ToString();
            }
        }

        /// <summary>
        /// True exactly when Error is empty, so it currently depends only on SalesOrderNumber.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return String.IsNullOrEmpty(Error);
            }
        }

        #endregion
    
    
        #region Primitive Properties
        /// <summary>
        /// Marks the primary key for Entity Framework. ConvertToModel exposes it as the model's Id,
        /// and ConvertToEntity reads it back from Id.
        /// </summary>
        [Key]
        public long SalesOrderID
        {
            get { return _SalesOrderID; }
            set
            {
                // Each setter stores the value before notifying, so handlers read the new value.
                _SalesOrderID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderID"));
            }
        }
        /// <summary>
        /// Clone copies CompanyID, but CreateBackOrder and ConvertToEntity do not.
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
        /// <summary>
        /// Clone copies StoreID, but CreateBackOrder does not, and neither conversion maps it.
        /// </summary>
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
        /// The only property the validation indexer checks. Clone and CreateBackOrder leave it at
        /// its initial value.
        /// </summary>
        public string SalesOrderNumber
        {
            get { return _SalesOrderNumber; }
            set
            {
                _SalesOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderNumber"));
            }
        }
        public System.DateTime SalesOrderDate
        {
            get { return _SalesOrderDate; }
            set
            {
                _SalesOrderDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDate"));
            }
        }
        public Nullable<int> EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }
        public string BillToFirstName
        {
            get { return _BillToFirstName; }
            set
            {
                _BillToFirstName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToFirstName"));
            }
        }
        public string BillToLastName
        {
            get { return _BillToLastName; }
            set
            {
                _BillToLastName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToLastName"));
            }
        }
        public string BillToAddr1
        {
            get { return _BillToAddr1; }
            set
            {
                _BillToAddr1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddr1"));
            }
        }
        public string BillToAddr2
        {
            get { return _BillToAddr2; }
            set
            {
                _BillToAddr2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddr2"));
            }
        }
        public string BillToAddrCity
        {
            get { return _BillToAddrCity; }
            set
            {
                _BillToAddrCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrCity"));
            }
        }
        public string BillToAddrState
        {
            get { return _BillToAddrState; }
            set
            {
                _BillToAddrState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrState"));
            }
        }
        public string BillToAddrCountry
        {
            get { return _BillToAddrCountry; }
            set
            {
                _BillToAddrCountry = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrCountry"));
            }
        }
        public string BillToAddrZip
        {
            get { return _BillToAddrZip; }
            set
            {
                _BillToAddrZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrZip"));
            }
        }
        public string BillToTaxID
        {
            get { return _BillToTaxID; }
            set
            {
                _BillToTaxID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToTaxID"));
            }
        }
        public string BillToEmailAddr
        {
            get { return _BillToEmailAddr; }
            set
            {
                _BillToEmailAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToEmailAddr"));
            }
        }
        public string BillToPhoneNumber
        {
            get { return _BillToPhoneNumber; }
            set
            {
                _BillToPhoneNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToPhoneNumber"));
            }
        }
        public string ShipToFirstName
        {
            get { return _ShipToFirstName; }
            set
            {
                _ShipToFirstName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToFirstName"));
            }
        }
        public string ShipToLastName
        {
            get { return _ShipToLastName; }
            set
            {
                _ShipToLastName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToLastName"));
            }
        }
        public string ShipToAddr1
        {
            get { return _ShipToAddr1; }
            set
            {
                _ShipToAddr1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToAddr1"));
            }
        }
        public string ShipToAddr2
        {
            get { return _ShipToAddr2; }
            set
            {
                _ShipToAddr2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToAddr2"));
            }
        }
        public string ShipToAddrCity
        {
            get { return _ShipToAddrCity; }
            set
            {
                _ShipToAddrCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToAddrCity"));
            }
        }
        public string ShipToAddrState
        {
            get { return _ShipToAddrState; }
            set
            {
                _ShipToAddrState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToAddrState"));
            }
        }
        public string ShipToAddrCountry
        {
            get { return _ShipToAddrCountry; }
            set
            {
                _ShipToAddrCountry = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToAddrCountry"));
            }
        }
        public string ShipToAddrZip
        {
            get { return _ShipToAddrZip; }
            set
            {
                _ShipToAddrZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToAddrZip"));
            }
        }
        public string ShipToFFL
        {
            get { return _ShipToFFL; }
            set
            {
                _ShipToFFL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToFFL"));
            }
        }
        public string ShipToEmailAddr
        {
            get { return _ShipToEmailAddr; }
            set
            {
                _ShipToEmailAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToEmailAddr"));
            }
        }
        public string ShipToPhoneNumber
        {
            get { return _ShipToPhoneNumber; }
            set
            {
                _ShipToPhoneNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToPhoneNumber"));
            }
        }
        public Nullable<System.DateTime> ShipDate
        {
            get { return _ShipDate; }
            set
            {
                _ShipDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipDate"));
            }
        }
        public string TrackingNumber
        {
            get { return _TrackingNumber; }
            set
            {
                _TrackingNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrackingNumber"));
            }
        }
        public string ShipVia
        {
            get { return _ShipVia; }
            set
            {
                _ShipVia = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipVia"));
            }
        }
        public Nullable<decimal> ShippingCost
        {
            get { return _ShippingCost; }
            set
            {
                _ShippingCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShippingCost"));
            }
        }
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Notes"));
            }
        }
        /// <summary>
        /// The update-audit fields are not touched by any copy or conversion here.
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
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public System.DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        /// <summary>
        /// Clone and both conversions copy Active, while CreateBackOrder leaves it false. It is
        /// also the only field UpdateEntity takes from a model.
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
        /// <summary>
        /// CreateBackOrder resets this to 0. ConvertToModel parses it twice: once for the model's
        /// status and once to decide the PaymentTypeID default.
        /// </summary>
        public byte OrderStatus
        {
            get { return _OrderStatus; }
            set
            {
                _OrderStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OrderStatus"));
            }
        }
        /// <summary>
        /// CreateBackOrder compares this against EnumSalesOrderType values to decide whether
        /// PaymentTypeID carries over.
        /// </summary>
        public byte OrderType
        {
            get { return _OrderType; }
            set
            {
                _OrderType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OrderType"));
            }
        }
        public Nullable<System.DateTime> CompletedDateTime
        {
            get { return _CompletedDateTime; }
            set
            {
                _CompletedDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompletedDateTime"));
            }
        }
        public Nullable<int> CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }
        public string BillToMiddleName
        {
            get { return _BillToMiddleName; }
            set
            {
                _BillToMiddleName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToMiddleName"));
            }
        }
        public string ShipToMiddleName
        {
            get { return _ShipToMiddleName; }
            set
            {
                _ShipToMiddleName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToMiddleName"));
            }
        }
        /// <summary>
        /// Stored separately from ProductTaxTotal, which ConvertToModel recomputes from detail
        /// taxes. Nothing here keeps the two values in step.
        /// </summary>
        public Nullable<decimal> TotalTax
        {
            get { return _TotalTax; }
            set
            {
                _TotalTax = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalTax"));
            }
        }
        public string CustomerFirstName
        {
            get { return _CustomerFirstName; }
            set
            {
                _CustomerFirstName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerFirstName"));
            }
        }
        public string CustomerMiddleName
        {
            get { return _CustomerMiddleName; }
            set
            {
                _CustomerMiddleName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerMiddleName"));
            }
        }
        public string CustomerLastName
        {
            get { return _CustomerLastName; }
            set
            {
                _CustomerLastName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerLastName"));
            }
        }
        public string CustomerEmailAddr
        {
            get { return _CustomerEmailAddr; }
            set
            {
                _CustomerEmailAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerEmailAddr"));
            }
        }
        public string CustomerPhoneNumber
        {
            get { return _CustomerPhoneNumber; }
            set
            {
                _CustomerPhoneNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerPhoneNumber"));
            }
        }
        public string ShipToTransferAgent
        {
            get { return _ShipToTransferAgent; }
            set
            {
                _ShipToTransferAgent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToTransferAgent"));
            }
        }
        public string CustomerPO
        {
            get { return _CustomerPO; }
            set
            {
                _CustomerPO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerPO"));
            }
        }
        public Nullable<byte> TaxType
        {
            get { return _TaxType; }
            set
            {
                _TaxType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TaxType"));
            }
        }
        public Nullable<long> TransactionID
        {
            get { return _TransactionID; }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }
        public Nullable<int> BillToCustomerID
        {
            get { return _BillToCustomerID; }
            set
            {
                _BillToCustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToCustomerID"));
            }
        }
        public Nullable<int> ShipToCustomerID
        {
            get { return _ShipToCustomerID; }
            set
            {
                _ShipToCustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToCustomerID"));
            }
        }
        /// <summary>
        /// ConvertToModel matches this against the VendorID of Vendor.CompanyStores to pick the
        /// model's StoreNumber.
        /// </summary>
        public Nullable<int> ShipToTransferAgentID
        {
            get { return _ShipToTransferAgentID; }
            set
            {
                _ShipToTransferAgentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToTransferAgentID"));
            }
        }
        /// <summary>
        /// A null here shows up in the model as House unless the order status is Quote. See
        /// ConvertToModel.
        /// </summary>
        public Nullable<int> PaymentTypeID
        {
            get { return _PaymentTypeID; }
            set
            {
                _PaymentTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentTypeID"));
            }
        }
        public string LockedBy
        {
            get { return _LockedBy; }
            set
            {
                _LockedBy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LockedBy"));
            }
        }
        public Nullable<System.DateTime> LockTime
        {
            get { return _LockTime; }
            set
            {
                _LockTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LockTime"));
            }
        }
        public string LockKey
        {
            get { return _LockKey; }
            set
            {
                _LockKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LockKey"));
            }
        }
        public Nullable<long> ExternalCustomerID
        {
            get { return _ExternalCustomerID; }
            set
            {
                _ExternalCustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalCustomerID"));
            }
        }
        public System.Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }
        /// <summary>
        /// Not copied by Clone, CreateBackOrder or either conversion.
        /// </summary>
        public Nullable<int> MembershipID
        {
            get { return _MembershipID; }
            set
            {
                _MembershipID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipID"));
            }
        }
        /// <summary>
        /// Not copied by Clone, CreateBackOrder or either conversion.
        /// </summary>
        public Nullable<int> EmailSentID
        {
            get { return _EmailSentID; }
            set
            {
                _EmailSentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID"));
            }
        }
        /// <summary>
        /// Copied by Clone, CreateBackOrder and both conversions, whatever the order type.
        /// </summary>
        public Boolean Prepaid
        {
            get
            {
                return _Prepaid;
            }
            set
            {
                _Prepaid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Prepaid"));
            }
        }
        #endregion
    
        #region Navigation Properties
    
        private Employee _Employee;
        /// <summary>
        /// Navigations are virtual so Entity Framework can override them with proxies.
        /// ConvertToModel substitutes a new EmployeeModel when this one is null.
        /// </summary>
        public virtual Employee Employee
        {
            get { return _Employee; }
            set
            {
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }
        
        private ICollection<SalesOrderDetail> _SalesOrderDetails;
        /// <summary>
        /// Created as an empty HashSet on first read, so callers and the sums in ConvertToModel
        /// never see null. That lazy creation raises no PropertyChanged; only an explicit
        /// assignment does.
        /// </summary>
        public virtual ICollection<SalesOrderDetail> SalesOrderDetails
        {
            get
            {
                if (_SalesOrderDetails == null)
                    _SalesOrderDetails = new HashSet<SalesOrderDetail>();
                return _SalesOrderDetails;
            }
            set
            {
                _SalesOrderDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetails"));
            }
        }
        
        private Customer _Customer;
        /// <summary>
        /// None of the three Customer navigations is copied or converted. Only the matching ID and
        /// name fields travel with copies and models.
        /// </summary>
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
        
        private ICollection<SalesOrderTaxType> _SalesOrderTaxTypes;
        /// <summary>
        /// Source for SalesOrderTaxRates. It follows the same lazy empty-set rule as
        /// SalesOrderDetails.
        /// </summary>
        public virtual ICollection<SalesOrderTaxType> SalesOrderTaxTypes
        {
            get
            {
                if (_SalesOrderTaxTypes == null)
                    _SalesOrderTaxTypes = new HashSet<SalesOrderTaxType>();
                return _SalesOrderTaxTypes;
            }
            set
            {
                _SalesOrderTaxTypes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderTaxTypes"));
            }
        }
        
        private Transaction _Transaction;
        /// <summary>
        /// Clone and both conversions copy TransactionID, but this navigation is never copied.
        /// </summary>
        public virtual Transaction Transaction
        {
            get { return _Transaction; }
            set
            {
                _Transaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Transaction"));
            }
        }
        
        private Customer _BillToCustomer;
        public virtual Customer BillToCustomer
        {
            get { return _BillToCustomer; }
            set
            {
                _BillToCustomer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToCustomer"));
            }
        }
        
        private Customer _ShipToCustomer;
        public virtual Customer ShipToCustomer
        {
            get { return _ShipToCustomer; }
            set
            {
                _ShipToCustomer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToCustomer"));
            }
        }

        private Vendor _Vendor;
        /// <summary>
        /// ConvertToModel reads its CompanyStores to derive StoreNumber. A null Vendor gives an
        /// empty StoreNumber.
        /// </summary>
        public virtual Vendor Vendor
        {
            get { return _Vendor; }
            set
            {
                _Vendor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
            }
        }
        
        private PaymentType _PaymentType;
        /// <summary>
        /// Only PaymentTypeID is copied or converted, never this navigation.
        /// </summary>
        public virtual PaymentType PaymentType
        {
            get { return _PaymentType; }
            set
            {
                _PaymentType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentType"));
            }
        }
        
        private Membership _Membership;
        public virtual Membership Membership
        {
            get { return _Membership; }
            set
            {
                _Membership = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Membership"));
            }
        }
        
        private EmailSent _EmailSent;
        public virtual EmailSent EmailSent
        {
            get { return _EmailSent; }
            set
            {
                _EmailSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSent"));
            }
        }
        
        private ICollection<ApPosting> _ApPostings;
        /// <summary>
        /// Same lazy empty-set pattern as the other collections. No copy or conversion here uses
        /// it.
        /// </summary>
        public virtual ICollection<ApPosting> ApPostings
        {
            get
            {
                if (_ApPostings == null)
                    _ApPostings = new HashSet<ApPosting>();
                return _ApPostings;
            }
            set
            {
                _ApPostings = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ApPostings"));
            }
        }
        
        private ICollection<ExternalSalesOrder> _ExternalSalesOrders;
        /// <summary>
        /// Same lazy empty-set pattern. Clone, CreateBackOrder and both conversions ignore it.
        /// </summary>
        public virtual ICollection<ExternalSalesOrder> ExternalSalesOrders
        {
            get
            {
                if (_ExternalSalesOrders == null)
                    _ExternalSalesOrders = new HashSet<ExternalSalesOrder>();
                return _ExternalSalesOrders;
            }
            set
            {
                _ExternalSalesOrders = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalSalesOrders"));
            }
        }

        #endregion
    }
}
