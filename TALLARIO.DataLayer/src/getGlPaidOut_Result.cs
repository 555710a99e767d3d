/*
 * Holds a nullable decimal Total with a non-nullable date, two strings and two int ids, each
 * behind a property over its own field.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getGlPaidOut_Result
    {
        private System.Nullable<decimal> _Total;
        public Nullable<decimal> Total
        {
            get => _Total;
            set => _Total = value;
        }

        /// <summary>
        /// Date is a value type and reads DateTime.MinValue until set, while Total reads null; code
        /// summing Total over rows must skip or zero the nulls, since 5 + null is null.
        /// </summary>
        private DateTime _Date;
        public DateTime Date
        {
            get => _Date;
            set => _Date = value;
        }

        private string _Department = string.Empty;
        public string Department
        {
            get => _Department;
            set => _Department = value;
        }

        private int _StoreID;
        public int StoreID
        {
            get => _StoreID;
            set => _StoreID = value;
        }

        private string _StoreName = string.Empty;
        public string StoreName
        {
            get => _StoreName;
            set => _StoreName = value;
        }

        private int _CompanyID;
        public int CompanyID
        {
            get => _CompanyID;
            set => _CompanyID = value;
        }
    }
}
