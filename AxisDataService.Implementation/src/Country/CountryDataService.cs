/*
 * Lists the active countries of the current company and store, sorted by name, optionally with the
 * United States entries first.
 */
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.CountryServices;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisDataService.Implementation.Country
{
    [Export(typeof(ICountryDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CountryDataService : DataServiceBase, ICountryDataService
    {
        /// <summary>
        /// Returns a deferred, ordered query.
        /// </summary>
        public IQueryable<TALLARIO.DataLayer.Country> GetCountries(bool USAFirst = false)
        {
            var countryList = base.DataAccessService.All<TALLARIO.DataLayer.Country>().Where(c => c.CompanyID == CompanyId && c.StoreID == StoreId && c.Active);
            if (USAFirst)
            {
                // Sorting a boolean descending puts true first. For example, {"Canada", "UNITED
                // STATES", "USA"} comes out as USA, UNITED STATES, Canada.
                return countryList.OrderByDescending(c => c.CountryName == "USA").ThenByDescending(c => c.CountryName == "UNITED STATES").ThenBy(c => c.CountryName);
            }
            else
            {
                return countryList.OrderBy(c => c.CountryName);
            }
        }
    }
}
