/*
 * Exported for the FTP method type. It builds the FTP settings string from three application
 * configuration entries and ignores the request's own fields.
 */
using System.ComponentModel.Composition;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.Common;
using AxisCommonModel;
using System.Configuration;

namespace AxisBusinessService.Implementation.Common
{
    [Export(AxisConstantLibrary.EnumElectronicMethodType.FTP, typeof(ISetupElectronicMethod))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SetupFTPElectronicMethod : SetupElectronicMethodBase
    {
        protected override string GetCommunicationSettings()
        {
            return ElectronicMethodConnectionSettingsHelper.BuildFTPCommunicationSettingsString(
                new FTPConnectionInformation
                {
                    UserName = ConfigurationManager.AppSettings["FenvenorFTPUSERNAME"],
                    Password = ConfigurationManager.AppSettings["FenvenorFTPPASSWORD"],
                    URL = ConfigurationManager.AppSettings["FenvenorFTPURL"]
                });
        }
    }
}
