using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using VALSAVEX.Services.Security.Contracts;

namespace VALSAVEX.Services.Encryption.Client
{
	public class EncryptionClient : WCFChannel<IEncryptionService>
	{
		public EncryptionClient()
		{
			var clientSection = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
			if (clientSection == null)
			{
				return;
			}

			var endpoint = clientSection.Endpoints.Cast<object>().OfType<ChannelEndpointElement>()
				.FirstOrDefault(element => element.Name.Contains("Encryption"));
			if (endpoint != null)
			{
				ServiceName = endpoint.Name;
			}
		}

		public EncryptionClient(EndpointAddress endpointAddress) : base(endpointAddress) { }

		public string Encrypt(string data, string providerName)
		{
			try
			{
				OpenChannel();
				return Client.Encrypt(data, providerName);
			}
			catch (Exception)
			{
				AbortChannel();
				throw;
			}
			finally
			{
				CloseChannel();
			}
		}

		public string Decrypt(string data, string providerName)
		{
			try
			{
				OpenChannel();
				return Client.Decrypt(data, providerName);
			}
			catch (Exception)
			{
				AbortChannel();
				throw;
			}
			finally
			{
				CloseChannel();
			}
		}

		public string Decrypt(string data)
		{
			return Decrypt(data, null);
		}

		public string Hash(string data, string providerName)
		{
			try
			{
				OpenChannel();
				return Client.Hash(data, providerName);
			}
			catch (Exception)
			{
				AbortChannel();
				throw;
			}
			finally
			{
				CloseChannel();
			}
		}

		public string CheckAndEncrypt(string s)
		{
			try
			{
				// check to see if the string is base64 and decrypts.  if so, it's already encrypted: don't encrypt it
				Convert.FromBase64String(s);
				Decrypt(s, null);
				return s;
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentNullException || ex is FaultException)
			{
				return Encrypt(s, null);
			}
		}

		public string CheckAndDecrypt(string s)
		{
			try
			{
				// check to see if the string is base64.  if so, it's most likely encrypted
				Convert.FromBase64String(s);
				return Decrypt(s, null);
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentNullException || ex is FaultException)
			{
				// plain text: not base64, or only shaped like it, so the service could not decrypt it
				return s;
			}
		}
	}
}
