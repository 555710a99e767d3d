/*
 * Models a vendor invoice for editing, with header fields, a list of invoiced items and optional
 * child invoices. Each property setter stores the value and then raises a change notification:
 * OnPropertyChanged for identity and status fields, and AutosavedPropertyChanged for the editable
 * header fields. InvoiceItemsTotal is derived from the items, shipping and discount, and
 * IsEnteredItemsTotalEqualToAmountDue compares it to the entered amount. The string indexer
 * supplies per-property validation messages, returning null for a property that passes or has no
 * rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace UIModels
{
    public class VendorInvoice:AutoSavedUIModel<Int64>
    {
        private int _vendorId;
        private Int64? _parentVendorInvoiceID;
        private decimal? _invoiceAmount;
        private string _vendorName = string.Empty;
        /// <summary>
        /// Starts null, unlike the nearby string fields that start empty, so validation rejects it
        /// until a non-blank number is entered.
        /// </summary>
        private string _invoiceReferenceNumber;
        private DateTime? _invoiceDate;
        private string _invoiceTerms = string.Empty;
        private string _invoiceMemo = string.Empty;
        private DateTime? _invoiceDueDate;
        private decimal? _invoiceShippingAmount;
        private decimal? _invoiceUnappliedDiscountAmount;
        private int? _standardTermId;
        private byte _invoiceStatus;
        private bool _isCreditMemo;
 
        private bool? _isPosted;
        private bool _canUserDelete;
       
        /// <summary>
        /// Child invoices. The setter only stores the list and raises no notification.
        /// </summary>
        private List<VendorInvoice> _children;
     

        public int VendorID
        {
            get { return _vendorId; }
            set { _vendorId = value; OnPropertyChanged("VendorID"); }
        }

        public Int64? ParentVendorInvoiceID { get { return _parentVendorInvoiceID; } set { _parentVendorInvoiceID = value; OnPropertyChanged("ParentVendorInvoiceID"); } }
        public List<VendorInvoice> Children { get { return _children; } set { _children = value; } }


        public string VendorName
        {
            get { return _vendorName; }
            set { _vendorName = value; AutosavedPropertyChanged("VendorName"); }
        }
        public string InvoiceReferenceNumber
        {
            get { return _invoiceReferenceNumber; }
            set { _invoiceReferenceNumber = value; AutosavedPropertyChanged("InvoiceReferenceNumber"); }
        }
        public DateTime? InvoiceDate
        {
            get { return _invoiceDate; }
            set { _invoiceDate = value; AutosavedPropertyChanged("InvoiceDate"); }
        }
        /// <summary>
        /// Null is never exposed or stored: the getter turns a null field into 0, and the setter
        /// stores 0 when given null, so an unset amount reads as 0.
        /// </summary>
        public decimal? InvoiceAmount
        {
            get { return _invoiceAmount ?? 0; }
            set { _invoiceAmount = value ?? 0; AutosavedPropertyChanged("InvoiceAmount"); }
        }

        /// <summary>
        /// The same value as InvoiceAmount as a non-nullable decimal, 0 when none was entered.
        /// </summary>
        public decimal AmountDue { get { return InvoiceAmount.GetValueOrDefault(); } }

        public DateTime? InvoiceDueDate
        {
            get { return _invoiceDueDate; }
            set
            {
                _invoiceDueDate = value;
                AutosavedPropertyChanged("InvoiceDueDate");
            }
        }
        public string InvoiceTerms
        {
            get { return _invoiceTerms; }
            set
            {
                _invoiceTerms = value;
                AutosavedPropertyChanged("InvoiceTerms");
            }
        }
        public string InvoiceMemo
        {
            get { return _invoiceMemo; }
            set
            {
                _invoiceMemo = value;
                AutosavedPropertyChanged("InvoiceMemo");
            }
        }
        public decimal? InvoiceShippingAmount { get { return _invoiceShippingAmount; } set { _invoiceShippingAmount = value; AutosavedPropertyChanged("InvoiceShippingAmount"); } }

        public decimal? InvoiceUnappliedDiscountAmount { get { return _invoiceUnappliedDiscountAmount; } set { _invoiceUnappliedDiscountAmount = value; AutosavedPropertyChanged("InvoiceUnappliedDiscountAmount"); } }

        /// <summary>
        /// The change name sent here is the property name, "StandardTermId".
        /// </summary>
        public int? StandardTermId
        {
            get { return _standardTermId; }
            set
            {
                _standardTermId = value;
                AutosavedPropertyChanged("StandardTermId");
            }
        }

        public byte InvoiceStatus
        {
            get { return _invoiceStatus; }
            set { _invoiceStatus = value; OnPropertyChanged("InvoiceStatus"); }
        }
        public bool IsCreditMemo
        {
            get { return _isCreditMemo; }
            set { _isCreditMemo = value; OnPropertyChanged("IsCreditMemo"); }
        }
        /// <summary>
        /// Sums ExtCost over InvoicedItems, adds shipping and subtracts the unapplied discount,
        /// each counted as 0 when null. Example: items of 40 and 60 with shipping 5 and discount 3
        /// give 102. InvoicedItems must be set before this is read, since Sum is called on it
        /// directly.
        /// </summary>
        public decimal InvoiceItemsTotal { get { return InvoicedItems.Sum(ii => ii.ExtCost) + InvoiceShippingAmount.GetValueOrDefault()- InvoiceUnappliedDiscountAmount.GetValueOrDefault(); } }

        /// <summary>
        /// Uses exact decimal equality with AmountDue. In the example above, an entered amount of
        /// 102 passes and 101.99 does not.
        /// </summary>
        public bool IsEnteredItemsTotalEqualToAmountDue()
        {
            return InvoiceItemsTotal == AmountDue;
        }

        public AxisConstantLibrary.InvoiceType InvoiceType { get; set; }

        public List<InvoicedItem> InvoicedItems { get; set; }

        public bool? IsPosted { get { return _isPosted; } set { _isPosted = value; OnPropertyChanged("IsPosted"); } }
        public DateTime? LastReceivedDate { get; set; }
        public string ReferencedPODescription { get; set; }
        public string ReferencedVenorOrderDescription { get; set; }

        public bool CanUserDelete { get { return _canUserDelete; } set { _canUserDelete = value; OnPropertyChanged("CanUserDelete"); } }

        /// <summary>
        /// Editing is allowed while IsPosted is null or false, and blocked only when it is true.
        /// </summary>
        public bool IsUserEditAllowed { get { return !IsPosted.GetValueOrDefault(); } }

        /// <summary>
        /// Returns an error message for the named property, or null when it passes; names with no
        /// case here always return null. Most cases return as soon as they fail, while
        /// InvoicedItems collects its message into result.
        /// </summary>
        public override string this[string columnName]
        {

            get
            {
                string result = null;
                switch (columnName)
                {
                    case "InvoiceReferenceNumber":
                        if (string.IsNullOrWhiteSpace(InvoiceReferenceNumber))
                            return "Invoice Number may not be blank";
                        break;
                    case "InvoiceDate":
                        if (InvoiceDate == null)
                            return "Please specify an Invoice Date";
                        break;
                    case "InvoiceShippingAmount":
                        if (InvoiceShippingAmount != null)
                        {

                            // A null shipping amount is valid. Only negative values fail, so zero
                            // passes.
                            if (InvoiceShippingAmount.Value < 0)
                                return  "Amount must be greater than or equal to zero.";
                        }
                        break;
                    case "InvoiceDueDate":
                        if (InvoiceDueDate != null)
                        {
                            // Dates at or after the upper bound fail while the lower bound itself
                            // is accepted, so the allowed range is half-open.
                            if (InvoiceDueDate < DateTime.Parse("1/1/1901") || InvoiceDueDate >= DateTime.Parse("1/1/2200"))
                                return ("Invoice Due Date Must Be Between 1/1/1901 and 1/1/2200");
                        }
                        break;
                    case "InvoiceUnappliedDiscountAmount":
                        if (InvoiceUnappliedDiscountAmount != null)
                        {

                            if (InvoiceUnappliedDiscountAmount.Value < 0)
                                return "Discount must be greater than or equal to zero.";
                        }
                        break;
                    case "InvoiceAmount":
                        // Negative amounts fail and zero passes.
                        if (InvoiceAmount == null || InvoiceAmount.Value<0)
                        {
                            return "Amount must be greater than or equal to zero.";
                        }
                        break;
                    case "InvoicedItems":
                        if (InvoicedItems != null)
                        {
                            // Joins with spaces the Error text of each item whose IsValid is false
                            // and whose Error is non-empty. If nothing is collected, result stays
                            // null and the list counts as valid; a null or empty list is valid
                            // too.
                            var tempString =
                                string.Join(" ",
                                    InvoicedItems.Where(n => n.IsValid == false && !string.IsNullOrEmpty(n.Error))
                                        .Select(n => n.Error));
                            if (!string.IsNullOrWhiteSpace(tempString))
                                result = tempString;
                        }
                        break;
                }
                return result;
            }
        }

    }
}
