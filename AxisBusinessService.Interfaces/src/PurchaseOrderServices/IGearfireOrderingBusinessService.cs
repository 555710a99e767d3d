/*
 * Declares the Gearfire API ordering contract: submitting orders, reading, saving and testing the
 * electronic method's communication settings, listing catalogs, and fetching and applying
 * acknowledgements.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.GearfireApi;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Ordering through the Gearfire web API.
    /// </summary>
    public interface IGearfireOrderingBusinessService
    {
        /// <summary>
        /// Places the order and returns the API's answer.
        /// </summary>
        GearfireSubmitOrderParseResponse SubmitOrder(GearfireOrderRequestBody gearfireOrderRequestBody);

        ElectronicMethodApiModel GetGearfireOrderingElectronicMethod();

        long SaveGearfireOrderingElectronicMethodCommunicationSettings(ElectronicMethodApiModel model);

        VendorModel GetValidGearfireVendor();

        string TestGearfireCommunications(ElectronicMethodApiModel data);

        List<GearfireDistributorCatalog> GetGearfireCatalogs();

        /// <summary>
        /// Because bypass defaults to false, callers who leave it out get the default path, and the
        /// result's type is the one ProcessAcknowledgements takes.
        /// </summary>
        GearfireGetAcknowledgementResult GetGearfireAcknowledgements(string orderId, bool bypass = false);

        void ProcessAcknowledgements(GearfireGetAcknowledgementResult distributorOrder);
    }
}
