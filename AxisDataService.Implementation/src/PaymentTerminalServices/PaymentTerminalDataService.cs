/*
 * Builds one machine's point-of-sale terminal settings from the current company and store's
 * terminal rows and that machine's active mapping row. Every terminal lookup goes through
 * StorePaymentTerminals, so a terminal is only found within the current company and store. The
 * terminal comes from the mapping's own terminal id or, when it has none, from the store's
 * lowest-id terminal. Registration writes the label and key back onto a mapping row, found by its
 * id, and saves at once.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using AxisDataService.Interfaces.PaymentTerminalServices;

namespace AxisDataService.Implementation.PaymentTerminalServices
{
    /// <summary>
    /// The payment terminal settings of the current company and store (PaymentTerminal rows, their
    /// credentials as stored, encrypted) and the point-of-sale registration of each machine (its
    /// PhysicalMachineMapping row).
    /// </summary>
    [Export(typeof(IPaymentTerminalDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PaymentTerminalDataService : DataServiceBase, IPaymentTerminalDataService
    {
        #region IPaymentTerminalDataService implementation

        /// <summary>
        /// The store's terminal configuration: its first row, whatever its provider.
        /// </summary>
        public PaymentTerminal GetPaymentTerminalConfiguration()
        {
            // Ordering by id makes the choice repeatable when a store has several rows: rows with
            // ids 7 and 3 give 3, and no rows gives null.
            return StorePaymentTerminals().OrderBy(pt => pt.PaymentTerminalID).FirstOrDefault();
        }

        /// <summary>
        /// Same lowest-id choice, limited to rows whose ProviderName equals providerName; null when
        /// none match.
        /// </summary>
        public PaymentTerminal GetPaymentTerminalConfiguration(string providerName)
        {
            return StorePaymentTerminals().Where(pt => pt.ProviderName == providerName)
                                          .OrderBy(pt => pt.PaymentTerminalID).FirstOrDefault();
        }

        /// <summary>
        /// The terminal mapped to this machine, with the machine's registration; null when the
        /// machine has no active mapping. A mapping that names no terminal gets the store's.
        /// </summary>
        public PaymentTerminalModel GetPOSPaymentTerminalConfiguration(string machineName)
        {
            var mapping = DataAccessService.All<PhysicalMachineMapping>()
                .FirstOrDefault(pmm => pmm.CompanyID == CompanyId && pmm.StoreID == StoreId && pmm.Active
                                       && pmm.SystemEnvironmentMachineName == machineName);
            if (mapping == null)
            {
                return null;
            }

            // A terminal id on the mapping is looked up among the store's rows only, so an id that
            // belongs to another store finds nothing.
            var terminal = mapping.PaymentTerminalID.HasValue
                ? StorePaymentTerminals().FirstOrDefault(pt => pt.PaymentTerminalID == mapping.PaymentTerminalID.Value)
                : GetPaymentTerminalConfiguration();
            var model = PaymentTerminalModel.DefaultPaymentTerminal;
            // With no terminal found, the connection and credential fields keep the default
            // model's values, while the machine fields below are still set.
            if (terminal != null)
            {
                model.PaymentTerminalID = terminal.PaymentTerminalID;
                model.ProviderName = terminal.ProviderName;
                model.IPAddress = terminal.IPAddress;
                model.Port = terminal.Port;
                model.SecondaryPort = terminal.SecondaryPort;
                model.SSL = terminal.SSL;
                model.SSLCertificate = terminal.SSLCertificate;
                model.Timeout = terminal.Timeout;
                model.CommPort = terminal.CommPort;
                model.Baud = terminal.Baud;
                model.Parity = terminal.Parity;
                model.Databits = terminal.Databits;
                model.LoggingLevel = terminal.LoggingLevel;
                model.TransactionURL = terminal.TransactionURL;
                model.AlternateURL = terminal.AlternateURL;
                model.RecurringSetupURL = terminal.RecurringSetupURL;
                model.AlternateRecurringURL = terminal.AlternateRecurringURL;
                model.ClientID = terminal.ClientID;
                model.UserID = terminal.UserID;
                model.UserPassword = terminal.UserPassword;
                model.MerchantKey = terminal.MerchantKey;
                model.AcceptableAVSCodes = terminal.AcceptableAVSCodes;
            }
            // The mapping's own type comes first, then the terminal's, then 0: a mapping type of
            // null with a terminal type of 2 gives 2.
            model.TerminalType = (PaymentTerminalType)(mapping.PaymentTerminalType ?? terminal?.TerminalType ?? 0);
            model.PhysicalMachineMappingID = mapping.PhysicalMachineMappingID;
            model.MacLabel = mapping.MacLabel;
            model.MacKey = mapping.MacKey;
            // A mapping that never recorded EMV counts as not EMV.
            model.IsEmv = mapping.IsEMV ?? false;
            return model;
        }

        /// <summary>
        /// Overwrites the mapping's label and key and stamps its update fields before saving, so
        /// the stamp goes out in the same save.
        /// </summary>
        public void SavePointRegistration(int PhysicalMachineMappingID, string macLabel, byte[] macKey)
        {
            var mapping = DataAccessService.GetById<PhysicalMachineMapping>(PhysicalMachineMappingID);
            mapping.MacLabel = macLabel;
            mapping.MacKey = macKey;
            mapping.UpdateCommonFields();
            DataAccessService.SaveChanges();
        }

        public void UnregisterPOS(int PhysicalMachineMappingID)
        {
            // Clears the registration through the same save path, leaving an empty label and a
            // null key.
            SavePointRegistration(PhysicalMachineMappingID, string.Empty, null);
        }

        #endregion

        /// <summary>
        /// Returned as a query, so callers' filters and ordering run in the database together with
        /// this company and store filter.
        /// </summary>
        private IQueryable<PaymentTerminal> StorePaymentTerminals()
        {
            return DataAccessService.All<PaymentTerminal>().Where(pt => pt.CompanyID == CompanyId && pt.StoreID == StoreId);
        }
    }
}
