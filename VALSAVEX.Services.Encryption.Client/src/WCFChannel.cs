/*
 * Wraps a WCF channel factory so a service contract can be called through the proxy held in
 * Client. OpenChannel builds the factory from a named configuration endpoint, or from a given
 * address over a WSHttpBinding with no security, and then creates the proxy. Invoke and other
 * callers pair this with AbortChannel on failure and CloseChannel afterwards.
 */
using System;
using System.ServiceModel;
namespace VALSAVEX.Services.Encryption.Client
{
	public class WCFChannel<TServiceContract> : IWCFChannel<TServiceContract>
	{
		public WCFChannel() { }
		public WCFChannel(EndpointAddress endpointAddress)
		{
			this._endpointAddress = endpointAddress;
		}
		public WCFChannel(string strEndpointConfig)
		{
			this._serviceName = strEndpointConfig;
		}

		/// <summary>
		/// Endpoint configuration name used when no address was given; it is write-only, so it is
		/// set before the first OpenChannel.
		/// </summary>
		private string _serviceName;
		public string ServiceName
		{
			set { this._serviceName = value; }
		}

		private ChannelFactory<TServiceContract> _factory;
		private EndpointAddress _endpointAddress;

		public TReturn Invoke<TReturn>(Func<TReturn> action)
		{
			try
			{
				this.OpenChannel();
				return action.Invoke();
			}
			catch
			{
				this.AbortChannel();
				throw;
			}
			finally
			{
				// After an abort the factory is no longer Opened, so this skips closing a faulted
				// factory.
				if (this.IsChannelOpen)
				{
					this.CloseChannel();
				}
			}
		}

		public TServiceContract Client { get; set; }

		public bool IsChannelOpen
		{
			get
			{
				if (this._factory == null)
					return false;
				else
					return this._factory.State == CommunicationState.Opened;
			}
		}

		public void OpenChannel()
		{
			// Reuses the existing factory and proxy while they are open; a closed or faulted
			// factory is replaced.
			if (this.IsChannelOpen) return;
			try
			{
				if (this._endpointAddress == null)
				{
					this._factory = new ChannelFactory<TServiceContract>(this._serviceName);
				}
				else
				{
					var binding = new WSHttpBinding(SecurityMode.None);
					this._factory = new ChannelFactory<TServiceContract>(binding, this._endpointAddress);
				}

				this.Client = this._factory.CreateChannel();
			}
			catch (Exception ex)
			{
				this.AbortChannel();
				throw new Exception("Channel factory failed to create channel.", ex);
			}
		}

		public void CloseChannel()
		{
			if (!this.IsChannelOpen) return;
			try
			{
				this._factory.Close();
			}
			catch (Exception ex)
			{
				throw new SystemException(ex.Message);
			}
		}

		public void AbortChannel()
		{
			if (this._factory != null)
			{
				this._factory.Abort();
			}
		}
	}
}
