/*
 * A single receiving history entry for a list of submissions. The IDs, the store and the
 * collection of purchase order numbers are hidden. The date, type, vendor, PO number, invoice
 * number and employee are shown. HistoryType is an enum value, and its column carries the Count
 * aggregate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using AxisConstantLibrary;

namespace AxisCommonModel.Receiving
{
    public class ReceivingHistoryModel
    {
        [Display(AutoGenerateField = false)]
        public long? ID { get; set; }

        [Display(AutoGenerateField = false)]
        public long? PurchaseOrderID { get; set; }

        [Display(AutoGenerateField = false)]
        public long? VendorInvoiceID { get; set; }

        [Display(AutoGenerateField = false)]
        public int StoreId { get; set; }

        /// <summary>
        /// A collection kept alongside the single shown PurchaseOrderNumber string. Nothing in this
        /// class keeps the two in step.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IEnumerable<string> PurchaseOrderNumbers { get; set; }

        /// <summary>
        /// Nullable, so an entry may have no submitted date.
        /// </summary>
        [Display(Name = "Date Submitted", Description = "Date Submitted")]
        public DateTime? SubmittedDate { get; set; }

        [Display(Name = "Type", Description = "Type")]
        [ColumnGeneration(AggregateType = "Count")]
        public ReceivingHistoryDataType HistoryType { get; set; }

        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string Vendor { get; set; }

        [Display(Name = "PO #", Description = "Purchase Order Number")]
        public string PurchaseOrderNumber { get; set; }

        [Display(Name = "Invoice #", Description = "Invoice Number")]
        public string InvoiceReferenceNumber { get; set; }

        [Display(Name = "Employee", Description = "Employee")]
        public string Employee { get; set; }
    }
}
