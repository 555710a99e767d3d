/*
 * Gives an entity a settable company ID and store ID.
 */
namespace TALLARIO.DataLayer.Interfaces
{
    public interface ICompanyStore
    {
        int CompanyID { get; set; }
        int StoreID { get; set; }
    }
}
