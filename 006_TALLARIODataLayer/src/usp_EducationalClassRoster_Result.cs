namespace TALLARIO.DataLayer
{
    /// <summary>
    /// One row of the usp_EducationalClassRoster function import, which returns the roster of one
    /// class (company, store and class id). No code here or in its callers reads a column of it, so
    /// it declares none; columns named like the procedure's result set would be filled by name.
    /// </summary>
    public partial class usp_EducationalClassRoster_Result
    {
    }
}
