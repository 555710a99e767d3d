using System.Collections.Generic;
using AxisBusinessService.Model.ZenlaNex;
using OrderImporter;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ZenlaNex
{
    /// <summary>
    /// Business service over the acknowledgements received through the vendor web service.
    /// </summary>
    public interface IAcknowledgementBusinessService
    {
        /// <summary>
        /// Gets the stored acknowledgements matching the request.
        /// </summary>
        IEnumerable<AcknowledgementModel> GetAcknowledgements(AcknowledgementRequestModel request);

        /// <summary>
        /// Adds or updates the stored acknowledgement for the header.
        /// </summary>
        void AddUpdateAcknowledgement(AckHeader model);

        /// <summary>
        /// Stores an acknowledgement for a purchase order merged into the order with the given
        /// number.
        /// </summary>
        void AddAcknowledgementFromMerge(PurchaseOrder purchaseOrder, string mergedPurchaseOrderNumber);

        void AddUpdateAcknowledgement(AcknowledgementModel model);

        AcknowledgementModel GetAcknowledgement(int id);

        void RemoveAcknowledgement(AcknowledgementModel model);
    }
}
