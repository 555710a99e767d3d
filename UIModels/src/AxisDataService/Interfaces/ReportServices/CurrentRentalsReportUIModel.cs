/*
 * Holds one row of a current rentals report: a rented firearm's log number, make, model, serial
 * number, barrel length and caliber, with the rental cost, the customer's name and the check-out
 * time. The store, the firearm-use record and the check-in time travel on the row but are hidden
 * from generated columns.
 */
using UIModels;
using System.ComponentModel.DataAnnotations;
using System;


namespace AxisDataService.Interfaces.ReportServices
{
    public class CurrentRentalsReportUIModel : BaseUIModel<long> 
    {
        [Display(Name = "Store ID", AutoGenerateField = false)]
        public Int32 StoreID { get; set; }

        [Display(AutoGenerateField = false)]
        public Int32 RangeFirearmUseID { get; set; }

        /// <summary>
        /// Nullable, so a row may have no log number at all.
        /// </summary>
        [Display(Name="Log #", Description = "Log Number")]
        public Nullable<Int64> InventoryNumber { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public String Manufacturer { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public String Model { get; set; }

        [Display(Name="Serial #", Description="Serial Number of Product")]
        public String SerialNumber { get; set; }

        [Display(Name = "Barrel Length", Description = "Barrel Length of Firearm")]
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public Nullable<Decimal> BarrelLength { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public String GaugeCaliber { get; set; }

        [Display(Name = "Rental Cost", Description = "Cost of Rental")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public Decimal RentalCost { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public String CustomerLastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public String CustomerFirstName { get; set; }

        [Display(Name = "Checked Out", Description = "Check Out Time of Rental")]
        public DateTime TimeCheckedOut { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no check-in time; it is kept on the row but not shown as a
        /// column.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Nullable<DateTime> TimeCheckedIn { get; set; }
    }
}
