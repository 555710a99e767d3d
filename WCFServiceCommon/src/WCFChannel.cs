/*
 * Manages a channel to a service endpoint named in configuration: it builds a ChannelFactory and
 * the typed Client proxy that the factory creates. Invoke opens the channel, runs the caller's
 * delegate, which should call operations on Client, and then closes the factory (or aborts it when
 * the delegate throws), so each Invoke gets a fresh factory and proxy. IsChannelOpen reads the
 * factory's state and guards opening and closing, so repeated calls do nothing. Disposal closes or
 * aborts the current Client proxy and then its factory.
 */
using System;
using System.ServiceModel;

namespace WCFServiceCommon
{
    /// <inheritdoc />
    /// <summary>
    /// This class wraps the Service Proxy implementation
    /// </summary>
    /// <typeparam name="TServiceContract"></typeparam>
    public class WCFChannel<TServiceContract> : IWCFChannel<TServiceContract>
    {
        // The EndPoint Name is defined in your Service Client Config file.
        private readonly string endPointName;

        // Represents the Channel being created
        private ChannelFactory<TServiceContract> factory;
        /// <summary>
        /// Set by the first Dispose call, so later calls skip closing Client.
        /// </summary>
        protected bool disposed = false;

        /// <summary>
        /// Instanciate a new Client (Channel)
        /// </summary>
        /// <param name="endPointName">Your Endpoint name defined in your App or Web.config client endpoint section</param>
        public WCFChannel(string endPointName)
        {
            // The name is only stored here; a missing or unknown endpoint name surfaces as an
            // exception when OpenChannel builds the factory.
            this.endPointName = endPointName;
        }

        /// <summary>
        /// This method will invoke the service operation
        /// </summary>
        /// <typeparam name="TReturn">The return form the service operation being invoked</typeparam>
        /// <param name="action">The Service Client actions you are consuming</param>
        /// <returns></returns>
        public TReturn Invoke<TReturn>(Func<TReturn> action)
        {
            try
            {
                // OpenChannel will only attempt to create a client if the channel factory is not
                // in the opened state. This is checked by the IsChannelOpen property.
                OpenChannel();

                // The delegate is expected to use Client, which OpenChannel has just replaced with
                // a proxy from the new factory; its result is returned unchanged.
                return action.Invoke();
            }
            catch
            {
                // Aborting on failure leaves the factory not Opened, so the finally block skips
                // Close and the original exception reaches the caller.
                AbortChannel();
                throw;
            }
            finally
            {
                // Runs even when the delegate throws; the check skips closing when the factory was
                // aborted above or OpenChannel failed before the factory opened.
                if (IsChannelOpen)
                    CloseChannel();
            }
        }

        public TServiceContract Client { get; set; }

        /// <summary>
        /// Checks whether the channel factory exists and is in the opened state.
        /// </summary>
        public bool IsChannelOpen => factory != null && factory.State == CommunicationState.Opened;

        /// <summary>
        /// The OpenChannel method creates the channel only if the channel factory is not already opened.
        /// </summary>
        public void OpenChannel()
        {
            // An opened factory is reused with its existing Client, so calling OpenChannel twice
            // creates only one proxy.
            if (IsChannelOpen)
                return;

            // CreateChannel opens the factory, which moves it to the Opened state that
            // IsChannelOpen checks.
            try
            {
                // Create a channel between client (consumer) and server (service).
                // This channel is instantiated as a ServiceClient which implements the ServiceContract.
                // endPointName is the Endpoint Name defined in Service Client's configuration file, App.Config
                factory = new ChannelFactory<TServiceContract>(endPointName);

                // Acquire the created Channel that gives us access to the ServiceContract that exposes
                // the Service's Operations and Data.
                Client = factory.CreateChannel();
            }
            catch (Exception e)
            {
                AbortChannel();
                // A failure in building the factory or creating the channel is rethrown as a plain
                // Exception, with the original kept as the inner exception.
                throw new Exception("Channel factory failed to create channel.", e);
            }
        }

        public void CloseChannel()
        {
            // There is nothing to close when the factory was never created or is already closed or
            // aborted.
            if (!IsChannelOpen)
                return;

            try
            {
                // Closes the channel by sending a close method which exchanges a close
                // message between the client and service.
                // Disposing the client will skip exchanging messages with the service.
                // Dispose will not report errors if fault occurs and cannot send message.
                factory.Close();
            }
            catch (Exception e)
            {
                // The SystemException carries only the message text of the failure.
                throw new SystemException(e.Message);
            }
        }

        /// <summary>
        /// Will cancel all execution and close channel
        /// </summary>
        public void AbortChannel()
        {
            // Before the first OpenChannel the factory is null, so this does nothing; after Abort
            // the factory is no longer Opened, so a later OpenChannel builds a new one.
            if (factory != null)
            {
                factory.Abort();
            }
        }

        #region IDisposable

        // Use C# destructor syntax for finalization code.
        // This destructor will run only if the Dispose method
        // does not get called.
        // It gives your base class the opportunity to finalize.
        // Do not provide destructors in types derived from this class.
        ~WCFChannel()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing && this.Client != null)
                {
                    // Close can throw, for example on a faulted channel, and Abort then releases
                    // the proxy without the close exchange; proxies from CreateChannel implement
                    // IClientChannel.
                    try
                    {
                        ((IClientChannel)(object)Client).Close();
                    }
                    catch (Exception)
                    {
                        ((IClientChannel)(object)Client).Abort();
                    }
                    try
                    {
                        CloseChannel();
                    }
                    catch (Exception)
                    {
                        AbortChannel();
                    }
                }
                // The flag is set whether Close or Abort ran, and also on the finalizer path,
                // where Client is left untouched.
                disposed = true;
            }
        }
        #endregion
    }
}
