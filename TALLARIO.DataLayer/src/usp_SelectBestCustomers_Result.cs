namespace TALLARIO.DataLayer
{
    /// <summary>
    /// One row of the usp_SelectBestCustomers function import, which returns the best customers of
    /// a date range (company, store, row count and two dates).
    /// </summary>
    public partial class usp_SelectBestCustomers_Result
    {
    }
}
