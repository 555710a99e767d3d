/*
 * Exported under contract name "4001" as a non-shared ISetupElectronicMethod. It builds the API
 * communication settings string from the request that the base class stored before calling it.
 */
using System.ComponentModel.Composition;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.Common;
using AxisCommonModel;
using AxisBusinessService.Model.Common;
using Axis.Shared.Common.Logging;

namespace AxisBusinessService.Implementation.Common
{
    [Export("4001", typeof(ISetupElectronicMethod))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SetupApiElectronicMethod : SetupElectronicMethodBase
    {

        protected override string GetCommunicationSettings()
        {
            // The stored request must be an ApiElectronicMethodSetupRequest. Otherwise each "as"
            // cast gives null and reading its members throws NullReferenceException.
            return ElectronicMethodConnectionSettingsHelper.BuildApiCommunicationSettingsString(
                new ApiConnectionInformation
                {
                    ClientSecret = (_request as ApiElectronicMethodSetupRequest).ClientSecret,
                    ClientId = (_request as ApiElectronicMethodSetupRequest).ClientId,
                    IsTest = (_request as ApiElectronicMethodSetupRequest).IsTest,
                    IsBypassAllowed = (_request as ApiElectronicMethodSetupRequest).IsBypassAllowed
                });
        }
    }
}
