/*
 * Exported under contract name "3000". It turns the login, password and test flag of a WCF setup
 * request into a communication settings string.
 */
using System.ComponentModel.Composition;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.Common;
using AxisCommonModel;
using AxisBusinessService.Model.Common;

namespace AxisBusinessService.Implementation.Common
{
    [Export("3000", typeof(ISetupElectronicMethod))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SetupWCFElectronicMethod : SetupElectronicMethodBase
    {
        protected override string GetCommunicationSettings()
        {
            // The stored request must be a WCFElectronicMethodSetupRequest. Otherwise the "as"
            // casts give null and reading Login throws NullReferenceException.
            return ElectronicMethodConnectionSettingsHelper.BuildWCFCommunicationSettingsString(
                new WCFConnectionInformation
                {
                    UserId = (_request as WCFElectronicMethodSetupRequest).Login,
                    Password = (_request as WCFElectronicMethodSetupRequest).Password,
                    Test = (_request as WCFElectronicMethodSetupRequest).Test
                });
        }
    }
}
