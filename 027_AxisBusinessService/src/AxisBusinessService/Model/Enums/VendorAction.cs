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
        RepairAndReturn = 3
    }
}
