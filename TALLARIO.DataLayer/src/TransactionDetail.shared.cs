/*
 * Models one line of a point-of-sale transaction as a data-binding entity whose nullable IDs and
 * matching navigation objects link it to one kind of business record. RelatedInfo and
 * TransactionDetailType each pick the linked record by testing links in a fixed order: RelatedInfo
 * checks the loaded navigation objects and TransactionDetailType checks the ID values.
 * CanBeReturned and CanBeVoided walk the loaded object graph. For gift cards, firearms and
 * payments they also open their own TALLARIOEntities context and query the database directly.
 * Transaction and the relevant links must therefore be loaded or loadable before either is read.
 * Every mapped setter raises PropertyChanged with its own property name.
 */
using System;
using System.Linq;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Every mapped property setter goes through OnPropertyChanged, so bound views are notified
    /// whenever an ID or link is assigned, even when the new value equals the old one.
    /// </summary>
    public class TransactionDetail : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Stored as a byte. NotSet is the first member, so it is the default value 0, and
        /// TransactionDetailType returns it when none of the IDs it tests has a value.
        /// </summary>
        public enum EnumTransactionDetailType : byte
        {
            NotSet,
            ProductPurchase,
            ProductReturn,
            WOPayment,
            SOPayment,
            LayawayPayment,
            HACPayment,
            InboundFA,
            OutboundFA
        }

        /// <summary>
        /// Scalar fields. Each nullable long ID points at one kind of linked record, and
        /// TransactionDetailType reads only these IDs, never the navigation objects.
        /// </summary>
        private long _TransactionDetailID;
        private int _CompanyID;
        private int _StoreID;
        private long _TransactionID;
        private long? _ProductPurchaseID;
        private long? _ProductReturnID;
        private long? _WorkOrderPaymentID;
        private long? _SpecialOrderPaymentID;
        private long? _LayawayPaymentID;
        private long? _AccountPaymentID;
        private long? _InboundFirearmID;
        private long? _OutboundFirearmID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts as an empty string rather than null, so UpdateMachineName reads as empty on a new
        /// instance until it is first set.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private int? _EmployeeID;
        private long? _PaidOutID;
        /// <summary>
        /// Navigation objects for the linked records. RelatedInfo, CanBeReturned and CanBeVoided
        /// read these objects rather than the IDs. In those members, a line whose ID is set but
        /// whose object is not loaded behaves as if it had no link.
        /// </summary>
        private AccountPayment _AccountPayment;
        private Employee _Employee;
        private ProductPurchase _ProductPurchase;
        private ProductReturn _ProductReturn;
        private SpecialOrderPayment _SpecialOrderPayment;
        private WorkOrderPayment _WorkOrderPayment;
        private PaidOut _PaidOut;
        private Transaction _Transaction;
        private LayawayPayment _LayawayPayment;
        private InboundFirearm _InboundFirearm;
        private OutboundFirearm _OutboundFirearm;

        /// <summary>
        /// Returns the first non-null navigation object in this order: layaway, work order, special
        /// order, account payment, purchase, return, inbound firearm, outbound firearm, paid out.
        /// It returns null if none is loaded. The order differs from TransactionDetailType, so a
        /// line holding both a purchase and a layaway payment reports ProductPurchase as its type
        /// but the layaway payment here.
        /// </summary>
        public ITransactionDetailInformation RelatedInfo
        {
            get
            {
                ITransactionDetailInformation o = null;

                if (this.LayawayPayment != null)
                {
                    o = this.LayawayPayment;
                }
                else if (this.WorkOrderPayment != null)
                {
                    o = this.WorkOrderPayment;
                }
                else if (this.SpecialOrderPayment != null)
                {
                    o = this.SpecialOrderPayment;
                }
                else if (this.AccountPayment != null)
                {
                    o = this.AccountPayment;
                }
                else if (this.ProductPurchase != null)
                {
                    o = this.ProductPurchase;
                }
                else if (this.ProductReturn != null)
                {
                    o = this.ProductReturn;
                }
                else if (this.InboundFirearm != null)
                {
                    o = this.InboundFirearm;
                }
                else if (this.OutboundFirearm != null)
                {
                    o = this.OutboundFirearm;
                }
                else if (this.PaidOut != null)
                {
                    o = this.PaidOut;
                }

                return o;
            }
            // Assigns the value to the one navigation property that matches its runtime type and
            // leaves the others untouched, so setting a second kind keeps the first. Null, or a
            // type not listed, matches no branch and changes nothing.
            set
            {
                if (value is LayawayPayment)
                    this.LayawayPayment = value as LayawayPayment;
                else if (value is WorkOrderPayment)
                    this.WorkOrderPayment = value as WorkOrderPayment;
                else if (value is SpecialOrderPayment)
                    this.SpecialOrderPayment = value as SpecialOrderPayment;
                else if (value is AccountPayment)
                    this.AccountPayment = value as AccountPayment;
                else if (value is ProductPurchase)
                    this.ProductPurchase = value as ProductPurchase;
                else if (value is ProductReturn)
                    this.ProductReturn = value as ProductReturn;
                else if (value is InboundFirearm)
                    this.InboundFirearm = value as InboundFirearm;
                else if (value is OutboundFirearm)
                    this.OutboundFirearm = value as OutboundFirearm;
                else if (value is PaidOut)
                    this.PaidOut = value as PaidOut;
            }
        }

        /// <summary>
        /// Derived only from the ID fields, tested from purchase first to outbound firearm last.
        /// Example: ProductPurchaseID null and ProductReturnID = 7 gives ProductReturn, whatever
        /// the later IDs hold.
        /// </summary>
        public EnumTransactionDetailType TransactionDetailType
        {
            get
            {
                if (ProductPurchaseID.HasValue)
                    return EnumTransactionDetailType.ProductPurchase;
                else if (ProductReturnID.HasValue)
                    return EnumTransactionDetailType.ProductReturn;
                else if (SpecialOrderPaymentID.HasValue)
                    return EnumTransactionDetailType.SOPayment;
                else if (WorkOrderPaymentID.HasValue)
                    return EnumTransactionDetailType.WOPayment;
                else if (LayawayPaymentID.HasValue)
                    return EnumTransactionDetailType.LayawayPayment;
                else if (AccountPaymentID.HasValue)
                    return EnumTransactionDetailType.HACPayment;
                else if (InboundFirearmID.HasValue)
                    return EnumTransactionDetailType.InboundFA;
                else if (OutboundFirearmID.HasValue)
                    return EnumTransactionDetailType.OutboundFA;
                else
                    return EnumTransactionDetailType.NotSet;
            }
        }

        /// <summary>
        /// Plain auto-properties that raise no PropertyChanged, unlike the mapped properties below,
        /// and are not read by any logic in this class.
        /// </summary>
        public bool IsLayawayOrSpecialOrderDetail { get; set; }

        /// <summary>
        /// Zero until assigned.
        /// </summary>
        public long OriginalTranDetailID { get; set; }

        /// <summary>
        /// Returns true only through three paths. The first is an unreturned purchase of a product
        /// that is not a deposit or a membership. The second is an active outbound firearm in the
        /// latest bound book. The third is an active inbound firearm of an allowed type.
        /// Transaction is dereferenced without a null check, so it must be loaded.
        /// </summary>
        public bool CanBeReturned
        {
            get
            {
                // Cannot return layaway/sales order product purchases
                if (this.Transaction.TransactionType == (byte)AxisConstantLibrary.Enums.TranTypeEnum.SalesOrder
                    && this.Transaction.SalesOrders.Any())
                    return false;

                // A purchase that already has any ProductReturns row skips this block and falls to
                // the else branch. That branch looks only at firearm links, so it ends in false
                // unless a firearm object is also loaded.
                if (this.ProductPurchase != null && !this.ProductPurchase.ProductReturns.Any())
                {
                    // Cannot return deposits
                    if (this.ProductPurchase.Product.IsDeposit)
                        return false;

                    // A product that carries memberships is returnable only once MembershipMembers
                    // rows exist for this purchase.
                    if (this.ProductPurchase.Product.Memberships.Any()
                        && !this.ProductPurchase.MembershipMembers.Any())
                        return false;

                    // The reserved membership product is never returnable, whatever its member
                    // rows.
                    if (this.ProductPurchase.Product.ReservedProductID == (byte)Product.EnumReservedProduct.Membership)
                        return false;

                    // Gift cards query the database for any StoreValueCard payment whose
                    // ReferenceNumber equals this purchase's SerialNumber, in a transaction
                    // stamped later than this one. If one exists, the block falls through to the
                    // final false.
                    if (this.ProductPurchase.Product.IsGiftCard)
                    {
                        // A new context is opened on every read and disposed before the property
                        // returns. The serial number and timestamp are captured from this entity
                        // and sent as query parameters.
                        using (TALLARIOEntities dortadorEntities = new TALLARIOEntities())
                        {
                            if (!dortadorEntities.TransactionPaymentDetails.Any
                                (tpd => tpd.PaymentTypeID == (byte)TransactionPaymentDetail.EnumPaymentType.StoreValueCard
                                && tpd.ReferenceNumber == this.ProductPurchase.SerialNumber
                                && tpd.Transaction.TransTimeStamp > this.Transaction.TransTimeStamp))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Any other purchase that passed the deposit and membership checks is
                        // returnable.
                        return true;
                    }

                }
                else
                {
                    // The order of the && tests matters. IsInLatestBoundBook dereferences
                    // OutboundFirearm, so the null and Active checks must come first. A firearm
                    // already marked Returned, or whose transaction type string is TRADE, is not
                    // returnable.
                    if (this.OutboundFirearm != null
                        && this.OutboundFirearm.Active && this.IsInLatestBoundBook)
                    {
                        if ((!this.OutboundFirearm.Returned.HasValue || !this.OutboundFirearm.Returned.Value)
                            && this.OutboundFirearm.FirearmTransaction.TransactionType != FirearmTransaction.TranType.TRADE.ToString())
                            return true;
                    }
                    // Inbound firearms are returnable unless their type string is TRADE, RETURN or
                    // PURCHASE. The comparison is against the enum member names as strings and is
                    // case-sensitive.
                    if (this.InboundFirearm != null && this.InboundFirearm.Active)
                    {
                        if (this.InboundFirearm.FirearmTransaction.TransactionType != FirearmTransaction.TranType.TRADE.ToString()
                            && this.InboundFirearm.FirearmTransaction.TransactionType != FirearmTransaction.TranType.RETURN.ToString()
                            && this.InboundFirearm.FirearmTransaction.TransactionType != FirearmTransaction.TranType.PURCHASE.ToString())
                            return true;
                    }
                }

                // Reached by every case not accepted above. This includes a gift card with a later
                // store-value payment, a line with no loaded link, and a purchase that already has
                // returns.
                return false;
            }
        }

        /// <summary>
        /// Finds the active FFL row for this line's store and company with the highest FFLID, then
        /// compares it with the FFL of the outbound firearm's inventory record. Example: active
        /// FFLs 3 and 5 with the firearm on FFL 3 gives false. No active FFL also gives false.
        /// OutboundFirearm and its FirearmInventory must be non-null, and every read runs a query.
        /// </summary>
        public bool IsInLatestBoundBook
        {
            get
            {
                using (TALLARIOEntities dortadorEntities = new TALLARIOEntities())
                {
                    FFL latestFfl = dortadorEntities.FFLs
                        .Where(f => f.Active && f.StoreID == this.StoreID && f.CompanyID == this.CompanyID)
                        .OrderByDescending(f => f.FFLID)
                        .FirstOrDefault();

                    return latestFfl != null && latestFfl.FFLID == this.OutboundFirearm.FirearmInventory.FFLID;
                }
            }
        }

        /// <summary>
        /// Follows the same shape as CanBeReturned, with extra checks for payment links and gift
        /// certificates. Once an unreturned layaway, special order or work order payment passes its
        /// outer checks, that block decides the result and later links are not consulted.
        /// </summary>
        public bool CanBeVoided
        {
            get
            {
                if (this.Transaction.TransactionType == (byte)AxisConstantLibrary.Enums.TranTypeEnum.SalesOrder
                    && this.Transaction.SalesOrders.Any())
                    return false;

                // If any payment on the whole transaction redeemed a gift certificate, no line in
                // it can be voided. This reads the loaded TransactionPaymentDetails collection,
                // not a query.
                if (this.Transaction.TransactionPaymentDetails.Any(x => x.PaymentTypeID == (byte)TransactionPaymentDetail.EnumPaymentType.GiftCertificateRedeem))
                    return false;

                if (this.ProductPurchase != null && !this.ProductPurchase.ProductReturns.Any())
                {
                    // Cannot void deposits and memberships
                    if (this.ProductPurchase.Product.IsDeposit)
                        return false;

                    // Unlike CanBeReturned, membership member rows are not checked here; only the
                    // reserved membership product blocks a void.
                    if (this.ProductPurchase.Product.ReservedProductID == (byte)Product.EnumReservedProduct.Membership)
                        return false;

                    // Uses the same later-store-value-card test as CanBeReturned: a later payment
                    // against this serial number leads to false.
                    if (this.ProductPurchase.Product.IsGiftCard)
                    {
                        using (TALLARIOEntities dortadorEntities = new TALLARIOEntities())
                        {
                            if (!dortadorEntities.TransactionPaymentDetails.Any
                                (tpd => tpd.PaymentTypeID == (byte)TransactionPaymentDetail.EnumPaymentType.StoreValueCard
                                && tpd.ReferenceNumber == this.ProductPurchase.SerialNumber
                                && tpd.Transaction.TransTimeStamp > this.Transaction.TransTimeStamp))
                            {
                                return true;
                            }
                        }
                    }
                    else if (!this.ProductPurchase.Product.LaneProducts.Any(x => x.Active))
                    {
                        // A product that is not a gift card can be voided only when it has no
                        // active LaneProducts rows. With any active one, the block falls through
                        // to the final false.
                        return true;
                    }

                }
                else
                {
                    // An outbound firearm void ignores the transaction type, unlike the return
                    // rule; only Returned and the latest-bound-book test apply.
                    if (this.OutboundFirearm != null
                        && this.OutboundFirearm.Active && this.IsInLatestBoundBook)
                    {
                        if ((!this.OutboundFirearm.Returned.HasValue || !this.OutboundFirearm.Returned.Value))
                            return true;
                    }
                    if (this.InboundFirearm != null && this.InboundFirearm.Active)
                    {
                        // Requires three things. The type string must not be RETURN. The inventory
                        // record must have no active outbound firearm. Every range use must be
                        // inactive or have CheckedOut different from CheckedIn. An inventory item
                        // with no range uses passes the last test, because All over an empty set
                        // is true.
                        if (this.InboundFirearm.FirearmTransaction.TransactionType != FirearmTransaction.TranType.RETURN.ToString()
                            && !this.InboundFirearm.FirearmInventory.OutboundFirearms.Any(o => o.Active)
                            && this.InboundFirearm.FirearmInventory.RangeFirearmUses
                            .All(r => r.Active == false || (r.Active == true && r.CheckedOut != r.CheckedIn)))
                            return true;
                    }
                    // Only active, unreturned layaway payments with a positive amount on a layaway
                    // with no voided detail enter the decision. A zero or negative payment skips
                    // on to the next link.
                    if (this.LayawayPayment != null && this.LayawayPayment.Active && this.LayawayPayment.PaymentAmount > 0)
                    {
                        if ((!this.LayawayPayment.IsReturned.HasValue || !this.LayawayPayment.IsReturned.Value)
                            && !this.LayawayPayment.Layaway.LayawayDetails.Any(d => d.Voided.HasValue && d.Voided.Value))
                        {
                            using (TALLARIOEntities dortadorEntities = new TALLARIOEntities())
                            {
                                // Only the newest payment can be voided: any other active payment
                                // on the same layaway, company and store with a later
                                // PaymentTimeStamp blocks it. Example: payments at 10:00 and
                                // 11:00, voiding the 10:00 one finds the 11:00 one and gives
                                // false. Equal timestamps do not block each other because the test
                                // is strictly greater.
                                if (!dortadorEntities.LayawayPayments.Any
                                    (lp => lp.LayawayID == this.LayawayPayment.LayawayID
                                    && lp.CompanyID == this.LayawayPayment.CompanyID
                                    && lp.StoreID == this.LayawayPayment.StoreID
                                    && lp.Active
                                    && lp.PaymentTimeStamp > this.LayawayPayment.PaymentTimeStamp
                                    && lp.LayawayPaymentID != this.LayawayPayment.LayawayPaymentID))
                                {
                                    return true;
                                }
                            }
                            // Returning here means the special order, work order and account
                            // checks are never reached for this line.
                            return false;
                        }
                    }

                    // Applies the layaway rule to special order payments: positive amount, not
                    // returned, no voided special order detail, and no later active payment on the
                    // same order.
                    if (this.SpecialOrderPayment != null && this.SpecialOrderPayment.Active && this.SpecialOrderPayment.PaymentAmount > 0)
                    {
                        if ((!this.SpecialOrderPayment.IsReturned.HasValue || !this.SpecialOrderPayment.IsReturned.Value)
                            && !this.SpecialOrderPayment.SpecialOrder.SpecialOrderDetails.Any(d => d.Voided.HasValue && d.Voided.Value))
                        {
                            using (TALLARIOEntities dortadorEntities = new TALLARIOEntities())
                            {
                                if (!dortadorEntities.SpecialOrderPayments.Any
                                    (lp => lp.SpecialOrderID == this.SpecialOrderPayment.SpecialOrderID
                                    && lp.CompanyID == this.SpecialOrderPayment.CompanyID
                                    && lp.StoreID == this.SpecialOrderPayment.StoreID
                                    && lp.Active
                                    && lp.PaymentTimeStamp > this.SpecialOrderPayment.PaymentTimeStamp
                                    && lp.SpecialOrderPaymentID != this.SpecialOrderPayment.SpecialOrderPaymentID))
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                    }

                    // Work order payments have no amount test and no voided-detail test. Only
                    // active, unreturned payments enter the decision.
                    if (this.WorkOrderPayment != null && this.WorkOrderPayment.Active)
                    {
                        if (!this.WorkOrderPayment.IsReturned.HasValue || !this.WorkOrderPayment.IsReturned.Value)
                        {
                            // A delivered work order with a gunsmith firearm blocks the void
                            // before any query runs.
                            if (this.WorkOrderPayment.WorkOrder.GunsmithFirearmID.HasValue
                                && this.WorkOrderPayment.WorkOrder.WorkOrderDelivered)
                                return false;

                            using (TALLARIOEntities dortadorEntities = new TALLARIOEntities())
                            {
                                // The same newest-payment rule as the layaway block, keyed by
                                // WorkOrderID, company and store.
                                if (!dortadorEntities.WorkOrderPayments.Any
                                    (lp => lp.WorkOrderID == this.WorkOrderPayment.WorkOrderID
                                    && lp.CompanyID == this.WorkOrderPayment.CompanyID
                                    && lp.StoreID == this.WorkOrderPayment.StoreID
                                    && lp.Active
                                    && lp.PaymentTimeStamp > this.WorkOrderPayment.PaymentTimeStamp
                                    && lp.WorkOrderPaymentID != this.WorkOrderPayment.WorkOrderPaymentID))
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                    }

                    // Account payments need only be active and not returned; no later-payment
                    // query is made.
                    if (this.AccountPayment != null && this.AccountPayment.Active)
                    {
                        if (!this.AccountPayment.IsReturned.HasValue || !this.AccountPayment.IsReturned.Value)
                        {
                            return true;
                        }
                    }
                }

                // Reached when no link qualifies, including a line whose only link is a product
                // return or a paid-out.
                return false;
            }
        }


        /// <summary>
        /// Parameterless constructor for Entity Framework materialization. Every field starts at
        /// its type default except UpdateMachineName.
        /// </summary>
        public TransactionDetail() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with none, setters just store
        /// the value.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Key of this line; like every mapped setter, it notifies even when the value is
        /// unchanged.
        /// </summary>
        public long TransactionDetailID
        {
            get { return _TransactionDetailID; }
            set
            {
                _TransactionDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetailID"));
            }
        }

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

        public long TransactionID
        {
            get { return _TransactionID; }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }

        /// <summary>
        /// Setting this ID leaves the ProductPurchase object as it is. TransactionDetailType reads
        /// this value, while RelatedInfo and the return and void checks read the object.
        /// </summary>
        public long? ProductPurchaseID
        {
            get { return _ProductPurchaseID; }
            set
            {
                _ProductPurchaseID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));
            }
        }

        public long? ProductReturnID
        {
            get { return _ProductReturnID; }
            set
            {
                _ProductReturnID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductReturnID"));
            }
        }

        public long? WorkOrderPaymentID
        {
            get { return _WorkOrderPaymentID; }
            set
            {
                _WorkOrderPaymentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderPaymentID"));
            }
        }

        public long? SpecialOrderPaymentID
        {
            get { return _SpecialOrderPaymentID; }
            set
            {
                _SpecialOrderPaymentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderPaymentID"));
            }
        }

        public long? LayawayPaymentID
        {
            get { return _LayawayPaymentID; }
            set
            {
                _LayawayPaymentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayPaymentID"));
            }
        }

        public long? AccountPaymentID
        {
            get { return _AccountPaymentID; }
            set
            {
                _AccountPaymentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountPaymentID"));
            }
        }

        public long? InboundFirearmID
        {
            get { return _InboundFirearmID; }
            set
            {
                _InboundFirearmID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearmID"));
            }
        }

        public long? OutboundFirearmID
        {
            get { return _OutboundFirearmID; }
            set
            {
                _OutboundFirearmID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearmID"));
            }
        }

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

        /// <summary>
        /// Accepts null; the empty-string start value holds only until the first assignment.
        /// </summary>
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
        /// None of the checks in this class read the line's own Active flag, only the Active flags
        /// of linked records.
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

        public int? EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }

        /// <summary>
        /// TransactionDetailType does not test this ID; paid-outs are reached only through the
        /// PaidOut object in RelatedInfo.
        /// </summary>
        public long? PaidOutID
        {
            get { return _PaidOutID; }
            set
            {
                _PaidOutID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaidOutID"));
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can override it in a proxy for lazy loading; every
        /// navigation property below follows the same pattern.
        /// </summary>
        public virtual AccountPayment AccountPayment
        {
            get { return _AccountPayment; }
            set
            {
                _AccountPayment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountPayment"));
            }
        }

        public virtual Employee Employee
        {
            get { return _Employee; }
            set
            {
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }

        /// <summary>
        /// CanBeReturned and CanBeVoided follow this into Product, ProductReturns and
        /// MembershipMembers, so those related rows must be loadable when either is read.
        /// </summary>
        public virtual ProductPurchase ProductPurchase
        {
            get { return _ProductPurchase; }
            set
            {
                _ProductPurchase = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchase"));
            }
        }

        public virtual ProductReturn ProductReturn
        {
            get { return _ProductReturn; }
            set
            {
                _ProductReturn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductReturn"));
            }
        }

        public virtual SpecialOrderPayment SpecialOrderPayment
        {
            get { return _SpecialOrderPayment; }
            set
            {
                _SpecialOrderPayment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderPayment"));
            }
        }

        public virtual WorkOrderPayment WorkOrderPayment
        {
            get { return _WorkOrderPayment; }
            set
            {
                _WorkOrderPayment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderPayment"));
            }
        }

        public virtual PaidOut PaidOut
        {
            get { return _PaidOut; }
            set
            {
                _PaidOut = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaidOut"));
            }
        }

        /// <summary>
        /// CanBeReturned and CanBeVoided read this, with its SalesOrders and payment details,
        /// without a null check, so it must be set or loadable first.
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

        /// <summary>
        /// CanBeVoided reads Layaway and its LayawayDetails through this object.
        /// </summary>
        public virtual LayawayPayment LayawayPayment
        {
            get { return _LayawayPayment; }
            set
            {
                _LayawayPayment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayPayment"));
            }
        }

        /// <summary>
        /// CanBeVoided reads FirearmInventory, its OutboundFirearms and its RangeFirearmUses
        /// through this object.
        /// </summary>
        public virtual InboundFirearm InboundFirearm
        {
            get { return _InboundFirearm; }
            set
            {
                _InboundFirearm = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearm"));
            }
        }

        /// <summary>
        /// IsInLatestBoundBook dereferences this and its FirearmInventory directly, and both checks
        /// also read its FirearmTransaction.
        /// </summary>
        public virtual OutboundFirearm OutboundFirearm
        {
            get { return _OutboundFirearm; }
            set
            {
                _OutboundFirearm = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearm"));
            }
        }

    }
}
