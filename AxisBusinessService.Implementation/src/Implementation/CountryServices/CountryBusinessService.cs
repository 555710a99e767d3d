/*
 * Returns country names in the order the country data service yields them. The `USAFirst` flag is
 * passed straight to that service, and the whole lookup runs inside the `ServiceDataAccessHandle`
 * scope.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.CountryServices;
using AxisDataService.Interfaces.CountryServices;

namespace AxisBusinessService.Implementation.CountryServices
{
    /// <summary>
    /// Implements methods for CountryBusinesService
    /// </summary>
    [Export(typeof(ICountryBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CountryBusinessService : BusinessServiceBase, ICountryBusinessService
    {
        /// <summary>
        /// Gets the lookup records for the country.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetCountries(bool USAFirst = false)
        {
            // The handle is disposed when this block exits, and `ToList` runs first, so the names
            // are all read while the handle is still open.
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<ICountryDataService>().GetCountries(USAFirst).Select(c => c.CountryName).ToList();
            }
        }
    }
}
