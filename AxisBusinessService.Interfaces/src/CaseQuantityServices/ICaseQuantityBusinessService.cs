using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;

namespace AxisBusinessService.Interfaces.CaseQuantityServices
{
    /// <summary>
    /// How many units a case holds.
    /// </summary>
    public interface ICaseQuantityBusinessService : IBusinessService
    {
        /// <summary>
        /// The case quantity with the request's case or unit UPC, or null.
        /// </summary>
        CaseQuantityModel GetCaseQuantity(CaseQuantitySearchRequest searchRequest);
    }
}
