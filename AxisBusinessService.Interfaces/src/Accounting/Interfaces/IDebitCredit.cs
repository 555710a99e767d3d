namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The debit and credit side of one ledger amount; one of the two is set.
    /// </summary>
    public interface IDebitCredit
    {
        decimal Debit { get; set; }

        decimal Credit { get; set; }
    }
}
