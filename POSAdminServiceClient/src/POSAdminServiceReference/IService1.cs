using System;
using System.ServiceModel;

namespace POSAdminServiceClient.POSAdminServiceReference
{
    /// <summary>
    /// The POSAdmin service's contract: the store's cloud settings and the status of the
    /// features the service turns on per store.
    /// </summary>
    [ServiceContract(ConfigurationName = "POSAdminServiceReference.IService1")]
    public interface IService1
    {
        /// <summary>
        /// The cloud storage settings of the store with the given key.
        /// </summary>
        [OperationContract]
        CloudConfiguration GetCloudConfiguration(string storeKey);

        /// <summary>
        /// Whether the store with the given key sends its data to the central database, and whether
        /// it must send its customers and products again from the start.
        /// </summary>
        [OperationContract]
        CentralDbAccount GetCentralDbStatus(string storeKey);

        /// <summary>
        /// Starts reading the store's auto-order status.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAutoOrderStatus(int companyId, int companyStoreId, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Ends reading the store's auto-order status.
        /// </summary>
        int EndGetAutoOrderStatus(IAsyncResult result);
    }
}
