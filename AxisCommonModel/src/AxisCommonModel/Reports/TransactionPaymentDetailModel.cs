/*
 * One payment on a transaction: store, payment type, an optional user-defined type with its name,
 * and the time. It also records the transaction kind, amount, and machine and register names.
 */
using System;

namespace AxisCommonModel.Reports
{
    public class TransactionPaymentDetailModel
    {
        public int StoreID { get; set; }

        public int PaymentTypeID { get; set; }

        /// <summary>
        /// Nullable, unlike PaymentTypeID.
        /// </summary>
        public int? PaymentTypeUserDefinedID { get; set; }

        public string UserDefinedName { get; set; }

        /// <summary>
        /// Nullable, so a payment may carry no time.
        /// </summary>
        public DateTime? TransactionDateTime { get; set; }

        public string TransactionType { get; set; }

        public decimal PaymentAmount { get; set; }

        public string UpdateMachineName { get; set; }

        public string RegisterName { get; set; }

    }

}
