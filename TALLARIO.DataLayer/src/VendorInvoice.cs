/*
 * Holds one vendor invoice's header fields and related collections, and every mapped setter raises
 * PropertyChanged through OnPropertyChanged so bound views refresh. Validation runs per column
 * through the string indexer, and Error walks every property descriptor through that indexer to
 * build one combined message, which IsValid tests for emptiness. Status work flows from
 * UpdateInvoiceStatus into CalculateInvoiceStatus, which first consults IsUserEditAllowed and then
 * CheckForInvoiceOutOfBalance; both read InvoicedItems, ApPostings and the header amounts.
 * UpdateInvoicedItemsAdjustedCost writes each active item's per-unit cost with shipping folded in,
 * and the conversion methods copy header fields to and from VendorInvoiceModel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using AxisBusinessService.Model.DataModels;
using AxisConstantLibrary;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Navigation collections are created empty on first read, so callers never see null for them,
    /// while single references such as Vendor, StandardTerm and VendorInvoice2 may be null.
    /// </summary>
    public class VendorInvoice : DataLayerBase, INotifyPropertyChanged, IDataErrorInfo, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        /// <summary>
        /// Public override for IsPosted: when it holds a value, that value is returned and the
        /// accounting entries are never read.
        /// </summary>
        public bool? _IsPosted;

        public bool IsPosted
        {
            get
            {
                if (_IsPosted.HasValue)
                {
                    return _IsPosted.Value;
                }

                // An invoice with no accounting entry counts as posted.
                if (this.AccountingEntries.Count == 0)
                {
                    return true;
                }

                // SingleOrDefault throws when the collection holds more than one entry, so at most
                // one accounting entry per invoice is expected here.
                return this.AccountingEntries.SingleOrDefault().IsPosted;
            }
        }
        
        public bool IsEditMode
        {
            get;
            set;
        }

        /// <summary>
        /// Null when there are no accounting entries, and it throws when there is more than one,
        /// for the same reason as IsPosted.
        /// </summary>
        public AccountingEntry AcEntry
        {
            get
            {
                return AccountingEntries.SingleOrDefault();
            }
        }

        public string DisplayBillReferenceNumber
        {
            get
            {
                return "Bill #: " + this.InvoiceReferenceNumber;
            }
        }

        /// <summary>
        /// Both date labels read .Value, so InvoiceDate and InvoiceDueDate must be set before these
        /// labels are read, or an InvalidOperationException is thrown.
        /// </summary>
        public string DisplayBillDate
        {
            get
            {
                return "Date: " + this.InvoiceDate.Value.ToShortDateString();
            }
        }

        public string DisplayBillDueDate
        {
            get
            {
                return "Due: " + this.InvoiceDueDate.Value.ToShortDateString();
            }
        }

        public string DisplayBillAmount
        {
            get
            {
                // {0:C} formats with the current culture's currency, and a null InvoiceAmount
                // leaves only the label text.
                return String.Format("Amount: {0:C}", this.InvoiceAmount);
            }
        }

        /// <summary>
        /// Exactly one of this property and DisplayCreditMemoReferenceNumber shows the reference
        /// number, depending on IsCreditMemo; the other returns an empty string.
        /// </summary>
        public string DisplayInvoiceReferenceNumber
        {
            get
            {
                if (IsCreditMemo)
                {
                    return String.Empty;
                }
                else
                {
                    return InvoiceReferenceNumber;
                }
            }
        }
        public string DisplayCreditMemoReferenceNumber
        {
            get
            {
                if (IsCreditMemo == true)
                {
                    return InvoiceReferenceNumber;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Plain auto-properties without change notification; neither ConvertToModel nor
        /// UpdateEntity touches them.
        /// </summary>
        public DateTime? LastReceivedDate { get; set; }

        public string ReferencedPODescription { get; set; }

        /// <summary>
        /// Sums the ExtCost of active items, adds shipping and subtracts the unapplied discount,
        /// treating null amounts as zero, and returns true when that total differs from
        /// InvoiceAmount. For example, items of 60 and 40 with shipping 10 and discount 5 give 105,
        /// so an InvoiceAmount of 105 returns false and 104 returns true. Both figures come back
        /// through the out parameters whatever the result.
        /// </summary>
        public bool CheckForInvoiceOutOfBalance(out decimal calculatedTotal, out decimal amountDue)
        {
            VendorInvoice invoice = this;
            calculatedTotal = 0;
            amountDue = 0;

            // Only inactive items are skipped here. When the call comes from
            // CalculateInvoiceStatus, an item with a nonzero quantity and no InvoiceCost has
            // already caused an early return.
            foreach (var item in invoice.InvoicedItems.Where(n => n.Active == true))
            {
                calculatedTotal += item.ExtCost;
            }

            calculatedTotal += invoice.InvoiceShippingAmount ?? 0;
            calculatedTotal -= invoice.InvoiceUnappliedDiscountAmount ?? 0;

            // A null InvoiceAmount compares as 0, so an invoice with no amount balances only when
            // the computed total is also 0.
            amountDue = invoice.InvoiceAmount ?? 0;

            // The decimal comparison is exact with no tolerance, so a one-cent difference counts
            // as out of balance.
            return amountDue != calculatedTotal;
        }

        /// <summary>
        /// Stores the result through the InvoiceStatus setter, which raises PropertyChanged even
        /// when the value is unchanged.
        /// </summary>
        public void UpdateInvoiceStatus()
        {
            this.InvoiceStatus = CalculateInvoiceStatus();
        }

        /// <summary>
        /// Picks a status code in a fixed order. It keeps the current status when edits are not
        /// allowed. It returns 0 when shipping is null or an active item with a nonzero quantity
        /// lacks InvoiceCost. Otherwise it returns 2 when out of balance and 3 when balanced. A
        /// shipping amount of zero counts as entered, so only a null shipping amount reaches the 0
        /// branch through that test.
        /// </summary>
        public byte CalculateInvoiceStatus()
        {
            if(!IsUserEditAllowed)
            {
                return InvoiceStatus;
            }

            decimal calculatedTotal;
            decimal amountDue;

            // Items with zero quantity invoiced are excused from needing an InvoiceCost.
            bool hasItemMissingCost = InvoicedItems.Where(n => n.Active == true && n.QtyInvoiced != 0).Any(n => !n.InvoiceCost.HasValue);

            if (!InvoiceShippingAmount.HasValue || hasItemMissingCost)
            {
                return 0;
            }

            // The out values are discarded, because only the balance flag decides the code.
            if (CheckForInvoiceOutOfBalance(out calculatedTotal, out amountDue))
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }

        /// <summary>
        /// Any one of three conditions blocks edits: status value 6, the IsLockedByAC flag, or a
        /// first AP posting whose PostStatus is 1.
        /// </summary>
        public bool IsUserEditAllowed
        {
            get
            {
                bool allowed = true;

                if (InvoiceStatus == (byte)AxisConstantLibrary.InvoiceStatus.Ignore)
                {
                    allowed = false;
                }

                // && binds tighter than ||, so this reads IsLockedByAC || (postings exist && first
                // PostStatus is 1). ElementAt(0) takes the first posting in the collection's
                // enumeration order, and only that posting is examined.
                if (IsLockedByAC || this.ApPostings.Count > 0 && this.ApPostings.ElementAt(0).PostStatus == (int)AxisConstantLibrary.Accounting.JournalEntryPostStatus.Posted)
                {
                    allowed = false;
                }

                return allowed;
            }
        }

        /// <summary>
        /// Lets other code raise PropertyChanged for any name, including computed properties, which
        /// have no setter of their own to raise it.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Per-column IDataErrorInfo check. It returns the message of the failing rule for the
        /// named column, or null when the column passes or has no rule.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                if (columnName == "InvoiceReferenceNumber")
                {
                    // Whitespace-only counts as blank, and the field starts as string.Empty, so a
                    // new invoice fails this rule until a number is entered.
                    if (string.IsNullOrWhiteSpace(this.InvoiceReferenceNumber))
                        return "Invoice Number may not be blank";
                }

                if (columnName == "InvoiceDate")
                {
                    if (!this.InvoiceDate.HasValue)
                        return "Please specify an Invoice Date";
                }

                if (columnName == "InvoiceDueDate")
                {
                    // A null due date passes. Otherwise the lower bound is inclusive and the upper
                    // bound exclusive, so 1/1/1901 passes and 1/1/2200 fails. Both strings parse
                    // to the first of January whether the culture reads month or day first.
                    if (InvoiceDueDate != null && (InvoiceDueDate < DateTime.Parse("1/1/1901") || InvoiceDueDate >= DateTime.Parse("1/1/2200")))
                        return "Invoice Due Date Must Be Between 1/1/1901 and 1/1/2200";
                }

                if(columnName == "InvoiceShippingAmount")
                {
                    // A null amount passes and zero is allowed; only a negative value fails, and
                    // the discount and invoice amount below follow the same rule.
                    if(InvoiceShippingAmount.HasValue)
                    {
                        if(InvoiceShippingAmount.Value < 0)
                        {
                            return "Amount must be greater than or equal to zero.";
                        }

                    }
                }

                if (columnName == "InvoiceUnappliedDiscountAmount")
                {
                    if (InvoiceUnappliedDiscountAmount.HasValue)
                    {
                        if (InvoiceUnappliedDiscountAmount.Value < 0)
                        {
                            return "Discount must be greater than or equal to zero.";
                        }

                    }
                }

                if (columnName == "InvoiceAmount")
                {
                    if (InvoiceAmount.HasValue)
                    {
                        if (InvoiceAmount.Value < 0)
                        {
                            return "Amount must be greater than or equal to zero.";
                        }

                    }
                }

                if (columnName == "InvoicedItems")
                {
                    // Keeps only items that report a non-empty Error of their own and joins those
                    // messages with spaces; an empty join leaves the column valid.
                    string invoiceItemError = string.Join(" ", InvoicedItems.Where(n => !string.IsNullOrEmpty(n.Error)).Select(n => n.Error));

                    if (!string.IsNullOrWhiteSpace(invoiceItemError))
                    {
                        result = invoiceItemError;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Runs the indexer for every property TypeDescriptor finds and joins the non-empty
        /// messages with commas. Only columns the indexer handles can contribute, and it returns
        /// null for "Error", so reading Error does not recurse into itself. Every read re-evaluates
        /// all rules, including each invoiced item's Error.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();

                foreach (var prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>().Select(prop => this[prop.Name]).Where(propertyError => !string.IsNullOrEmpty(propertyError)))
                {
                    error.Append((error.Length != 0 ? ", " : "") + prop);
                }

                return error.ToString();
            }
        }

        public bool IsValid
        {
            get
            {
                // True only when no indexer rule fails, and it is recomputed on every read.
                return String.IsNullOrEmpty(Error);
            }
        }

        /// <summary>
        /// The selection and delete flags notify like the mapped columns, but neither conversion
        /// method copies them.
        /// </summary>
        public bool IsSelectedForEnterInvoice
        {
            get
            {
                return _IsSelectedForEnterInvoice;
            }
            set
            {
                _IsSelectedForEnterInvoice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSelectedForEnterInvoice"));
            }
        }
        private bool _IsSelectedForEnterInvoice;

        public bool CanUserDelete
        {
            get
            {
                return _CanUserDelete;
            }
            set
            {
                _CanUserDelete = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CanUserDelete"));
            }
        }
        private bool _CanUserDelete;

        /// <summary>
        /// Spreads the shipping amount across active items in proportion to their ExtCost and
        /// stores a per-unit cost, rounded to cents, in InvoiceAdjustedCost, keeping the prior
        /// value in PrevInvoiceAdjustedCost. For example, items with ExtCost 60 at quantity 3 and
        /// 40 at quantity 4, with shipping 10, take shares of 6 and 4, so (60+6)/3 = 22.00 and
        /// (40+4)/4 = 11.00.
        /// </summary>
        public void UpdateInvoicedItemsAdjustedCost()
        {
            // This is a deferred query, so it is evaluated again each time it is enumerated,
            // including by the correction step below.
            var itemsToUpdate = InvoicedItems.Where(n => n.Active == true);
            // Totalled once before the loop over every active item, whatever its InvoiceCost or
            // quantity; DefaultIfEmpty gives 0 when no item is active.
            decimal sumOfCost = itemsToUpdate.Select(n => n.ExtCost).DefaultIfEmpty(0.0M).Sum();
            decimal shippingAmount = this.InvoiceShippingAmount ?? 0;

            foreach (var item in itemsToUpdate)
            {
                // A missing earlier value is recorded as 0.
                if (item.InvoiceAdjustedCost != null)
                {
                    item.PrevInvoiceAdjustedCost = item.InvoiceAdjustedCost.Value;
                }
                else
                {
                    item.PrevInvoiceAdjustedCost = 0;
                }

                // No cost yet means no adjusted cost. A zero quantity gets 0, which also keeps the
                // division below from dividing by zero.
                if (item.InvoiceCost == null)
                {
                    item.InvoiceAdjustedCost = null;
                }
                else if (item.QtyInvoiced == 0)
                {
                    item.InvoiceAdjustedCost = 0;
                }
                else
                {
                    // When the active ExtCosts sum to zero, no shipping is assigned and the result
                    // is ExtCost divided by quantity.
                    decimal shippingRatio = sumOfCost == 0 ? 0 : item.ExtCost / sumOfCost;
                    decimal proratedShipping = shippingAmount * shippingRatio;
                    item.InvoiceAdjustedCost = Decimal.Round((proratedShipping + item.ExtCost) / item.QtyInvoiced, 2);
                }
            }

            // Rounding each item can leave the re-totalled cost a few cents off ExtCost plus
            // shipping, so the difference goes onto one item. For example, ExtCost 10 at quantity
            // 3 and 5 at quantity 1 with shipping 1 round to 3.56 and 5.33; 3.56×3 + 5.33 = 16.01
            // against 15 + 1, so cost is 0.01.
            if (shippingAmount != 0)
            {
                // Only items given a nonzero adjusted cost are counted in the re-total and can
                // absorb the difference.
                var validatedItems = itemsToUpdate.Where(n => n.InvoiceAdjustedCost != null && n.InvoiceAdjustedCost != 0);
                decimal newTotalAdjustedCost = validatedItems.Select(n => n.InvoiceAdjustedCost.Value * n.QtyInvoiced).DefaultIfEmpty(0.00M).Sum();
                decimal cost = newTotalAdjustedCost - shippingAmount - sumOfCost;

                if (cost != 0)
                {
                    // The last such item in enumeration order takes the whole difference divided
                    // by its quantity. In the example, if that is the quantity-1 item, 5.33 − 0.01
                    // gives 5.32 and the total matches.
                    var itemToAdjustCost = validatedItems.LastOrDefault();

                    if (itemToAdjustCost != null)
                    {
                        itemToAdjustCost.InvoiceAdjustedCost = Decimal.Round((itemToAdjustCost.InvoiceAdjustedCost.Value - (cost / itemToAdjustCost.QtyInvoiced)), 2);
                    }
                }


            }

        }

        /// <summary>
        /// Alias for VendorInvoice1. Setting through it raises PropertyChanged under
        /// "VendorInvoice1", not "ChildInvoices".
        /// </summary>
        public virtual ICollection<VendorInvoice> ChildInvoices
        {
            get
            {
                return VendorInvoice1;
            }
            set
            {
                VendorInvoice1 = value;
            }
        }

        /// <summary>
        /// Alias for VendorInvoice2 with the same notification naming. It may be null, and
        /// ParentVendorInvoiceID is the separate scalar that ConvertToModel copies.
        /// </summary>
        public virtual VendorInvoice ParentInvoice
        {
            get
            {
                return VendorInvoice2;
            }
            set
            {
                VendorInvoice2 = value;
            }
        }

        /// <summary>
        /// Set by callers, and when true this flag alone makes IsUserEditAllowed false.
        /// </summary>
        public bool IsLockedByAC
        {
            get;
            set;
        }

        public InvoiceType InvoiceType
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a service-layer model from the header fields, including Id, Active and
        /// ParentVendorInvoiceID. When isInvoiceItemsNeeded is false, the model's InvoicedItems is
        /// never assigned and the item collection is not enumerated.
        /// </summary>
        public VendorInvoiceModel ConvertToModel(bool isInvoiceItemsNeeded = true)
        {
            var returnModel = new VendorInvoiceModel
                              {
                                  Id = this.VendorInvoiceID,
                                  VendorId = this.VendorID,
                                  InvoiceReferenceNumber = this.InvoiceReferenceNumber,
                                  InvoiceDate = this.InvoiceDate,
                                  InvoiceAmount = this.InvoiceAmount,
                                  InvoiceDueDate = this.InvoiceDueDate,
                                  InvoiceTerms = this.InvoiceTerms,
                                  InvoiceMemo = this.InvoiceMemo,                                  
                                  Active = this.Active,
                                  InvoiceShippingAmount = this.InvoiceShippingAmount,
                                  InvoiceUnappliedDiscountAmount = this.InvoiceUnappliedDiscountAmount,
                                  StandardTermId = this.StandardTermID,
                                  InvoiceStatus = this.InvoiceStatus,
                                  IsCreditMemo = this.IsCreditMemo,
                                  ParentVendorInvoiceID = this.ParentVendorInvoiceID,
                              };

            if (isInvoiceItemsNeeded)
            {
                // Every item is converted, active or not.
                returnModel.InvoicedItems = this.InvoicedItems.Select(ii => ii.ConvertToModel()).ToList();
            }

            return returnModel;
        }

        /// <summary>
        /// Creates a new entity from a model. VendorInvoiceID, Active, ParentVendorInvoiceID,
        /// CompanyID, StoreID and the update fields are not copied, so they keep their defaults (ID
        /// 0, Active false) until the caller sets them.
        /// </summary>
        public static VendorInvoice ConvertToEntity(VendorInvoiceModel model)
        {
            VendorInvoice returnInvoice = new VendorInvoice
                                          {
                                              VendorID = (int)model.VendorId,
                                              InvoiceReferenceNumber = model.InvoiceReferenceNumber,
                                              InvoiceDate = model.InvoiceDate,
                                              InvoiceAmount = model.InvoiceAmount,
                                              InvoiceDueDate = model.InvoiceDueDate,
                                              InvoiceTerms = model.InvoiceTerms,
                                              InvoiceMemo = model.InvoiceMemo,                                              
                                              InvoiceShippingAmount = model.InvoiceShippingAmount,
                                              InvoiceUnappliedDiscountAmount = model.InvoiceUnappliedDiscountAmount,
                                              StandardTermID = model.StandardTermId,
                                              InvoiceStatus = model.InvoiceStatus,
                                              IsCreditMemo = model.IsCreditMemo,
                                          };

            // Items are replaced only when the model has some; otherwise the entity keeps its
            // empty, lazily created set.
            if (model.InvoicedItems != null && model.InvoicedItems.Any())
            {
                returnInvoice.InvoicedItems = model.InvoicedItems.Select(InvoicedItem.ConvertToEntity).ToList();
            }

            return returnInvoice;
        }

        /// <summary>
        /// Overwrites the editable header fields of an existing entity in place, and each setter
        /// raises PropertyChanged. Identity, company, store, Active, the parent link and the items
        /// are left unchanged.
        /// </summary>
        public void UpdateEntity(VendorInvoiceModel model)
        {
            this.VendorID = (int)model.VendorId;
            this.InvoiceReferenceNumber = model.InvoiceReferenceNumber;
            this.InvoiceDate = model.InvoiceDate;
            this.InvoiceAmount = model.InvoiceAmount;
            this.InvoiceDueDate = model.InvoiceDueDate;
            this.InvoiceTerms = model.InvoiceTerms;
            this.InvoiceMemo = model.InvoiceMemo;
            this.InvoiceShippingAmount = model.InvoiceShippingAmount;
            this.InvoiceUnappliedDiscountAmount = model.InvoiceUnappliedDiscountAmount;
            this.StandardTermID = model.StandardTermId;
            this.InvoiceStatus = model.InvoiceStatus;
            this.IsCreditMemo = model.IsCreditMemo;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event for the mapped-property setters; with no subscribers nothing happens.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, e);
        }

        /// <summary>
        /// Every mapped setter below raises PropertyChanged unconditionally, even when the new
        /// value equals the old one.
        /// </summary>
        public long VendorInvoiceID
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
        private long _VendorInvoiceID;

        /// <summary>
        /// Neither ConvertToModel, ConvertToEntity nor UpdateEntity copies CompanyID or StoreID.
        /// </summary>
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
        private int _CompanyID;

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
        private int _StoreID;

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
        private int _VendorID;

        public string InvoiceReferenceNumber
        {
            get
            {
                return _InvoiceReferenceNumber;
            }
            set
            {
                _InvoiceReferenceNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceReferenceNumber"));
            }
        }
        /// <summary>
        /// String fields start as string.Empty rather than null.
        /// </summary>
        private string _InvoiceReferenceNumber = string.Empty;

        public Nullable<System.DateTime> InvoiceDate
        {
            get
            {
                return _InvoiceDate;
            }
            set
            {
                _InvoiceDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceDate"));
            }
        }
        private Nullable<System.DateTime> _InvoiceDate;

        public Nullable<decimal> InvoiceAmount
        {
            get
            {
                return _InvoiceAmount;
            }
            set
            {
                _InvoiceAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceAmount"));
            }
        }
        private Nullable<decimal> _InvoiceAmount;

        public Nullable<System.DateTime> InvoiceDueDate
        {
            get
            {
                return _InvoiceDueDate;
            }
            set
            {
                _InvoiceDueDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceDueDate"));
            }
        }
        private Nullable<System.DateTime> _InvoiceDueDate;

        public string InvoiceTerms
        {
            get
            {
                return _InvoiceTerms;
            }
            set
            {
                _InvoiceTerms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceTerms"));
            }
        }
        private string _InvoiceTerms = string.Empty;

        public string InvoiceMemo
        {
            get
            {
                return _InvoiceMemo;
            }
            set
            {
                _InvoiceMemo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceMemo"));
            }
        }
        private string _InvoiceMemo = string.Empty;

        /// <summary>
        /// Update user, time and machine are set by callers and never copied by the conversion
        /// methods.
        /// </summary>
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
        private int _UpdateUserID;

        public System.DateTime UpdateDateTime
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
        private System.DateTime _UpdateDateTime;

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
        private string _UpdateMachineName = string.Empty;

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
        /// <summary>
        /// Defaults to false, and ConvertToEntity leaves it false.
        /// </summary>
        private bool _Active;

        public Nullable<decimal> InvoiceShippingAmount
        {
            get
            {
                return _InvoiceShippingAmount;
            }
            set
            {
                _InvoiceShippingAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceShippingAmount"));
            }
        }
        private Nullable<decimal> _InvoiceShippingAmount;

        public Nullable<decimal> InvoiceUnappliedDiscountAmount
        {
            get
            {
                return _InvoiceUnappliedDiscountAmount;
            }
            set
            {
                _InvoiceUnappliedDiscountAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceUnappliedDiscountAmount"));
            }
        }
        private Nullable<decimal> _InvoiceUnappliedDiscountAmount;

        public Nullable<int> StandardTermID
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
        private Nullable<int> _StandardTermID;

        /// <summary>
        /// Raw status code, written by UpdateInvoiceStatus and UpdateEntity; IsUserEditAllowed
        /// treats the value 6 as locked.
        /// </summary>
        public byte InvoiceStatus
        {
            get
            {
                return _InvoiceStatus;
            }
            set
            {
                _InvoiceStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceStatus"));
            }
        }
        private byte _InvoiceStatus;

        public bool IsCreditMemo
        {
            get
            {
                return _IsCreditMemo;
            }
            set
            {
                _IsCreditMemo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCreditMemo"));
            }
        }
        private bool _IsCreditMemo;

        public Nullable<long> ParentVendorInvoiceID
        {
            get
            {
                return _ParentVendorInvoiceID;
            }
            set
            {
                _ParentVendorInvoiceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ParentVendorInvoiceID"));
            }
        }
        private Nullable<long> _ParentVendorInvoiceID;

        /// <summary>
        /// Never null on read. Lazy creation raises no notification; only assignment does.
        /// </summary>
        public virtual ICollection<InvoicedItem> InvoicedItems
        {
            get
            {
                if(_InvoicedItems == null)
                    _InvoicedItems = new HashSet<InvoicedItem>();
                return _InvoicedItems;
            }
            set
            {
                _InvoicedItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoicedItems"));
            }
        }
        private ICollection<InvoicedItem> _InvoicedItems;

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
        private StandardTerm _StandardTerm;

        public virtual ICollection<AccountingEntry> AccountingEntries
        {
            get
            {
                if(_AccountingEntries == null)
                    _AccountingEntries = new HashSet<AccountingEntry>();
                return _AccountingEntries;
            }
            set
            {
                _AccountingEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingEntries"));
            }
        }
        private ICollection<AccountingEntry> _AccountingEntries;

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
        private Vendor _Vendor;

        /// <summary>
        /// IsUserEditAllowed reads only the first posting in this collection.
        /// </summary>
        public virtual ICollection<ApPosting> ApPostings
        {
            get
            {
                if(_ApPostings == null)
                    _ApPostings = new HashSet<ApPosting>();
                return _ApPostings;
            }
            set
            {
                _ApPostings = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ApPostings"));
            }
        }
        private ICollection<ApPosting> _ApPostings;

        public virtual ICollection<PurchaseOrder> PurchaseOrder
        {
            get
            {
                if(_PurchaseOrder == null)
                    _PurchaseOrder = new HashSet<PurchaseOrder>();
                return _PurchaseOrder;
            }
            set
            {
                _PurchaseOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrder"));
            }
        }
        private ICollection<PurchaseOrder> _PurchaseOrder;

        public virtual ICollection<ReceivingActivityLog> ReceivingActivityLog
        {
            get
            {
                if(_ReceivingActivityLog == null)
                    _ReceivingActivityLog = new HashSet<ReceivingActivityLog>();
                return _ReceivingActivityLog;
            }
            set
            {
                _ReceivingActivityLog = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivingActivityLog"));
            }
        }
        private ICollection<ReceivingActivityLog> _ReceivingActivityLog;

        /// <summary>
        /// Underlying self-referencing collection, also exposed as ChildInvoices.
        /// </summary>
        public virtual ICollection<VendorInvoice> VendorInvoice1
        {
            get
            {
                if(_VendorInvoice1 == null)
                    _VendorInvoice1 = new HashSet<VendorInvoice>();
                return _VendorInvoice1;
            }
            set
            {
                _VendorInvoice1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoice1"));
            }
        }
        private ICollection<VendorInvoice> _VendorInvoice1;

        /// <summary>
        /// Underlying self-reference, also exposed as ParentInvoice; it may be null.
        /// </summary>
        public virtual VendorInvoice VendorInvoice2
        {
            get
            {
                return _VendorInvoice2;
            }
            set
            {
                _VendorInvoice2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoice2"));
            }
        }
        private VendorInvoice _VendorInvoice2;
    }
}
