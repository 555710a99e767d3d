namespace TALLARIO.DataLayer
{
    /// <summary>
    /// One row of the usp_EducationalClassRoster function import, which returns the roster of one
    /// class (company, store and class id).
    /// </summary>
    public partial class usp_EducationalClassRoster_Result
    {
    }
}
