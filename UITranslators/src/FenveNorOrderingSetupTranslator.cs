using Axis.Shared.Common.Helpers;
using Axis.Shared.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisCommonModel;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// This class contains helper methods to convert business fenvenor ordering setup models to UI models and vice versa.
    /// </summary>
    public static class FenveNorOrderingSetupTranslator
    {
        /// <summary>
        /// Converts <see cref="ElectronicMethodModel"/> to <see cref="FenveNorOrderingSetupUIModel"/>.
        /// </summary>
        /// <param name="electronicMethodModel">The <see cref="ElectronicMethodModel"/>.</param>
        /// <returns>The <see cref="FenveNorOrderingSetupUIModel"/>.</returns>
        public static FenveNorOrderingSetupUIModel ToUIModel(
            this ElectronicMethodModel electronicMethodModel)
        {
            // A null method or a method with no parsed connection info both yield a null UI model,
            // so callers cannot tell the two cases apart.
            if (electronicMethodModel == null)
            {
                return null;
            }

            WCFConnectionInformation parsedInfo = electronicMethodModel.ParsedInfo;
            if (parsedInfo == null)
            {
                return null;
            }

            // The stored password is wrapped in a secure string for the screen model, and
            // ToBusinessModel decodes it back.
            return new FenveNorOrderingSetupUIModel
            {
                Id = electronicMethodModel.ElectronicMethodID,
                UserId = parsedInfo.UserId,
                SecurePassword = SecureStringHelper.EncodeSecureString(parsedInfo.Password),
                Test = parsedInfo.Test
            };
        }

        /// <summary>
        /// Converts <see cref="FenveNorOrderingSetupUIModel"/> to <see cref="ElectronicMethodModel"/>.
        /// </summary>
        /// <param name="fenveNorOrderingSetupUi">The <see cref="FenveNorOrderingSetupUIModel"/>.</param>
        /// <returns>The <see cref="ElectronicMethodModel"/>.</returns>
        public static ElectronicMethodModel ToBusinessModel(
            this FenveNorOrderingSetupUIModel fenveNorOrderingSetupUi)
        {
            // A null UI model yields a null business model.
            if (fenveNorOrderingSetupUi == null)
            {
                return null;
            }

            // The login details are packed into a single communication settings string; only the
            // id and that string are set on the result.
            WCFConnectionInformation wcfConnectionInfo = new WCFConnectionInformation
            {
                UserId = fenveNorOrderingSetupUi.UserId,
                Password = SecureStringHelper.DecodeSecureString(fenveNorOrderingSetupUi.SecurePassword),
                Test = fenveNorOrderingSetupUi.Test
            };

            return new ElectronicMethodModel
            {
                ElectronicMethodID = fenveNorOrderingSetupUi.Id,
                CommunicationSettings = ElectronicMethodConnectionSettingsHelper.BuildWCFCommunicationSettingsString(
                    wcfConnectionInfo)
            };
        }

    }
}
