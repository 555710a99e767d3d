/*
 * Represents one line of a purchase order for data binding: the product and UPC, quantities at
 * each stage (ordered, acknowledged, on ASN, received, invoiced, and covered by estimated
 * liability entries), estimated cost and discount figures, and links to received items and an
 * invoiced item. Each backed property stores its value and raises OnPropertyChanged with its own
 * name; the auto-properties raise nothing. The constructor starts ReceivedItems as an empty
 * collection. Cost is the one computed value, preferring the invoice cost over the estimated cost
 * and falling back to zero.
 */
using System.Collections.ObjectModel;
using Axis.Shared.Common.Enums;

namespace UIModels
{   
    /// <summary>
    /// Derives from BaseUIModel&lt;long&gt; rather than AutoSavedUIModel, so edits to a line call
    /// no AutosavedPropertyChanged and it has no RequiredProperties list of its own.
    /// </summary>
    public class PurchaseOrderDetail: BaseUIModel<long>
    {
        public PurchaseOrderDetail()
        {
            // Non-null from the start so received items can be added directly; additions are
            // reported by the collection's own events.
            ReceivedItems = new ObservableCollection<ReceivedItem>();
        }
        #region Properties
        
        /// <summary>
        /// Holds the parent order's id; nothing in PurchaseOrder or here fills it when a detail is
        /// added to PurchaseOrderDetails.
        /// </summary>
        private long _purchaseOrderId;
        public long PurchaseOrderId
        {
            get { return _purchaseOrderId; }
            set 
            { 
                _purchaseOrderId = value;
                OnPropertyChanged("PurchaseOrderId");                
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _upc = string.Empty;
        
        public string UPC
        {
            
            get { return _upc; }
            set
            {
                _upc = value;
                OnPropertyChanged("UPC");
            }
        }

        private string _description = string.Empty;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// A non-nullable int that starts at 0, while the other quantities are nullable and stay
        /// null until assigned, which keeps "no value" distinct from a quantity of zero.
        /// </summary>
        private int _qtyOrdered;
        public int QtyOrdered
        {
            get { return _qtyOrdered; }
            set
            {
                _qtyOrdered = value;
                OnPropertyChanged("QtyOrdered");
            }
        }

        private int? _qtyReceived;
        public int? QtyReceived
        {
            get { return _qtyReceived; }
            set
            {
                _qtyReceived = value;
                OnPropertyChanged("QtyReceived");
            }
        }

        private decimal? _estimatedCost;
        public decimal? EstimatedCost
        {
            get { return _estimatedCost; }
            set
            {
                _estimatedCost = value;
                OnPropertyChanged("EstimatedCost");
            }
        }

        private decimal? _estimatedAdjustedCost;
        public decimal? EstimatedAdjustedCost
        {
            get { return _estimatedAdjustedCost; }
            set
            {
                _estimatedAdjustedCost = value;
                OnPropertyChanged("EstimatedAdjustedCost");
            }
        }

        /// <summary>
        /// The discount percent and discount amount are stored separately; neither is computed from
        /// the other here.
        /// </summary>
        private decimal? _estimatedDiscountPercent;
        public decimal? EstimatedDiscountPercent
        {
            get { return _estimatedDiscountPercent; }
            set
            {
                _estimatedDiscountPercent = value;
                OnPropertyChanged("EstimatedDiscountPercent");
            }
        }

        private decimal? _estimatedDiscountAmount;
        public decimal? EstimatedDiscountAmount
        {
            get { return _estimatedDiscountAmount; }
            set
            {
                _estimatedDiscountAmount = value;
                OnPropertyChanged("EstimatedDiscountAmount");
            }
        }

        /// <summary>
        /// Set independently of the parent order's POType; nothing here copies one into the other.
        /// </summary>
        private PurchaseOrderType _poDetailType;
        public PurchaseOrderType PurchaseOrderDetailType
        {
            get { return _poDetailType; }
            set
            {
                _poDetailType = value;
                OnPropertyChanged("PurchaseOrderDetailType");
            }
        }

        private long _productId;
        public long ProductID
        {
            get { return _productId; }
            set
            {
                _productId = value;
                OnPropertyChanged("ProductID");
            }
        }

        /// <summary>
        /// Three states: null, true or false; nothing here derives it from QtyReceived or
        /// QtyOrdered.
        /// </summary>
        private bool? _isDeemedFullyReceived;
        public bool? IsDeemedFullyReceived
        {
            get { return _isDeemedFullyReceived; }
            set
            {
                _isDeemedFullyReceived = value;
                OnPropertyChanged("IsDeemedFullyReceived");
            }
        }

        private int? _QtyInvoiced;
        public int? QtyInvoiced
        {
            get { return _QtyInvoiced; }
            set
            {
                _QtyInvoiced = value;
                OnPropertyChanged("QtyInvoiced");
            }
        }

        /// <summary>
        /// Counts of units for which estimated liability entries were created and reversed are kept
        /// separately; this class does not net them against each other.
        /// </summary>
        private int? _qtyEstimatedLiabilityEntryCreatedFor;
        public int? QtyEstimatedLiabilityEntryCreatedFor
        {
            get { return _qtyEstimatedLiabilityEntryCreatedFor; }
            set
            {
                _qtyEstimatedLiabilityEntryCreatedFor = value;
                OnPropertyChanged("QtyEstimatedLiabilityEntryCreatedFor");
            }
        }

        private int? _qtyEstimatedLiabilityEntryReversedFor;
        public int? QtyEstimatedLiabilityEntryReversedFor
        {
            get { return _qtyEstimatedLiabilityEntryReversedFor; }
            set
            {
                _qtyEstimatedLiabilityEntryReversedFor = value;
                OnPropertyChanged("QtyEstimatedLiabilityEntryReversedFor");
            }
        }

        /// <summary>
        /// Nullable, so it stays null until a purchase id is assigned.
        /// </summary>
        private long? _productPurchaseId;
        public long? ProductPurchaseID
        {
            get { return _productPurchaseId; }
            set
            {
                _productPurchaseId = value;
                OnPropertyChanged("ProductPurchaseID");
            }
        }

      

        /// <summary>
        /// Qty acknowledged by vendor
        /// </summary>
        private int? _qtyAcknowledged;
        public int? QtyAcknowledged
        {
            get { return _qtyAcknowledged; }
            set
            {
                _qtyAcknowledged = value;
                OnPropertyChanged("QtyAcknowledged");
            }
        }
        /// <summary>
        /// Qty on ASN(Pre Receiving advance shipping notice)
        /// </summary>
        private int? _qtyAsn;
        public int? QtyASN
        {
            get { return _qtyAsn; }
            set
            {
                _qtyAsn = value;
                OnPropertyChanged("QtyASN");
            }
        }

        /// <summary>
        /// Obserable collection of ReceivedItem
        /// </summary>
        private ObservableCollection<ReceivedItem> _receivedItems;
        /// <summary>
        /// Setting a new collection raises the notification, but changes inside the collection are
        /// reported only by the collection's own events.
        /// </summary>
        public ObservableCollection<ReceivedItem> ReceivedItems
        {
            get { return _receivedItems; }
            set
            {
                _receivedItems = value;
                OnPropertyChanged("ReceivedItems");
            }
        }
        private InvoicedItem _invoicedItem;
        /// <summary>
        /// Holds the instance of InvoicedItem for this Purchase Order Detail after the invoice is entered.
        /// This will be null until the user actually enters InvoiceItem in the Vendor Invoice screen.
        /// However, incase if PurchaseOrder is created with Vendor Invoice, it will have the invoice item.
        /// </summary>
        public virtual InvoicedItem InvoicedItem
        {
            get
            {
                return _invoicedItem;
            }
            set
            {
                _invoicedItem = value;
                OnPropertyChanged("InvoicedItem");
            }
        }

        /// <summary>
        /// This will hold the Product information based on UPC and ProductId
        /// </summary>
        public Product Product { get; set; }

        public CaseQuantity CQ { get; set; }

        /// <summary>
        /// Get Extended Estimated Price ( Estimated Unit Cost * QtyOrdered )
        /// </summary>
        public decimal ExtEstimatedCost { get; set; }

        /// <summary>
        /// Compute Cost based from InvoiceItem.InvoiceCost or EstimatedCost
        /// </summary>
        public decimal Cost
        {
            // Picks the first available value in order: InvoicedItem.InvoiceCost, then
            // EstimatedCost, then 0. Example: with an invoiced item whose InvoiceCost is null and
            // an EstimatedCost of 4.50, the result is 4.50; once InvoiceCost is 4.20 the result
            // becomes 4.20. This is computed on every read, and no change notification is raised
            // for Cost when its inputs change.
            get
            {
                // Both branches fall back to EstimatedCost and then to 0, so a missing
                // InvoicedItem and one without an InvoiceCost give the same result.
                if (InvoicedItem != null)
                {
                    if (InvoicedItem.InvoiceCost != null) return InvoicedItem.InvoiceCost.Value;
                    if (EstimatedCost != null) return EstimatedCost.Value;
                    return 0;
                }
                else
                {
                    if (EstimatedCost != null)
                        return EstimatedCost.Value;
                }
                return 0;
            }
        }

        /// <summary>
        /// Shipping Share per item
        /// </summary>
        public decimal ShippingShare { get; set; }
        #endregion

        /// <summary>
        /// Stored separately from the parent PurchaseOrder's VendorId; nothing here keeps the two
        /// in step.
        /// </summary>
        public long VendorId { get; set; }

    }
}
