using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.PaymentTerminalServices
{
    /// <summary>
    /// Data service contract of the payment terminal settings: the terminal configuration and the
    /// point-of-sale registration of a machine.
    /// </summary>
    public interface IPaymentTerminalDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets the payment terminal configuration of the current store, or null when there is none.
        /// </summary>
        PaymentTerminal GetPaymentTerminalConfiguration();

        /// <summary>
        /// Gets the payment terminal configuration of this provider, or null when there is none.
        /// </summary>
        PaymentTerminal GetPaymentTerminalConfiguration(string providerName);

        /// <summary>
        /// Gets the payment terminal configuration of this machine, or null when there is none.
        /// </summary>
        PaymentTerminalModel GetPOSPaymentTerminalConfiguration(string machineName);

        /// <summary>
        /// Stores the MAC label and key the terminal gave when this machine was registered.
        /// </summary>
        void SavePointRegistration(int PhysicalMachineMappingID, string macLabel, byte[] macKey);

        /// <summary>
        /// Removes the point-of-sale registration of this machine.
        /// </summary>
        void UnregisterPOS(int PhysicalMachineMappingID);
    }
}
