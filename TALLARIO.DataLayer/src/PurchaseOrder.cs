/*
 * Holds one purchase order as an Entity Framework entity whose persisted properties raise
 * PropertyChanged on every set, so bound views refresh as fields change. The order's
 * PurchaseOrderDetails lines drive the computed values: SubTotal sums active lines, and
 * UpdateInvoiceEnteredStatus and UpdateEntity refresh each line's invoiced quantity before reading
 * it. ConvertToModel and ConvertToEntity map between this entity and PurchaseOrderModel, and
 * UpdateEntity copies a few flags from a model onto a loaded entity. Clone copies the scalar
 * fields into a new instance. Validation goes through IDataErrorInfo: the indexer checks single
 * columns, and Error and IsValid run it over every property name.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Text;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using Axis.Shared.Common.Enums;
using TALLARIO.DataLayer.Interfaces;
using Axis.Shared.Common.Helpers;
using Extensions = Axis.Shared.Common.Helpers.Extensions;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Each persisted property below keeps a private backing field and raises PropertyChanged under
    /// its own name on every set, even when the value is unchanged. Validation for IDataErrorInfo
    /// comes from the indexer and Error, and ICloneable is met by Clone.
    /// </summary>
    public class PurchaseOrder : DataLayerBase, INotifyPropertyChanged, ICloneable, IDataErrorInfo, IStandardFields, ICompanyStore
    {
        public PurchaseOrder()
        {
        }

        /// <summary>
        /// Adds up QtyOrdered times Cost over active detail lines only, so inactive lines never
        /// count. An order with no active lines gives 0, not null, because LINQ Sum returns zero
        /// for an empty sequence.
        /// </summary>
        public decimal? SubTotal
        {
            get
            {
                return PurchaseOrderDetails.Where(p => p.Active).Select(i => i.QtyOrdered * i.Cost).Sum();
            }
        }
        public bool IsPurchaseOrderShipToStore
        {
            get{ 
                // ShipToStoreID defaults to 0 on a new entity, so an order counts as shipping to a
                // store only once a positive store ID is set.
                return ShipToStoreID > 0;
            }
        }

        /// <summary>
        /// Changes no state and only tells listeners to re-read ReceivedStatusDisplay. Call it
        /// after receiving quantities change so bound views pick up the new text.
        /// </summary>
        public void UpdatePOReceivedStatus()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("ReceivedStatusDisplay"));
        }

        /// <summary>
        /// Maps the three states of IsFullyInvoiced to text: null gives "None", true gives "Full"
        /// and false gives "Partial".
        /// </summary>
        public string InvoiceStatusDisplay
        {
            get
            {
                if (!IsFullyInvoiced.HasValue)
                    return "None";
                return IsFullyInvoiced.Value ? "Full" : "Partial";
            }
        }

        public string POStatusDisplay
        {
            get
            {
                // Only the stage value -10 maps to text; every other stage, including the default
                // 0, shows as an empty string.
                if (ZenlaNexStage == -10)
                    return "Submit Failed";
                return "";
            }
        }

        /// <summary>
        /// Plain auto property that raises no change event. It stays null until
        /// UpdateInvoiceEnteredStatus sets it to "No", "Partial" or "Full".
        /// </summary>
        public string InvoiceEnteredStatus { get; set; }
        /// <summary>
        /// Walks every detail line, active or not, and sets InvoiceEnteredStatus from the lines'
        /// invoiced and received quantities. It starts at "No", moves to "Full" for each line with
        /// a nonzero invoiced quantity, and stops at "Partial" as soon as a line has less invoiced
        /// than received.
        /// </summary>
        public void UpdateInvoiceEnteredStatus()
        {
            var status = "No";

            foreach (var item in PurchaseOrderDetails)
            {
                // The line's QtyInvoiced is refreshed before it is compared, so the status is
                // built from current quantities rather than values cached on the line.
                item.UpdateQtyInvoiced();
                // Lines with nothing invoiced are skipped and leave the status alone. Example:
                // lines invoiced 5 of 5 received and 0 of 3 received give "Full", not "Partial".
                if (item.QtyInvoiced != 0)
                {
                    if (item.QtyInvoiced < item.QtyReceived)
                    {
                        status = "Partial";
                        // The loop stops at the first partial line, so lines after it are not
                        // refreshed by UpdateQtyInvoiced during this call. Example: lines invoiced
                        // 5 of 5 and then 2 of 4 give "Full" after the first line and "Partial"
                        // after the second.
                        break;
                    }
                    // A line reaches this point when its invoiced quantity is nonzero and at least
                    // its received quantity.
                    status = "Full";
                }
            }

            InvoiceEnteredStatus = status;
        }

        private bool _IsSelectedForReceiving;
        /// <summary>
        /// Selection state for receiving that raises change notification. It is not copied by Clone
        /// or by either model conversion.
        /// </summary>
        public bool IsSelectedForReceiving
        {
            get { return _IsSelectedForReceiving; }
            set
            {
                _IsSelectedForReceiving = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSelectedForReceiving"));
            }
        }
        private bool _CanUserDelete;
        /// <summary>
        /// Raises change notification so bound delete controls can update. It is not copied by
        /// Clone or by either model conversion.
        /// </summary>
        public bool CanUserDelete
        {
            get { return _CanUserDelete; }
            set
            {
                _CanUserDelete = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CanUserDelete"));
            }
        }
        /// <summary>
        /// These two are plain auto properties without notification. VendorName is sent out by
        /// ConvertToModel but is not read back by ConvertToEntity or copied by Clone.
        /// </summary>
        public string VendorName { get; set; }
        public bool IsLockedByAC { get; set; }

        /// <summary>
        /// Builds a new order from this one's scalar fields. It leaves out PurchaseOrderID,
        /// PurchaseOrderNumber, the update audit fields, IgnoreQtyOnOrder, AcquisitionDate,
        /// VendorInvoiceID, ZenlaNexStage, ConsiderOnOrder and VendorWarehouse. The copy keeps the
        /// defaults for those fields: ID 0, empty strings and stage 0. No navigation references or
        /// detail lines are copied, so the clone's collections start empty.
        /// </summary>
        public object Clone()
        {
            // Each initializer assignment goes through a notifying setter. The new object has no
            // subscribers yet, so no handler runs.
            return new PurchaseOrder
                {
                    Active = this.Active,
                    BillToAddr1 = this.BillToAddr1,
                    BillToAddr2 = this.BillToAddr2,
                    BillToAddrCity = this.BillToAddrCity,
                    BillToAddrCountry = this.BillToAddrCountry,
                    BillToAddrState = this.BillToAddrState,
                    BillToAddrZip = this.BillToAddrZip,
                    BillToName = this.BillToName,
                    CancellationDate = this.CancellationDate,
                    CompanyID = this.CompanyID,
                    Emailed = this.Emailed,
                    EmployeeID = this.EmployeeID,
                    EstimatedShippingAmount = this.EstimatedShippingAmount,
                    EstimatedUnAppliedDiscountAmount = this.EstimatedUnAppliedDiscountAmount,
                    Faxed = this.Faxed,
                    IsFullyReceived = this.IsFullyReceived,
                    IsFullyInvoiced = this.IsFullyInvoiced,
                    LastDateReceived = this.LastDateReceived,
                    OtherTrx = this.OtherTrx,
                    POType = this.POType,
                    PurchaseOrderDate = this.PurchaseOrderDate,
                    ReceivingMemo = this.ReceivingMemo,
                    ShipDate = this.ShipDate,
                    ShipToStoreID = this.ShipToStoreID,
                    ShipVia = this.ShipVia,
                    ShippingAccount = this.ShippingAccount,
                    StandardTermID = this.StandardTermID,
                    StoreID = this.StoreID,
                    Terms = this.Terms,
                    VendorID = this.VendorID,
                    VendorOrderNo = this.VendorOrderNo,
                    AcknowledgmentDate = this.AcknowledgmentDate,
                    ASNDate=this.ASNDate,
                    ZenlaNexPurchaseOrderNumber = this.ZenlaNexPurchaseOrderNumber,
                    GearfireRecordId = this.GearfireRecordId
                };
        }

        /// <summary>
        /// Copies the entity into a new PurchaseOrderModel. CompanyID, StoreID and the update audit
        /// fields are not carried over. The short POType and ZenlaNexStage values are turned into
        /// their enum types, and the standard term's name is read through the StandardTerm
        /// navigation property.
        /// </summary>
        public PurchaseOrderModel ConvertToModel()
        {
            var model = new PurchaseOrderModel();
            model.Id = this.PurchaseOrderID;
            model.PurchaseOrderNumber = this.PurchaseOrderNumber;
            model.Active = this.Active;
            model.BillToAddr1 = this.BillToAddr1;
            model.BillToAddr2 = this.BillToAddr2;
            model.BillToAddrCity = this.BillToAddrCity;
            model.BillToAddrCountry = this.BillToAddrCountry;
            model.BillToAddrState = this.BillToAddrState;
            model.BillToAddrZip = this.BillToAddrZip;
            model.BillToName = this.BillToName;
            model.CancellationDate = this.CancellationDate;
            model.Emailed = this.Emailed;
            model.EmployeeId = this.EmployeeID;
            model.EstimatedShippingAmount = this.EstimatedShippingAmount;
            model.EstimatedUnAppliedDiscountAmount = this.EstimatedUnAppliedDiscountAmount;
            model.Faxed = this.Faxed;
            model.IsFullyReceived = this.IsFullyReceived;
            model.IsFullyInvoiced = this.IsFullyInvoiced;
            model.LastDateReceived = this.LastDateReceived;
            model.OtherTrx = this.OtherTrx;
            // The stored short code is parsed into PurchaseOrderType. ConvertToEntity reverses
            // this with a plain cast to short.
            model.PurchaseOrderType = Extensions.EnumParse<PurchaseOrderType>(this.POType);
            model.PurchaseOrderDate = this.PurchaseOrderDate;
            model.ReceivingMemo = this.ReceivingMemo;
            model.ShipDate = this.ShipDate;
            model.ShipToStoreId = this.ShipToStoreID;
            model.ShipVia = this.ShipVia;
            model.ShippingAccount = this.ShippingAccount;
            model.StandardTermId = this.StandardTermID;
            model.Terms = this.Terms;
            model.VendorId = this.VendorID;
            model.VendorOrderNo = this.VendorOrderNo;
            model.IgnoreQtyOnOrder = this.IgnoreQtyOnOrder;
            model.AcquisitionDate = this.AcquisitionDate;
            model.VendorName = this.VendorName;
            model.AcknowledgmentDate = this.AcknowledgmentDate;
            model.ASNDate=this.ASNDate;
            model.ZenlaNexPurchaseOrderNumber = this.ZenlaNexPurchaseOrderNumber;
            // ZenlaNexStage goes out as an enum here but is not mapped back by ConvertToEntity, so
            // a converted entity starts at stage 0.
            model.ZenlaNexStage = Extensions.EnumParse<EnumZenlaNexStage>(this.ZenlaNexStage);
            // When StandardTerm is not loaded, a blank StandardTerm stands in, so the model gets
            // that object's Name rather than a NullReferenceException.
            model.StandardTermName = (StandardTerm ?? new StandardTerm()).Name;
            model.GearfireRecordId = this.GearfireRecordId;
            return model;
        }
        /// <summary>
        /// Builds a new, unattached entity from a model and returns null for a null model.
        /// CompanyID, StoreID, ZenlaNexStage, AcquisitionDate and VendorName are not set, so they
        /// keep their field defaults.
        /// </summary>
        public static PurchaseOrder ConvertToEntity(PurchaseOrderModel model)
        {
            if (model == null)
            {
                return null;
            }
            // POType is stored as the enum's short value. A model without a PurchaseOrderDate gets
            // the current local time, because the entity's date cannot be null.
            return new PurchaseOrder
            {
                PurchaseOrderID = model.Id,
                PurchaseOrderNumber = model.PurchaseOrderNumber,
                Active = model.Active,
                BillToAddr1 = model.BillToAddr1,
                BillToAddr2 = model.BillToAddr2,
                BillToAddrCity = model.BillToAddrCity,
                BillToAddrCountry = model.BillToAddrCountry,
                BillToAddrState = model.BillToAddrState,
                BillToAddrZip = model.BillToAddrZip,
                BillToName = model.BillToName,
                CancellationDate = model.CancellationDate,
                Emailed = model.Emailed,
                EmployeeID = model.EmployeeId,
                EstimatedShippingAmount = model.EstimatedShippingAmount,
                EstimatedUnAppliedDiscountAmount = model.EstimatedUnAppliedDiscountAmount,
                Faxed = model.Faxed,
                IsFullyReceived = model.IsFullyReceived,
                IsFullyInvoiced = model.IsFullyInvoiced,
                LastDateReceived = model.LastDateReceived,
                OtherTrx = model.OtherTrx,
                POType = ((short)model.PurchaseOrderType),
                PurchaseOrderDate = model.PurchaseOrderDate ?? DateTime.Now,
                ReceivingMemo = model.ReceivingMemo,
                ShipDate = model.ShipDate,
                ShipToStoreID = model.ShipToStoreId,
                ShipVia = model.ShipVia,
                ShippingAccount = model.ShippingAccount,
                StandardTermID = model.StandardTermId,
                Terms = model.Terms,
                VendorID = model.VendorId,
                VendorOrderNo = model.VendorOrderNo,
                IgnoreQtyOnOrder = model.IgnoreQtyOnOrder,
                AcknowledgmentDate = model.AcknowledgmentDate,
                ASNDate=model.ASNDate,
                ZenlaNexPurchaseOrderNumber = model.ZenlaNexPurchaseOrderNumber,
                GearfireRecordId = model.GearfireRecordId
            };
        }

        /// <summary>
        /// Applies only Active, IgnoreQtyOnOrder, IsFullyReceived and IsFullyInvoiced from the
        /// model, leaving every other field as loaded. A null model throws NullReferenceException
        /// on the first assignment.
        /// </summary>
        public void UpdateEntity(PurchaseOrderModel newPo)
        {
            this.Active = newPo.Active;
            this.IgnoreQtyOnOrder = newPo.IgnoreQtyOnOrder;
            this.IsFullyReceived = newPo.IsFullyReceived;
            this.IsFullyInvoiced = newPo.IsFullyInvoiced;
            // After the flags are copied, every detail line, active or inactive, recomputes its
            // invoiced quantity, so later status calculations read current figures.
            this.PurchaseOrderDetails.Foreach(pod =>
            {
                pod.UpdateQtyInvoiced();
            });
        }

        #region Validation

        /// <summary>
        /// IDataErrorInfo check for one property name. Only PurchaseOrderNumber and VendorOrderNo
        /// are checked, and null, empty or whitespace-only text counts as missing.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // Any other column name falls through to this null, which binding treats as no
                // error.
                string result = null;
                switch (columnName)
                {
                    case "PurchaseOrderNumber":
                        if (string.IsNullOrWhiteSpace(this.PurchaseOrderNumber))
                            return "Purchase Order Number required.";
                        break;
                    case "VendorOrderNo":
                        if (string.IsNullOrWhiteSpace(this.VendorOrderNo))
                            return "Vendor Order Number required.";
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// Runs the indexer over the name of every property the TypeDescriptor reports and joins
        /// the non-empty messages with ", ".
        /// </summary>
        public string Error
        {
            get
            {
                var result = new StringBuilder();

                // Only property names are passed to the indexer and no getter is read here, so
                // listing Error and IsValid among the properties causes no recursion.
                var errors = TypeDescriptor.GetProperties(this)
                    .Cast<PropertyDescriptor>()
                    .Select(prop => this[prop.Name])
                    .Where(propertyError => !string.IsNullOrEmpty(propertyError));

                // The comma goes in only once a message is already present. Example: with both
                // numbers blank the result is "Purchase Order Number required., Vendor Order
                // Number required."
                foreach (var propertyError in errors)
                    result.Append((result.Length != 0 ? ", " : "") + propertyError);

                return result.ToString();
            }
        }

        public bool IsValid
        {
            // True exactly when Error is empty, which means both required numbers hold
            // non-whitespace text.
            get { return string.IsNullOrEmpty(Error); }
        }

        #endregion Validation

        #region INotifyPropertyChanged Members


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every notifying setter and UpdatePOReceivedStatus route their change events through
        /// here.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, e);
        }

        #endregion INotifyPropertyChanged Members


        /// <summary>
        /// Backing fields for the persisted properties, each read and written only by its own
        /// property below.
        /// </summary>
        private long _PurchaseOrderID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// String fields start as string.Empty rather than null, so a new order has non-null text.
        /// The required-number checks still report them, because empty text counts as missing.
        /// </summary>
        private string _PurchaseOrderNumber = string.Empty;
        private int _VendorID;
        private int _EmployeeID;
        private string _Terms = string.Empty;
        /// <summary>
        /// The non-nullable dates start at DateTime.MinValue until set. ConvertToEntity fills
        /// PurchaseOrderDate with the current time when the model has none.
        /// </summary>
        private DateTime _PurchaseOrderDate;
        private int _ShipToStoreID;
        private string _ShipVia = string.Empty;
        private string _ShippingAccount = string.Empty;
        private DateTime _ShipDate;
        private DateTime? _Emailed;
        private DateTime? _Faxed;
        private DateTime? _OtherTrx;
        private string _VendorOrderNo = string.Empty;
        private string _BillToName = string.Empty;
        private string _BillToAddr1 = string.Empty;
        private string _BillToAddr2 = string.Empty;
        private string _BillToAddrCity = string.Empty;
        private string _BillToAddrState = string.Empty;
        private string _BillToAddrCountry = string.Empty;
        private string _BillToAddrZip = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private decimal? _EstimatedUnAppliedDiscountAmount;
        private decimal? _EstimatedShippingAmount;
        private short _POType;
        private int? _StandardTermID;
        private bool? _IsFullyReceived;
        private DateTime? _LastDateReceived;
        private bool? _IsFullyInvoiced;
        private string _ReceivingMemo = string.Empty;
        private DateTime? _CancellationDate;
        private bool? _IgnoreQtyOnOrder;
        private DateTime? _AcquisitionDate;
        private long? _VendorInvoiceID;
        private DateTime? _AcknowledgmentDate;
        private DateTime? _ASNDate;
        /// <summary>
        /// Stored as a short and compared directly by POStatusDisplay. ConvertToModel parses it
        /// into EnumZenlaNexStage.
        /// </summary>
        private short _ZenlaNexStage;
        private string _ZenlaNexPurchaseOrderNumber = string.Empty;
        private bool _ConsiderOnOrder;
        private string _VendorWarehouse = string.Empty;
        private long? _GearfireRecordId;

        /// <summary>
        /// The model calls this value Id. Clone does not copy it, so a clone keeps 0.
        /// </summary>
        public long PurchaseOrderID
        {
            get
            {
                return _PurchaseOrderID;
            }
            set
            {
                _PurchaseOrderID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderID"));
            }
        }

        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        public string PurchaseOrderNumber
        {
            get
            {
                return _PurchaseOrderNumber;
            }
            set
            {
                _PurchaseOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderNumber"));
            }
        }

        public int VendorID
        {
            get
            {
                return _VendorID;
            }
            set
            {
                _VendorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
            }
        }

        public int EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                _EmployeeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }

        public string Terms
        {
            get
            {
                return _Terms;
            }
            set
            {
                _Terms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Terms"));
            }
        }

        public DateTime PurchaseOrderDate
        {
            get
            {
                return _PurchaseOrderDate;
            }
            set
            {
                _PurchaseOrderDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDate"));
            }
        }

        /// <summary>
        /// IsPurchaseOrderShipToStore reads this ID and treats only values above 0 as a
        /// ship-to-store order.
        /// </summary>
        public int ShipToStoreID
        {
            get
            {
                return _ShipToStoreID;
            }
            set
            {
                _ShipToStoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToStoreID"));
            }
        }

        public string ShipVia
        {
            get
            {
                return _ShipVia;
            }
            set
            {
                _ShipVia = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipVia"));
            }
        }

        public string ShippingAccount
        {
            get
            {
                return _ShippingAccount;
            }
            set
            {
                _ShippingAccount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShippingAccount"));
            }
        }

        public DateTime ShipDate
        {
            get
            {
                return _ShipDate;
            }
            set
            {
                _ShipDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipDate"));
            }
        }

        public DateTime? Emailed
        {
            get
            {
                return _Emailed;
            }
            set
            {
                _Emailed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Emailed"));
            }
        }

        public DateTime? Faxed
        {
            get
            {
                return _Faxed;
            }
            set
            {
                _Faxed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Faxed"));
            }
        }

        public DateTime? OtherTrx
        {
            get
            {
                return _OtherTrx;
            }
            set
            {
                _OtherTrx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OtherTrx"));
            }
        }

        /// <summary>
        /// The indexer reports this field as required when it is null, empty or whitespace.
        /// </summary>
        public string VendorOrderNo
        {
            get
            {
                return _VendorOrderNo;
            }
            set
            {
                _VendorOrderNo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorOrderNo"));
            }
        }

        public string BillToName
        {
            get
            {
                return _BillToName;
            }
            set
            {
                _BillToName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToName"));
            }
        }

        public string BillToAddr1
        {
            get
            {
                return _BillToAddr1;
            }
            set
            {
                _BillToAddr1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddr1"));
            }
        }

        public string BillToAddr2
        {
            get
            {
                return _BillToAddr2;
            }
            set
            {
                _BillToAddr2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddr2"));
            }
        }

        public string BillToAddrCity
        {
            get
            {
                return _BillToAddrCity;
            }
            set
            {
                _BillToAddrCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrCity"));
            }
        }

        public string BillToAddrState
        {
            get
            {
                return _BillToAddrState;
            }
            set
            {
                _BillToAddrState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrState"));
            }
        }

        public string BillToAddrCountry
        {
            get
            {
                return _BillToAddrCountry;
            }
            set
            {
                _BillToAddrCountry = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrCountry"));
            }
        }

        public string BillToAddrZip
        {
            get
            {
                return _BillToAddrZip;
            }
            set
            {
                _BillToAddrZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillToAddrZip"));
            }
        }

        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public decimal? EstimatedUnAppliedDiscountAmount
        {
            get
            {
                return _EstimatedUnAppliedDiscountAmount;
            }
            set
            {
                _EstimatedUnAppliedDiscountAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EstimatedUnAppliedDiscountAmount"));
            }
        }

        public decimal? EstimatedShippingAmount
        {
            get
            {
                return _EstimatedShippingAmount;
            }
            set
            {
                _EstimatedShippingAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EstimatedShippingAmount"));
            }
        }

        /// <summary>
        /// Holds the order type as a raw short. ConvertToModel parses it into PurchaseOrderType and
        /// ConvertToEntity casts the enum back.
        /// </summary>
        public short POType
        {
            get
            {
                return _POType;
            }
            set
            {
                _POType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("POType"));
            }
        }

        public int? StandardTermID
        {
            get
            {
                return _StandardTermID;
            }
            set
            {
                _StandardTermID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StandardTermID"));
            }
        }

        public bool? IsFullyReceived
        {
            get
            {
                return _IsFullyReceived;
            }
            set
            {
                _IsFullyReceived = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsFullyReceived"));
            }
        }

        public DateTime? LastDateReceived
        {
            get
            {
                return _LastDateReceived;
            }
            set
            {
                _LastDateReceived = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastDateReceived"));
            }
        }

        /// <summary>
        /// InvoiceStatusDisplay reads this value. UpdateEntity overwrites it from the model.
        /// </summary>
        public bool? IsFullyInvoiced
        {
            get
            {
                return _IsFullyInvoiced;
            }
            set
            {
                _IsFullyInvoiced = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsFullyInvoiced"));
            }
        }

        public string ReceivingMemo
        {
            get
            {
                return _ReceivingMemo;
            }
            set
            {
                _ReceivingMemo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivingMemo"));
            }
        }

        public DateTime? CancellationDate
        {
            get
            {
                return _CancellationDate;
            }
            set
            {
                _CancellationDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CancellationDate"));
            }
        }

        public bool? IgnoreQtyOnOrder
        {
            get
            {
                return _IgnoreQtyOnOrder;
            }
            set
            {
                _IgnoreQtyOnOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IgnoreQtyOnOrder"));
            }
        }

        public DateTime? AcquisitionDate
        {
            get
            {
                return _AcquisitionDate;
            }
            set
            {
                _AcquisitionDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AcquisitionDate"));
            }
        }

        public long? VendorInvoiceID
        {
            get
            {
                return _VendorInvoiceID;
            }
            set
            {
                _VendorInvoiceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoiceID"));
            }
        }

        public DateTime? AcknowledgmentDate
        {
            get
            {
                return _AcknowledgmentDate;
            }
            set
            {
                _AcknowledgmentDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AcknowledgmentDate"));
            }
        }

        public DateTime? ASNDate
        {
            get
            {
                return _ASNDate;
            }
            set
            {
                _ASNDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ASNDate"));
            }
        }

        /// <summary>
        /// POStatusDisplay shows "Submit Failed" for -10. ConvertToModel sends the value out, but
        /// neither Clone nor ConvertToEntity sets it.
        /// </summary>
        public short ZenlaNexStage
        {
            get
            {
                return _ZenlaNexStage;
            }
            set
            {
                _ZenlaNexStage = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexStage"));
            }
        }

        public string ZenlaNexPurchaseOrderNumber
        {
            get
            {
                return _ZenlaNexPurchaseOrderNumber;
            }
            set
            {
                _ZenlaNexPurchaseOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexPurchaseOrderNumber"));
            }
        }

        public bool ConsiderOnOrder
        {
            get
            {
                return _ConsiderOnOrder;
            }
            set
            {
                _ConsiderOnOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ConsiderOnOrder"));
            }
        }

        public string VendorWarehouse
        {
            get
            {
                return _VendorWarehouse;
            }
            set
            {
                _VendorWarehouse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorWarehouse"));
            }
        }

        public long? GearfireRecordId
        {
            get
            {
                return _GearfireRecordId;
            }
            set
            {
                _GearfireRecordId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GearfireRecordId"));
            }
        }

        private Employee _Employee;

        public virtual Employee Employee
        {
            get
            {
                return _Employee;
            }
            set
            {
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }

        private StandardTerm _StandardTerm;

        /// <summary>
        /// May be null when the term is not loaded. ConvertToModel substitutes a blank StandardTerm
        /// in that case.
        /// </summary>
        public virtual StandardTerm StandardTerm
        {
            get
            {
                return _StandardTerm;
            }
            set
            {
                _StandardTerm = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StandardTerm"));
            }
        }

        private ICollection<PurchaseOrderDetail> _PurchaseOrderDetails;

        /// <summary>
        /// Detail lines drive SubTotal, UpdateInvoiceEnteredStatus and UpdateEntity. The getter
        /// never returns null, so those members can enumerate it without checking.
        /// </summary>
        public virtual ICollection<PurchaseOrderDetail> PurchaseOrderDetails
        {
            get
            {
                // Created lazily as an empty HashSet on first read. This lets new or cloned orders
                // add lines at once without assigning a collection.
                if (_PurchaseOrderDetails == null)
                {
                    _PurchaseOrderDetails = new HashSet<PurchaseOrderDetail>();
                }
                return _PurchaseOrderDetails;
            }
            set
            {
                // Assigning null is allowed: the next read replaces it with a fresh empty set, and
                // that replacement raises no change event.
                _PurchaseOrderDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetails"));
            }
        }

        private ICollection<VendorReturn> _VendorReturns;

        /// <summary>
        /// Same lazy pattern as PurchaseOrderDetails: a missing collection is replaced by an empty
        /// HashSet on read.
        /// </summary>
        public virtual ICollection<VendorReturn> VendorReturns
        {
            get
            {
                if (_VendorReturns == null)
                {
                    _VendorReturns = new HashSet<VendorReturn>();
                }
                return _VendorReturns;
            }
            set
            {
                _VendorReturns = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorReturns"));
            }
        }

        private ICollection<AccountingEntry> _AccountingEntries;

        /// <summary>
        /// Lazily created like the other collections, so reads never return null. Nothing in this
        /// class reads these entries.
        /// </summary>
        public virtual ICollection<AccountingEntry> AccountingEntries
        {
            get
            {
                if (_AccountingEntries == null)
                {
                    _AccountingEntries = new HashSet<AccountingEntry>();
                }
                return _AccountingEntries;
            }
            set
            {
                _AccountingEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingEntries"));
            }
        }

        private Vendor _Vendor;

        /// <summary>
        /// Navigation reference that may be null when not loaded. The conversions map only VendorID
        /// and the separate VendorName, never this object.
        /// </summary>
        public virtual Vendor Vendor
        {
            get
            {
                return _Vendor;
            }
            set
            {
                _Vendor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
            }
        }

        private VendorInvoice _VendorInvoice;

        /// <summary>
        /// May be null when no invoice is loaded. No member of this class reads it, and
        /// VendorInvoiceID is not mapped by Clone or either conversion.
        /// </summary>
        public virtual VendorInvoice VendorInvoice
        {
            get
            {
                return _VendorInvoice;
            }
            set
            {
                _VendorInvoice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoice"));
            }
        }

        private ICollection<ReceivingActivityLog> _ReceivingActivityLog;

        /// <summary>
        /// Lazily created on first read like the other collections, so callers can add receiving
        /// log entries without a null check.
        /// </summary>
        public virtual ICollection<ReceivingActivityLog> ReceivingActivityLog
        {
            get
            {
                if (_ReceivingActivityLog == null)
                {
                    _ReceivingActivityLog = new HashSet<ReceivingActivityLog>();
                }
                return _ReceivingActivityLog;
            }
            set
            {
                _ReceivingActivityLog = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivingActivityLog"));
            }
        }

        private ICollection<ExternalPurchaseOrder> _ExternalPurchaseOrders;

        /// <summary>
        /// Lazily created on first read so it is never null. Clone and the conversions do not copy
        /// its contents.
        /// </summary>
        public virtual ICollection<ExternalPurchaseOrder> ExternalPurchaseOrders
        {
            get
            {
                if (_ExternalPurchaseOrders == null)
                {
                    _ExternalPurchaseOrders = new HashSet<ExternalPurchaseOrder>();
                }
                return _ExternalPurchaseOrders;
            }
            set
            {
                _ExternalPurchaseOrders = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalPurchaseOrders"));
            }
        }
    }
}
