/*
 * Holds one consigned firearm's item, customer and pricing data, plus read-only figures worked out
 * from those fields on every read. The Display attributes give grid headers, descriptions and
 * formats, and hide bookkeeping fields with AutoGenerateField = false. Money flows one way:
 * SoldPrice, FeePctAmt and ConsignmentType give Cost, Cost gives GrossProfit, and GrossProfit
 * gives GrossProfitPercent. Status flows the same way: IsSold, IsReturned and PaidStatus give
 * ConsignmentStatus, which gives ConsignmentStatusDescription and IsPaid. The class derives from
 * BindableBase, but no setter here raises change notification, so bound views see new derived
 * values only when they read them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;
using CE = AxisCommonModel.Enums;


namespace AxisCommonModel.Firearms
{
    public class InboundConsignmentsModel : BindableBase
    {
        /// <summary>
        /// Keys are hidden from generated columns but stay on the object.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int InventoryIdentity { get; set; }
        
        [Display(AutoGenerateField = false)]
        public int ConsignmentID { get; set; }

        [Display(Name = "Log #", Description = "Log Number")]
        public int InventoryNumber { get; set; }
        
        [Display(Name = "Manufacturer", Description = "Firearm Manufacturer")]
        public string Manufacturer { get; set; }
        
        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }
        
        [Display(Name = "Type Of Action", Description = "Action Type of Firearm")]
        public string Type { get; set; }
        
        [Display(Name = "Description", Description = "Firearm Description")]
        public string Description { get; set; }
        
        [Display(Name = "Serial #", Description = "Serial Number of Firearm")]
        public string SerialNumber { get; set; }
        
        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public string GaugeCaliber { get; set; }
        
        /// <summary>
        /// If this is never set it stays DateTime.MinValue, and DaysOld then counts from year one,
        /// giving a very large number.
        /// </summary>
        [Display(Name = "Acquisition Date", Description = "Acquisition Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ConsignmentDate { get; set; }
        
        /// <summary>
        /// Whole days from consignment date to today by local clock, recomputed on each read;
        /// negative when the date is in the future.
        /// </summary>
        [Display(Name = "Days Old", Description = "Days Since Firearm Acquired")]
        public int DaysOld { get { return (int)(DateTime.Now.Date - ConsignmentDate.Date).TotalDays; } }
        
        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }
        
        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }
        
        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }
        
        [Display(Name = "City", Description = "Customer's City")]
        public string City { get; set; }
        
        [Display(Name = "State", Description = "Customer's State")]
        public string State { get; set; }
        
        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string Zip { get; set; }
        
        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string Phone { get; set; }
        
        [Display(Name = "Email", Description = "Customer's Email")]
        public string Email { get; set; }
        
        /// <summary>
        /// The {0:C} format shows this as currency in the current culture. No computed property
        /// here reads MinPrice.
        /// </summary>
        [Display(Name = "Minimum Price", Description = "Minimum Price for Consigned Firearm")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal MinPrice { get; set; }
        
        /// <summary>
        /// Cost and the profit figures use SoldPrice, not this field.
        /// </summary>
        [Display(Name = "Sale Price", Description = "Sale Price of Consigned Firearm")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal SalePrice { get; set; }
        
        /// <summary>
        /// Amount owed to the consignor for the sale; null until SoldPrice is set.
        /// </summary>
        [Display(Name = "Cost", Description = "Cost of Consigned Firearm")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? Cost
        {
            get
            {
                // A missing SoldPrice means unsold. Checking it first means the casts below never
                // meet a null.
                if (!SoldPrice.HasValue)
                {
                    return null;
                }
                else if (ConsignmentType == "P")
                {
                    // Example: a fee of 0.15 leaves 0.85, and 0.85 × 500.00 gives 425.00.
                    decimal consignorShare = (1 - FeePctAmt);
                    // decimal.Round with no mode rounds half to even. For example, 0.5 × 0.05 =
                    // 0.025 becomes 0.02, and 0.85 × 19.99 = 16.9915 becomes 16.99.
                    return decimal.Round(consignorShare * (decimal)SoldPrice, 2);
                }
                else
                {
                    // The fixed fee is taken off whole, with no rounding. Example: 500.00 - 25.00
                    // = 475.00. A fee larger than the sold price gives a negative cost.
                    return ((decimal)SoldPrice) - FeePctAmt;
                }
            }
        }
        
        /// <summary>
        /// Null stands for unsold in every money figure below. The value is independent of IsSold,
        /// which drives status.
        /// </summary>
        [Display(Name = "Sold Price", Description = "Price charged for the item")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? SoldPrice { get; set; }
        
        /// <summary>
        /// A fraction such as 0.15 shows as 15.00 %; the same value under another type shows as
        /// currency. Format follows the current culture.
        /// </summary>
        [Display(Name = "Fee", Description = "Consignment Fee (Percent or Fixed Amount)")]
        public string Fee
        {
            get
            {
                // Both branches read the same FeePctAmt, so a change to ConsignmentType alone
                // changes how the fee reads.
                return ConsignmentType == "P" ? FeePctAmt.ToString("P") : FeePctAmt.ToString("C");
            }
        }
        
        /// <summary>
        /// Sold price minus Cost, which is the store's fee. Example: 500.00 - 425.00 = 75.00.
        /// </summary>
        [Display(Name = "GP $", Description = "GP $ = Sold Price minus COGS")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? GrossProfit
        {
            get
            {
                if (!SoldPrice.HasValue)
                {
                    return null;
                }
                else if (SoldPrice.HasValue && Cost.HasValue)
                {
                    return SoldPrice.GetValueOrDefault() - Cost.GetValueOrDefault();
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Null for an unsold item or a zero sold price, which also guards the division. Example:
        /// 75.00 / 500.00 = 0.15, shown as 15.00 %.
        /// </summary>
        [Display(Name = "GP %", Description = "GP % = GP $ divided by Sold Price")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal? GrossProfitPercent
        {
            get
            {
                // The lifted comparison is false for null, so the HasValue test and the zero test
                // together keep 0 from being a divisor.
                if (!SoldPrice.HasValue || SoldPrice == 0)
                {
                    return null;
                }
                else if (GrossProfit.HasValue && SoldPrice.HasValue)
                {
                    // The quotient is not rounded here; the P2 format rounds it only for display.
                    return (GrossProfit.GetValueOrDefault() / SoldPrice.GetValueOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Status reads this flag, not SoldPrice, so an item can show as in stock while still
        /// having money figures.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsSold { get; set; }

        [Display(Name = "Date Sold", Description = "Date Sold to Customer")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DispositionDate { get; set; }

        /// <summary>
        /// This is read only when IsSold is true and IsReturned is false.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public CE.ConsignmentPaidStatusEnum PaidStatus { get; set; }
        
        [Display(Name = "Status", Description = "Current status of consigned firearm")]
        public string ConsignmentStatusDescription
        {
            get
            {
                // This re-reads ConsignmentStatus each time, so it follows any change to IsSold,
                // IsReturned or PaidStatus.
                return CE.EnumHelper.GetDescription(ConsignmentStatus);
            }
        }
        
        /// <summary>
        /// Returned takes precedence over sold; a sold item's status is PaidStatus cast by number,
        /// so the two enums must keep matching values.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public CE.ConsignmentStatusEnum ConsignmentStatus
        {
            get
            {
                // In stock needs both flags false.
                if (IsSold == false && IsReturned == false)
                {
                    return CE.ConsignmentStatusEnum.InStock;
                }
                else if (IsReturned == true)
                {
                    return CE.ConsignmentStatusEnum.Returned;
                }
                else
                {
                    // This is reached only when IsSold is true and IsReturned is false.
                    return (CE.ConsignmentStatusEnum)PaidStatus;
                }
            }
        }

        [Display(Name = "Paid Date", Description = "Paid Date of Consignment Fee")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? PaidDate { get; set; }
        
        [Display(Name = "Check Number", Description = "Check Number Assigned to Consignment Fee")]
        public string PaidCheckNumber { get; set; }

        /// <summary>
        /// True for anything not in stock, so a returned item also counts as paid.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsPaid
        {
            get
            {
                // A sold item whose PaidStatus maps to InStock would read as unpaid.
                return (ConsignmentStatus != CE.ConsignmentStatusEnum.InStock);
            }
        }
        /// <summary>
        /// Fraction when ConsignmentType is "P", otherwise a fixed currency amount.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal FeePctAmt { get; set; }

        /// <summary>
        /// "P" makes FeePctAmt a percentage fraction in Cost and Fee. Any other value makes it a
        /// fixed amount.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string ConsignmentType { get; set; }

        /// <summary>
        /// When true this overrides IsSold in ConsignmentStatus, but it does not clear Cost or the
        /// profit figures.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsReturned { get; set; }
    }
}
