/*
 * Reads and writes payment terminal configuration through IPaymentTerminalDataService, converting
 * between data-layer PaymentTerminal entities and PaymentTerminalModel. The lookups by machine
 * name or by provider name fall back to PaymentTerminalModel.DefaultPaymentTerminal when nothing
 * is stored, but the parameterless lookup returns null. Saving is an upsert keyed on provider
 * name. The four credential fields are encrypted on the way in and decrypted by
 * ToPaymentTerminalModel on the way out. Point registration and unregistration go straight to the
 * data service.
 */
namespace AxisBusinessService.Implementation.PaymentTerminalServices
{
    using AxisBaseBusinessService.Implementation;
    using AxisBusinessService.Interfaces.PaymentTerminalServices;
    using AxisBusinessService.Model.DataModels;
    using AxisBusinessService.Model.Enums;
    using AxisDataService.Interfaces.PaymentTerminalServices;
    using VALSAVEX.Common.Infrastructure.Resources;
    using VALSAVEX.Services.Encryption.Client;
    using System;
    using System.ComponentModel.Composition;

    /// <summary>
    /// Exported through MEF with NonShared creation, so each import gets its own instance of the
    /// service.
    /// </summary>
    [Export(typeof(IPaymentTerminalBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PaymentTerminalBusinessService : BusinessServiceBase, IPaymentTerminalBusinessService
    {
        #region IPaymentTerminalBusinessService Implemenetation        

        /// <summary>
        /// Gets payment terminal configuration
        /// </summary>
        /// <returns></returns>
        public PaymentTerminalModel GetPaymentTerminalConfiguration()
        {
            // Stays null when the data service finds no configuration, so callers of this overload
            // must handle null; the provider-name overload below substitutes a default instead.
            PaymentTerminalModel paymentTerminalModel = null;
            var paymentTerminal = ResolveDataService<IPaymentTerminalDataService>().GetPaymentTerminalConfiguration();
            if (paymentTerminal != null)
            {
                paymentTerminalModel = paymentTerminal.ToPaymentTerminalModel();
            }

            return paymentTerminalModel;
        }

        /// <summary>
        /// Returns a PaymentTerminalType 
        /// </summary>
        /// <returns></returns>
        public int GetPaymentTerminalDevice(string machineName)
        {
            // The machine name goes unchanged to HelperFunctions.GetPaymentTerminalType, and its
            // int result is returned as is rather than cast to PaymentTerminalType.
            return HelperFunctions.GetPaymentTerminalType(machineName);
        }

        /// <summary>
        /// Save the mac label and key for this customer
        /// </summary>
        /// <param name="PhysicalMachineMappingID"></param>
        /// <param name="macLabel"></param>
        /// <param name="macKey"></param>
        public void SavePointRegistration(int PhysicalMachineMappingID, string macLabel, byte[] macKey)
        {
            // The MAC label and key bytes go to the data service unchanged; no encryption is
            // applied here, unlike the credential fields in SavePaymentTerminalConfiguration.
            ResolveDataService<IPaymentTerminalDataService>().SavePointRegistration(PhysicalMachineMappingID, macLabel, macKey);
        }

        /// <summary>
        /// Unregister the mac label and key for this customer
        /// </summary>
        /// <param name="PhysicalMachineMappingID"></param>
        public void UnregisterPOS(int PhysicalMachineMappingID)
        {
            ResolveDataService<IPaymentTerminalDataService>().UnregisterPOS(PhysicalMachineMappingID);
        }

        /// <summary>
        /// Gets the POS Payment Terminal Configuration
        /// </summary>
        /// <param name="machineName"></param>
        /// <returns></returns>
        public PaymentTerminalModel GetPOSPaymentTerminalConfiguration(string machineName)
        {
            // The data service already returns a PaymentTerminalModel here, so this method does no
            // ToPaymentTerminalModel conversion or decryption.
            PaymentTerminalModel paymentTerminal = ResolveDataService<IPaymentTerminalDataService>().GetPOSPaymentTerminalConfiguration(machineName);

            if (paymentTerminal == null)
            {
                // A machine with no stored configuration gets DefaultPaymentTerminal instead of
                // null.
                paymentTerminal = PaymentTerminalModel.DefaultPaymentTerminal;
            }
            return paymentTerminal;
        }

        /// <summary>
        /// Gets a payment terminal configuration by provider name
        /// </summary>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public PaymentTerminalModel GetPaymentTerminalConfiguration(string providerName)
        {
            PaymentTerminalModel paymentTerminalModel = null;
            var paymentTerminal = ResolveDataService<IPaymentTerminalDataService>().GetPaymentTerminalConfiguration(providerName);
            if (paymentTerminal != null)
            {
                paymentTerminalModel = paymentTerminal.ToPaymentTerminalModel();
            }
            else
            {
                // When the provider has no record, the default model comes back with ProviderName
                // set to the requested name, so a later SavePaymentTerminalConfiguration of this
                // model targets that same provider.
                paymentTerminalModel = PaymentTerminalModel.DefaultPaymentTerminal;
                paymentTerminalModel.ProviderName = providerName;
            }

            return paymentTerminalModel;
        }

        public void SavePaymentTerminalConfiguration(PaymentTerminalModel paymentTerminalModel)
        {
            // One client serves all four Encrypt calls below, and ToPaymentTerminalModel makes the
            // matching Decrypt calls, so stored credential columns hold the encrypted form and
            // models hold plain values.
            EncryptionClient encryption = new EncryptionClient();

            // The lookup by ProviderName makes this an upsert keyed on provider: an existing
            // record is updated in place, otherwise a new one is created.
            var paymentTerminal = ResolveDataService<IPaymentTerminalDataService>().GetPaymentTerminalConfiguration(paymentTerminalModel.ProviderName);
            // New records get SetCommonFields and are added to the unit of work; existing ones get
            // UpdateCommonFields, so the common fields are set on both paths.
            if (paymentTerminal == null)
            {
                paymentTerminal = new TALLARIO.DataLayer.PaymentTerminal();
                HelperFunctions.SetCommonFields(paymentTerminal);
                DataServiceUnitOfWork.DataAccessService.Add(paymentTerminal);
            }
            else
            {
                HelperFunctions.UpdateCommonFields(paymentTerminal);
            }

            // Both paths fall through to this copy, and every mapped field, PaymentTerminalID
            // included, is overwritten from the model, so any property left unset on the model is
            // saved as its default.
            paymentTerminal.PaymentTerminalID = paymentTerminalModel.PaymentTerminalID;
            paymentTerminal.ProviderName = paymentTerminalModel.ProviderName;
            // The enum is stored as its int value; ToPaymentTerminalModel casts it back and maps a
            // null column to enum value 0.
            paymentTerminal.TerminalType = (int)paymentTerminalModel.TerminalType;
            paymentTerminal.SecondaryPort = paymentTerminalModel.SecondaryPort;
            paymentTerminal.IPAddress = paymentTerminalModel.IPAddress;
            paymentTerminal.Port = paymentTerminalModel.Port;
            paymentTerminal.SSL = paymentTerminalModel.SSL;
            paymentTerminal.SSLCertificate = paymentTerminalModel.SSLCertificate;
            paymentTerminal.Timeout = paymentTerminalModel.Timeout;
            paymentTerminal.CommPort = paymentTerminalModel.CommPort;
            paymentTerminal.Baud = paymentTerminalModel.Baud;
            paymentTerminal.Parity = paymentTerminalModel.Parity;
            paymentTerminal.Databits = paymentTerminalModel.Databits;
            paymentTerminal.LoggingLevel = paymentTerminalModel.LoggingLevel;
            paymentTerminal.TransactionURL = paymentTerminalModel.TransactionURL;
            paymentTerminal.AlternateURL = paymentTerminalModel.AlternateURL;
            paymentTerminal.RecurringSetupURL = paymentTerminalModel.RecurringSetupURL;
            paymentTerminal.AlternateRecurringURL = paymentTerminalModel.AlternateRecurringURL;
            paymentTerminal.ClientID = encryption.Encrypt(paymentTerminalModel.ClientID, null);
            paymentTerminal.UserID = encryption.Encrypt(paymentTerminalModel.UserID, null);
            paymentTerminal.UserPassword = encryption.Encrypt(paymentTerminalModel.UserPassword, null);
            paymentTerminal.MerchantKey = encryption.Encrypt(paymentTerminalModel.MerchantKey, null);
            paymentTerminal.AcceptableAVSCodes = paymentTerminalModel.AcceptableAVSCodes;

            try
            {
                // A failed save is written to the console and passed on to the caller.
                SaveChanges();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The bare throw rethrows the same exception with its original stack trace.
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds the entity-to-model mapping that both GetPaymentTerminalConfiguration overloads use.
    /// </summary>
    internal static class PaymentTerminalExtensions
    {
        /// <summary>
        /// Copies each column into a new PaymentTerminalModel and decrypts ClientID, UserID,
        /// UserPassword and MerchantKey; a null TerminalType or SecondaryPort becomes 0.
        /// </summary>
        public static PaymentTerminalModel ToPaymentTerminalModel(this TALLARIO.DataLayer.PaymentTerminal v)
        {
            EncryptionClient encryption = new EncryptionClient();

            var m = new PaymentTerminalModel()
            {

                PaymentTerminalID = v.PaymentTerminalID,
                ProviderName = v.ProviderName,
                TerminalType = (PaymentTerminalType)(v.TerminalType ?? 0),
                IPAddress = v.IPAddress,
                Port = v.Port,
                SSL = v.SSL,
                SSLCertificate = v.SSLCertificate,
                Timeout = v.Timeout,
                CommPort = v.CommPort,
                Baud = v.Baud,
                Parity = v.Parity,
                Databits = v.Databits,
                LoggingLevel = v.LoggingLevel,
                TransactionURL = v.TransactionURL,
                AlternateURL = v.AlternateURL,
                RecurringSetupURL = v.RecurringSetupURL,
                AlternateRecurringURL = v.AlternateRecurringURL,
                ClientID = encryption.Decrypt(v.ClientID, null),
                UserID = encryption.Decrypt(v.UserID, null),
                UserPassword = encryption.Decrypt(v.UserPassword, null),
                MerchantKey = encryption.Decrypt(v.MerchantKey, null),
                AcceptableAVSCodes = v.AcceptableAVSCodes,
                SecondaryPort = v.SecondaryPort ?? 0

            };

            return m;
        }
    }
}
