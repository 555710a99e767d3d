/*
 * Department amount and item count as public fields, with register name.
 */
namespace AxisCommonModel.Reports
{
    public class DeptAmountTuple
    {
       public string Dept;
       public decimal Amount;
       public int ItemCount;

        public string RegisterName { get; set; }
    }
}
