using AxisBusinessService.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Model
{
    /// <summary>
    /// One amount on its debit or credit side; the other side stays 0.
    /// </summary>
    public class DebitCredit : IDebitCredit
    {
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
