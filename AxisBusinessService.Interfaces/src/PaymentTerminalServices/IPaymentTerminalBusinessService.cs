namespace AxisBusinessService.Interfaces.PaymentTerminalServices
{
    using AxisBaseBusinessService.Interfaces;
    using AxisBusinessService.Model.DataModels;

    /// <summary>
    /// Configuration of the payment terminal (PaymentTerminal table) and the device type per machine.
    /// </summary>
    public interface IPaymentTerminalBusinessService : IBusinessService
    {
        /// <summary>
        /// Gets payment terminal configuration; null when none is stored.
        /// </summary>
        /// <returns></returns>
        PaymentTerminalModel GetPaymentTerminalConfiguration();

        /// <summary>
        /// Returns the payment terminal device type configured for the machine.
        /// </summary>
        /// <param name="machineName"></param>
        /// <returns></returns>
        int GetPaymentTerminalDevice(string machineName);

        /// <summary>
        /// Save the mac label and key for this customer
        /// </summary>
        void SavePointRegistration(int PhysicalMachineMappingID, string macLabel, byte[] macKey);

        /// <summary>
        /// Unregister the mac label and key for this customer
        /// </summary>
        void UnregisterPOS(int PhysicalMachineMappingID);

        /// <summary>
        /// Gets the POS Payment Terminal Configuration
        /// </summary>
        PaymentTerminalModel GetPOSPaymentTerminalConfiguration(string machineName);

        /// <summary>
        /// Gets a payment terminal configuration by provider name
        /// </summary>
        PaymentTerminalModel GetPaymentTerminalConfiguration(string providerName);

        void SavePaymentTerminalConfiguration(PaymentTerminalModel paymentTerminalModel);
    }
}
