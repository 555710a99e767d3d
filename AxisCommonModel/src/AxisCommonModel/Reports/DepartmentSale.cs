/*
 * One department's sales total and item count for a named register.
 */
namespace AxisCommonModel.Reports
{
    public class DepartmentSale
    {
        public string Department { get; set; }
        public decimal Total { get; set; }
        public int Count { get; set; }
        public string RegisterName { get; set; }
    }

}
