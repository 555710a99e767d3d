/*
 * Holds a set of nullable values, each behind a property that reads and writes its own private
 * field with no checks or conversion. Every member is a Nullable, so a new instance starts with
 * every property null, and null means no value was set. Code reading these values must test
 * HasValue or use GetValueOrDefault before arithmetic or formatting.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class fn_GetCompletedSpecialOrders_Result
    {
        private System.Nullable<int> _SpecialOrderId;
        public Nullable<int> SpecialOrderId
        {
            get => _SpecialOrderId;
            set => _SpecialOrderId = value;
        }

        /// <summary>
        /// Nullable&lt;int&gt; here, while other types in this namespace hold transaction
        /// identifiers as long; an int widens to long implicitly, but copying a long into this
        /// property needs an explicit cast that can overflow.
        /// </summary>
        private System.Nullable<int> _TransactionId;
        public Nullable<int> TransactionId
        {
            get => _TransactionId;
            set => _TransactionId = value;
        }

        private System.Nullable<int> _LastSpecialOrderPaymentId;
        public Nullable<int> LastSpecialOrderPaymentId
        {
            get => _LastSpecialOrderPaymentId;
            set => _LastSpecialOrderPaymentId = value;
        }

        private System.Nullable<System.DateTime> _LastSpecialOrderPaymentDate;
        public Nullable<System.DateTime> LastSpecialOrderPaymentDate
        {
            get => _LastSpecialOrderPaymentDate;
            set => _LastSpecialOrderPaymentDate = value;
        }

        /// <summary>
        /// Lifted decimal arithmetic propagates null: for example, TotalSpecialOrderPayments of 100
        /// plus a null TotalSpecialOrderTaxes gives null, not 100, so callers wanting a sum must
        /// substitute zero first.
        /// </summary>
        private System.Nullable<decimal> _TotalSpecialOrderPayments;
        public Nullable<decimal> TotalSpecialOrderPayments
        {
            get => _TotalSpecialOrderPayments;
            set => _TotalSpecialOrderPayments = value;
        }

        private System.Nullable<decimal> _TotalSpecialOrderTaxes;
        public Nullable<decimal> TotalSpecialOrderTaxes
        {
            get => _TotalSpecialOrderTaxes;
            set => _TotalSpecialOrderTaxes = value;
        }

        private System.Nullable<decimal> _LastSpecialOrderPaymentAmount;
        public Nullable<decimal> LastSpecialOrderPaymentAmount
        {
            get => _LastSpecialOrderPaymentAmount;
            set => _LastSpecialOrderPaymentAmount = value;
        }

        private System.Nullable<int> _DescriptorId;
        public Nullable<int> DescriptorId
        {
            get => _DescriptorId;
            set => _DescriptorId = value;
        }

        private System.Nullable<int> _SpecialOrderDetailID;
        public Nullable<int> SpecialOrderDetailID
        {
            get => _SpecialOrderDetailID;
            set => _SpecialOrderDetailID = value;
        }

        private System.Nullable<decimal> _SpecialOrderDetailAmount;
        public Nullable<decimal> SpecialOrderDetailAmount
        {
            get => _SpecialOrderDetailAmount;
            set => _SpecialOrderDetailAmount = value;
        }

        /// <summary>
        /// Reading .Value while this is null throws InvalidOperationException, and comparisons such
        /// as less-than return false whenever either side is null.
        /// </summary>
        private System.Nullable<System.DateTime> _SpecialOrderDeliveryDate;
        public Nullable<System.DateTime> SpecialOrderDeliveryDate
        {
            get => _SpecialOrderDeliveryDate;
            set => _SpecialOrderDeliveryDate = value;
        }
    }
}
