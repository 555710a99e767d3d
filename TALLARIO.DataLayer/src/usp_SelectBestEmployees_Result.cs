namespace TALLARIO.DataLayer
{
    /// <summary>
    /// One row of the usp_SelectBestEmployees function import, which returns the best employees of
    /// a date range (company, store, row count and two dates).
    /// </summary>
    public partial class usp_SelectBestEmployees_Result
    {
    }
}
