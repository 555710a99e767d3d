/*
 * Describes one register transaction in a payment detail report: when and where it happened, who
 * took part, its total, and the amount tendered in each payment type. TransactionDate is the only
 * stored timestamp, and the visible Date and Time columns are read-only views of it. Each tender
 * amount is a separate decimal carrying AggregateType Sum, with Employee holding the Totals footer
 * label. StoreID, WebDeposit, TransactionDate and MoneyOrder are hidden from generated columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;


namespace UIModels.Reports
{
    public class RegisterPaymentDetailUIModel : BaseUIModel<long>
    {
        #region Model

        /// <summary>
        /// It has a Display Name, but AutoGenerateField = false still keeps the store out of the
        /// generated columns.
        /// </summary>
        [Display(
            Name = "Store ID",
            AutoGenerateField = false)]
        public int StoreID { get; set; }

        /// <summary>
        /// Hidden and, unlike most other amounts in the row, carries no Sum aggregate.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal WebDeposit { get; set; }

        /// <summary>
        /// The one stored timestamp. TransactionDateString and TransactionTime both read it, so
        /// setting it fills both the Date and Time columns.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime TransactionDate { get; set; }

        /// <summary>
        /// Carries a Count aggregate, and SortOn names the DateTime property. The text alone would
        /// sort character by character, which puts "10/1/..." ahead of "9/30/...".
        /// </summary>
        [Display(
        Name = "Date",
        Description = "Date of the Sale")]
        [ColumnGeneration(AggregateType = "Count", SortOn = "TransactionDate")]
        public string TransactionDateString
        {
            get
            {
                // ToShortDateString follows the current culture, so the text differs between
                // locales. An unset DateTime shows as 1/1/0001 under en-US.
                return TransactionDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Returns the full DateTime; only the {0:t} short-time format hides the date part, which
        /// the value still carries.
        /// </summary>
        [Display(
            Name = "Time",
            Description = "Time of the Sale")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime TransactionTime { get { return TransactionDate; } }

        [Display(
            Name = "Register",
            Description = "Register Name (Logicial Machine Name)")]
        public string Register { get; set; }

        [Display(
             Name = "Last Name",
             Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(
            Name = "First Name",
            Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(
            Name = "Employee",
            Description = "Employee Who Completed the Transaction")]
        [ColumnGeneration(FooterText = "Totals")]
        public string Employee { get; set; }

        [Display(
            Name = "TRX #",
            Description = "Transaction Number")]
        public long TransactionID { get; set; }

        /// <summary>
        /// Nullable, unlike the tender amounts, so a row can show a blank total while its tender
        /// columns read 0.
        /// </summary>
        [Display(
             Name = "Sales Total",
             Description = "Sales Total w/ Tax")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? TransactionTotal { get; set; }

        [Display(
            Name = "TRX Type",
            Description = "Transaction Type (i.e. Sale, Return, etc.)")]
        public string TransactionType { get; set; }

        [Display(
            Name = "Payment Type",
            Description = "Payment Type")]
        public string PaymentType { get; set; }

        /// <summary>
        /// Each column from Cash through Media Total holds one payment type's amount as a
        /// non-nullable decimal that defaults to 0, and each carries AggregateType Sum.
        /// </summary>
        [Display(
            Name = "Cash",
            Description = "Cash Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Cash { get; set; }

        [Display(
            Name = "Check",
            Description = "Check Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Check { get; set; }

        [Display(
            Name = "Visa",
            Description = "Visa Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Visa { get; set; }

        [Display(
             Name = "MasterCard",
             Description = "MasterCard Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Mastercard { get; set; }

        [Display(
             Name = "Amex",
             Description = "Amex Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Amex { get; set; }

        [Display(
             Name = "Discover",
             Description = "Discover Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Discover { get; set; }

        [Display(
             Name = "Other Cards",
             Description = "Other Cards Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal OtherCards { get; set; }

        [Display(
             Name = "Debit",
             Description = "Debit Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Debit { get; set; }

        [Display(
             Name = "Prepaid",
             Description = "Prepaid Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PrePaid { get; set; }


        [Display(
             Name = "Gift",
             Description = "Gift Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Gift { get; set; }


        [Display(
             Name = "House Account",
             Description = "House Account Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal HouseAccount { get; set; }

        /// <summary>
        /// Hidden and carries no aggregate, so money orders get no column or footer total of their
        /// own.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal MoneyOrder { get; set; }

        [Display(
             Name = "User Defined",
             Description = "User Defined Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal UserDefined { get; set; }

        [Display(
             Name = "Used Gun Credit",
             Description = "Used Gun Credit Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal UsedGunCredit { get; set; }

        [Display(
             Name = "Paid Out Cash",
             Description = "Paid Out Cash Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PaidOutCash { get; set; }

        /// <summary>
        /// Stored as given; the class does not add up the tender columns, so this value need not
        /// equal their sum.
        /// </summary>
        [Display(
             Name = "Media Total",
             Description = "Media Total Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal MediaTotal { get; set; }
        #endregion

    }
}
