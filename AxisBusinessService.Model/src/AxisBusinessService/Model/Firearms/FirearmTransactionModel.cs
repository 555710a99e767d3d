/*
 * Describes one firearm transaction row for a list view: the transaction details, the parties and
 * status, and the firearm's description. It has no behaviour; its attributes set captions, the
 * date format and a count aggregate on TransactionNumber.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Firearms
{
    public class FirearmTransactionModel
    {
        /// <summary>
        /// Carries the Count aggregate for the listing; it is a non-nullable long, so every row has
        /// a value here.
        /// </summary>
        [ColumnGeneration(AggregateType = "Count")]
        [Display(Name = "TRX #")]
        public long TransactionNumber { get; set; }

        [Display(Name = "Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime TransactionDate { get; set; }

        [Display(Name = "Type")]
        public string TransactionType { get; set; }

        [Display(Name = "Employee")]
        public string EmployeeName { get; set; }

        [Display(Name = "Customer Name")]
        public string CustomerName { get; set; }

        [Display(Name = "Status")]
        public string Status { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Firearm")]
        public string SerialNumber { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public string GaugeCaliber { get; set; }

        [Display(Name = "Type Of Action", Description = "Action Type of Firearm")]
        public string TypeOfAction { get; set; }

        /// <summary>
        /// Nullable decimal, so a firearm with no recorded barrel length shows an empty cell rather
        /// than 0.
        /// </summary>
        [Display(Name = "Barrel Length", Description = "Barrel Length of Firearm")]
        public decimal? BarrelLength { get; set; }
    }
}
