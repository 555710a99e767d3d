using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.CaseQuantityServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisDataService.Interfaces.CaseQuantityServices;

namespace AxisBusinessService.Implementation.CaseQuantityServices
{
    /// <summary>
    /// How many units a case holds (CaseQuantity rows of the store).
    /// </summary>
    [Export(typeof(ICaseQuantityBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CaseQuantityBusinessService : BusinessServiceBase, ICaseQuantityBusinessService
    {
        /// <summary>
        /// The case quantity with the request's case or unit UPC, or null. The unit of work is
        /// kept open, since callers that import this service ask once per product.
        /// </summary>
        public CaseQuantityModel GetCaseQuantity(CaseQuantitySearchRequest searchRequest)
        {
            var caseQuantity = ResolveDataService<ICaseQuantityDataService>().GetCaseQuantity(searchRequest);
            if (caseQuantity == null)
            {
                return null;
            }

            return new CaseQuantityModel
            {
                Id = caseQuantity.CaseQuantityID,
                UnitUpc = caseQuantity.UnitUPC,
                CaseUpc = caseQuantity.CaseUPC,
                UnitQuantity = caseQuantity.UnitQuantity,
                Active = caseQuantity.Active
            };
        }
    }
}
