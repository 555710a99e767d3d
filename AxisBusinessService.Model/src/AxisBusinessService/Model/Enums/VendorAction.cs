namespace AxisBusinessService.Model.Enums
{
    /// <summary>
    /// Stored as short; NotKnown is zero, the default.
    /// </summary>
    public enum VendorAction : short
    {
        NotKnown = 0,
        IssueCredit = 1,
        ReplaceWithNew = 2,
        RepairAndReturn = 3,
        /// <summary>
        /// How the vendor settles a returned line: a credit memo, an invoice, a credit still
        /// awaited, or a write-off (no settlement).
        /// </summary>
        CreditMemo = 4,
        Invoice = 5,
        AwaitingCredit = 6,
        WriteOff = 7
    }
}
