/*
 * Holds five values behind plain get/set properties, all of them nullable or string, so a fresh
 * instance has nulls for StoreId, PaymentTypeID, PaymentAmount and Date and an empty PmntType.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getGlPostingPaymentTypes_Result
    {
        private System.Nullable<int> _StoreId;
        public Nullable<int> StoreId
        {
            get => _StoreId;
            set => _StoreId = value;
        }

        private System.Nullable<int> _PaymentTypeID;
        public Nullable<int> PaymentTypeID
        {
            get => _PaymentTypeID;
            set => _PaymentTypeID = value;
        }

        private string _PmntType = string.Empty;
        public string PmntType
        {
            get => _PmntType;
            set => _PmntType = value;
        }

        /// <summary>
        /// LINQ Sum() over Nullable&lt;decimal&gt; skips nulls, so rows holding 2 and null sum to
        /// 2, whereas adding them with + gives null.
        /// </summary>
        private System.Nullable<decimal> _PaymentAmount;
        public Nullable<decimal> PaymentAmount
        {
            get => _PaymentAmount;
            set => _PaymentAmount = value;
        }

        private System.Nullable<DateTime> _Date;
        public Nullable<DateTime> Date
        {
            get => _Date;
            set => _Date = value;
        }
    }
}
