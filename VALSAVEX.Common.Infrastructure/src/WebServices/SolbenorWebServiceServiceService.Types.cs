/*
 * The rest of the distributor's SOAP client: the reply type of GetItemAvailQty and the completion
 * delegates and event arguments of the three asynchronous calls, each carrying the call's result.
 */
namespace VALSAVEX.Common.Infrastructure.WebServices {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// The distributor's reply to an item availability query.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://soap.service.distributor.example")]
    public partial class ItemAvail {
    }

    /// <summary>
    /// Each delegate is the handler type for its call's completion event. The handler receives the
    /// matching arguments class below.
    /// </summary>
    public delegate void GetItemAvailQtyCompletedEventHandler(object sender, GetItemAvailQtyCompletedEventArgs e);

    public delegate void IsFedexShippingAllowedCompletedEventHandler(object sender, IsFedexShippingAllowedCompletedEventArgs e);

    public delegate void IsPremiumPointOfSaleCompletedEventHandler(object sender, IsPremiumPointOfSaleCompletedEventArgs e);

    public partial class GetItemAvailQtyCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// This holds the values the asynchronous call produced. Index 0 holds the web method's
        /// return value.
        /// </summary>
        private readonly object[] results;

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates these arguments.
        /// </summary>
        internal GetItemAvailQtyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ItemAvail Result {
            get {
                // If the call failed or was cancelled, this throws: a TargetInvocationException
                // wrapping Error, or an InvalidOperationException. Handlers should check Error and
                // Cancelled before reading Result.
                this.RaiseExceptionIfNecessary();
                return ((ItemAvail)(this.results[0]));
            }
        }
    }

    public partial class IsFedexShippingAllowedCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal IsFedexShippingAllowedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The reply is typed as a string, not a bool, and it is returned exactly as it
                // arrived.
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class IsPremiumPointOfSaleCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal IsPremiumPointOfSaleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                // Throws in the same way as the other Result getters, so a failed or cancelled
                // call never returns a stale or empty value.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
