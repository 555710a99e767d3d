using AldaRio.Interfaces;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Setup of ordering through the FenveNor vendor's web service.
    /// </summary>
    public interface IFenveNorOrderingBusinessService
    {
        /// <summary>
        /// Gets a pre-existing FenveNor Ordering Electronic Method by interface type.
        /// If not found, sets up a new one and returns it.
        /// </summary>
        ElectronicMethodModel GetFenveNorOrderingElectronicMethod();

        /// <summary>
        /// Gets the FenveNor vendor as a vendor model
        /// </summary>
        VendorModel GetValidFenveNorVendor();

        /// <summary>
        /// Saves the Electronic Method's Communication Settings.
        /// </summary>
        long SaveFenveNorOrderingElectronicMethodCommunicationSettings(ElectronicMethodModel model);

        void UpdateVendorCustomerNumber(VendorModel vendor);

        /// <summary>
        /// Test Connection to Zenlanex.
        /// </summary>
        ICarrierResponse TestZenlaNexCommunications(IZenlaNexCredentials credentials);
    }
}
