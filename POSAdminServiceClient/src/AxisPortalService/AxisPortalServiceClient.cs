using System.ServiceModel;
using System.ServiceModel.Channels;

namespace POSAdminServiceClient.AxisPortalService
{
    /// <summary>
    /// Client of the portal service. Without an endpoint name it uses the one client endpoint of
    /// the configuration whose contract is AxisPortalService.IAxisPortalService.
    /// </summary>
    public class AxisPortalServiceClient : ClientBase<IAxisPortalService>, IAxisPortalService
    {
        public AxisPortalServiceClient()
        {
        }

        public AxisPortalServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public AxisPortalServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public CheckForBulletinsResponse CheckForBulletins(CheckForBulletinsRequest request)
        {
            return Channel.CheckForBulletins(request);
        }
    }
}
