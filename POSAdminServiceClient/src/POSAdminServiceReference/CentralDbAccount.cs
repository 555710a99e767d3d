using System.Runtime.Serialization;

namespace POSAdminServiceClient.POSAdminServiceReference
{
    /// <summary>
    /// A store's central database status: whether it sends its data there, and whether its
    /// customers and products are to be sent again in full (a baseline).
    /// </summary>
    [DataContract]
    public class CentralDbAccount
    {
        [DataMember]
        public bool CentralDb { get; set; }

        [DataMember]
        public bool CentralDbCustomerBaseline { get; set; }

        [DataMember]
        public bool CentralDbProductBaseline { get; set; }
    }
}
