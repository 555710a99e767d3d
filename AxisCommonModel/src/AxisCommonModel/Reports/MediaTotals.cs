namespace AxisCommonModel.Reports
{
    public class MediaTotals
    {
        public string PaymentName { get; set; }
        public decimal PaymentAmount { get; set; }

        public string RegisterName { get; set; }

        public int PaymentTypeUserDefinedID { get; set; }

        /// <summary>
        /// Payment type ID of the grouped payments.
        /// </summary>
        public int PaymentType { get; set; }

        /// <summary>
        /// User-defined payment type ID of the grouped payments; null when none.
        /// </summary>
        public int? UserDefinedID { get; set; }
        public string PmntType { get; set; }

        public int Count { get; set; }

        public decimal paidOutCashSum { get; set; }

        public int paidOutCashCount { get; set; }

        /// <summary>
        /// Detail row this total was taken from, if any.
        /// </summary>
        public TransactionPaymentDetailModel tpd { get; set; }
    }
}
