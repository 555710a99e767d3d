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
    }
}
