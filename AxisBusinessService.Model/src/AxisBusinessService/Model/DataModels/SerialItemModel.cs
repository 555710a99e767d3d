/*
 * Row of serialized inventory whose labels and date formats come from data annotations. DateIn and
 * DateOut use backing fields so their time part can be cut off, each at a different point: DateIn
 * on read, DateOut on write.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.DataModels
{
    public class SerialItemModel
    {
        private DateTime _dateIn;
        private DateTime? _dateOut;

        [Display(Name = "Store ID", AutoGenerateField = false)]
        [ColumnGeneration(AggregateType = "Count")]
        public int StoreID { get; set; }

        [Display(Name = "Acquired Date", Description = "Date Acquired")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime DateIn
        {
            // Stored with its time but read back as midnight of the same day, so a value set at
            // 3:45 PM returns that date at 00:00.
            get => _dateIn.Date;
            set => _dateIn = value;
        }
        [Display(AutoGenerateField = false)]
        public long SerialTrackID { get; set; }
        [Display(Name = "Item Description", Description = "Item Description")]
        public string ProductDescription { get; set; }
        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }
        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerReference { get; set; }
        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string Item { get; set; }
        [Display(Name = "UPC", Description = "Product UPC")]
        public string ProductUPC { get; set; }
        /// <summary>
        /// Marked read-only for property-based editors.
        /// </summary>
        [ReadOnly(true)]
        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string SerialNumber { get; set; }
        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string VendorName { get; set; }
        [Display(Name = "Customer Name", Description = "Customer Name")]
        public string CustomerName { get; set; }
        [Display(Name = "Date Sold", Description = "Date Sold to Customer")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DateOut
        {
            get => _dateOut;
            // Null stays null; any other value loses its time on the way in, so the backing field
            // already holds midnight.
            set => _dateOut = value == null ? (DateTime?)null : value.Value.Date;
        }
        [Display(Name = "Serial Notes", Description = "Serial Notes")]
        public string Notes { get; set; }
    }
}
