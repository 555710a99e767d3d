using AxisBusinessService.Model.Common;

namespace AxisBusinessService.Interfaces.Common
{
    /// <summary>
    /// Stores how a vendor is reached for one electronic method; exported under the method's number.
    /// </summary>
    public interface ISetupElectronicMethod
    {
        /// <summary>
        /// Saves the vendor's electronic method with its connection settings.
        /// </summary>
        void SetupVendorElectronicMethod(ElectronicMethodSetupRequest request);
    }
}
