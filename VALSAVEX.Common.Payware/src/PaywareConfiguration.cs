/*
 * Supplies the payment terminal's connection and login settings, preferring the business service's
 * stored configuration and falling back to the "terminalConfiguration" section of the application
 * configuration file. VerifoneConfiguration binds that section's attributes to typed properties
 * and loads the section once into a static field. PaymentTerminalConfiguration copies those values
 * into a PaymentTerminalModel only when the service returns null. The nested Credentials element
 * reads its values through CredentialsElement, whose getters run each stored value through the
 * encryption client and return the decrypted text, or the raw text when decryption throws.
 */
using System;
using System.Configuration;
using System.Linq;
using AxisBusinessService.Interfaces.PaymentTerminalServices;
using AxisBusinessService.Model.DataModels;
using Microsoft.Practices.ServiceLocation;
using Axis.Shared.Common.Helpers;
using VALSAVEX.Services.Encryption.Client;
using Axis.Shared.Common.Logging;

namespace VALSAVEX.Common.Payware
{
    /// <summary>
    /// Configuration section holding the network terminal settings (IP address, port, SSL,
    /// timeout), the serial terminal settings (COM port, baud, parity, data bits) and a nested
    /// Credentials element.
    /// </summary>
    public class VerifoneConfiguration : ConfigurationSection
    {
        #region Configuration
        /// <summary>
        /// Read once, when the type is first used. The as cast leaves this null when the section is
        /// absent or is of another type, so Settings can return null and the fallback below checks
        /// for it.
        /// </summary>
        private static readonly VerifoneConfiguration Configuration = ConfigurationManager.GetSection("terminalConfiguration") as VerifoneConfiguration;
        #endregion

        #region Namespace/Class Instantiation
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static VerifoneConfiguration Settings
        {
            get { return Configuration; }
        }

        /// <summary>
        /// Get the devide code from local db for the applicable payware integration
        /// </summary>
        /// <param name="machineName"></param>
        /// <returns></returns>
        public static int GetPaymentTerminalDevice(string machineName)
        {
            // Resolves the business service on each call and returns whatever device code it gives
            // for the machine name; the configuration file offers no fallback for this value.
            return ServiceLocator.Current.GetInstance<IPaymentTerminalBusinessService>().GetPaymentTerminalDevice(machineName);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static PaymentTerminalModel PaymentTerminalConfiguration
        {
            get
            {
                // A non-null service result always wins; the file values are consulted only when
                // the service returns null.
                PaymentTerminalModel paymentTerminalConfiguration = ServiceLocator.Current.GetInstance<IPaymentTerminalBusinessService>().GetPaymentTerminalConfiguration();
                if (paymentTerminalConfiguration == null)
                {
                    //Try to read from configuration file as well
                    if (Settings != null)
                    {
                        // Built only when the section loaded, so the property returns null when
                        // both sources are missing. The credential fields come through
                        // CredentialsElement getters, so they arrive decrypted, or as stored text
                        // when decryption fails.
                        paymentTerminalConfiguration = new PaymentTerminalModel()
                        {
                            IPAddress = Settings.IPAddress,
                            Port = Settings.Port,
                            SSL = Settings.SSL,
                            SSLCertificate = Settings.SSLCertificate,
                            Timeout = Settings.Timeout,
                            CommPort = Settings.CommPort,
                            Baud = Settings.Baud,
                            Parity = Settings.Parity,
                            Databits = Settings.Databits,
                            LoggingLevel = Settings.LoggingLevel,
                            TransactionURL = Settings.Credentials.Url,
                            ClientID = Settings.Credentials.ClientID,
                            UserID = Settings.Credentials.UserID,
                            UserPassword = Settings.Credentials.UserPassword,
                            MerchantKey = Settings.Credentials.MerchantKey,
                            AcceptableAVSCodes = Settings.AcceptableAVSCodes
                        };
                    }
                }
                return paymentTerminalConfiguration;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Kept as one raw string; Terminal splits it on commas, and an empty value there selects a
        /// built-in default list.
        /// </summary>
        [ConfigurationProperty("AcceptableAVSCodes", IsRequired = false)]
        public string AcceptableAVSCodes
        {
            get { return (string)this["AcceptableAVSCodes"]; }
            set { this["AcceptableAVSCodes"] = value; }
        }

        /// <summary>
        /// Terminal uses the network connection when this value is non-empty and the serial
        /// settings (CommPort, Baud, Parity, Databits) otherwise.
        /// </summary>
        [ConfigurationProperty("IPAddress", IsRequired = false)]
        public string IPAddress
        {
            get { return (string)this["IPAddress"]; }
            set { this["IPAddress"] = value; }
        }

        [ConfigurationProperty("Port", IsRequired = false)]
        public int Port
        {
            get { return (int)this["Port"]; }
            set { this["Port"] = value; }
        }

        [ConfigurationProperty("CommPort", IsRequired = false)]
        public string CommPort
        {
            get { return (string)this["CommPort"]; }
            set { this["CommPort"] = value; }
        }

        [ConfigurationProperty("Baud", IsRequired = false)]
        public int Baud
        {
            get { return (int)this["Baud"]; }
            set { this["Baud"] = value; }
        }

        [ConfigurationProperty("Parity", IsRequired = false)]
        public string Parity
        {
            get { return (string)this["Parity"]; }
            set { this["Parity"] = value; }
        }

        [ConfigurationProperty("Databits", IsRequired = false)]
        public int Databits
        {
            get { return (int)this["Databits"]; }
            set { this["Databits"] = value; }
        }

        [ConfigurationProperty("SSL", IsRequired = true, DefaultValue = false)]
        public bool SSL
        {
            get { return (bool)this["SSL"]; }
            set { this["SSL"] = value; }
        }

        [ConfigurationProperty("SSLCertificate", IsRequired = true, DefaultValue = "")]
        public string SSLCertificate
        {
            get { return (string)this["SSLCertificate"]; }
            set { this["SSLCertificate"] = value; }
        }

        [ConfigurationProperty("Timeout", IsRequired = true, DefaultValue = "15")]
        public int Timeout
        {
            get { return (int)this["Timeout"]; }
            set { this["Timeout"] = value; }
        }

        [ConfigurationProperty("LoggingLevel", IsRequired = true, DefaultValue = 0)]
        public int LoggingLevel
        {
            get { return (int)this["LoggingLevel"]; }
            set { this["LoggingLevel"] = value; }
        }

        /// <summary>
        /// Nested element holding the login values and the host URL; its getters decrypt on read.
        /// </summary>
        [ConfigurationProperty("Credentials")]
        public CredentialsElement Credentials
        {
            get { return (CredentialsElement)this["Credentials"]; }
            set { this["Credentials"] = value; }
        }
        #endregion
    }

    /// <summary>
    /// Holds the terminal login values and the transaction URL. Each getter returns decrypted text,
    /// falling back to the stored text when decryption throws.
    /// </summary>
    public class CredentialsElement : ConfigurationElement
    {
        #region Declarations
        /// <summary>
        /// One encryption client per element instance, shared by all five getters.
        /// </summary>
        private readonly VALSAVEX.Services.Encryption.Client.EncryptionClient _encryptionClient = new VALSAVEX.Services.Encryption.Client.EncryptionClient();
        #endregion

        #region Methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool TryDecrypt(string data, out string result)
        {
            try
            {
                // Null or empty input skips the client and yields string.Empty with success, so a
                // missing value reads as an empty string rather than null.
                result = string.IsNullOrEmpty(data) ? string.Empty : _encryptionClient.Decrypt(data);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the client is logged, wrapped with a generic message. Failure
                // is reported with an empty result so the caller can substitute the raw value.
                LogManager.WriteException(new Exception("The data passed in could not be decrypted.", ex));
                result = string.Empty;
                return false;
            }
        }
        #endregion

        #region Properties
        [ConfigurationProperty("ClientID", IsRequired = true)]
        public string ClientID
        {
            get
            {
                // Each read decrypts again; nothing is cached. For example, stored ciphertext
                // returns its plaintext, while a value that makes the client throw is returned
                // unchanged after a logged exception.
                string value = (string)this["ClientID"];
                string decryptedValue;
                if (!TryDecrypt(value, out decryptedValue))
                {
                    return value;
                }
                return decryptedValue;
            }
            // Stores the given text as is, without encrypting it; the next read still passes it
            // through decryption.
            set { this["ClientID"] = value; }
        }

        [ConfigurationProperty("UserID", IsRequired = true)]
        public string UserID
        {
            get
            {
                string value = (string)this["UserID"];
                string decryptedValue;
                if (!TryDecrypt(value, out decryptedValue))
                {
                    return value;
                }
                return decryptedValue;
            }
            set { this["UserID"] = value; }
        }

        /// <summary>
        /// Follows the same decrypt-or-raw pattern as ClientID, so a password that cannot be
        /// decrypted is passed on as stored.
        /// </summary>
        [ConfigurationProperty("UserPassword", IsRequired = true)]
        public string UserPassword
        {
            get
            {
                string value = (string)this["UserPassword"];
                string decryptedValue;
                if (!TryDecrypt(value, out decryptedValue))
                {
                    return value;
                }
                return decryptedValue;
            }
            set { this["UserPassword"] = value; }
        }

        [ConfigurationProperty("MerchantKey", IsRequired = true)]
        public string MerchantKey
        {
            get
            {
                string value = (string)this["MerchantKey"];
                string decryptedValue;
                if (!TryDecrypt(value, out decryptedValue))
                {
                    return value;
                }
                return decryptedValue;
            }
            set { this["MerchantKey"] = value; }
        }

        /// <summary>
        /// The transaction host URL follows the same decrypt-or-raw pattern and becomes
        /// TransactionURL in the fallback model.
        /// </summary>
        [ConfigurationProperty("Url", IsRequired = true)]
        public string Url
        {
            get
            {
                string value = (string)this["Url"];
                string decryptedValue;
                if (!TryDecrypt(value, out decryptedValue))
                {
                    return value;
                }
                return decryptedValue;
            }
            set { this["Url"] = value; }
        }
        #endregion
    }
}
