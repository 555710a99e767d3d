using System.Runtime.Serialization;

namespace POSAdminServiceClient.POSAdminServiceReference
{
    /// <summary>
    /// A store's cloud settings: the Azure storage account its product images go to.
    /// </summary>
    [DataContract]
    public class CloudConfiguration
    {
        [DataMember]
        public string AzureImageStorageAccountName { get; set; }

        [DataMember]
        public string AzureImageStorageAccountKey { get; set; }
    }
}
