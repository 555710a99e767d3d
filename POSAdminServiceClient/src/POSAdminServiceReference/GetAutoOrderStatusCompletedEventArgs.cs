using System;
using System.ComponentModel;

namespace POSAdminServiceClient.POSAdminServiceReference
{
    /// <summary>
    /// The outcome of Service1Client.GetAutoOrderStatusAsync: the status, or the error.
    /// </summary>
    public class GetAutoOrderStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        public GetAutoOrderStatusCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        /// <summary>
        /// The store's auto-order status; throws when the call failed.
        /// </summary>
        public int Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (int)_results[0];
            }
        }
    }
}
