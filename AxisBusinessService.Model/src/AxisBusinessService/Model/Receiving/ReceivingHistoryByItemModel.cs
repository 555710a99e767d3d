/*
 * Represents one received-item row in a receiving history grid, keyed by purchase order or vendor
 * invoice, store and product. Properties marked AutoGenerateField = false hold identifiers and raw
 * data that stay out of generated columns. The visible properties supply headings, formats and
 * Count or Sum aggregates through their attributes. The displayed date and time are both read-only
 * views over the single ReceivedDate value, so setting ReceivedDate is the only way to change
 * either.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel;
using AxisCommonModel.Attributes;
using AxisConstantLibrary;

namespace AxisBusinessService.Model.Receiving
{
    public class ReceivingHistoryByItemModel : BaseModel
    {
        [Display(AutoGenerateField = false)]
        public long? PurchaseOrderId { get; set; }

        [Display(AutoGenerateField = false)]
        public long? VendorInvoiceId { get; set; }

        [Display(AutoGenerateField = false)]
        public ReceivingHistoryDataType DataType { get; set; }

        [Display(AutoGenerateField = false)]
        public int StoreId { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime? ReceivedDate { get; set; }

        [Display(AutoGenerateField = false)]
        public long ProductId { get; set; }

        /// <summary>
        /// Returns ReceivedDate as a short date in the current culture, or an empty string when
        /// ReceivedDate is null. It has no setter.
        /// </summary>
        [Display(Name = "Date Received", Description = "Date Received")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string ReceivedDateString
        {
            get { return ReceivedDate?.ToShortDateString() ?? string.Empty; }
        }

        /// <summary>
        /// Exposes the same ReceivedDate value a second time so it can be formatted with the
        /// short-time pattern. It is null when no date is recorded.
        /// </summary>
        [Display(Name = "Time Received", Description = "Time Received")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? ReceivedTime
        {
            get { return ReceivedDate; }
        }

        [Display(Name = "UPC", Description = "Product UPC")]
        [ColumnGeneration(AggregateType = "Count")]
        public string Upc { get; set; }

        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerReference { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string Description { get; set; }

        [Display(AutoGenerateField = false)]
        public long ReceivedItemId { get; set; }

        [Display(Name = "Employee", Description = "Employee")]
        public string Employee { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string Vendor { get; set; }

        [Display(Name = "PO #", Description = "Purchase Order Number")]
        public string PurchaseOrderNumber { get; set; }

        [Display(Name = "Qty Ordered", Description = "Quantity Ordered")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyOrdered { get; set; }

        [Display(Name = "Qty Received", Description = "Quantity Received")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyReceived { get; set; }

        [Display(Name = "Unit Cost", Description = "Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? Cost { get; set; }

        /// <summary>
        /// Stored as given rather than derived from QtyReceived and Cost, so the caller fills each
        /// of these values separately.
        /// </summary>
        [Display(Name = "Ext Unit Cost", Description = "Extended Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? ExtCost { get; set; }

        /// <summary>
        /// A hidden raw list. The visible serial column is FirearmSerialNumbersString, a separate
        /// settable string that nothing in this class builds from this list, so the two must be
        /// filled together.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IEnumerable<string> FirearmSerialNumbers { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string FirearmSerialNumbersString { get; set; }
    }
}
