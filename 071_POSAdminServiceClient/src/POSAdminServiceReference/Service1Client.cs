/*
 * The WCF client of the POSAdmin service's main contract. Its endpoint comes from the program's
 * configuration (contract "POSAdminServiceReference.IService1"), so constructing the client fails
 * when none is configured. GetAutoOrderStatusAsync runs the call in the background and raises
 * GetAutoOrderStatusCompleted with the result or the error, on the caller's synchronization
 * context when it has one.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;

namespace POSAdminServiceClient.POSAdminServiceReference
{
    [ServiceContract(ConfigurationName = "POSAdminServiceReference.IService1")]
    public interface IService1
    {
        /// <summary>
        /// The store's automatic ordering status.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IService1/GetAutoOrderStatus", ReplyAction = "http://tempuri.org/IService1/GetAutoOrderStatusResponse")]
        int GetAutoOrderStatus(int companyId, int storeId);
    }

    public class GetAutoOrderStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly int _result;

        public GetAutoOrderStatusCompletedEventArgs(int result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            _result = result;
        }

        public int Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return _result;
            }
        }
    }

    public class Service1Client : ClientBase<IService1>, IService1
    {
        public Service1Client()
        {
        }

        public Service1Client(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public event EventHandler<GetAutoOrderStatusCompletedEventArgs> GetAutoOrderStatusCompleted;

        public int GetAutoOrderStatus(int companyId, int storeId)
        {
            return Channel.GetAutoOrderStatus(companyId, storeId);
        }

        public void GetAutoOrderStatusAsync(int companyId, int storeId)
        {
            var context = SynchronizationContext.Current;
            var channel = Channel;
            Task.Run(() => channel.GetAutoOrderStatus(companyId, storeId)).ContinueWith(call =>
            {
                var args = call.IsFaulted
                    ? new GetAutoOrderStatusCompletedEventArgs(0, call.Exception.GetBaseException(), false, null)
                    : new GetAutoOrderStatusCompletedEventArgs(call.Result, null, false, null);
                if (context != null)
                {
                    context.Post(state => GetAutoOrderStatusCompleted?.Invoke(this, args), null);
                }
                else
                {
                    GetAutoOrderStatusCompleted?.Invoke(this, args);
                }
            });
        }
    }
}
