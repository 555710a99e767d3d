namespace VALSAVEX.Modules.Accounting.Models
{
    /// <summary>
    /// One task of the accounting synchronisation (such as syncing the automatic accounting
    /// categories from departments), handed to the accounting repository's sync methods. Kept in
    /// the accounting module's namespace, where IAccountingRepositoryService looks for it.
    /// </summary>
    public class AcSyncTask
    {
    }
}
