namespace Axis.Shared.Interfaces.Enums
{
    /// <summary>
    /// Kind of a register transaction; the member name is what is stored as its type text.
    /// </summary>
    public enum TransactionTypeEnum
    {
        Sale,
        Return,
        Purchase
    }
}
