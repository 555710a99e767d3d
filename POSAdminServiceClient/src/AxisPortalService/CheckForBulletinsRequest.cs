using System;
using System.Runtime.Serialization;

namespace POSAdminServiceClient.AxisPortalService
{
    /// <summary>
    /// Asks for the bulletins changed after LastUpdated.
    /// </summary>
    [DataContract]
    public class CheckForBulletinsRequest
    {
        [DataMember]
        public DateTime? LastUpdated { get; set; }
    }
}
