namespace UIModels.Reports
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    ///     Defines the <see cref="TaxInfoModel" />
    /// </summary>
    public class TaxInfoModel
    {
        #region Properties

        /// <summary>
        ///     Gets or sets the TaxRateID.
        /// </summary>
        public int TaxRateID { get; set; }

        /// <summary>
        ///     Gets or sets the TaxAmount.
        /// </summary>
        public decimal? TaxAmount { get; set; }

        /// <summary>
        ///     Gets the TaxAmountDisplay.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TaxAmountDisplay
        {
            // Gives grids and totals a non-null number to format as currency.
            get
            {
                // A null TaxAmount is displayed as $0.00, so a rate with no recorded amount still
                // appears as a zero line rather than an empty cell.
                return TaxAmount ?? decimal.Zero;
            }
        }

        /// <summary>
        ///     Gets or sets the TaxRateName.
        /// </summary>
        public string TaxRateName { get; set; }

        /// <summary>
        ///     Gets or sets the TaxRatePercent.
        /// </summary>
        public decimal TaxRatePercent { get; set; }
        #endregion
    }
}
