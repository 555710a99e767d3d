namespace AxisConstantLibrary
{
    /// <summary>
    /// AuditActionType
    /// - need to maintain the values between a .Net enum value and database integer value
    /// </summary>
    public enum AuditActionType
    {
        Insert = 1,
        Update = 2,
        Delete = 3,
        /// <summary>
        /// Stored as integers in audit rows; never renumber existing members.
        /// </summary>
        ManualAudit = 4
    }
}
