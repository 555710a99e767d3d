using System.ServiceModel;

namespace POSAdminServiceClient.AxisPortalService
{
    /// <summary>
    /// The portal service's contract: the bulletins published for the stores.
    /// </summary>
    [ServiceContract(ConfigurationName = "AxisPortalService.IAxisPortalService")]
    public interface IAxisPortalService
    {
        /// <summary>
        /// The bulletins changed after the request's LastUpdated (all of them when it is null).
        /// </summary>
        [OperationContract]
        CheckForBulletinsResponse CheckForBulletins(CheckForBulletinsRequest request);
    }
}
