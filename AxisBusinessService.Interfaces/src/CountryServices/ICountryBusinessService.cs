using System.Collections.Generic;

namespace AxisBusinessService.Interfaces.CountryServices
{
    /// <summary>
    /// The countries a customer's address can be in.
    /// </summary>
    public interface ICountryBusinessService
    {
        /// <summary>
        /// Gets the lookup records for the country.
        /// </summary>
        IEnumerable<string> GetCountries(bool USAFirst = false);
    }
}
