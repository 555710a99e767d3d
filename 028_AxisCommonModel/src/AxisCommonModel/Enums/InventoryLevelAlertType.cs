namespace AxisCommonModel.Enums
{
    /// <summary>
    /// None is 0, so it is the default for an unassigned field.
    /// </summary>
    public enum InventoryLevelAlertType
    {
        None,
        InsufficientData,
        Medium,
        High
    }
}
