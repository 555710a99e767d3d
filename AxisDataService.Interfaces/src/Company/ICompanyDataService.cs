using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.Company
{
    /// <summary>
    /// Data service contract of CompanyDataService: preferred company address.
    /// </summary>
    public interface ICompanyDataService : IDataService, IDataServiceInitialize
    {
        Address GetPreferredAddress(TALLARIO.DataLayer.Company company);
    }
}
