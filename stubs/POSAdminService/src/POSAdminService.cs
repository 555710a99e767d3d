/*
 * Stand-in for the POSAdmin WCF service (contract IService1 in POSAdminServiceClient), which is not in the tree: it
 * answers a store's settings from its data file, by the store key (or company and store ids) it is
 * asked with. A store it doesn't know gets a store with nothing turned on: a cloud configuration
 * naming no storage account, no central database, auto-ordering off.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using POSAdminServiceClient.POSAdminServiceReference;

namespace POSAdmin.Host
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class POSAdminService : IService1
    {
        private readonly POSAdminData _data;

        public POSAdminService(POSAdminData data)
        {
            _data = data;
        }

        public CloudConfiguration GetCloudConfiguration(string storeKey)
        {
            var store = _data.FindStore(storeKey);
            return new CloudConfiguration
            {
                AzureImageStorageAccountName = store?.ImageStorageAccount,
                AzureImageStorageAccountKey = store?.ImageStorageKey
            };
        }

        public CentralDbAccount GetCentralDbStatus(string storeKey)
        {
            var store = _data.FindStore(storeKey);
            return new CentralDbAccount
            {
                CentralDb = store?.CentralDb ?? false,
                CentralDbCustomerBaseline = store?.CentralDbCustomerBaseline ?? false,
                CentralDbProductBaseline = store?.CentralDbProductBaseline ?? false
            };
        }

        /// <summary>
        /// The contract declares this operation in the asynchronous pattern; the answer is at hand, so the
        /// call completes at once.
        /// </summary>
        public IAsyncResult BeginGetAutoOrderStatus(int companyId, int companyStoreId, AsyncCallback callback, object asyncState)
        {
            var store = _data.Stores.FirstOrDefault(s => s.CompanyId == companyId && s.StoreId == companyStoreId);
            var completion = new TaskCompletionSource<int>(asyncState);
            completion.SetResult(store?.AutoOrderStatus ?? POSAdminData.UnknownAutoOrderStatus);
            callback?.Invoke(completion.Task);
            return completion.Task;
        }

        public int EndGetAutoOrderStatus(IAsyncResult result)
        {
            return ((Task<int>)result).Result;
        }
    }
}
