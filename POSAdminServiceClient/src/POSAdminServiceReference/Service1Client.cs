/*
 * Calls the POSAdmin service through a WCF channel. The cloud and central-database lookups block
 * until the reply arrives. The auto-order status is read through the event-based pattern instead:
 * GetAutoOrderStatusAsync wraps the contract's Begin/End pair in two delegates and hands them to
 * ClientBase.InvokeAsync. It then raises GetAutoOrderStatusCompleted with the result or the error.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace POSAdminServiceClient.POSAdminServiceReference
{
    /// <summary>
    /// Client of the POSAdmin service. Without an endpoint name it uses the one client endpoint of
    /// the configuration whose contract is POSAdminServiceReference.IService1.
    /// </summary>
    public class Service1Client : ClientBase<IService1>, IService1
    {
        /// <summary>
        /// Built on the first GetAutoOrderStatusAsync call and reused on later calls, so each call
        /// does not allocate new delegates.
        /// </summary>
        private BeginOperationDelegate _onBeginGetAutoOrderStatus;
        private EndOperationDelegate _onEndGetAutoOrderStatus;

        public Service1Client()
        {
        }

        public Service1Client(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public Service1Client(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Raised on the caller's synchronization context when GetAutoOrderStatusAsync completes.
        /// </summary>
        public event EventHandler<GetAutoOrderStatusCompletedEventArgs> GetAutoOrderStatusCompleted;

        public CloudConfiguration GetCloudConfiguration(string storeKey)
        {
            return Channel.GetCloudConfiguration(storeKey);
        }

        public CentralDbAccount GetCentralDbStatus(string storeKey)
        {
            return Channel.GetCentralDbStatus(storeKey);
        }

        /// <summary>
        /// Implemented explicitly, so instance callers see only GetAutoOrderStatusAsync. The
        /// delegates cast this to IService1 to reach the Begin and End methods.
        /// </summary>
        IAsyncResult IService1.BeginGetAutoOrderStatus(int companyId, int companyStoreId, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginGetAutoOrderStatus(companyId, companyStoreId, callback, asyncState);
        }

        int IService1.EndGetAutoOrderStatus(IAsyncResult result)
        {
            return Channel.EndGetAutoOrderStatus(result);
        }

        /// <summary>
        /// Reads the store's auto-order status without blocking; the result or the error comes
        /// through GetAutoOrderStatusCompleted.
        /// </summary>
        public void GetAutoOrderStatusAsync(int companyId, int companyStoreId)
        {
            if (_onBeginGetAutoOrderStatus == null)
            {
                _onBeginGetAutoOrderStatus = (inValues, callback, asyncState) =>
                    ((IService1)this).BeginGetAutoOrderStatus((int)inValues[0], (int)inValues[1], callback, asyncState);
            }
            if (_onEndGetAutoOrderStatus == null)
            {
                _onEndGetAutoOrderStatus = result => new object[] { ((IService1)this).EndGetAutoOrderStatus(result) };
            }
            // InvokeAsync passes the argument array to the begin delegate as inValues, so the
            // casts there must keep this order: companyId at 0, companyStoreId at 1. The end
            // delegate's one-element array comes back as args.Results.
            // GetAutoOrderStatusCompletedEventArgs.Result reads it at index 0.
            InvokeAsync(_onBeginGetAutoOrderStatus, new object[] { companyId, companyStoreId }, _onEndGetAutoOrderStatus,
                state =>
                {
                    var args = (InvokeAsyncCompletedEventArgs)state;
                    // When no handler is attached, the result and any error are not passed on
                    // anywhere.
                    GetAutoOrderStatusCompleted?.Invoke(this, new GetAutoOrderStatusCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
                },
                null);
        }
    }
}
