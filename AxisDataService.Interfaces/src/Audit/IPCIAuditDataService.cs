namespace AxisDataService.Interfaces.Audit
{
    /// <summary>
    /// Data service contract of PCIAuditDataService: write PCI audit rows for login ok/fail/lockout/logout/manual/value change.
    /// </summary>
    public interface IPCIAuditDataService
    {
        /// <summary>
        /// Audits the manual event.
        /// </summary>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="auditMessage">The audit message.</param>
        /// <returns></returns>
        int AuditManualEvent(string eventName, string auditMessage);

        /// <summary>
        /// Audits the invalid user log in.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns></returns>
        int AuditInvalidUserLogIn(string userName);

        /// <summary>
        /// Audits the user successful log in.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns></returns>
        int AuditUserSuccessfulLogIn(string userName);

        /// <summary>
        /// Audits Password entry failures
        /// </summary>
        /// <param name="userName">Name of user</param>
        /// <returns></returns>
        int AuditInvalidUserPassword(string userName);

        /// <summary>
        /// Audits user lock outs
        /// </summary>
        /// <param name="userName">Name of user</param>
        /// <returns></returns>
        int AuditUserLockedOut(string userName);

        int AuditUserLogout(string userName);

        /// <summary>
        /// Old and new values are stored as their ToString text, and a null value is stored as null
        /// rather than as an empty string.
        /// </summary>
        int AuditValueChanged(string tableName, string columnName, string recordId, object oldValue, object newValue);
    }
}
