/*
 * Builds a send-only NServiceBus bus over the SQL Server transport and exposes it through
 * IMessageTransporter. The constructor reads the transport connection string, decrypting it unless
 * configuration marks it as plain, then limits type scanning and starts the bus that SendMessage
 * reuses. A lazily created initializer registers the transporter as a singleton named
 * "POSDesktopToStoreServer".
 */
using System.Configuration;
using System.Reflection;
using DradaRex.Common.AxisMessagingProcessor.Contract;
using DradaRex.Common.AxisMessages.Contract;
using NServiceBus;
using Axis.Enterprise.DIContainer;
using Axis.Shared.Common.Helpers;
using DradaRex.Store.StoreMessages.Contract.Messages;

namespace DradaRex.Store.StoreMessageTransporter
{
	public class StoreMessageTransporter : IMessageTransporter
	{
		private ISendOnlyBus ServiceBus { get; set; }

		public StoreMessageTransporter()
		{
			var configuration = new BusConfiguration();
			configuration.UsePersistence<InMemoryPersistence>();

			var connectionString = GetConnectionString(ConnectionStringSettingName.NServiceBusTransport);
			configuration.UseTransport<SqlServerTransport>()
                .DefaultSchema("nsb")
                .ConnectionString(connectionString);

			// Only these assemblies are scanned, so message types must come from the AxisMessage
			// or GiftCardMessage contract assemblies.
			configuration.AssembliesToScan(new[]
										{
											typeof (AxisMessage).Assembly,
											typeof (GiftCardMessage).Assembly,
											typeof (SqlServerTransport).Assembly,
										});

			ServiceBus = Bus.CreateSendOnly(configuration);
		}

		protected string GetConnectionString(string name)
		{
			var connStringItem = ConfigurationManager.ConnectionStrings[name];
			var connectionString = connStringItem.ConnectionString;

			// A string flagged as decrypted is returned as stored; any other goes through the
			// encryption client with a null second argument.
			if (ConfigurationHelper.IsConnectionStringDecrypted(name)) return connectionString;

			return new VALSAVEX.Services.Encryption.Client.EncryptionClient().Decrypt(connectionString, null);
		}

		public void SendMessage<TMessageType>(TMessageType message)
		{
			ServiceBus.Send(message);
		}
	}

	public class StoreMessageTransportorDiInitialize : BaseDiComponentInitialize
	{
		private static IDiComponentInitialization _instance;
		private StoreMessageTransportorDiInitialize()
		{
		}

		public static IDiComponentInitialization Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new StoreMessageTransportorDiInitialize();
				}
				return _instance;
			}
		}

		protected override void RegisterTypes()
		{
			// Because this is a singleton registration, the constructor and its bus creation run
			// once per container.
			DorveTroLocator.RegisterSingletonType<IMessageTransporter, StoreMessageTransporter>(Axis.Enterprise.DIContainer.Types.MessageTransporterType.POS_DESKTOP_STORE_SERVER);
		}
	}
}
