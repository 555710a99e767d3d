using System.Runtime.Serialization;

namespace POSAdminServiceClient.AxisPortalService
{
    /// <summary>
    /// The bulletins the portal returned.
    /// </summary>
    [DataContract]
    public class CheckForBulletinsResponse
    {
        [DataMember]
        public PortalBulletin[] Bulletins { get; set; }
    }
}
