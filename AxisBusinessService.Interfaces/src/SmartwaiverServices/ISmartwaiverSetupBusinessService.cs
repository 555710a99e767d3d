using System.Collections.Generic;
using AxisBusinessService.Model.Smartwaiver;
using AxisCommonModel;

namespace AxisBusinessService.Interfaces.SmartwaiverServices
{
    /// <summary>
    /// The waiver service's setup (API key) of each store.
    /// </summary>
    public interface ISmartwaiverSetupBusinessService
    {
        /// <summary>
        /// The setups of the request's company and store.
        /// </summary>
        IEnumerable<SmartwaiverSetupModel> GetMany(CompanyStoreModel request);

        void AddUpdateSmartwaiverSetup(SmartwaiverSetupModel model);

        SmartwaiverSetupModel GetSmartwaiverSetup(int id);
    }
}
