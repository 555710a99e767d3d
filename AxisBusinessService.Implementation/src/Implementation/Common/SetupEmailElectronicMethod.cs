/*
 * Exported for the EMAIL method type. It builds an email settings string holding the destination
 * address from the setup request.
 */
using System.ComponentModel.Composition;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.Common;
using AxisCommonModel;
using AxisBusinessService.Model.Common;

namespace AxisBusinessService.Implementation.Common
{
    [Export(AxisConstantLibrary.EnumElectronicMethodType.EMAIL, typeof(ISetupElectronicMethod))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SetupEmailElectronicMethod : SetupElectronicMethodBase
    {
        protected override string GetCommunicationSettings()
        {
            // A request that is not an EmailElectronicMethodSetupRequest yields an empty ToAddress
            // instead of an exception.
            var emailRequest = _request as EmailElectronicMethodSetupRequest;
            return ElectronicMethodConnectionSettingsHelper.BuildEmailSettingStrings(
                new EmailInformation { ToAddress = emailRequest != null ? emailRequest.ToAddress : string.Empty });
        }
    }
}
