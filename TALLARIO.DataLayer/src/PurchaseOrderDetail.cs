/*
 * Models one purchase order line as an Entity Framework entity whose setters each raise
 * PropertyChanged. It adds derived cost and extension figures and maps to and from
 * PurchaseOrderDetailModel. Cost falls back from invoice cost to received cost to estimated cost,
 * and each extension multiplies a quantity by one of these. UpdateQtyReceived and
 * UpdateQtyInvoiced pull totals from the related ReceivedItems and InvoicedItem and set IsDirty
 * when a stored quantity changes, so those relations need to be loaded first. ConvertToModel reads
 * Product and PurchaseOrder, and ConvertToEntity and UpdateEntity read the model's Product, so
 * those references must be present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;


namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Implements INotifyPropertyChanged by hand. Every mapped property setter raises
    /// PropertyChanged with its own name, even when the value is unchanged, and each collection
    /// getter creates an empty HashSet on first read, so it never returns null.
    /// </summary>
    public class PurchaseOrderDetail : DataLayerBase, System.ComponentModel.INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        /// <summary>
        /// Backing fields for the mapped columns. Nullable ones such as QtyReceived, EstimatedCost
        /// and QtyInvoiced may hold null, which the derived members below treat either as zero or
        /// as a signal to use another source.
        /// </summary>
        private long _PurchaseOrderDetailID;
        private int _CompanyID;
        private int _StoreID;
        private long _PurchaseOrderID;
        /// <summary>
        /// String fields start as empty rather than null, so a new line has a zero-length UPC and
        /// Description until they are set.
        /// </summary>
        private string _UPC = string.Empty;
        private string _Description = string.Empty;
        private int _QtyOrdered;
        private int? _QtyReceived;
        private decimal? _EstimatedCost;
        private decimal? _EstimatedAdjustedCost;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private decimal? _EstimatedDiscountPercent;
        private decimal? _EstimatedDiscountAmount;
        private short _PODetailType;
        private long _ProductID;
        private bool? _IsDeemedFullyReceived;
        private int? _QtyInvoiced;
        private int? _QtyEstimatedLiabilityEntryCreatedFor;
        private int? _QtyEstimatedLiabilityEntryReversedFor;
        private long? _ProductPurchaseID;
        private int? _QtyAcknowledged;
        private int? _QtyASN;
        private long? _InvoicedItemID;
        /// <summary>
        /// Navigation references and collections. The collection fields stay null until the
        /// matching property getter first creates them.
        /// </summary>
        private Product _Product;
        private PurchaseOrder _PurchaseOrder;
        private ICollection<ReceivedItem> _ReceivedItems;
        private ICollection<SpecialOrderReceivingNotification> _SpecialOrderReceivingNotifications;
        private ICollection<ReturnedItem> _ReturnedItems;
        private ICollection<ReturnedItem> _SystemPOReturnedItems;
        private ProductPurchase _ProductPurchase;
        private ICollection<SpecialOrderDetail> _SpecialOrderDetails;
        private InvoicedItem _InvoicedItem;
        private ICollection<SpecialOrderDetail> _SpecialOrderDetails1;

        /// <summary>
        /// Quantity ordered times Cost; for example, 10 ordered at an invoice cost of 2.50 gives
        /// 25.00.
        /// </summary>
        public decimal OrderedExtension { get { return QtyOrdered * Cost; } }

        /// <summary>
        /// A null QtyReceived counts as zero, so a line with nothing received extends to 0 whatever
        /// its cost; 4 received at 2.50 gives 10.00.
        /// </summary>
        public decimal ReceivedExtension { get { return (QtyReceived ?? decimal.Zero) * Cost; } }

        /// <summary>
        /// Uses the received quantity only when it is above zero, otherwise the ordered quantity,
        /// and multiplies by EstimatedCostCalc rather than Cost. Ordered 10, received 0, estimated
        /// 2.50 gives 25.00; received 4 with an active receipt costed 2.40 and no invoice cost
        /// gives 9.60.
        /// </summary>
        public decimal EstimatedExtension { get { return (QtyReceived != null && QtyReceived > 0 ? QtyReceived.Value : QtyOrdered) * EstimatedCostCalc; } }

        /// <summary>
        /// False when Product is null or not loaded; otherwise mirrors the product's IsFirearm
        /// flag.
        /// </summary>
        public bool IsUPCFirearm
        {
            get
            {
                return Product != null && Product.IsFirearm;
            }
        }

        /// <summary>
        /// True only for a loaded product flagged IsSerialNonFireArm but not IsFirearm, so a
        /// product flagged both ways counts only as a firearm.
        /// </summary>
        public bool IsUPCSerialNonFireArm
        {
            get
            {
                return Product != null && !Product.IsFirearm && Product.IsSerialNonFireArm;
            }
        }
        /// <summary>
        /// Because the two checks above exclude each other, at most one of them is true.
        /// </summary>
        public bool IsUPCSerialItem { get { return IsUPCFirearm || IsUPCSerialNonFireArm; } }
        /// <summary>
        /// ShippingShare, IsDirty, IsFullyReceived, QtyReturned and InvoiceShippingShare are plain
        /// auto-properties. They raise no PropertyChanged and are not copied by ConvertToModel,
        /// ConvertToEntity or UpdateEntity.
        /// </summary>
        public decimal ShippingShare { get; set; }

        /// <summary>
        /// Prefers the invoiced cost: an InvoicedItem with InvoiceCost set wins, otherwise
        /// EstimatedCost, and 0 when that is null too. Unlike EstimatedCostCalc, it never looks at
        /// received costs.
        /// </summary>
        public decimal Cost
        {
            get
            {
                if (InvoicedItem == null)
                {
                    // No invoice line, so return EstimatedCost, or 0 when it is null.
                    return EstimatedCost == null || EstimatedCost == null ? new decimal() : EstimatedCost ?? new decimal(0.0);
                }
                var invoiceItem = InvoicedItem;
                return invoiceItem.InvoiceCost ?? (EstimatedCost ?? new decimal(0.0));
            }
        }

        /// <summary>
        /// Resolves cost by precedence: the invoiced item's InvoiceCost, then the ReceivedCost of
        /// the first active received item, then EstimatedCost, then 0. For example, no invoice, an
        /// active receipt costed 2.40 and an estimate of 2.50 gives 2.40.
        /// </summary>
        public decimal EstimatedCostCalc
        {
            get
            {
                if (InvoicedItem?.InvoiceCost != null)
                    return InvoicedItem.InvoiceCost.Value;
                // ReceivedItems is a HashSet by default, so with several active receipts, which
                // one comes first depends on the collection's enumeration order.
                var receiveItem = ReceivedItems.FirstOrDefault(x => x.Active);
                if (receiveItem != null && receiveItem.ReceivedCost != null)
                    return receiveItem.ReceivedCost.Value;
                return EstimatedCost == null || EstimatedCost == null ? new decimal() : EstimatedCost ?? new decimal(0.0);
            }
        }

        /// <summary>
        /// Recomputes QtyReceived as the sum over active received items only; active receipts of 3
        /// and 5 plus an inactive 4 give 8.
        /// </summary>
        public void UpdateQtyReceived()
        {
            var qty = ReceivedItems.Where(ri => ri.Active).Sum(ri => ri.QtyReceived);
            // A null QtyReceived never equals the int sum, so the first call on a line with no
            // stored quantity always writes it, even when the sum is 0.
            if (qty != QtyReceived)
            {
                QtyReceived = qty;
                IsDirty = true;
                // Any change to the received total marks the line dirty and clears
                // IsDeemedFullyReceived; an unchanged total leaves both flags as they were.
                IsDeemedFullyReceived = false;
            }
        }

        /// <summary>
        /// Copies the quantity from an active InvoicedItem into QtyInvoiced.
        /// </summary>
        public void UpdateQtyInvoiced()
        {
            // Update the QtyInvoiced amount on the PurchaseOrderDetail
            if (InvoicedItem != null && InvoicedItem.Active)
            {
                int invoiceQty = InvoicedItem.QtyInvoiced;
                // A null QtyInvoiced never equals the invoiced quantity, so it is always written
                // when an active invoice line exists, and an inactive or missing
                // InvoicedItem changes nothing.
                if (invoiceQty != QtyInvoiced)
                {
                    QtyInvoiced = invoiceQty;
                    IsDirty = true;
                }
            }
        }

        public bool IsDirty { get; set; }

        public string IsFullyReceived { get; set; }

        /// <summary>
        /// Returns null when there are no received items; otherwise returns the ReceivedDate of the
        /// item with the highest ReceivedItemID, whether or not it is active.
        /// </summary>
        public DateTime? LastReceivedDate
        {
            get
            {
                // The Count check ensures FirstOrDefault below finds an item before its
                // ReceivedDate is read.
                if (ReceivedItems.Count == 0)
                {
                    return null;
                }
                return ReceivedItems.OrderByDescending(rc => rc.ReceivedItemID).FirstOrDefault().ReceivedDate;
            }
        }

        public int QtyReturned { get; set; }

        public decimal InvoiceShippingShare { get; set; }

        /// <summary>
        /// Builds the service model from this entity and its relations. Product and PurchaseOrder
        /// must be non-null because both are dereferenced, and ExtEstimatedCost goes through
        /// EstimatedExtension, which may enumerate ReceivedItems. Description, CompanyID, StoreID
        /// and the invoiced item are not copied.
        /// </summary>
        public AxisBusinessService.Model.DataModels.PurchaseOrderDetailModel ConvertToModel()
        {
            // PODetailType is stored as a short and turned into PurchaseOrderType by the EnumParse
            // helper; ConvertToEntity and UpdateEntity cast it back to short.
            return new AxisBusinessService.Model.DataModels.PurchaseOrderDetailModel
            {
                Id = PurchaseOrderDetailID,
                UPC = UPC,
                PurchaseOrderId = PurchaseOrderID,
                ProductId = ProductID,
                QtyOrdered = QtyOrdered,
                QtyReceived = QtyReceived,
                EstimatedCost = EstimatedCost,
                EstimatedAdjustedCost = EstimatedAdjustedCost,
                Active = Active,
                EstimatedDiscountPercent = EstimatedDiscountPercent,
                EstimatedDiscountAmount = EstimatedDiscountAmount,
                PurchaseOrderDetailType = PODetailType.EnumParse<PurchaseOrderType>(),
                IsDeemedFullyReceived = IsDeemedFullyReceived,
                QtyInvoiced = QtyInvoiced,
                QtyEstimatedLiabilityEntryCreatedFor = QtyEstimatedLiabilityEntryCreatedFor,
                QtyEstimatedLiabilityEntryReversedFor = QtyEstimatedLiabilityEntryReversedFor,
                ProductPurchaseId = ProductPurchaseID,
                QtyAcknowledged = QtyAcknowledged,
                QtyASN = QtyASN,
                // Convert the product entity
                Product = Product.ConvertToModel(),
                ExtEstimatedCost = EstimatedExtension,
                VendorId = PurchaseOrder.VendorID
            };
        }

        /// <summary>
        /// Creates a fresh entity with an empty ReceivedItems list, so derived costs use invoice or
        /// estimated cost until receipts are attached. ProductID and Description come from
        /// model.Product, which must be non-null, while UPC comes from model.UPC. The invoiced item
        /// is converted only when the model carries one, and CompanyID, StoreID and the update
        /// fields keep their defaults.
        /// </summary>
        public static PurchaseOrderDetail ConvertToEntity(AxisBusinessService.Model.DataModels.PurchaseOrderDetailModel model)
        {
            return new PurchaseOrderDetail
            {
                PurchaseOrderDetailID = model.Id,
                ReceivedItems = new List<ReceivedItem>(),
                PurchaseOrderID = model.PurchaseOrderId,
                ProductID = model.Product.ProductId,
                UPC = model.UPC,
                Description = model.Product.Description,
                QtyOrdered = model.QtyOrdered,
                QtyReceived = model.QtyReceived,
                EstimatedCost = model.EstimatedCost,
                EstimatedAdjustedCost = model.EstimatedAdjustedCost,
                Active = model.Active,
                EstimatedDiscountPercent = model.EstimatedDiscountPercent,
                EstimatedDiscountAmount = model.EstimatedDiscountAmount,
                PODetailType = (short)model.PurchaseOrderDetailType,
                IsDeemedFullyReceived = model.IsDeemedFullyReceived,
                QtyInvoiced = model.QtyInvoiced,
                QtyEstimatedLiabilityEntryCreatedFor = model.QtyEstimatedLiabilityEntryCreatedFor,
                QtyEstimatedLiabilityEntryReversedFor = model.QtyEstimatedLiabilityEntryReversedFor,
                ProductPurchaseID = model.ProductPurchaseId,
                QtyAcknowledged = model.QtyAcknowledged,
                QtyASN = model.QtyASN,
                InvoicedItem = model.InvoicedItem == null ? null : InvoicedItem.ConvertToEntity(model.InvoicedItem)
            };
        }

        /// <summary>
        /// Reads the id from the loaded InvoicedItem object rather than the InvoicedItemID column,
        /// and returns 0 when no invoiced item is attached.
        /// </summary>
        public long VendorInvoiceId
        {
            get { return InvoicedItem == null ? 0 : InvoicedItem.InvoicedItemID; }
        }

        /// <summary>
        /// Overwrites this entity's values in place, keeping PurchaseOrderDetailID, CompanyID,
        /// StoreID, the update fields and all relations. Unlike ConvertToEntity, it takes ProductID
        /// from newPod.ProductId but UPC and Description from newPod.Product, which must be
        /// non-null. Each assignment raises PropertyChanged, and IsDirty is left untouched.
        /// </summary>
        public void UpdateEntity(AxisBusinessService.Model.DataModels.PurchaseOrderDetailModel newPod)
        {
            PurchaseOrderID = newPod.PurchaseOrderId;
            ProductID = newPod.ProductId;
            UPC = newPod.Product.UPC;
            Description = newPod.Product.Description;
            QtyOrdered = newPod.QtyOrdered;
            QtyReceived = newPod.QtyReceived;
            EstimatedCost = newPod.EstimatedCost;
            EstimatedAdjustedCost = newPod.EstimatedAdjustedCost;
            Active = newPod.Active;
            EstimatedDiscountPercent = newPod.EstimatedDiscountPercent;
            EstimatedDiscountAmount = newPod.EstimatedDiscountAmount;
            PODetailType = (short)newPod.PurchaseOrderDetailType;
            IsDeemedFullyReceived = newPod.IsDeemedFullyReceived;
            QtyInvoiced = newPod.QtyInvoiced;
            QtyEstimatedLiabilityEntryCreatedFor = newPod.QtyEstimatedLiabilityEntryCreatedFor;
            QtyEstimatedLiabilityEntryReversedFor = newPod.QtyEstimatedLiabilityEntryReversedFor;
            ProductPurchaseID = newPod.ProductPurchaseId;
            QtyAcknowledged = newPod.QtyAcknowledged;
            QtyASN = newPod.QtyASN;
        }

        public PurchaseOrderDetail()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged when a handler is attached; every setter below calls it after
        /// storing the new value, with no equality check.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public long PurchaseOrderDetailID
        {
            get { return _PurchaseOrderDetailID; }
            set { _PurchaseOrderDetailID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PurchaseOrderDetailID")); }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID")); }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID")); }
        }

        public long PurchaseOrderID
        {
            get { return _PurchaseOrderID; }
            set { _PurchaseOrderID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PurchaseOrderID")); }
        }

        public string UPC
        {
            get { return _UPC; }
            set { _UPC = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UPC")); }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Description")); }
        }

        public int QtyOrdered
        {
            get { return _QtyOrdered; }
            set { _QtyOrdered = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QtyOrdered")); }
        }

        /// <summary>
        /// A null value means no quantity recorded: ReceivedExtension treats it as 0, and
        /// EstimatedExtension replaces it with QtyOrdered.
        /// </summary>
        public int? QtyReceived
        {
            get { return _QtyReceived; }
            set { _QtyReceived = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QtyReceived")); }
        }

        public decimal? EstimatedCost
        {
            get { return _EstimatedCost; }
            set { _EstimatedCost = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EstimatedCost")); }
        }

        public decimal? EstimatedAdjustedCost
        {
            get { return _EstimatedAdjustedCost; }
            set { _EstimatedAdjustedCost = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EstimatedAdjustedCost")); }
        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID")); }
        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime")); }
        }

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName")); }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active")); }
        }

        public decimal? EstimatedDiscountPercent
        {
            get { return _EstimatedDiscountPercent; }
            set { _EstimatedDiscountPercent = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EstimatedDiscountPercent")); }
        }

        public decimal? EstimatedDiscountAmount
        {
            get { return _EstimatedDiscountAmount; }
            set { _EstimatedDiscountAmount = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EstimatedDiscountAmount")); }
        }

        public short PODetailType
        {
            get { return _PODetailType; }
            set { _PODetailType = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PODetailType")); }
        }

        public long ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductID")); }
        }

        public bool? IsDeemedFullyReceived
        {
            get { return _IsDeemedFullyReceived; }
            set { _IsDeemedFullyReceived = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDeemedFullyReceived")); }
        }

        public int? QtyInvoiced
        {
            get { return _QtyInvoiced; }
            set { _QtyInvoiced = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QtyInvoiced")); }
        }

        public int? QtyEstimatedLiabilityEntryCreatedFor
        {
            get { return _QtyEstimatedLiabilityEntryCreatedFor; }
            set { _QtyEstimatedLiabilityEntryCreatedFor = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QtyEstimatedLiabilityEntryCreatedFor")); }
        }

        public int? QtyEstimatedLiabilityEntryReversedFor
        {
            get { return _QtyEstimatedLiabilityEntryReversedFor; }
            set { _QtyEstimatedLiabilityEntryReversedFor = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QtyEstimatedLiabilityEntryReversedFor")); }
        }

        public long? ProductPurchaseID
        {
            get { return _ProductPurchaseID; }
            set { _ProductPurchaseID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductPurchaseID")); }
        }

        public int? QtyAcknowledged
        {
            get { return _QtyAcknowledged; }
            set { _QtyAcknowledged = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QtyAcknowledged")); }
        }

        public int? QtyASN
        {
            get { return _QtyASN; }
            set { _QtyASN = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QtyASN")); }
        }

        /// <summary>
        /// VendorInvoiceId reads the InvoicedItem object rather than this value.
        /// </summary>
        public long? InvoicedItemID
        {
            get { return _InvoicedItemID; }
            set { _InvoicedItemID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("InvoicedItemID")); }
        }

        public virtual Product Product
        {
            get { return _Product; }
            set { _Product = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Product")); }
        }

        public virtual PurchaseOrder PurchaseOrder
        {
            get { return _PurchaseOrder; }
            set { _PurchaseOrder = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PurchaseOrder")); }
        }

        /// <summary>
        /// Lazily creates an empty HashSet, so reads never return null even after the setter stores
        /// null; Cost-related members, UpdateQtyReceived and LastReceivedDate all enumerate it.
        /// </summary>
        public virtual ICollection<ReceivedItem> ReceivedItems
        {
            get
            {
                if (_ReceivedItems == null)
                {
                    _ReceivedItems = new HashSet<ReceivedItem>();
                }
                return _ReceivedItems;
            }
            set { _ReceivedItems = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReceivedItems")); }
        }

        public virtual ICollection<SpecialOrderReceivingNotification> SpecialOrderReceivingNotifications
        {
            get
            {
                if (_SpecialOrderReceivingNotifications == null)
                {
                    _SpecialOrderReceivingNotifications = new HashSet<SpecialOrderReceivingNotification>();
                }
                return _SpecialOrderReceivingNotifications;
            }
            set { _SpecialOrderReceivingNotifications = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SpecialOrderReceivingNotifications")); }
        }

        public virtual ICollection<ReturnedItem> ReturnedItems
        {
            get
            {
                if (_ReturnedItems == null)
                {
                    _ReturnedItems = new HashSet<ReturnedItem>();
                }
                return _ReturnedItems;
            }
            set { _ReturnedItems = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnedItems")); }
        }

        public virtual ICollection<ReturnedItem> SystemPOReturnedItems
        {
            get
            {
                if (_SystemPOReturnedItems == null)
                {
                    _SystemPOReturnedItems = new HashSet<ReturnedItem>();
                }
                return _SystemPOReturnedItems;
            }
            set { _SystemPOReturnedItems = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SystemPOReturnedItems")); }
        }

        public virtual ProductPurchase ProductPurchase
        {
            get { return _ProductPurchase; }
            set { _ProductPurchase = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductPurchase")); }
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
            set { _SpecialOrderDetails = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SpecialOrderDetails")); }
        }

        public virtual InvoicedItem InvoicedItem
        {
            get { return _InvoicedItem; }
            set { _InvoicedItem = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("InvoicedItem")); }
        }

        /// <summary>
        /// A second SpecialOrderDetail collection, separate from SpecialOrderDetails, with the same
        /// lazy empty-set getter.
        /// </summary>
        public virtual ICollection<SpecialOrderDetail> SpecialOrderDetails1
        {
            get
            {
                if (_SpecialOrderDetails1 == null)
                {
                    _SpecialOrderDetails1 = new HashSet<SpecialOrderDetail>();
                }
                return _SpecialOrderDetails1;
            }
            set { _SpecialOrderDetails1 = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SpecialOrderDetails1")); }
        }
    }
}
