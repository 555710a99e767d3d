namespace UIModels.Reports
{
    using Axis.Shared.Common.Helpers;
    using AxisCommonModel.Attributes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    ///     Defines the <see cref="ItemizedSalesTaxReportModel" />
    /// </summary>
    public class ItemizedSalesTaxReportModel
    {
        #region Properties

        /// <summary>
        ///     Gets or sets the ReportStartDate.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime ReportStartDate { get; set; }

        /// <summary>
        ///     Gets or sets the ReportEndDate.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime ReportEndDate { get; set; }

        /// <summary>
        ///     Gets or sets the TransactionID.
        /// </summary>
        [Display(Name = "TRX #", Description = "Transaction Number")]
        [ColumnGeneration(Column = 2, Row = 0)]
        public long TransactionID { get; set; }

        /// <summary>
        ///     Gets or sets the LayawayNumber.
        /// </summary>
        [Display(Name = "Layaway #", Description = "Layaway #")]
        public long? LayawayNumber { get; set; }

        /// <summary>
        ///     Gets or sets the StoreID.
        /// </summary>
        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        /// <summary>
        ///     Gets or sets the TransactionType.
        /// </summary>
        [Display(Name = "TRX Type", Description = "Transaction Type (i.e. Sale, Return, etc.)")]
        [ColumnGeneration(Column = 2, Row = 1)]
        public string TransactionType { get; set; }

        /// <summary>
        ///     Gets or sets the TransactionDate.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime TransactionDate { get; set; }

        /// <summary>
        ///     Gets the TransactionDateString.
        /// </summary>
        [Display(Name = "Date", Description = "Date of the Sale")]
        [ColumnGeneration(AggregateType = "Count", Column = 0, Row = 0, SortOn = "TransactionDate")]
        public string TransactionDateString
        {
            // This is the displayed date column. Its text would sort alphabetically, so SortOn
            // points sorting at the underlying TransactionDate. Count on this column gives the
            // number of rows in the footer.
            get
            {
                // The date is formatted using the current culture's short date pattern, so the
                // displayed text depends on the machine's locale.
                return TransactionDate.ToShortDateString();
            }
        }

        /// <summary>
        ///     Gets the TransactionTime.
        /// </summary>
        [Display(Name = "Time", Description = "Time of the Sale")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        [ColumnGeneration(Column = 0, Row = 1)]
        public DateTime TransactionTime
        {
            // Exposes the same TransactionDate value a second time, so a separate grid cell can
            // show only its time portion through the {0:t} format.
            get
            {
                return TransactionDate;
            }
        }

        /// <summary>
        ///     Gets or sets the Register.
        /// </summary>
        [Display(Name = "Register", Description = "Register Name (Logicial Machine Name)")]
        [ColumnGeneration(Column = 1, Row = 1)]
        public string Register { get; set; }

        /// <summary>
        /// Gets or sets the MachineName.
        /// The physical name of the Register (Workstation Name)
        /// </summary>
        [Display(Name = "Machine Name", AutoGenerateField = false)]
        public string MachineName { get; set; }

        /// <summary>
        ///     Gets or sets the ShortDescription.
        /// </summary>
        [Display(Name = "Item Description", Description = "Item Description")]
        [ColumnGeneration(FooterText = "Totals", Column = 3, Row = 0)]
        public string ShortDescription { get; set; }

        /// <summary>
        ///     Gets or sets the Department.
        /// </summary>
        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        [ColumnGeneration(Column = 4, Row = 0)]
        public string Department { get; set; }

        /// <summary>
        ///     Gets or sets the Manufacturer.
        /// </summary>
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        [ColumnGeneration(Column = 5, Row = 0)]
        public string Manufacturer { get; set; }

        /// <summary>
        ///     Gets or sets the ManufacturerReference.
        /// </summary>
        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        [ColumnGeneration(Column = 5, Row = 1)]
        public string ManufacturerReference { get; set; }

        /// <summary>
        ///     Gets or sets the ItemAttribute.
        /// </summary>
        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        [ColumnGeneration(Column = 4, Row = 1)]
        public string ItemAttribute { get; set; }

        /// <summary>
        ///     Gets or sets the ProductUPC.
        /// </summary>
        [Display(Name = "UPC", Description = "Product UPC")]
        [ColumnGeneration(Column = 3, Row = 1)]
        public string ProductUPC { get; set; }

        /// <summary>
        ///     Gets or sets the RetailPrice.
        /// </summary>
        [Display(Name = "Retail Price", AutoGenerateField = false)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal RetailPrice { get; set; }

        /// <summary>
        ///     Gets or sets the TotalSales.
        /// </summary>
        [Display(Name = "Sold Price", Description = "Price charged for the item")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum", Column = 6, Row = 0)]
        public decimal TotalSales { get; set; }

        /// <summary>
        ///     Gets or sets the UsedGunCredit.
        /// </summary>
        [Display(Name = "Used Gun Credit", Description = "Used Gun Credit")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? UsedGunCredit { get; set; }

        /// <summary>
        ///     Gets or sets the FirearmPayout.
        /// </summary>
        [Display(Name = "Firearm Payout", Description = "Firearm Payout")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? FirearmPayout { get; set; }

        /// <summary>
        ///     Gets or sets the Tax.
        /// </summary>
        [Display(Name = "Tax Amt", Description = "Tax Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum", Column = 7, Row = 1)]
        public decimal Tax { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether IsInboundFirearm.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsInboundFirearm { get; set; }

        /// <summary>
        ///     Gets the Discounted.
        /// </summary>
        [Display(Name = "Discounts", Description = "Discount Amount (i.e. Manual Override, Sales Events, Membership, etc.)")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum", Column = 8, Row = 1)]
        public decimal Discounted
        {
            // This value is not stored; it is derived from the retail price and the price actually
            // charged. That lets the Sum aggregate total the discounts across rows.
            get
            {
                // Depends on both RetailPrice and TotalSales being loaded. RetailPrice is hidden
                // from the grid but is still required for this calculation.
                return FieldCalculations.DiscountAmount(RetailPrice, TotalSales);
            }
        }

        /// <summary>
        ///     Gets or sets the DiscountTypeTemp.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string DiscountTypeTemp { get; set; }

        /// <summary>
        ///     Gets the DiscountType.
        /// </summary>
        [Display(Name = "Discount Type", Description = "Type of Discount (i.e. Manual Override, Sale, Membership, etc.)")]
        [ColumnGeneration(Column = 8, Row = 0)]
        public string DiscountType
        {
            // The raw value from DiscountTypeTemp is passed through ReplaceDiscountType before
            // display. DiscountTypeTemp may be null when there is no discount.
            get
            {
                return FieldCalculations.ReplaceDiscountType(DiscountTypeTemp);
            }
        }

        /// <summary>
        ///     Gets or sets the AverageCost.
        /// </summary>
        [Display(Name = "Avg Cost", AutoGenerateField = false)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal AverageCost { get; set; }

        /// <summary>
        ///     Gets or sets the COGS.
        /// </summary>
        [Display(Name = "COGS", Description = "Avg Cost of the Goods Sold at the time of sale")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum", Column = 6, Row = 1)]
        public decimal COGS { get; set; }

        /// <summary>
        ///     Gets the GP.
        /// </summary>
        [Display(Name = "GP $", Description = "GP $ = Sold Price minus COGS")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum", Column = 9, Row = 0)]
        public decimal GP
        {
            // Per-line gross profit, computed from the sold price and COGS. The Sum aggregate
            // totals these values.
            get
            {
                return FieldCalculations.GrossProfitDollars(TotalSales, COGS);
            }
        }

        /// <summary>
        ///     Gets the GPPercent.
        /// </summary>
        [Display(Name = "GP %", Description = "GP % = GP $ divided by Sold Price")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(Column = 9, Row = 1)]
        public decimal? GPPercent
        {
            // The property is typed decimal? so the column can hold a null value, while the result
            // itself comes from the same GrossProfitPercent used by the department models. There
            // is no aggregate, since the percentages do not add up across rows.
            get
            {
                // The same FieldCalculations formula as GP, which keeps GP $ and GP % consistent
                // for each line.
                return FieldCalculations.GrossProfitPercent(TotalSales, COGS);
            }
        }

        /// <summary>
        ///     Gets or sets the CustomerID.
        /// </summary>
        [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record", AutoGenerateField = false)]
        public int CustomerID { get; set; }

        /// <summary>
        ///     Gets or sets the MembershipID.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int? MembershipID { get; set; }

        /// <summary>
        ///     Gets or sets the LastName.
        /// </summary>
        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        [ColumnGeneration(Column = 10, Row = 0)]
        public string LastName { get; set; }

        /// <summary>
        ///     Gets or sets the FirstName.
        /// </summary>
        [Display(Name = "First Name", Description = "Customer's First Name")]
        [ColumnGeneration(Column = 10, Row = 1)]
        public string FirstName { get; set; }

        /// <summary>
        ///     Gets or sets the Employee.
        /// </summary>
        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        [ColumnGeneration(Column = 11, Row = 1)]
        public string Employee { get; set; }

        /// <summary>
        ///     Gets or sets the TaxStatus.
        /// </summary>
        [Display(Name = "Tax Status", Description = "Tax Status")]
        public string TaxStatus { get; set; }

        /// <summary>
        ///     Gets or sets the TaxExemptCategory.
        /// </summary>
        [Display(Name = "Tax Exempt Category", Description = "Tax Exempt Category")]
        public string TaxExemptCategory { get; set; }

        /// <summary>
        ///     Gets or sets the ProductID.
        /// </summary>
        [Display(Name = "ProductID", AutoGenerateField = false)]
        public long? ProductID { get; set; }

        /// <summary>
        ///     Gets or sets the TaxInfo.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IList<TaxInfoModel> TaxInfo { get; set; }
        #endregion
    }
}
