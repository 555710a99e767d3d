namespace Axis.Shared.Interfaces.Enums
{
    /// <summary>
    /// Payment types by their PaymentTypeID in the store database.
    /// </summary>
    public enum PaymentTypeEnum
    {
        Cash = 1,
        Debit = 3
    }
}
