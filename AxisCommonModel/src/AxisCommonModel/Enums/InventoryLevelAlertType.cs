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
        High,
        /// <summary>
        /// Members from here on compare a product's min/max with the suggested ones; AllOk: nothing to flag.
        /// </summary>
        AllOk,
        /// <summary>
        /// The levels equal the suggestions.
        /// </summary>
        AllSame,
        /// <summary>
        /// A level lies outside half to one and a half times its suggestion.
        /// </summary>
        AllSysValue,
        /// <summary>
        /// The levels differ from the suggestions but lie within those bounds.
        /// </summary>
        DifferentValues
    }
}
