namespace TALLARIO.DataLayer
{
    /// <summary>
    /// One row of the usp_SelectShooters function import, which returns the shooters of a store
    /// (company and store).
    /// </summary>
    public partial class usp_SelectShooters_Result
    {
    }
}
