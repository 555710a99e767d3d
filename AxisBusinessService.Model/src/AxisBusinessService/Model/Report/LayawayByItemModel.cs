/*
 * Describes one row of a layaway-by-item report, shaped for a grid that builds its columns from
 * attributes on the properties. The raw timestamp is hidden from the grid and appears only through
 * two read-only string columns for date and time. The remaining properties are plain values set by
 * whoever fills the row. The date column carries a count aggregate, so its footer reports how many
 * rows the report holds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Report
{
    public class LayawayByItemModel
    {
        /// <summary>
        /// Hidden from generated columns, and the only source for LayawayDate and LayawayTime, so
        /// it must be set before the row is shown.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime LayawayTimeStamp { get; set; }

        [Display(Name = "Date Created", Description = "Date Layaway was Created")]
        [ColumnGeneration(AggregateType = "Count")]
        public string LayawayDate
        {
            // Formatted on every read with the current culture's short date pattern, so the text
            // follows the machine's regional settings.
            get { return LayawayTimeStamp.ToShortDateString(); }
        }

        [Display(Name = "Time Created", Description = "Time Layaway was Created")]
        public string LayawayTime
        {
            get { return LayawayTimeStamp.ToShortTimeString(); }
        }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string ProductDescription { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerNumber { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string Item { get; set; }

        [Display(Name = "UPC", Description = "UPC")]
        public string ProductUpc { get; set; }

        [Display(Name = "Sold Price", Description = "Price charged for the item")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal PriceCharged { get; set; }

        /// <summary>
        /// Nullable, so a row can carry no log number at all.
        /// </summary>
        [Display(Name = "Log #", Description = "Log Number")]
        public long? InvNbr { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Firearm")]
        public string SerialNumber { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }

        [Display(Name = "Layaway ID", Description = "Layaway ID")]
        public long LayawayId { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Name")]
        public string Employee { get; set; }
    }
}
