/*
 * Finds a company's active preferred address by walking its CompanyXAddresses link rows in memory.
 * It returns null when no linked address is both active and preferred, and the first in collection
 * order when several are.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.Company;

namespace AxisDataService.Implementation.Company
{
    [Export(typeof(ICompanyDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CompanyDataService : DataServiceBase, ICompanyDataService
    {
        public Address GetPreferredAddress(TALLARIO.DataLayer.Company company)
        {
            return company.CompanyXAddresses.Select(addr => addr.Address).FirstOrDefault(n => n.Active && n.AddressPreferred);
        }
    }
}
