/*
 * Holds an int WorkOrderID plus nullable ids, a nullable date and nullable decimal amounts, each
 * property storing and returning its private field without checks.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class fn_GetCompletedWorkOrders_Result
    {
        /// <summary>
        /// Unlike the other members, WorkOrderID is not nullable, so a new instance reports 0
        /// rather than null, and a stored 0 cannot be told apart from an unset value.
        /// </summary>
        private int _WorkOrderID;
        public int WorkOrderID
        {
            get => _WorkOrderID;
            set => _WorkOrderID = value;
        }

        private System.Nullable<int> _TransactionId;
        public Nullable<int> TransactionId
        {
            get => _TransactionId;
            set => _TransactionId = value;
        }

        private System.Nullable<int> _LastWorkOrderPaymentId;
        public Nullable<int> LastWorkOrderPaymentId
        {
            get => _LastWorkOrderPaymentId;
            set => _LastWorkOrderPaymentId = value;
        }

        private System.Nullable<System.DateTime> _LastWorkOrderPaymentDate;
        public Nullable<System.DateTime> LastWorkOrderPaymentDate
        {
            get => _LastWorkOrderPaymentDate;
            set => _LastWorkOrderPaymentDate = value;
        }

        /// <summary>
        /// Null here is distinct from 0: adding a null operand yields null, so use
        /// GetValueOrDefault() when a missing total should count as zero.
        /// </summary>
        private System.Nullable<decimal> _TotalWorkOrderPayments;
        public Nullable<decimal> TotalWorkOrderPayments
        {
            get => _TotalWorkOrderPayments;
            set => _TotalWorkOrderPayments = value;
        }

        private System.Nullable<decimal> _TotalWorkOrderTaxes;
        public Nullable<decimal> TotalWorkOrderTaxes
        {
            get => _TotalWorkOrderTaxes;
            set => _TotalWorkOrderTaxes = value;
        }

        private System.Nullable<decimal> _LastWorkOrderPaymentAmount;
        public Nullable<decimal> LastWorkOrderPaymentAmount
        {
            get => _LastWorkOrderPaymentAmount;
            set => _LastWorkOrderPaymentAmount = value;
        }
    }
}
