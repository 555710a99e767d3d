using System.Linq;

using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.CountryServices
{
    /// <summary>
    /// Data service contract of CountryDataService: active countries, USA first.
    /// </summary>
    public interface ICountryDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Only active countries of the current company and store are returned; the result is an
        /// unexecuted query, so callers can still filter or page it.
        /// </summary>
        IQueryable<TALLARIO.DataLayer.Country> GetCountries(bool USAFirst = false);
    }
}
