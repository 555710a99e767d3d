namespace UIModels.Reports
{
    using Axis.Shared.Common.Helpers;
    using AxisCommonModel.Attributes;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    ///     Defines the <see cref="DepartmentYearlyReviewModel" />
    /// </summary>
    public class DepartmentYearlyReviewModel : DepartmentReviewModel
    {
        #region Members

        /// <summary>
        ///     Gets or sets the prior year Monthly quantity sold.
        /// </summary>
        [Display(Name = "PY Monthly\nQty Sold", Description = "Prior Year Monthly Quantity Sold", GroupName = "Sales", Order = 5)]
        [ColumnGeneration(AggregateType = "Sum")]
        public override int PMQtySold { get; set; }

        /// <summary>
        ///     Gets or sets the prior year Monthly sales.
        /// </summary>
        [Display(Name = "PY Monthly\nTotal Sales", Description = "Prior Year Monthly Total Sales", GroupName = "Sales", Order = 7)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public override decimal PMSales { get; set; }

        /// <summary>
        ///     Gets or sets the prior year Monthly Cost of goods sold.
        /// </summary>
        [Display(Name = "PY Monthly\nCOGS", Description = "Prior Year Monthly Avg Cost of Goods Sold at the time of sale", GroupName = "Sales", Order = 10)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public override decimal PMCOGS { get; set; }

        /// <summary>
        ///     Prior year Monthly Gross profit dollar for the specified department
        /// </summary>
        [Display(Name = "PY Monthly\nGP $", Description = "Prior Year Monthly GP $ = Prior Year Total Sales minus Prior Year COGS", GroupName = "Sales", Order = 12)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public override decimal PMGPDollar
        {
            // Overridden only to change the column title and description to prior-year wording.
            // The calculation is identical to the one in the base class.
            get
            {
                // Reads the overridden PMSales and PMCOGS. In this subclass those hold the
                // prior-year monthly values, so the result is the prior-year monthly GP $.
                return FieldCalculations.GrossProfitDollars(PMSales, PMCOGS);
            }
        }

        /// <summary>
        ///     Prior year Monthly Gross Profit Percentage for the specified department
        /// </summary>
        [Display(Name = "PY Monthly\nGP %", Description = "Prior Year Monthly GP % = Prior Year GP $ divided by Prior Year Total Sales", GroupName = "Sales", Order = 14)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public override decimal PMGPPercent
        {
            // Like the base version, this column has no Sum aggregate, since the percentages do
            // not total meaningfully across rows.
            get
            {
                // Uses the prior-year monthly PMSales and PMCOGS carried by this subclass. The
                // inherited PMGPPercent would have computed the same value from these same
                // properties.
                return FieldCalculations.GrossProfitPercent(PMSales, PMCOGS);
            }
        }
        #endregion
    }
}
