/*
 * Holds the connection, endpoint and credential settings of a payment terminal and validates some
 * of them by property name through the string indexer. The indexer returns null when a property is
 * valid or has no rule, and an error message otherwise. Network, serial and SSL settings are not
 * checked.
 */
namespace UIModels
{
	public class PaymentTerminalUIModel : BaseUIModel<long>
	{
		public int PaymentTerminalID { get; set; }

		public string ProviderName { get; set; }

		public string IPAddress { get; set; }

		public int Port { get; set; }

		public bool SSL { get; set; }

		public string SSLCertificate { get; set; }

		public string Timeout { get; set; }

		public string CommPort { get; set; }

		public int Baud { get; set; }

		public string Parity { get; set; }

		public int Databits { get; set; }

		public int LoggingLevel { get; set; }

		public string TransactionURL { get; set; }

		public string AlternateURL { get; set; }

		public string RecurringSetupURL { get; set; }

		public string AlternateRecurringURL { get; set; }

		public string ClientID { get; set; }

		public string UserID { get; set; }

		public string UserPassword { get; set; }

		public string MerchantKey { get; set; }
		
		public string AcceptableAVSCodes { get; set; }

		/// <summary>
		/// Overrides the base indexer keyed by property name; names without a branch, such as Port
		/// or Baud, fall through to null.
		/// </summary>
		public override string this[string columnName]
		{
			get
			{
				string result = null;
				if (columnName == "LoggingLevel")
				{
					// Accepts 0 to 3 inclusive, so -1 and 4 both fail.
					if (LoggingLevel < 0 || LoggingLevel > 3)
					{
						result = "Only valid values are 0, 1, 2 or 3";
					}
				}
				else if (columnName == "TransactionURL")
				{
					// Each URL and credential branch rejects null, empty and whitespace-only text
					// with its own message.
					if (string.IsNullOrWhiteSpace(TransactionURL))
					{
						result = "Transaction URL must be specified";
					}
				}
				else if (columnName == "AlternateURL")
				{
					if (string.IsNullOrWhiteSpace(AlternateURL))
					{
						result = "Alternate URL must be specified";
					}
				}
				else if (columnName == "RecurringSetupURL")
				{
					if (string.IsNullOrWhiteSpace(RecurringSetupURL))
					{
						result = "Recurring Setup URL must be specified";
					}
				}
				else if (columnName == "AlternateRecurringURL")
				{
					if (string.IsNullOrWhiteSpace(AlternateRecurringURL))
					{
						result = "Alternate Recurring URL must be specified";
					}
				}
				else if (columnName == "ClientID")
				{
					if (string.IsNullOrWhiteSpace(ClientID))
					{
						result = "Client ID must be specified";
					}
				}
				else if (columnName == "UserID")
				{
					if (string.IsNullOrWhiteSpace(UserID))
					{
						result = "User ID must be specified";
					}
				}
				else if (columnName == "UserPassword")
				{
					if (string.IsNullOrWhiteSpace(UserPassword))
					{
						result = "User Password must be specified";
					}
				}
				else if (columnName == "MerchantKey")
				{
					if (string.IsNullOrWhiteSpace(MerchantKey))
					{
						result = "Merchant Key must be specified";
					}
				}
				else if (columnName == "Timeout")
				{
					int i;
					// Order matters: int.Parse runs only after TryParse has succeeded, so "abc"
					// gives the message without an exception. "30" fails the minimum, and "45"
					// passes.
					if (string.IsNullOrWhiteSpace(Timeout) || !(int.TryParse(Timeout, out i)) || int.Parse(Timeout) < 45)
					{
						result = "Timeout must be 45 seconds or more";
					}
				}

				return result;
			}
		}
	}
}
