namespace TALLARIO.DataLayer
{
    /// <summary>
    /// One row of the usp_SelectShooters function import, which returns the shooters of a store
    /// (company and store). No code here or in its callers reads a column of it, so it declares
    /// none; columns named like the procedure's result set would be filled by name.
    /// </summary>
    public partial class usp_SelectShooters_Result
    {
    }
}
