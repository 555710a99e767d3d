/*
 * Count and total of cash paid out for one named register.
 */
namespace AxisCommonModel.Reports
{
    public class PaidOutTotals
    {
        public int PaidOutCashCount { get; set; }

        public decimal PaidOutCashTotal { get; set; }

        public string RegisterName { get; set; }
    }
}
