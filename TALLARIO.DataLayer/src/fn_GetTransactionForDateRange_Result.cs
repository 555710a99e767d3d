/*
 * Holds two long identifiers, a non-nullable timestamp and nine nullable long identifiers, each
 * behind a property that reads and writes its own field. Nothing in the class ties the nullable
 * identifiers together, so any number of them may be set at once, and each one left unset reads as
 * null.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class fn_GetTransactionForDateRange_Result
    {
        private long _TransactionID;
        public long TransactionID
        {
            get => _TransactionID;
            set => _TransactionID = value;
        }

        private long _TransactionDetailID;
        public long TransactionDetailID
        {
            get => _TransactionDetailID;
            set => _TransactionDetailID = value;
        }

        /// <summary>
        /// DateTime is a value type, so an unset TransTimeStamp reads as DateTime.MinValue, not
        /// null; its Kind is whatever the assigned value carried, and no conversion to local time
        /// or UTC happens here.
        /// </summary>
        private DateTime _TransTimeStamp;
        public DateTime TransTimeStamp
        {
            get => _TransTimeStamp;
            set => _TransTimeStamp = value;
        }

        /// <summary>
        /// Comparing a Nullable&lt;long&gt; with == against a plain long gives false when it is
        /// null, so a check like InboundFirearmID == 5 needs no HasValue test, but reading
        /// InboundFirearmID.Value while it is null throws.
        /// </summary>
        private System.Nullable<long> _InboundFirearmID;
        public Nullable<long> InboundFirearmID
        {
            get => _InboundFirearmID;
            set => _InboundFirearmID = value;
        }

        private System.Nullable<long> _OutboundFirearmID;
        public Nullable<long> OutboundFirearmID
        {
            get => _OutboundFirearmID;
            set => _OutboundFirearmID = value;
        }

        private System.Nullable<long> _ProductPurchaseID;
        public Nullable<long> ProductPurchaseID
        {
            get => _ProductPurchaseID;
            set => _ProductPurchaseID = value;
        }

        private System.Nullable<long> _ProductReturnID;
        public Nullable<long> ProductReturnID
        {
            get => _ProductReturnID;
            set => _ProductReturnID = value;
        }

        private System.Nullable<long> _PaidOutID;
        public Nullable<long> PaidOutID
        {
            get => _PaidOutID;
            set => _PaidOutID = value;
        }

        private System.Nullable<long> _AccountPaymentID;
        public Nullable<long> AccountPaymentID
        {
            get => _AccountPaymentID;
            set => _AccountPaymentID = value;
        }

        private System.Nullable<long> _LayawayPaymentID;
        public Nullable<long> LayawayPaymentID
        {
            get => _LayawayPaymentID;
            set => _LayawayPaymentID = value;
        }

        private System.Nullable<long> _SpecialOrderPaymentID;
        public Nullable<long> SpecialOrderPaymentID
        {
            get => _SpecialOrderPaymentID;
            set => _SpecialOrderPaymentID = value;
        }

        private System.Nullable<long> _WorkOrderPaymentID;
        public Nullable<long> WorkOrderPaymentID
        {
            get => _WorkOrderPaymentID;
            set => _WorkOrderPaymentID = value;
        }
    }
}
