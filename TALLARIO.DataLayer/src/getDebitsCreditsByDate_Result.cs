/*
 * Holds a nullable date and three nullable decimals behind plain get/set properties. Differences
 * is stored, not computed, so it matches Debit minus Credit only if whoever fills the object makes
 * it so, and with Credit null that subtraction would give null.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getDebitsCreditsByDate_Result
    {
        private System.Nullable<DateTime> _EntryDate;
        public Nullable<DateTime> EntryDate
        {
            get => _EntryDate;
            set => _EntryDate = value;
        }

        private System.Nullable<decimal> _Debit;
        public Nullable<decimal> Debit
        {
            get => _Debit;
            set => _Debit = value;
        }

        private System.Nullable<decimal> _Credit;
        public Nullable<decimal> Credit
        {
            get => _Credit;
            set => _Credit = value;
        }

        private System.Nullable<decimal> _Differences;
        public Nullable<decimal> Differences
        {
            get => _Differences;
            set => _Differences = value;
        }
    }
}
