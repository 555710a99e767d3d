/*
 * Holds one line of a vendor return as an observable entity. It carries stored fields with change
 * events, a chosen purchase order used only for validation, and the stock effect of the return.
 * Setting VendorAction re-raises change events for SelectedPO and UPC, so bound screens query the
 * IDataErrorInfo indexer again, because the rules for those two columns depend on the action.
 * SelectedPOPODs feeds the UPC rule, Error runs every property through the indexer, and IsValid is
 * true when that run finds nothing. ComputeReturnedItemsEffectOnProductSummaryFields turns
 * quantity, unit multiplier and a chosen cost into deltas, and the Convert methods copy a subset
 * of fields to and from ReturnedItemModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Axis.Shared.Common.Helpers;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Each setter raises PropertyChanged through the private OnPropertyChanged even when the new
    /// value equals the old one; ReturnedSerializedNonFirearms is the only property that skips an
    /// identical value.
    /// </summary>
    public class ReturnedItem : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        #region EntityFramework Code First Fields

        private long _ReturnedItemID;
        private long _VendorReturnID;
        /// <summary>
        /// Null when the returned item is not tied to a purchase order line; the stock calculation
        /// reads cost through the matching PurchaseOrderDetail navigation.
        /// </summary>
        private Nullable<long> _PurchaseOrderDetailID;
        private int _CompanyID;
        private int _StoreID;
        private int _QuantityReturned;
        private int _ReturnedBy;
        /// <summary>
        /// Holds an EnumVendorAction member as its underlying short; validation and
        /// IsVendorActionRepairOrReplace compare it against the enum members cast to int.
        /// </summary>
        private short _VendorAction;
        /// <summary>
        /// Holds an EnumShippingPaidBy member as its underlying short.
        /// </summary>
        private short _ShippingPaidBy;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        private Nullable<long> _SystemPOPurchaseOrderDetailID;
        /// <summary>
        /// Copied by ConvertToModel, ConvertToEntity and UpdateEntity; the stock calculation below
        /// neither reads nor writes it.
        /// </summary>
        private decimal _VOHAdjustment;

        public long ReturnedItemID
        {
            get { return _ReturnedItemID; }
            set { _ReturnedItemID = value; OnPropertyChanged(new PropertyChangedEventArgs("ReturnedItemID")); }
        }
        public long VendorReturnID
        {
            get { return _VendorReturnID; }
            set { _VendorReturnID = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorReturnID")); }
        }
        public Nullable<long> PurchaseOrderDetailID
        {
            get { return _PurchaseOrderDetailID; }
            set { _PurchaseOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetailID")); }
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
        /// <summary>
        /// Backed by _UPC, which starts as an empty string, so a new item fails the blank-UPC rule
        /// until a value is set.
        /// </summary>
        public string UPC
        {
            get { return _UPC; }
            set { _UPC = value; OnPropertyChanged(new PropertyChangedEventArgs("UPC")); }
        }
        public int QuantityReturned
        {
            get { return _QuantityReturned; }
            set { _QuantityReturned = value; OnPropertyChanged(new PropertyChangedEventArgs("QuantityReturned")); }
        }
        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; OnPropertyChanged(new PropertyChangedEventArgs("Reason")); }
        }
        public int ReturnedBy
        {
            get { return _ReturnedBy; }
            set { _ReturnedBy = value; OnPropertyChanged(new PropertyChangedEventArgs("ReturnedBy")); }
        }
        public short VendorAction
        {
            get { return _VendorAction; }
            set { _VendorAction = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorAction")); }
        }
        public short ShippingPaidBy
        {
            get { return _ShippingPaidBy; }
            set { _ShippingPaidBy = value; OnPropertyChanged(new PropertyChangedEventArgs("ShippingPaidBy")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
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
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public Nullable<long> SystemPOPurchaseOrderDetailID
        {
            get { return _SystemPOPurchaseOrderDetailID; }
            set { _SystemPOPurchaseOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("SystemPOPurchaseOrderDetailID")); }
        }
        public decimal VOHAdjustment
        {
            get { return _VOHAdjustment; }
            set { _VOHAdjustment = value; OnPropertyChanged(new PropertyChangedEventArgs("VOHAdjustment")); }
        }


        /// <summary>
        /// Written only through SelectedPO and read by SelectedPOPODs and the validation indexer;
        /// it is not part of any model conversion.
        /// </summary>
        private PurchaseOrder _SelectedPO;
        /// <summary>
        /// Starts as an empty collection, so ReturnedFirearmsDescription can enumerate it on a new
        /// item.
        /// </summary>
        private ObservableCollection<SerialTrack> _returnedSerializedNonFirearms = new ObservableCollection<SerialTrack>();
        /// <summary>
        /// These three strings start empty rather than null, so a new item reads as blank text.
        /// </summary>
        private string _UPC = String.Empty;
        private string _Reason = String.Empty;
        private string _UpdateMachineName = String.Empty;

        private PurchaseOrderDetail _PurchaseOrderDetail;
        private PurchaseOrderDetail _SystemPOPurchaseOrderDetail;
        private VendorReturn _VendorReturn;
        private ICollection<ReturnedFirearm> _ReturnedFirearms;

        #endregion

        #region Constructors

        public ReturnedItem()
        {
        }

        /// <summary>
        /// Runs the base initialization first and then subscribes the item to its own
        /// PropertyChanged event, so ReturnedItem_PropertyChanged sees every setter's notification.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            PropertyChanged += ReturnedItem_PropertyChanged;
        }

        /// <summary>
        /// Switching from IssueCredit to RepairAndReturn can turn an empty PO from valid into an
        /// error. Re-raising both names makes bound views ask the indexer again, without changing
        /// either value.
        /// </summary>
        void ReturnedItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "VendorAction")
            {
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedPO"));
                OnPropertyChanged(new PropertyChangedEventArgs("UPC"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Public route to the private OnPropertyChanged, letting outside code raise a change event
        /// for any property name.
        /// </summary>
        public void NotifyPropertyChanged(string prop)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// Also announces SelectedPOPODs, because that list is rebuilt from the PO on every read
        /// and would otherwise look stale to bindings.
        /// </summary>
        public PurchaseOrder SelectedPO
        {
            get { return _SelectedPO; }
            set { 
                _SelectedPO = value;
                NotifyPropertyChanged("SelectedPO");
                NotifyPropertyChanged("SelectedPOPODs");
            }
        }

        /// <summary>
        /// Returns the distinct, trimmed UPCs of the selected PO's active detail lines, or an empty
        /// list when no PO is selected or its PurchaseOrderID is 0. Lines with UPCs " 123", "123"
        /// and an inactive "456" give the single entry "123". A new list is built on each read.
        /// </summary>
        public List<String> SelectedPOPODs
        {
            get
            {
                List<String> returnValue = new List<String>();
                if (_SelectedPO != null && _SelectedPO.PurchaseOrderID != 0)
                {
                    var upcs = (from n in _SelectedPO.PurchaseOrderDetails
                                where n.Active
                                select n.UPC.Trim()).Distinct();
                    returnValue.AddRange(upcs);
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Lists inventory numbers of active returned firearms first, then serial numbers of all
        /// serialized non-firearms, joined by ", ". Firearms 7 and 9 plus serial A1 give "7, 9,
        /// A1", and with neither the result is an empty string.
        /// </summary>
        public string ReturnedFirearmsDescription
        {
            get
            {
                var retVal = new List<String>();
                var firearms = (from n in ReturnedFirearms
                                where n.Active
                                select n.FirearmInventory.InvNbr.ToString());
                if (firearms.Any())
                {
                    retVal.AddRange(firearms);
                }
                var serialized = (from n in ReturnedSerializedNonFirearms
                                  select n.SerialNumber);
                if (serialized.Any())
                {
                    retVal.AddRange(serialized);
                }
                return String.Join(", ", retVal);
            }
        }

        public ObservableCollection<SerialTrack> ReturnedSerializedNonFirearms
        {
            get
            {
                return _returnedSerializedNonFirearms;
            }
            set
            {
                // Assigning the same collection instance returns early, so no change event is
                // raised for it.
                if (value == _returnedSerializedNonFirearms) return;
                _returnedSerializedNonFirearms = value;
                NotifyPropertyChanged("ReturnedSerializedNonFirearms");
            }
        }

        /// <summary>
        /// Plain UI state: none of the model conversions copy it.
        /// </summary>
        private bool _CanUserDelete;
        public bool CanUserDelete
        {
            get
            {
                return _CanUserDelete;
            }
            set
            {
                _CanUserDelete = value;
                NotifyPropertyChanged("CanUserDelete");
            }
        }

        /// <summary>
        /// True only for RepairAndReturn and ReplaceWithNew. It gates the on-order increase in the
        /// stock calculation.
        /// </summary>
        public bool IsVendorActionRepairOrReplace
        {
            get
            {
                return VendorAction == (int)ReturnedItem.EnumVendorAction.RepairAndReturn ||
                    VendorAction == (int)ReturnedItem.EnumVendorAction.ReplaceWithNew;
            }
        }

        #region Implementation of IDataErrorInfo

        /// <summary>
        /// Checks one column at a time and returns null when there is no error. Only UPC,
        /// QuantityReturned and SelectedPO have rules; any other name passes.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (columnName == "UPC")
                {
                    if (String.IsNullOrWhiteSpace(UPC))
                    {
                        return "UPC may not be blank";
                    }

                    // A UPC outside the selected PO's active lines is an error only for
                    // RepairAndReturn or ReplaceWithNew. For IssueCredit or NotKnown it falls
                    // through to null, and with no PO or a PurchaseOrderID of 0 the check is
                    // skipped.
                    if (SelectedPO != null && SelectedPO.PurchaseOrderID != 0 && !SelectedPOPODs.Contains(UPC.Trim()))
                    {
                        if (VendorAction == (int)ReturnedItem.EnumVendorAction.RepairAndReturn)
                        {
                            return "Vendor Action of " + "Repair and Return" + " requires a UPC from the selected Purchase Order.";
                        }
                        else if (VendorAction == (int)ReturnedItem.EnumVendorAction.ReplaceWithNew)
                        {
                            return "Vendor Action of " + "Replace with New" + " requires a UPC from the selected Purchase Order.";
                        }
                    }
                }
                else if (columnName == "QuantityReturned")
                {
                    // Zero and negative quantities are rejected; 1 is the smallest accepted value.
                    if (QuantityReturned < 1)
                    {
                        return "Qty Returned must be greater than zero.";
                    }
                }
                else if (columnName == "SelectedPO")
                {
                    // A PO whose PurchaseOrderID is 0 counts as no PO, the same test
                    // SelectedPOPODs uses.
                    if (SelectedPO == null || SelectedPO.PurchaseOrderID == 0)
                    {
                        if (VendorAction == (int)ReturnedItem.EnumVendorAction.RepairAndReturn)
                        {
                            return "Vendor Action of " + "Repair and Return" + " requires a selected Purchase Order.";
                        }
                        else if (VendorAction == (int)ReturnedItem.EnumVendorAction.ReplaceWithNew)
                        {
                            return "Vendor Action of " + "Replace with New" + " requires a selected Purchase Order.";
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Calls the indexer for every property TypeDescriptor reports, including Error and IsValid
        /// themselves, which the indexer treats as having no rules. Non-empty messages are joined
        /// with ", ", and the result is an empty string when all pass.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder returnValue = new StringBuilder();

                foreach (string propertyError in from System.ComponentModel.PropertyDescriptor prop in System.ComponentModel.TypeDescriptor.GetProperties(this)
                                                 select this[prop.Name]
                                                     into propertyError
                                                     where !string.IsNullOrEmpty(propertyError)
                                                     select propertyError)
                {
                    returnValue.Append((returnValue.Length != 0 ? ", " : "") + propertyError);
                }

                return returnValue.ToString();
            }
        }
        /// <summary>
        /// Reads Error, so every call runs the full property sweep again.
        /// </summary>
        public bool IsValid
        {
            get { return string.IsNullOrEmpty(Error); }
        }

        #endregion

        #endregion

        #region convert to model

        /// <summary>
        /// ReturnedItemID becomes Id. CompanyID, StoreID, VendorAction, PurchaseOrderDetailID and
        /// the update fields are not carried over.
        /// </summary>
        public AxisBusinessService.Model.DataModels.ReturnedItemModel ConvertToModel()
        {
            return new AxisBusinessService.Model.DataModels.ReturnedItemModel
            {
                Id = ReturnedItemID,
                UPC = UPC,
                Reason = Reason,
                SystemPOPurchaseOrderDetailId = SystemPOPurchaseOrderDetailID,
                VOHAdjustment = VOHAdjustment,
                ShippingPaidBy = ShippingPaidBy.EnumParse<AxisBusinessService.Model.Enums.ShippingPaidBy>(),
                Active = Active,
                VendorReturnID = VendorReturnID,
                QuantityReturned = QuantityReturned,
                ReturnedBy = ReturnedBy
            };
        }

        /// <summary>
        /// Does not read model.Id, so the new entity has ReturnedItemID 0. ShippingPaidBy is
        /// narrowed from the model enum to its short value.
        /// </summary>
        public static ReturnedItem ConvertToEntity(AxisBusinessService.Model.DataModels.ReturnedItemModel model)
        {
            return new ReturnedItem
            {
                UPC = model.UPC,
                Reason = model.Reason,
                SystemPOPurchaseOrderDetailID = model.SystemPOPurchaseOrderDetailId,
                VOHAdjustment = model.VOHAdjustment,
                ShippingPaidBy = (short) model.ShippingPaidBy,
                Active = model.Active,
                VendorReturnID = model.VendorReturnID,
                QuantityReturned = model.QuantityReturned,
                ReturnedBy = model.ReturnedBy
            };
        }

        /// <summary>
        /// Copies the same fields as ConvertToEntity onto this instance. ReturnedItemID, CompanyID,
        /// StoreID and VendorAction are left as they were, and each assignment raises its own
        /// change event.
        /// </summary>
        public void UpdateEntity(AxisBusinessService.Model.DataModels.ReturnedItemModel model)
        {
            UPC = model.UPC;
            Reason = model.Reason;
            SystemPOPurchaseOrderDetailID = model.SystemPOPurchaseOrderDetailId;
            VOHAdjustment = model.VOHAdjustment;
            ShippingPaidBy = (short) model.ShippingPaidBy;
            Active = model.Active;
            VendorReturnID = model.VendorReturnID;
            QuantityReturned = model.QuantityReturned;
            ReturnedBy = model.ReturnedBy;
        }
        #endregion

        #region Properties

        #region Navigational
        public virtual PurchaseOrderDetail PurchaseOrderDetail
        {
            get { return _PurchaseOrderDetail; }
            set { _PurchaseOrderDetail = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetail")); }
        }

        public virtual PurchaseOrderDetail SystemPOPurchaseOrderDetail
        {
            get { return _SystemPOPurchaseOrderDetail; }
            set { _SystemPOPurchaseOrderDetail = value; OnPropertyChanged(new PropertyChangedEventArgs("SystemPOPurchaseOrderDetail")); }
        }

        public virtual VendorReturn VendorReturn
        {
            get { return _VendorReturn; }
            set { _VendorReturn = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorReturn")); }
        }

        /// <summary>
        /// Creates an empty HashSet on first read when none is set, so callers never get null from
        /// the getter; that creation raises no change event.
        /// </summary>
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
            set { _ReturnedFirearms = value; OnPropertyChanged(new PropertyChangedEventArgs("ReturnedFirearms")); }
        }

        #endregion

        #region Non EF Fields

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Deltas to apply to a product's summary fields. All three start at zero, so a field left
        /// untouched means no change.
        /// </summary>
        public class ReturnedItemsEffectOnProductSummaryFieldsValues
        {
            public decimal ValueOnHand;
            public int QtyOnOrder;
            public int PhysicalQoH;

            public ReturnedItemsEffectOnProductSummaryFieldsValues()
            {
            }
        }

        /// <summary>
        /// Members take implicit values from 0 upward and the short fields store those numbers, so
        /// reordering or inserting members changes what saved values mean.
        /// </summary>
        public enum EnumShippingPaidBy : short
        {
            NotKnown,
            BothWaysByVendor,
            OnewayByVendor,
            BothWaysByStore
        }

        /// <summary>
        /// Same numbering rule as EnumShippingPaidBy: the position of each member is the value
        /// stored in VendorAction.
        /// </summary>
        public enum EnumVendorAction : short
        {
            NotKnown,
            IssueCredit,
            ReplaceWithNew,
            RepairAndReturn
        }

        /// <summary>
        /// Computes how this return changes stock for its UPC in its company and store. Item2 of
        /// the product lookup multiplies QuantityReturned. For a stock item, value on hand drops by
        /// multiplier × quantity × cost and physical quantity drops by multiplier × quantity. For
        /// repair or replace actions, quantity on order rises by multiplier × quantity whether or
        /// not the item is stocked.
        /// </summary>
        public ReturnedItem.ReturnedItemsEffectOnProductSummaryFieldsValues ComputeReturnedItemsEffectOnProductSummaryFields(TALLARIOEntities context)
        {
            ReturnedItem.ReturnedItemsEffectOnProductSummaryFieldsValues retVal = new ReturnedItem.ReturnedItemsEffectOnProductSummaryFieldsValues();
            ReturnedItem returnedItem = this;
            var upcDet = Product.GetProductWithUnitQuantity(context, returnedItem.UPC, returnedItem.CompanyID, returnedItem.StoreID);
            // An unknown UPC gives all-zero deltas.
            if (upcDet == null) return retVal;
            if (upcDet.Item1.IsStockItem)
            {
                decimal adjustedCost = 0.0M;
                if (returnedItem.PurchaseOrderDetail != null)
                {
                    // Uses the invoiced cost only when the invoice detail and its vendor invoice
                    // are both active and the invoice is posted; otherwise it uses the PO line's
                    // estimated cost if present.
                    decimal? invoiceAdjustedCost = null;
                    var invoiceDetail = returnedItem.PurchaseOrderDetail.InvoicedItem;
                    if (invoiceDetail != null && invoiceDetail.Active && invoiceDetail.VendorInvoice.Active && invoiceDetail.VendorInvoice.IsPosted)
                    {
                        invoiceAdjustedCost = invoiceDetail.InvoiceAdjustedCost;
                    }
                    if (invoiceAdjustedCost.HasValue)
                    {
                        adjustedCost = invoiceAdjustedCost.Value;
                    }
                    else if (returnedItem.PurchaseOrderDetail.EstimatedAdjustedCost.HasValue)
                    {
                        adjustedCost = returnedItem.PurchaseOrderDetail.EstimatedAdjustedCost.Value;
                    }
                }
                // A cost of zero from either source, or no PO line at all, falls back to average
                // cost. ValueOnHand 100 over PhysicalQoH 30 gives 3.333…, rounded to 3.33, and
                // with PhysicalQoH 0 the cost stays 0.
                if (adjustedCost == 0.0M)
                {
                    adjustedCost = (upcDet.Item1.PhysicalQoH != 0 ? upcDet.Item1.ValueOnHand / upcDet.Item1.PhysicalQoH : 0);
                    adjustedCost = Math.Round(adjustedCost, 2);
                }
                // Multiplier 6, QuantityReturned 2 and cost 4.50 give ValueOnHand −54.00 and
                // PhysicalQoH −12.
                retVal.ValueOnHand -= (upcDet.Item2 * returnedItem.QuantityReturned * adjustedCost);
                retVal.PhysicalQoH -= upcDet.Item2 * returnedItem.QuantityReturned;
            }
            else
            {
                // A non-stock item leaves value and physical quantity unchanged.
                retVal.ValueOnHand = 0;
                retVal.PhysicalQoH = 0;
            }
            if (returnedItem.IsVendorActionRepairOrReplace)
            {
                // With multiplier 6 and QuantityReturned 2, a repair or replace adds 12 to
                // QtyOnOrder.
                retVal.QtyOnOrder += returnedItem.QuantityReturned * upcDet.Item2;
            }
            return retVal;
        }

        #endregion
        #endregion
    }
}
