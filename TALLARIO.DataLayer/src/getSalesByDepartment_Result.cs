/*
 * Holds a Department string, starting empty, and a nullable SalesTotal that reads null until set,
 * so totals over rows must handle null explicitly.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getSalesByDepartment_Result
    {
        private string _Department = string.Empty;
        public string Department
        {
            get => _Department;
            set => _Department = value;
        }

        private System.Nullable<decimal> _SalesTotal;
        public Nullable<decimal> SalesTotal
        {
            get => _SalesTotal;
            set => _SalesTotal = value;
        }
    }
}
