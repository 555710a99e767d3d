namespace TALLARIO.DataLayer
{
    /// <summary>
    /// One row of the usp_SelectBestEmployees function import, which returns the best employees of
    /// a date range (company, store, row count and two dates). No code here or in its callers reads
    /// a column of it, so it declares none; columns named like the procedure's result set would be
    /// filled by name.
    /// </summary>
    public partial class usp_SelectBestEmployees_Result
    {
    }
}
