/*
 * Holds a Department string, starting empty, and a nullable SalesTotal; it has the same shape as
 * getSalesByDepartment_Result but is a distinct type, with no conversion between the two.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getSalesByDepartment1_Result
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
